using System;

namespace GalvoVio.Lerp
{

/// <summary>
/// A pop: CurrentValue rises from Start past Peak over TimeToPeak, then settles back to End over
/// TimeToEnd, each leg eased along a quarter sine. OnComplete (if given) runs once when it settles.
/// </summary>
public class PopLerper
{
	public float CurrentValue;
	public bool HasCompleted;
	float Start;
	float Peak;
	float End;
	float TimeToPeak;
	float TimeToEnd;
	float Timer;
	float Delay;
	Action OnComplete;

	public PopLerper(float _Start,float _Peak,float _End,float _TimeToPeak,float _TimeToEnd,float _Delay=0,Action _OnComplete=null)
	{
		Start = _Start;
		Peak = _Peak;
		End = _End;
		TimeToPeak = _TimeToPeak;
		TimeToEnd = _TimeToEnd;
		Delay = _Delay;
		OnComplete = _OnComplete;
		CurrentValue = Start;
	}

	public void SetDelay(float _Delay)
	{
		Delay = _Delay;
	}

	public void OnUpdate(float DeltaTime)
	{
		if(Delay>0)
		{
			Delay-=DeltaTime;
			return;
		}
		if(HasCompleted)
		{
			return;
		}
		Timer+=DeltaTime;
		if(Timer<TimeToPeak)
		{
			CurrentValue = Start+(Peak-Start)*(float)Math.Sin(Timer/TimeToPeak*Math.PI*0.5);
		}
		else if(Timer<TimeToPeak+TimeToEnd)
		{
			CurrentValue = Peak+(End-Peak)*(float)Math.Sin((Timer-TimeToPeak)/TimeToEnd*Math.PI*0.5);
		}
		else
		{
			CurrentValue = End;
			HasCompleted = true;
			if(OnComplete!=null)
			{
				OnComplete();
			}
		}
	}
}
}
