/*
 * Runs one level of play. The constructor picks the level's tempo and audio, and LoadContent
 * builds the scene, players, triggers, music AI and optional tutorial. Each frame, Update restarts
 * the bar stopwatch when a bar begins and advances the music clock, then updates players,
 * visualizer, tutorial, energy bar, scene graph, music AI, audio and renderer in that order.
 * Update and Draw do no level work while the Guide is shown or the game is paused, but the base
 * screen is still updated and drawn. Players live in a fixed four-slot array with each slot bound
 * to one controller, and only active slots are read for input. The static primaryPlayer is also
 * read by the main menu.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Diagnostics;

using PolychromeLib;

namespace Jammer
{
    public class GameplayScreen : GameScreen
    {
        /// <summary>
        /// Slot in players that starts active and whose trigger is shown. LoadContent uses it
        /// directly as an array index, so it must hold 0 to 3 before LoadContent runs.
        /// </summary>
        public static int primaryPlayer = -1;

        /// <summary>
        /// Updated and checked only in challenge mode and never on track list 0. An energy of zero
        /// or less pushes the failed-level screen.
        /// </summary>
        public JamEnergyBar energyBar = new JamEnergyBar();
        /// <summary>
        /// When false, a plain background sprite is loaded and the visualizer is not drawn. The
        /// visualizer is still created and updated either way.
        /// </summary>
        bool useVisualizer = true;

        public ContentManager content;
        private SpriteFont gameFont, debugFont;

        private Renderer renderer;
        public SceneGraph sceneGraph;

        /// <summary>
        /// LoadContent builds the view matrix from these two vectors once, so changing them
        /// afterwards does not move the camera.
        /// </summary>
        Vector3 cameraPosition = new Vector3(0.0f, -48f, 55.0f);
        Vector3 cameraLookAt = new Vector3(0.0f, 32.0f, 0.0f);

        /// <summary>
        /// Four slots, each bound to a controller number in LoadContent: slot 0 to 4, and slots 1
        /// to 3 to their own number.
        /// </summary>
        public Player[] players = new Player[4];
        public static JammerUI jammerUI; //Made static for easy access without an instance of the game

        private Tutorial tutorial;
        public bool usingTutorial;
        SpriteBatch tutorialSpriteBatch;
        public GemBurst gemBurst;
        public ElementActivateFx elementFx;
        public NodeActivateFx nodeFx;

        //MAIN FUNCTIONAL ARRAYS AND CLASSES
        public MusicAI musicAI;
        public Visualizer visualizer;
        /// <summary>
        /// One trigger model per player slot, placed by jammerUI. Only the primary player's trigger
        /// is made visible.
        /// </summary>
        public JammerModel[] triggers = new JammerModel[4];

        private Effect postProcessEffect;
        public GamePadState currentState, previousGamePadState;

        /// <summary>
        /// Restarted at the start of every bar, so its elapsed milliseconds measure the time into
        /// the current bar.
        /// </summary>
        Stopwatch watchTimer;
        /// <summary>
        /// Milliseconds the last completed bar took by the stopwatch. It is only shown in the debug
        /// overlay.
        /// </summary>
        float stopWatchBarTime = 0;
        public double sceneFadeInTimerDelay = 1.0;
        double elapsedTimeLastFrame = 0;
        public AudioManager audioManager;

        SoundEffect applause;

        public GameplayScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.0);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);

            renderer = new Renderer(JammerGame.graphics.GraphicsDevice);
            renderer.isJammerGame = true;
            renderer.useOcclusion = false;
            sceneGraph = new SceneGraph(renderer);

            //We create our own spritebatch for the tutorial so that it can display things on top of 3D object renders.
            tutorialSpriteBatch = new SpriteBatch(JammerGame.graphics.GraphicsDevice);

            gemBurst = new GemBurst(sceneGraph, 11);
            gemBurst.Initialize();

            audioManager = new AudioManager();

            //Set Initial Tempo of the game
            switch (Options.level)
            {
                //Normal Levels
                case 1: 
                    // The first argument is the tempo, followed by the audio folder and file name.
                    // A level outside 1 to 11 gets no Initialize call at all.
                    audioManager.Initialize(130f, "Content/Audio/Level_1/", "JammerAudio_Level_1");
                    break;
                case 2:
                    audioManager.Initialize(120f, "Content/Audio/Level_2/", "JammerAudio_Level_2");
                    break;
                case 3:
                    audioManager.Initialize(162f, "Content/Audio/Level_3/", "JammerAudio_Level_3");
                    break;
                case 4:
                    audioManager.Initialize(120f, "Content/Audio/Level_4/", "JammerAudio_Level_4");
                    break;
                case 5: 
                    audioManager.Initialize(106f, "Content/Audio/Level_5/", "JammerAudio_Level_5");
                    break;
                case 6:
                    audioManager.Initialize(115f, "Content/Audio/Level_6/", "JammerAudio_Level_6");
                    break;
                case 7:
                    audioManager.Initialize(100f, "Content/Audio/Level_7/", "JammerAudio_Level_7");
                    break;
                case 8:
                    audioManager.Initialize(120f, "Content/Audio/Level_8/", "JammerAudio_Level_8");
                    break;
                case 9:
                    audioManager.Initialize(112f, "Content/Audio/Level_9/", "JammerAudio_Level_9");
                    break;
                case 10:
                    audioManager.Initialize(115f, "Content/Audio/Level_10/", "JammerAudio_Level_10");
                    break;
                case 11:
                    // Level 11 reuses level 7's audio folder and files at the same tempo of 100.
                    audioManager.Initialize(100f, "Content/Audio/Level_7/", "JammerAudio_Level_7");
                    break;
            }
            // Track list 0 turns on the tutorial here. Update also skips the energy-bar fail check
            // for it.
            if (Options.trackList == 0)
            {
                usingTutorial = true;
            }

        }

        public override void LoadContent()
        {
            // Created once and reused if LoadContent runs again. UnloadContent frees everything
            // loaded through it.
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            gameFont = content.Load<SpriteFont>("Fonts/gamefont");
            debugFont = content.Load<SpriteFont>("Fonts/debugfont");

            // Built even when useVisualizer is false, because Update calls visualizer.Update
            // unconditionally.
            visualizer = new Visualizer(sceneGraph, audioManager, content, JammerGame.graphics.GraphicsDevice);
            if (!useVisualizer)
            {
                background = new KSprite(sceneGraph, 1);
                background.textures.diffuse = content.Load<Texture2D>("Textures/blank");
                background.pos = new Vector2(0, 0);
            }
            gemBurst.texture = content.Load<Texture2D>("Textures/Particles/sparkle_1");

            // Both effects are added to the game's component list, so the game drives them
            // alongside this screen. UnloadContent removes them again.
            elementFx = new ElementActivateFx(ScreenManager.Game, content);
            elementFx.Initialize();
            nodeFx = new NodeActivateFx(ScreenManager.Game, content);
            nodeFx.Initialize();
            ScreenManager.Game.Components.Add(elementFx);
            ScreenManager.Game.Components.Add(nodeFx);

            renderer.usePostProcessing = true;
            postProcessEffect = content.Load<Effect>("Effects/Darken_1");
            renderer.AssignPostEffect(postProcessEffect);

            energyBar.Initialize(content, sceneGraph);

            // The projection uses a 45 degree field of view at the viewport's aspect ratio and
            // clips nearer than 0.1 and farther than 10000 units.
            cameraViewMatrix = Matrix.CreateLookAt(cameraPosition, cameraLookAt, Vector3.Up);
            cameraProjectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45.0f), JammerGame.graphics.GraphicsDevice.Viewport.AspectRatio, 0.1f, 10000.0f);

            // jammerUI must exist before the players, which take it in their constructor, and
            // before the trigger positions below.
            jammerUI = new JammerUI(sceneGraph, this);
            for (int playerIndex = 0; playerIndex < players.Length; playerIndex++)
            {
                players[playerIndex] = new Player(jammerUI);
            }
            // HandleInput turns these numbers into PlayerIndex values. For example, slot 0 holds
            // 4, so it reads GamePad Four, while slot 2 holds 2 and reads GamePad Two.
            players[0].playerIndex = 4;
            players[1].playerIndex = 1;
            players[2].playerIndex = 2;
            players[3].playerIndex = 3;
            players[primaryPlayer].active = true;

            InputHandler.Initialize(this);

            for (int playerIndex = 0; playerIndex < triggers.Length; playerIndex++)
            {
                triggers[playerIndex] = new JammerModel(content, sceneGraph);
                jammerUI.UpdateTriggersPosition(playerIndex);
                // Only the primary slot's trigger starts visible; the other three are created but
                // hidden.
                if (playerIndex == primaryPlayer)
                {
                    triggers[playerIndex].SetVisibility(true);
                }
                else
                {
                    triggers[playerIndex].SetVisibility(false);
                }
            }

            // MusicAI receives the players and the UI, then is handed back to jammerUI, so each
            // refers to the other. The tutorial below needs it too, so it must come after.
            musicAI = new MusicAI(jammerUI, audioManager, players, this);
            jammerUI.musicAI = musicAI;

            if (usingTutorial)
            {
                tutorial = new Tutorial(content, musicAI, tutorialSpriteBatch, debugFont);
            }

            // Clearing loading garbage and resetting the game's elapsed time keeps the first
            // gameplay frame from absorbing the load time. The bar stopwatch starts only after
            // that.
            GC.Collect();
            ScreenManager.Game.ResetElapsedTime();
            watchTimer = new Stopwatch();
            watchTimer.Start();
        }


        public override void UnloadContent()
        {
            // The wave and sound banks are disposed before the audio engine, and each one only if
            // present.
            if (audioManager.waveBank != null)
            {
                audioManager.waveBank.Dispose();
            }
            if (audioManager.soundBank != null)
            {
                audioManager.soundBank.Dispose();
            }
            if (audioManager.audioEngine != null)
            {
                audioManager.audioEngine.Dispose();
            }

            // Removing the two effects stops the game from driving them once this screen is gone.
            ScreenManager.Game.Components.Remove(elementFx);
            ScreenManager.Game.Components.Remove(nodeFx);
            content.Unload();
        }

        public void PlayerDisconnect(int playerID)
        {
            // Pushes the press-start screen on top of gameplay; this screen stays in place.
            ScreenManager.AddScreen(new PressStartScreen());
        }

        public void ShutdownAudio()
        {
            audioManager.ShutdownAudio();
        }
        private void FailLevel()
        {
            ScreenManager.AddScreen(new FailedLevelScreen());
        }

        public void PlayApplause()
        {
            applause.Play();
        }
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // While the Guide is open, the game is paused or the screen is inactive, nothing in
            // the level advances. base.Update below still runs, so screen transitions continue.
            if (!Guide.IsVisible && !paused && IsActive)
            {
                // When a bar starts, the stopwatch's reading becomes the measured bar length and
                // the watch restarts from zero.
                if (MusicTimer.startOfBar)
                {
                    stopWatchBarTime = watchTimer.ElapsedMilliseconds;
                    watchTimer.Stop();
                    watchTimer.Reset();
                    watchTimer.Start();
                }
                elapsedTimeLastFrame = gameTime.ElapsedGameTime.TotalMilliseconds;
                // The music timer advances first, from both the frame time and the time into the
                // bar, before anything else in this frame is updated.
                audioManager.musicTimer.Update(elapsedTimeLastFrame, watchTimer.ElapsedMilliseconds);

                for (int playerIndex = 0; playerIndex < players.Length; playerIndex++)
                {
                    players[playerIndex].Update(gameTime);
                }

                visualizer.Update(elapsedTimeLastFrame);

                // Accumulates milliseconds, which the debug overlay shows as whole seconds.
                debugTime += (float)elapsedTimeLastFrame;
                if (usingTutorial)
                {
                    tutorial.Update();
                }

                //Level Fail Check
                if (Options.playmode == PlayMode.challenge && Options.trackList != 0)
                {
                    // If the energy is zero or less after this update, FailLevel runs in the same
                    // frame.
                    energyBar.Update();
                    if (energyBar.energy <= 0)
                    {
                        FailLevel();
                    }
                }
                sceneGraph.Update(gameTime);
                musicAI.Update();
                audioManager.Update(elapsedTimeLastFrame);
                renderer.Update(gameTime);
            }
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }
        public override void HandleInput(InputState input)
        {
            // Pausing hands this screen to the pause menu and skips reading any pad that frame.
            if (input.PauseGame)
            {
                ScreenManager.AddScreen(new PauseMenuScreen(this));
            }
            else
            {
                for (int playerIndex = 0; playerIndex < players.Length; playerIndex++)
                {
                    //Only check input from players which are actually playing the game.
                    if (players[playerIndex].active)
                    {
                        // Turns the slot's stored controller number into a PlayerIndex. A number
                        // outside 1 to 4 leaves the slot's current state unchanged.
                        switch (players[playerIndex].playerIndex)
                        {
                            case 1:
                                players[playerIndex].currentGamePadState = GamePad.GetState(PlayerIndex.One);
                                break;
                            case 2:
                                players[playerIndex].currentGamePadState = GamePad.GetState(PlayerIndex.Two);
                                break;
                            case 3:
                                players[playerIndex].currentGamePadState = GamePad.GetState(PlayerIndex.Three);
                                break;
                            case 4:
                                players[playerIndex].currentGamePadState = GamePad.GetState(PlayerIndex.Four);
                                break;

                        }

                        // ProcessInput gets the array slot, not the controller number, together
                        // with this frame's and last frame's pad states. The previous state is
                        // stored only after that call.
                        InputHandler.ProcessInput(playerIndex, players[playerIndex].currentGamePadState, players[playerIndex].previousGamePadState);
                        players[playerIndex].previousGamePadState = players[playerIndex].currentGamePadState;
                    }
                }
            }
        }

        Matrix cameraProjectionMatrix;
        Matrix cameraViewMatrix;

        bool drawDebug = false;
        float debugTime = 0.0f;
        public bool paused = false;

        KSprite background;

        public override void Draw(GameTime gameTime)
        {
            // Nothing of the level is drawn while the Guide is shown or the game is paused, but
            // base.Draw still runs.
            if (!Guide.IsVisible && !paused)
            {
                JammerGame.graphics.GraphicsDevice.Clear(Color.Black);

                if (useVisualizer)
                {
                    // The visualizer draws before the scene graph, so 3D objects appear over it.
                    visualizer.Draw();
                }
                sceneGraph.Draw(cameraProjectionMatrix, cameraViewMatrix);

                // Both effects get the same view and projection as the scene on every drawn frame.
                elementFx.SetCamera(cameraViewMatrix, cameraProjectionMatrix);
                nodeFx.SetCamera(cameraViewMatrix, cameraProjectionMatrix);

                if (usingTutorial)
                {
                    tutorial.Draw();
                }

                // drawDebug starts false and nothing here sets it.
                if (drawDebug)
                {
                    DrawDebugStuff();
                }
            }
            
            base.Draw(gameTime);
        }

        private void DrawDebugStuff()
        {
            SpriteBatch debugspriteBatch = new SpriteBatch(JammerGame.graphics.GraphicsDevice);

            debugspriteBatch.Begin();
            debugspriteBatch.DrawString(debugFont, "4barCount: " + MusicTimer.barCounter_4 + "     2BarCount: " + MusicTimer.barCounter_2 + "    8barCount: " + MusicTimer.barCounter_8, new Vector2(50, 540), Color.White);
            // The third value is stopWatchBarTime minus barDuration minus 10. For example, a bar
            // duration of 2000 and a measured 2005 ms gives -(2000 - 2005 + 10) = -5.
            debugspriteBatch.DrawString(debugFont, " " + (int)(debugTime / 1000) + "  " + (int)(MusicTimer.barDuration) + "  " + (int)-((MusicTimer.barDuration - (stopWatchBarTime)) + 10), new Vector2(50, 580), Color.White);
            // Shows the music timer's bar against the bar count of the music AI's current section.
            debugspriteBatch.DrawString(debugFont, "Bar: " + MusicTimer.bar + " / " + musicAI.currentSection.barCount, new Vector2(50, 620), Color.White);
            if (musicAI.currentSection._name != null)
            {
                debugspriteBatch.DrawString(debugFont, "Section: " + musicAI.currentSection._name, new Vector2(250, 620), Color.White);
            }
            debugspriteBatch.End();
        }
    }
}
