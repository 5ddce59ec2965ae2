/// <summary>
/// The paths that Cube can follow.
/// </summary>
public enum _WaveName {
	sin,
	PositiveSine,
	NegativeSin,
	cos,
	PosCos,
	NegCos,
	IncRamp,
	DecRamp,
	IncExp,
	DecExp,
	IncExpRev,
	DecExpRev,
	Parabola1,
	Parabola2,
	Parabola3,
	Parabola4,
	zigzag1,
	zigzag2,
	Custom1,
	Custom2,
	Custom3,
	Custom4,
	Triangle1,
	Triangle2,
	tan,
	square,
	RampStep1,
	RampStep2
}
