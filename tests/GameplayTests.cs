using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Jammer;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using PolychromeLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A GameplayScreen alone in the game's ScreenManager for pad One, run by the manager's Update
    /// with game time made here. The bar clock is GameplayScreen's own stopwatch, so a frame of
    /// four thirds of a bar or more starts a bar at once (MusicTimer starts one when less than
    /// three quarters of a frame is left): such a frame is one bar of music.
    /// </summary>
    public class GameplayTests
    {
        internal const int player = 1;

        static ScreenManager Manager => GameThread.Game.Components.OfType<ScreenManager>().Single();

        internal static GamePadState Pad(params Buttons[] buttons)
        {
            return new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, buttons);
        }

        static void Frame(double milliseconds)
        {
            Manager.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(milliseconds)));
        }

        static void Bar()
        {
            Frame(MusicTimer.barDuration * 1.5);
        }

        static void Clear()
        {
            foreach (GameScreen screen in Manager.GetScreens())
                Manager.RemoveScreen(screen);
        }

        /// <summary>
        /// Plays track list entry track (0 is the tutorial) in mode; the options and the primary
        /// player are put back, and every screen removed, afterwards.
        /// </summary>
        internal static void Play(int track, PlayMode mode, Action<GameplayScreen> body, int difficulty = 0)
        {
            GameThread.Run(() =>
            {
                int trackList = Options.trackList, oldDifficulty = Options.difficultyLevel, primary = GameplayScreen.primaryPlayer;
                PlayMode playmode = Options.playmode;
                float volume = Options.musicVolume;
                try
                {
                    Clear();
                    Options.trackList = track;
                    Options.AssignLevelBasedOnTrackList();
                    Options.playmode = mode;
                    Options.difficultyLevel = difficulty;
                    GameplayScreen.primaryPlayer = player;
                    GameplayScreen screen = new GameplayScreen();
                    Manager.AddScreen(screen);
                    body(screen);
                }
                finally
                {
                    Clear();
                    Options.trackList = trackList;
                    Options.AssignLevelBasedOnTrackList();
                    Options.difficultyLevel = oldDifficulty;
                    Options.playmode = playmode;
                    Options.musicVolume = volume;
                    GameplayScreen.primaryPlayer = primary;
                }
            });
        }

        /// <summary>
        /// Activates with Back each element in play that has a bar in its lane, moving the player
        /// there on the D-Pad first. JammerUI puts the player on a bar at the bar start when it is
        /// a bar's travel from its spawn, which one-frame bars step over, so the test puts it there.
        /// </summary>
        static void ActivateEveryElement(GameplayScreen screen)
        {
            Player p = screen.players[player];
            for (int lane = 0; lane < GameplayScreen.jammerUI.numChannels; lane++)
            {
                JamElement element = screen.musicAI.channelElements[lane];
                BarWidget bar = GameplayScreen.jammerUI.channelBarWidgets[lane].FirstOrDefault(b => b.inUse && b.element == element);
                if (element != null && !element.activated && bar != null)
                {
                    while (p.currentChannel != lane)
                        InputHandler.ProcessInput(player, Pad(Buttons.DPadRight), Pad());
                    p.currentBarWidget = bar;
                    InputHandler.ProcessInput(player, Pad(Buttons.Back), Pad());
                }
            }
        }

        /// <summary>
        /// Back on an element that is already activated leaves it alone, so a second press in the
        /// same bar is not counted again towards the section.
        /// </summary>
        [Fact]
        public void BackActivatesAnElementOnce()
        {
            Play(1, PlayMode.casual, screen =>
            {
                BarWidget bar = null;
                for (int i = 0; i < 16 && bar == null; i++)
                {
                    Bar();
                    bar = GameplayScreen.jammerUI.channelBarWidgets.SelectMany(w => w).FirstOrDefault(b => b.inUse && !b.element.activated);
                }
                screen.players[player].currentBarWidget = bar;
                int before = screen.musicAI.currentSection.activatedElements;

                InputHandler.ProcessInput(player, Pad(Buttons.Back), Pad());
                InputHandler.ProcessInput(player, Pad(Buttons.Back), Pad());

                Assert.True(bar.element.activated);
                Assert.Equal(before + 1, screen.musicAI.currentSection.activatedElements);
            });
        }

        /// <summary>
        /// Track 5 (level 2) has the shortest play list: eleven activations over eight sections and
        /// a four-bar outro. Each section hands over to the next in play-list order, and the end
        /// section shuts the audio down and opens the EndOfLevelScreen.
        /// </summary>
        [Fact]
        public void SectionsCompleteInPlayListOrderAndTheLevelEnds()
        {
            Play(5, PlayMode.challenge, screen =>
            {
                JamLevel level = screen.musicAI.currentLevel;
                var played = new System.Collections.Generic.List<JamSection> { screen.musicAI.currentSection };
                for (int bar = 0; bar < 200 && !Manager.GetScreens().OfType<EndOfLevelScreen>().Any(); bar++)
                {
                    Bar();
                    ActivateEveryElement(screen);
                    if (screen.musicAI.currentSection != played.Last())
                        played.Add(screen.musicAI.currentSection);
                }

                Assert.Equal(level.sectionPlayList.Select(i => level.sections[i]), played);
                Assert.IsType<EndOfLevelScreen>(Manager.GetScreens().Last());
                Assert.Null(screen.audioManager.soundBank);
            });
        }

        /// <summary>
        /// With one point of energy left and nothing played, challenge mode fails the track once
        /// the bar drains; casual mode and the tutorial never fail.
        /// </summary>
        [Theory]
        [InlineData(1, PlayMode.challenge, true)]
        [InlineData(1, PlayMode.casual, false)]
        [InlineData(0, PlayMode.challenge, false)]
        public void RunningOutOfEnergyFailsOnlyAChallenge(int track, PlayMode mode, bool fails)
        {
            Play(track, mode, screen =>
            {
                screen.energyBar.energy = 1;
                for (int frame = 0; frame < 300; frame++)
                    Frame(16);

                Assert.Equal(fails, Manager.GetScreens().Last() is FailedLevelScreen);
                Assert.Equal(fails, Manager.GetScreens().OfType<FailedLevelScreen>().Any());
            });
        }

        /// <summary>
        /// The first four panels (basics, elements, jammer, buttons) each take one A; the fifth
        /// waits for an element to be activated, so its A is left unused. The buttons panel brings
        /// in bass_1, which the tutorial puts in lane 1, once section A plays.
        /// </summary>
        [Fact]
        public void TutorialPanelsAdvanceOnAUntilTheOneThatWaitsForAnActivation()
        {
            Play(0, PlayMode.challenge, screen =>
            {
                for (int panel = 0; panel < 4; panel++)
                {
                    InputHandler.ProcessInput(player, Pad(Buttons.A), Pad());
                    Bar();
                    Assert.False(InputHandler.tutorialAPressed);
                }
                InputHandler.ProcessInput(player, Pad(Buttons.A), Pad());
                for (int bar = 0; bar < 8; bar++)
                    Bar();

                Assert.True(InputHandler.tutorialAPressed);
                Assert.Equal("bass_1", screen.musicAI.channelElements[1]?.name);

                // The two activation panels end on an activation; a press made while playing is
                // not left over to confirm the next panel, which waits for A.
                for (int bar = 0; bar < 8 && screen.musicAI.currentSection.activatedElements == 0; bar++)
                {
                    Bar();
                    ActivateEveryElement(screen);
                }
                Bar();
                Assert.False(InputHandler.tutorialAPressed);

                InputHandler.ProcessInput(player, Pad(Buttons.A), Pad());
                for (int bar = 0; bar < 16 && screen.musicAI.currentSection.activatedElements < 2; bar++)
                {
                    Bar();
                    InputHandler.ProcessInput(player, Pad(Buttons.A), Pad());
                    ActivateEveryElement(screen);
                }
                Assert.Equal(2, screen.musicAI.currentSection.activatedElements);
                Bar();
                Assert.False(InputHandler.tutorialAPressed);
            });
        }

        /// <summary>
        /// In sandbox mode an element of the spawn order comes in at a bar start while two lanes
        /// are empty; with the spawn order used up, or the empty lanes taken by the incoming
        /// section, none comes, and the bar start runs through.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SandboxSpawnsNothingWithoutANameOrAFreeLane(bool incomingTakesTheEmptyLanes)
        {
            Play(1, PlayMode.sandBox, screen =>
            {
                MusicAI ai = screen.musicAI;
                JamElement filler = ai.currentLevel.elements[0];
                JamElement[] incoming = (JamElement[])typeof(MusicAI).GetField("incomingChannelElements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ai);
                for (int lane = 0; lane < ai.channelElements.Length; lane++)
                {
                    ai.channelElements[lane] = lane < 2 ? null : filler;
                    incoming[lane] = lane < 2 && incomingTakesTheEmptyLanes ? filler : null;
                }
                ai.currentSection.spawnOrder.Clear();
                if (incomingTakesTheEmptyLanes)
                    ai.currentSection.spawnOrder.Add(filler.name);

                Task barStart = Task.Run(ai.ProcessStartOfBar);
                Assert.True(barStart.Wait(TimeSpan.FromSeconds(10)));
                Assert.Null(ai.channelElements[0]);
                Assert.Null(ai.channelElements[1]);
            });
        }

        /// <summary>
        /// A bar widget that reaches its end at a bar start while its fade-out has already reached
        /// zero goes back to the free pool once.
        /// </summary>
        [Fact]
        public void ABarWidgetDespawnsOnce()
        {
            Play(1, PlayMode.casual, screen =>
            {
                BarWidget bar = null;
                for (int i = 0; i < 16 && bar == null; i++)
                {
                    Bar();
                    bar = GameplayScreen.jammerUI.barWidgets.FirstOrDefault(b => b.inUse && b.barCountdown == 0);
                }
                bar.StartDespawn();
                bar.panelModel.alpha = 0;
                bar.lifespan = 1;
                MusicTimer.startOfBar = true;
                bar.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(10)));

                Assert.Single(GameplayScreen.jammerUI.freeBarWidgets, b => b == bar);
            });
        }

        /// <summary>
        /// A level's two 3-D particle effects are game components while it is played, and go with
        /// it when it is left.
        /// </summary>
        [Fact]
        public void ALevelsParticleEffectsLeaveWithIt()
        {
            Play(1, PlayMode.challenge, screen =>
            {
                Assert.Same(screen.elementFx, Assert.Single(GameThread.Game.Components.OfType<ElementActivateFx>()));
                Assert.Same(screen.nodeFx, Assert.Single(GameThread.Game.Components.OfType<NodeActivateFx>()));
            });
            GameThread.Run(() => Assert.Empty(GameThread.Game.Components.OfType<ParticleSystem>()));
        }

        /// <summary>
        /// A token's pulse restarted while it shrinks grows again and comes back to rest at scale 1.
        /// </summary>
        [Fact]
        public void ATokenPulseRestartedWhileShrinkingComesToRest()
        {
            GameThread.Run(() =>
            {
                SceneGraph scene = new SceneGraph(new Renderer(GameThread.Device));
                ProgressToken progress = new ProgressToken(scene, 10);
                SectionToken section = new SectionToken(scene, 10);
                foreach ((KSprite token, Action pulse, Action update) in new (KSprite, Action, Action)[] { (progress, progress.ScalePulse, progress.Update), (section, section.ScalePulse, section.Update) })
                {
                    pulse();
                    for (int frame = 0; frame < 4; frame++)
                        update();
                    Assert.True(token.scale.X > 1 && token.scale.X < 1.2f);
                    pulse();
                    for (int frame = 0; frame < 20; frame++)
                        update();
                    Assert.Equal(Vector2.One, token.scale);
                }
            });
        }

        /// <summary>
        /// Start pauses: the pause menu goes on top, the music is muted and the game stands still
        /// (no bar passes); B resumes with the volume back.
        /// </summary>
        [Fact]
        public void StartPausesAndBResumes()
        {
            Play(1, PlayMode.challenge, screen =>
            {
                float volume = Options.musicVolume;
                Bar();
                InputState input = new InputState();
                input.CurrentGamePadStates[0] = Pad(Buttons.Start);
                screen.HandleInput(input);

                GameScreen pause = Manager.GetScreens().Last();
                Assert.IsType<PauseMenuScreen>(pause);
                Assert.True(screen.paused);
                Assert.Equal(0, Options.musicVolume);
                int bars = MusicTimer.bar;
                Bar();
                Assert.Equal(bars, MusicTimer.bar);

                input.CurrentGamePadStates[0] = Pad(Buttons.B);
                pause.HandleInput(input);
                Assert.False(screen.paused);
                Assert.Equal(volume, Options.musicVolume);
            });
        }
    }
}
