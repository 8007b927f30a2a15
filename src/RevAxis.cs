/// <summary>
/// The axis a CraneOperator swings its object about.
/// </summary>
public enum RevAxis {
	X,
	Y,
	Z
}
