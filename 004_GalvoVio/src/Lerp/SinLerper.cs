using System;

namespace GalvoVio.Lerp
{

/// <summary>
/// Runs CurrentValue from a start to an end value over a set time, shaped by a SinCurveType.
/// Some curves come back to the start (RisingAndFalling, Parabola_CurveInFront) or swing past the
/// end (PNP) on the way.
/// </summary>
public class SinLerper
{
	public float CurrentValue;
	public bool IsComplete;
	SinCurveType CurveType;
	float Duration;
	float Timer;
	float Start;
	float End;
	float Delay;

	/// <summary>
	/// SetValueNow puts CurrentValue at Start straight away; otherwise it keeps its old value until
	/// the next update.
	/// </summary>
	public void SetLerp(SinCurveType _CurveType,float Time,float _Start=0,float _End=1,bool SetValueNow=false)
	{
		CurveType = _CurveType;
		Duration = Time;
		Timer = 0;
		Start = _Start;
		End = _End;
		IsComplete = false;
		if(SetValueNow)
		{
			CurrentValue = Start;
		}
	}

	public void SetDelay(float _Delay)
	{
		Delay = _Delay;
	}

	public void UpdateSinLerper(float DeltaTime)
	{
		if(Delay>0)
		{
			Delay-=DeltaTime;
			return;
		}
		if(IsComplete)
		{
			return;
		}
		Timer+=DeltaTime;
		if(Timer>=Duration)
		{
			Timer = Duration;
			IsComplete = true;
		}
		float t = 1;
		if(Duration>0)
		{
			t = Timer/Duration;
		}
		CurrentValue = Start+(End-Start)*GetCurve(CurveType,t);
	}

	/// <summary>
	/// The share of the way from start to end at progress t (0 to 1).
	/// </summary>
	public static float GetCurve(SinCurveType curve,float t)
	{
		double Half = Math.PI*0.5;
		switch(curve)
		{
			case SinCurveType.half:
			case SinCurveType.EaseOut:
			case SinCurveType.SinUp:
			case SinCurveType.PositiveCos:
				return (float)Math.Sin(t*Half);
			case SinCurveType.EaseIn:
			case SinCurveType.NegativeSin:
				return 1f-(float)Math.Cos(t*Half);
			case SinCurveType.Full:
			case SinCurveType.EaseInEaseOut:
			case SinCurveType.NegToPos:
			case SinCurveType.Sin180degrees:
				return (1f-(float)Math.Cos(t*Math.PI))*0.5f;
			case SinCurveType.HalfSqrt:
				return (float)Math.Sqrt(Math.Sin(t*Half));
			case SinCurveType.RisingAndFalling:
				return (float)Math.Sin(t*Math.PI);
			case SinCurveType.PNP:
				// Start, end, start, end: a bob that settles on the end.
				return (1f-(float)Math.Cos(t*Math.PI*3))*0.5f;
			case SinCurveType.HighStartEnd:
				// Quick at both ends, slow through the middle.
				return t+(float)(Math.Sin(t*Math.PI*2)/(Math.PI*2));
			case SinCurveType.Compress:
				return t*t;
			case SinCurveType.Quad_Out:
				return 1f-(1f-t)*(1f-t);
			case SinCurveType.CubicSmooth:
				return t*t*(3f-2f*t);
			case SinCurveType.TanH:
				return 0.5f+0.5f*(float)(Math.Tanh(6*t-3)/Math.Tanh(3));
			case SinCurveType.Parabola_CurveInFront:
				return 4f*t*(1f-t);
			default:
				return t;
		}
	}
}
}
