/*
 * Runs the game's menu, loading and background screens inside its own ScreenManager, either one
 * frame at a time, each frame one second of game time, or by handing pad states straight to the
 * topmost screen's HandleInput. The tests check menu navigation, the options each entry changes,
 * and the screens that open or close. They also check what reaches the back buffer. Shared statics
 * such as Options values and Guide.IsTrialMode are set inside each test, and some are restored in
 * finally blocks.
 */
using System;
using System.Linq;
using Jammer;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game's screens in its own ScreenManager, a second of game time a frame, with pad input
    /// handed to the topmost screen as the manager hands it.
    /// </summary>
    public class ScreenTests
    {
        /// <summary>
        /// Zero total time with one second elapsed, so each Update moves every transition forward
        /// by a full second.
        /// </summary>
        static readonly GameTime second = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1));

        static ScreenManager Manager => GameThread.Game.Components.OfType<ScreenManager>().Single();

        /// <summary>
        /// GetScreens lists screens bottom to top, so the last one is the one that gets input.
        /// </summary>
        static GameScreen Top => Manager.GetScreens().Last();

        /// <summary>
        /// Update then Draw, in the same order as the game loop.
        /// </summary>
        static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Manager.Update(second);
                Manager.Draw(second);
            }
        }

        /// <summary>
        /// Three frames are enough for the old screens to leave, the loading screen to hand over
        /// and the new screen's transition to finish.
        /// </summary>
        static void Show(GameScreen screen)
        {
            LoadingScreen.Load(Manager, false, screen);
            Frames(3);
        }

        /// <summary>Each button goes down on pad Two, one frame after another.</summary>
        static void Press(params Buttons[] buttons)
        {
            foreach (Buttons button in buttons)
            {
                // A fresh InputState has no previous pad state, so each button counts as just
                // pressed.
                InputState input = new InputState();
                // Index 1 is pad Two.
                input.CurrentGamePadStates[1] = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, button);
                Top.HandleInput(input);
            }
        }

        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void SelectIsReportedOnlyOnTheFrameTheButtonGoesDown(bool wasDown, bool selects)
        {
            GamePadState down = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, Buttons.A);
            InputState input = new InputState();
            // MenuSelect is true only when A is down now and was not down in the last state.
            input.CurrentGamePadStates[3] = down;
            if (wasDown)
                input.LastGamePadStates[3] = down;
            Assert.Equal(selects, input.MenuSelect);
        }

        [Fact]
        public void LoadingScreenAddsTheNewScreensOnceTheOldOnesAreGone()
        {
            GameThread.Run(() =>
            {
                Show(new MainMenuScreen());
                Manager.AddScreen(new CreditsMenuScreen());
                // Takes a snapshot before Load, so the assertion below checks only the screens
                // that were already there.
                GameScreen[] old = Manager.GetScreens();
                GameScreen background = new BackgroundScreen(), menu = new MainMenuScreen();

                LoadingScreen.Load(Manager, true, background, menu);
                // Load marks every existing screen as exiting at once.
                Assert.All(old, screen => Assert.True(screen.IsExiting));

                Frames(1);
                // After one frame only the loading screen remains; after the next it has been
                // replaced by the new screens, in the order they were passed.
                Assert.IsType<LoadingScreen>(Assert.Single(Manager.GetScreens()));
                Frames(1);
                Assert.Equal(new[] { background, menu }, Manager.GetScreens());
            });
        }

        /// <summary>The background image is stretched over the whole screen.</summary>
        [Fact]
        public void BackgroundFillsTheScreen()
        {
            GameThread.Run(() =>
            {
                Show(new BackgroundScreen());
                // Clears to red first, so a red first pixel would mean nothing was drawn over it.
                GameThread.Device.Clear(Color.Red);
                Manager.Draw(second);
                PresentationParameters size = GameThread.Device.PresentationParameters;
                Color[] pixels = new Color[size.BackBufferWidth * size.BackBufferHeight];
                GameThread.Device.GetBackBufferData(pixels);
                Assert.NotEqual(Color.Red, pixels[0]);
                // The first and last pixels of the back buffer have to match, as they do when one
                // image covers the whole screen.
                Assert.Equal(pixels[0], pixels[pixels.Length - 1]);
            });
        }

        [Theory]
        [InlineData(Buttons.DPadUp, 1, typeof(MessageBoxScreen))]
        [InlineData(Buttons.LeftThumbstickDown, 6, typeof(ControlsMenuScreen))]
        public void MainMenuSelectionWrapsAndCancelReturns(Buttons move, int moves, Type opened)
        {
            GameThread.Run(() =>
            {
                Show(new MainMenuScreen());
                for (int i = 0; i < moves; i++)
                    Press(move);
                Press(Buttons.A);
                GameScreen screen = Top;
                Assert.IsType(opened, screen);

                // B closes the opened screen, and one frame lets it finish exiting.
                Press(Buttons.B);
                Frames(1);
                Assert.DoesNotContain(screen, Manager.GetScreens());
                Assert.IsType<MainMenuScreen>(Top);
            });
        }

        [Fact]
        public void CancelOnTheMainMenuAsksBeforeExiting()
        {
            GameThread.Run(() =>
            {
                Show(new MainMenuScreen());
                // Back on the main menu opens a popup MessageBoxScreen instead of exiting. Back on
                // that popup cancels it, leaving the main menu on top.
                Press(Buttons.Back);
                Assert.IsType<MessageBoxScreen>(Top);
                Assert.True(Top.IsPopup);

                Press(Buttons.Back);
                Frames(1);
                Assert.IsType<MainMenuScreen>(Top);
            });
        }

        [Theory]
        [InlineData(true, new[] { 2, 1, 2 })]
        [InlineData(false, new[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 1 })]
        public void TrackEntryStepsThroughTheTracksOnOffer(bool trial, int[] tracks)
        {
            GameThread.Run(() =>
            {
                // Set for the test and set back to true in the finally, whatever happens.
                Guide.IsTrialMode = trial;
                try
                {
                    Options.trackList = 1;
                    Show(new LevelSelectScreen());
                    // Moves from the first entry down to the track entry before pressing A.
                    Press(Buttons.DPadDown);
                    foreach (int track in tracks)
                    {
                        // In trial mode A alternates between tracks 1 and 2; otherwise it steps
                        // through 2 to 10 and then wraps to 1.
                        Press(Buttons.A);
                        Assert.Equal(track, Options.trackList);
                    }
                }
                finally
                {
                    Guide.IsTrialMode = true;
                }
            });
        }

        [Fact]
        public void ModeAndDifficultyEntriesCycle()
        {
            GameThread.Run(() =>
            {
                // Known starting values, so each A press below has a predictable result.
                Options.playmode = PlayMode.challenge;
                Options.difficultyLevel = (int)Difficulty.easy;
                Show(new LevelSelectScreen());

                // The mode entry is two below the first entry, and A toggles between casual and
                // challenge.
                Press(Buttons.DPadDown, Buttons.DPadDown, Buttons.A);
                Assert.Equal(PlayMode.casual, Options.playmode);
                Press(Buttons.A);
                Assert.Equal(PlayMode.challenge, Options.playmode);

                Press(Buttons.DPadDown);
                // The difficulty entry cycles easy, normal, hard, easy.
                foreach (Difficulty difficulty in new[] { Difficulty.normal, Difficulty.hard, Difficulty.easy })
                {
                    Press(Buttons.A);
                    Assert.Equal((int)difficulty, Options.difficultyLevel);
                }
            });
        }

        /// <summary>
        /// Halfway through its transition on, over black, a screen's brightest pixel (text is
        /// white or near it) is about half as bright as once it has settled.
        /// </summary>
        [Theory]
        [InlineData(typeof(MessageBoxScreen), "Exit Jammer?")]
        [InlineData(typeof(OptionsMenuScreen))]
        [InlineData(typeof(EndOfLevelScreen))]
        public void ScreenTextFadesInWithItsTransition(Type type, params object[] arguments)
        {
            GameThread.Run(() =>
            {
                // Loads no new screens and runs two frames, so the screen added next starts its
                // transition on.
                LoadingScreen.Load(Manager, false);
                Frames(2);
                GameScreen screen = (GameScreen)Activator.CreateInstance(type, arguments);
                Manager.AddScreen(screen);

                // Updates by the given elapsed time and then draws over black. Returns the highest
                // red value in the back buffer, which stands for the brightest text pixel.
                int Brightest(TimeSpan elapsed)
                {
                    Manager.Update(new GameTime(TimeSpan.Zero, elapsed));
                    GameThread.Device.Clear(Color.Black);
                    Manager.Draw(second);
                    PresentationParameters size = GameThread.Device.PresentationParameters;
                    Color[] pixels = new Color[size.BackBufferWidth * size.BackBufferHeight];
                    GameThread.Device.GetBackBufferData(pixels);
                    return pixels.Max(pixel => pixel.R);
                }

                // Half the transition time should give about half brightness, 100 to 150. The full
                // time should give 240 to 255.
                Assert.InRange(Brightest(screen.TransitionOnTime / 2), 100, 150);
                Assert.InRange(Brightest(screen.TransitionOnTime), 240, 255);
            });
        }

        /// <summary>
        /// The lag steps by 0.5 and wraps to 0 past 4, the handicap switches off and on, the music
        /// volume steps by 0.1 and wraps to 0 past 1, and Back leaves.
        /// </summary>
        [Fact]
        public void OptionsEntriesStepOrSwitchTheirOptionsAndWrap()
        {
            GameThread.Run(() =>
            {
                // musicVolume is saved and restored; the other values are set to known starting
                // points.
                float savedVolume = Options.musicVolume;
                try
                {
                    OptionsMenuScreen.lagAdjustment = 0;
                    Options.elementActivationHandicap = true;
                    Options.musicVolume = 0.5f;
                    GameScreen options = new OptionsMenuScreen();
                    Show(options);

                    // Eight presses step the lag from 0.5 to 4, and the ninth wraps it to 0.
                    for (int step = 1; step <= 8; step++)
                    {
                        Press(Buttons.A);
                        Assert.Equal(step * 0.5f, OptionsMenuScreen.lagAdjustment);
                    }
                    Press(Buttons.A);
                    Assert.Equal(0, OptionsMenuScreen.lagAdjustment);

                    // The next entry down switches the handicap; each A press flips it.
                    Press(Buttons.DPadDown, Buttons.A);
                    Assert.False(Options.elementActivationHandicap);
                    Press(Buttons.A);
                    Assert.True(Options.elementActivationHandicap);

                    Press(Buttons.DPadDown);
                    // From 0.5 the volume rises to 1, then wraps to 0 and goes on to 0.1.
                    foreach (float volume in new[] { 0.6f, 0.7f, 0.8f, 0.9f, 1f, 0f, 0.1f })
                    {
                        Press(Buttons.A);
                        Assert.Equal(volume, Options.musicVolume);
                    }

                    // The last entry, below the volume, closes the options screen.
                    Press(Buttons.DPadDown, Buttons.A);
                    Assert.True(options.IsExiting);
                }
                finally
                {
                    Options.musicVolume = savedVolume;
                }
            });
        }
    }
}
