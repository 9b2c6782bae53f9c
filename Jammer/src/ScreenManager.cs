using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Jammer {
    /// <summary>
    /// Screens are kept bottom to top: the last one added is topmost, so it is updated first and
    /// drawn last.
    /// </summary>
    public class ScreenManager : DrawableGameComponent {
        #region Fields

        List<GameScreen> screens = new List<GameScreen>();
        List<GameScreen> screensToUpdate = new List<GameScreen>();

        InputState input = new InputState();

        SpriteBatch spriteBatch;

        SpriteFont font;

        SpriteFont fontSmall;

        Texture2D blankTexture;

        bool isInitialized;

        bool traceEnabled;

        #endregion


        #region Properties

        public SpriteBatch SpriteBatch {
            get { return spriteBatch; }
        }

        public SpriteFont Font {
            get { return font; }
        }
        public SpriteFont FontSmall {
            get { return fontSmall; }
        }

        public bool TraceEnabled {
            get { return traceEnabled; }
            set { traceEnabled = value; }
        }

        #endregion
        public ScreenManager(JammerGame game)
            : base(game) {

        }


        /// <summary>
        /// base.Initialize triggers LoadContent, which loads screens added before this point.
        /// isInitialized is set only afterwards, so AddScreen loads just the screens added later,
        /// and no screen loads twice.
        /// </summary>
        public override void Initialize() {
            base.Initialize();

            isInitialized = true;
        }

        protected override void LoadContent() {
            // Load content belonging to the screen manager.
            ContentManager content = Game.Content;

            spriteBatch = new SpriteBatch(GraphicsDevice);
            font = content.Load<SpriteFont>("Fonts/menufont");
            fontSmall = content.Load<SpriteFont>("Fonts/menufontSmall");
            blankTexture = content.Load<Texture2D>("Textures/blank");

            // Tell each of the screens to load their content.
            foreach (GameScreen screen in screens) {
                screen.LoadContent();
            }
        }

        protected override void UnloadContent() {
            // Tell each of the screens to unload their content.
            foreach (GameScreen screen in screens) {
                screen.UnloadContent();
            }
        }

        public override void Update(GameTime gameTime) {
            // Read the keyboard and gamepad.
            input.Update();

            // Make a copy of the master screen list, to avoid confusion if
            // the process of updating one screen adds or removes others.
            screensToUpdate.Clear();

            foreach (GameScreen screen in screens)
                screensToUpdate.Add(screen);

            // An inactive game window counts as another screen holding focus, so no screen reads
            // input while the game is in the background.
            bool otherScreenHasFocus = !Game.IsActive;
            bool coveredByOtherScreen = false;

            // Loop as long as there are screens waiting to be updated.
            while (screensToUpdate.Count > 0) {
                // Pop the topmost screen off the waiting list.
                GameScreen screen = screensToUpdate[screensToUpdate.Count - 1];

                screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

                // Update the screen.
                screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                // Screens that are transitioning off or hidden neither take input nor cover the
                // screens beneath them.
                if (screen.ScreenState == ScreenState.TransitionOn ||
                    screen.ScreenState == ScreenState.Active) {
                
                    // If this is the first active screen we came across,
                    // give it a chance to handle input.
                    if (!otherScreenHasFocus) {
                        screen.HandleInput(input);

                        // This is set whether or not HandleInput acted, so only the topmost active
                        // screen reads input in a frame.
                        otherScreenHasFocus = true;
                    }

                    // If this is an active non-popup, inform any subsequent
                    // screens that they are covered by it.
                    if (!screen.IsPopup)
                        coveredByOtherScreen = true;
                }
            }

            // Print debug trace?
            if (traceEnabled)
                TraceScreens();
        }

        void TraceScreens() {
            List<string> screenNames = new List<string>();

            foreach (GameScreen screen in screens)
                screenNames.Add(screen.GetType().Name);

            Trace.WriteLine(string.Join(", ", screenNames.ToArray()));
        }

        public override void Draw(GameTime gameTime) {
            // Drawing runs bottom to top, so later screens paint over earlier ones.
            foreach (GameScreen screen in screens) {
                if (screen.ScreenState == ScreenState.Hidden)
                    continue;

                screen.Draw(gameTime);
            }
        }

        public void AddScreen(GameScreen screen) {
            screen.ScreenManager = this;
            screen.IsExiting = false;

            // If we have a graphics device, tell the screen to load content.
            if (isInitialized) {
                screen.LoadContent();
            }
            screens.Add(screen);
        }

        public void RemoveScreen(GameScreen screen) {
            // If we have a graphics device, tell the screen to unload content.
            if (isInitialized) {
                screen.UnloadContent();
            }
            screens.Remove(screen);
            // The screen is also dropped from this frame's pending list, so a screen removed
            // during Update is not updated later in the same frame.
            screensToUpdate.Remove(screen);
        }

        public GameScreen[] GetScreens() {
            return screens.ToArray();
        }

        /// <summary>
        /// alpha is cast to byte without clamping, so in the default unchecked context 300 becomes
        /// 44. Pass a value from 0 to 255.
        /// </summary>
        public void FadeBackBufferToBlack(int alpha) {
            Viewport viewport = GraphicsDevice.Viewport;

            spriteBatch.Begin();

            spriteBatch.Draw(blankTexture, new Rectangle(0, 0, viewport.Width, viewport.Height),
                             new Color(0, 0, 0, (int)(byte)alpha));

            spriteBatch.End();
        }


    }
}
