/*
 * Declares an enum of four play modes.
 */
namespace Jammer
{
	/// <summary>
	/// Members get implicit values 0 to 3 in order, so reordering renumbers them.
	/// </summary>
	public enum PlayMode
	{
		challenge,
		casual,
		sandBox,
		loopBuilder
	}
}
