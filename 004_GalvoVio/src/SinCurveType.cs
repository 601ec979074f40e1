namespace GalvoVio
{

/// <summary>
/// The shape a SinLerper follows from its start to its end value.
/// </summary>
public enum SinCurveType
{
	Linear,
	half,
	Full,
	HalfSqrt,
	EaseIn,
	EaseOut,
	EaseInEaseOut,
	SinUp,
	NegativeSin,
	PositiveCos,
	NegToPos,
	Sin180degrees,
	RisingAndFalling,
	PNP,
	HighStartEnd,
	Compress,
	Quad_Out,
	CubicSmooth,
	TanH,
	Parabola_CurveInFront,
}
}
