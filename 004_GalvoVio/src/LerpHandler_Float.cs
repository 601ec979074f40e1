using System;

namespace GalvoVio
{

/// <summary>
/// Moves Value from a start to TargetValue over time. Linear lerps cover the whole distance at a
/// steady rate in 1/Speed seconds; the others close a Speed-per-second share of the remaining gap
/// each second, so they ease out. A set Delay counts down before the value moves.
/// </summary>
public class LerpHandler_Float
{
	public float Value;
	public float TargetValue;
	public float Delay;
	float StartValue;
	float Speed;
	bool Linear;
	bool Lerping;

	const float SnapDistance = 0.001f;

	/// <summary>
	/// UseCurrentValue keeps Value where it is and heads from there to End; Start is then ignored.
	/// </summary>
	public void SetLerp(bool IsLinear,float Start,float End,float _Speed,bool UseCurrentValue=false)
	{
		if(!UseCurrentValue)
		{
			Value = Start;
		}
		StartValue = Value;
		TargetValue = End;
		Speed = _Speed;
		Linear = IsLinear;
		Lerping = Value != TargetValue;
	}

	public void SetDelay(float _Delay)
	{
		Delay = _Delay;
	}

	public bool IsComplete()
	{
		return Value == TargetValue;
	}

	public void UpdateLerpHandler(float DeltaTime)
	{
		if(Delay>0)
		{
			Delay-=DeltaTime;
			return;
		}
		if(!Lerping)
		{
			return;
		}
		float Step;
		if(Linear)
		{
			Step = Math.Abs(TargetValue-StartValue)*Speed*DeltaTime;
		}
		else
		{
			Step = Math.Abs(TargetValue-Value)*Math.Min(1f,Speed*DeltaTime);
		}
		float Remaining = TargetValue-Value;
		if(Math.Abs(Remaining)<=Step||Math.Abs(Remaining)<SnapDistance)
		{
			Value = TargetValue;
			Lerping = false;
		}
		else
		{
			Value += Math.Sign(Remaining)*Step;
		}
	}
}
}
