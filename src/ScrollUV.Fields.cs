public partial class ScrollUV
{
	/// <summary>
	/// Both scroll speeds are public and read 0 until something assigns them.
	/// </summary>
	public float scrollSpeed_X;
	public float scrollSpeed_Y;
}
