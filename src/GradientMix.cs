/// <summary>
/// Enums choosing a gradient's scope, global or local, and its direction.
/// </summary>
public enum GradientMode
{
	Global,
	Local,
}

public enum GradientDir
{
	Vertical,
	Horizontal,
	DiagonalLeftToRight,
	DiagonalRightToLeft,
}
