/// <summary>
/// The coordinate that Cube's path parameter drives.
/// </summary>
public enum _Axis {
	x,
	y
}
