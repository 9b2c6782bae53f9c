/*
 * Creates the game, runs its loop, and disposes it on exit.
 */
namespace Jammer
{
    static class Program
    {
        static void Main()
        {
            using (JammerGame game = new JammerGame())
            {
                game.Run();
            }

        }

    }
}
