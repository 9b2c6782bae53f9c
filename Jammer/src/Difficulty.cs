namespace Jammer
{
	/// <summary>
	/// Options.difficultyLevel holds these as int, 0 to 2.
	/// </summary>
	public enum Difficulty
	{
		easy,
		normal,
		hard
	}
}
