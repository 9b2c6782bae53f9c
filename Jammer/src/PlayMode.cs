namespace Jammer
{
	/// <summary>
	/// Member names keep their existing casing.
	/// </summary>
	public enum PlayMode
	{
		challenge,
		casual,
		sandBox,
		loopBuilder
	}
}
