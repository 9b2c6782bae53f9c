/*
 * Shows a full-screen controls picture that fades in and out with the screen's transition.
 * Pressing B on controller One closes it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace Jammer
{
    class HowToPlayScreen : GameScreen
    {
        ContentManager content;
        Texture2D controlsTexture;

        public GamePadState currentState;

        public HowToPlayScreen()
        {
            TransitionOnTime = System.TimeSpan.FromSeconds(0.5);
            TransitionOffTime = System.TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            controlsTexture = content.Load<Texture2D>("Textures/UI/controls");
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passing false for coveredByOtherScreen means this screen is never treated as
            // covered, so it never starts transitioning off because of another screen.
            base.Update(gameTime, otherScreenHasFocus, false);

            // Only controller One is read, and the B button is checked every frame while it is
            // held down.
            currentState = GamePad.GetState(PlayerIndex.One);
            if (currentState.Buttons.B == ButtonState.Pressed)
            {
                this.ExitScreen();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);

            // TransitionAlpha is used as a grey level for all three channels, so the picture fades
            // from and to black during transitions.
            byte fade = TransitionAlpha;

            // SpriteBlendMode.None draws the texture with no blending, ignoring its alpha.
            spriteBatch.Begin(SpriteBlendMode.None);
            spriteBatch.Draw(controlsTexture, new Vector2(0, 0), new Color(fade, fade, fade));
            spriteBatch.End();
        }
    }
}
