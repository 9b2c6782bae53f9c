using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace Jammer
{
    /// <summary>
    /// A popup message box screen, used to display "are you sure?"
    /// confirmation messages.
    /// </summary>
    internal class MessageBoxScreen : GameScreen
    {      

        /// <summary>
        /// Holds the final text, including the usage lines when requested. Draw measures and draws
        /// this string as it stands.
        /// </summary>
        string message;
        #region Events

        /// <summary>
        /// Event raised when the user accepts the message box.
        /// </summary>
        public event EventHandler<EventArgs> Accepted;

        /// <summary>
        /// Event raised when the user cancels the message box.
        /// </summary>
        public event EventHandler<EventArgs> Cancelled;

        #endregion


        #region Initialization

        /// <summary>
        /// Constructor automatically includes the standard "A=ok, B=cancel"
        /// usage text prompt.
        /// </summary>
        public MessageBoxScreen(string message)
            : this(message, true)
        { }


        /// <summary>
        /// Constructor lets the caller specify whether to include the standard
        /// "A=ok, B=cancel" usage text prompt.
        /// </summary>
        public MessageBoxScreen(string message, bool includeUsageText)
        {
            // The usage text adds two lines. Draw measures the whole string, so the block stays
            // centred when they are included.
            if (includeUsageText)
            {
                this.message = message + "\nA = ok\nB = cancel";
            }
            else
            {
                this.message = message;
            }
            
            // Marked as a popup, which matches Draw darkening the earlier screens instead of
            // clearing the display.
            IsPopup = true;

            // The fade lasts 0.2 seconds both on and off. TransitionAlpha in Draw is used both to
            // dim the screens beneath and as the text alpha.
            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);            
        }


        /// <summary>
        /// Fetches the shared ContentManager provided by the Game class.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;            
        }


        #endregion

        #region Update and Draw

        /// <summary>
        /// Responds to user input, accepting or cancelling the message box.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // Select is checked first, so if select and cancel are both reported in one update,
            // only Accepted is raised. With no subscribers the box still exits.
            if (input.MenuSelect )
            {
                // Raise the accepted event, then exit the message box.
                if (Accepted != null)
                    Accepted(this, EventArgs.Empty);

                // Exits after the handler runs, so a handler that opens another screen does so
                // while this box is still leaving.
                ExitScreen();
            }
            else if (input.MenuCancel )
            {
                // Raise the cancelled event, then exit the message box.
                if (Cancelled != null)
                    Cancelled(this, EventArgs.Empty);

                ExitScreen();
            }
        }


        /// <summary>
        /// Draws the message box.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Darken down any other screens that were drawn beneath the popup.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            // Center the message text in the viewport.
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);
            // For example, an 800×600 viewport and 200×50 text give a position of (300, 275).
            Vector2 textPosition = (viewportSize - textSize) / 2;
        
            Rectangle backgroundRectangle = new Rectangle((int)textPosition.X - 32,
                                                          (int)textPosition.Y - 16,
                                                          (int)textSize.X + 64,
                                                          (int)textSize.Y + 32);

            // Fade the popup alpha during transitions.
            Color color = Color.White * (TransitionAlpha / 255f);

            // Begins with default state. The text colour is white, with alpha taken from the
            // transition.
            spriteBatch.Begin();
            spriteBatch.DrawString(font, message, textPosition, color);
            spriteBatch.End();
        }

        #endregion
    }
}
