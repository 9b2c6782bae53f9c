/*
 * Lists the four phases of a screen, from transitioning on to hidden.
 */
namespace Jammer
{
	public enum ScreenState
	{
		TransitionOn,
		Active,
		TransitionOff,
		Hidden
	}
}
