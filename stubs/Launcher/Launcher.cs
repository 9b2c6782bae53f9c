// Starts the game as Program.Main does, with the keyboard's virtual gamepad added.
using Jammer;

namespace JammerKeyboard
{
    static class Launcher
    {
        static void Main()
        {
            using (JammerGame game = new JammerGame())
            {
                game.Components.Add(new VirtualGamePad(game));
                game.Run();
            }
        }
    }
}
