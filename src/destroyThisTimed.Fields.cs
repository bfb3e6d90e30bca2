public partial class destroyThisTimed
{
	/// <summary>
	/// Public and uninitialized, so it reads 0 until assigned.
	/// </summary>
	public float destroyTime;
}
