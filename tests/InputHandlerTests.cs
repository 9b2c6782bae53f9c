/*
 * Drives InputHandler.ProcessInput with hand-built current and previous pad states while a
 * GameplayScreen is active, then checks the player's lane, the element's nodesActivated and the
 * sustain flags. Play sets the options, adds the screen to the game's ScreenManager and always
 * removes it afterwards. BarAtTrigger puts a prepared bar under the player before any slot presses
 * are judged.
 */
using System;
using System.Linq;
using Jammer;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using PolychromeLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Pad states handed to InputHandler while a GameplayScreen plays track 1 for pad One, acting
    /// on that screen's JammerUI and players.
    /// </summary>
    public class InputHandlerTests
    {
        /// <summary>
        /// Used both as the players index and as primaryPlayer, and passed to every ProcessInput
        /// call.
        /// </summary>
        const int player = 1;

        /// <summary>
        /// Both sticks and both triggers at rest, with only the given buttons down.
        /// </summary>
        static GamePadState Pad(params Buttons[] buttons)
        {
            return new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, buttons);
        }

        /// <summary>
        /// The options have to be set before the GameplayScreen is constructed. guitarMode is reset
        /// and the screen removed even when the body throws.
        /// </summary>
        static void Play(bool guitarMode, Action<GameplayScreen> body)
        {
            GameThread.Run(() =>
            {
                ScreenManager manager = GameThread.Game.Components.OfType<ScreenManager>().Single();
                Options.guitarMode = guitarMode;
                Options.trackList = 1;
                // Called after trackList is set, so the level follows track 1.
                Options.AssignLevelBasedOnTrackList();
                Options.difficultyLevel = 0;
                GameplayScreen.primaryPlayer = player;
                GameplayScreen screen = new GameplayScreen();
                manager.AddScreen(screen);
                try
                {
                    body(screen);
                }
                finally
                {
                    manager.RemoveScreen(screen);
                    Options.guitarMode = false;
                }
            });
        }

        /// <summary>
        /// Puts the player on a one-bar element in its lane with a note in slot 0, a sustain in
        /// slot 1 and a note in slot 3, all at the trigger.
        /// </summary>
        static JamElement BarAtTrigger(GameplayScreen screen)
        {
            JamElement element = new JamElement("test", 1, SoundCategory.Bass);
            element.AddNode(0, 0);
            // Adds the sustain in slot 1, alongside the notes added in slots 0 and 3.
            element.AddSustainNode(1, 0, 4, 0);
            element.AddNode(3, 0);
            int lane = screen.players[player].currentChannel;
            // Spawns the element into the player's current lane for the music AI's current
            // section.
            GameplayScreen.jammerUI.SpawnElement(element, lane, screen.musicAI.currentSection);
            // The newly spawned bar is the last in that lane's list.
            BarWidget bar = GameplayScreen.jammerUI.channelBarWidgets[lane].Last();
            foreach (NodeModel node in bar.nodeModels)
            {
                // Setting Y to 0 places every node at the trigger.
                node.position.Y = 0;
            }
            // Marks the element ready and makes this bar the player's current one, so presses are
            // judged against it.
            element.readyForActivation = true;
            screen.players[player].currentBarWidget = bar;
            return element;
        }

        [Fact]
        public void PadMovesLanesHitsSlotsAndHoldsSustains()
        {
            Play(false, screen =>
            {
                Player p = screen.players[player];
                // DPad right moves the player from lane 2 to lane 3, and the left stick pushed
                // fully left moves them back.
                InputHandler.ProcessInput(player, Pad(Buttons.DPadRight), Pad());
                Assert.Equal(3, p.currentChannel);
                InputHandler.ProcessInput(player, new GamePadState(new Vector2(-1, 0), Vector2.Zero, 0, 0, new Buttons[0]), Pad());
                Assert.Equal(2, p.currentChannel);

                JamElement element = BarAtTrigger(screen);
                // The left shoulder hits the note in slot 0.
                InputHandler.ProcessInput(player, Pad(Buttons.LeftShoulder), Pad());
                Assert.Equal(1, element.nodesActivated);
                // Held, it does not press again: a second press would be a wrong note.
                InputHandler.ProcessInput(player, Pad(Buttons.X), Pad(Buttons.LeftShoulder));
                Assert.Equal(1, element.nodesActivated);

                // Cleared first, so the flag shows that this A press set it.
                InputHandler.tutorialAPressed = false;
                // A holds the sustain in slot 1 for as long as it stays down; releasing it ends
                // the sustain.
                InputHandler.ProcessInput(player, Pad(Buttons.A), Pad());
                Assert.True(p.sustainingNodes[1]);
                Assert.True(InputHandler.tutorialAPressed);
                InputHandler.ProcessInput(player, Pad(), Pad(Buttons.A));
                Assert.False(p.sustainingNodes[1]);

                // The right trigger is slot 2, where there is no note.
                InputHandler.ProcessInput(player, new GamePadState(Vector2.Zero, Vector2.Zero, 0, 1, new Buttons[0]), Pad());
                // The empty slot costs 0.1, so nodesActivated falls from 1 to 0.9.
                Assert.Equal(0.9f, element.nodesActivated, 3);
            });
        }

        [Fact]
        public void GuitarFretPlaysWhenStrummedAndOrangeStrumMovesLanes()
        {
            Play(true, screen =>
            {
                // In guitar mode, with the left shoulder already held from the previous frame,
                // DPad down moves the lane from 2 to 3.
                InputHandler.ProcessInput(player, Pad(Buttons.LeftShoulder, Buttons.DPadDown), Pad(Buttons.LeftShoulder));
                Assert.Equal(3, screen.players[player].currentChannel);

                JamElement element = BarAtTrigger(screen);
                // A fret alone plays nothing; the same fret held while DPad up strums hits the
                // slot-0 note.
                InputHandler.ProcessInput(player, Pad(Buttons.X), Pad());
                Assert.Equal(0, element.nodesActivated);
                InputHandler.ProcessInput(player, Pad(Buttons.X, Buttons.DPadUp), Pad(Buttons.X));
                Assert.Equal(1, element.nodesActivated);
            });
        }
    }
}
