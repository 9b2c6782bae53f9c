#region Using Statements
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Jammer
{
    /// <summary>
    /// Helper class represents a single entry in a MenuScreen. By default this
    /// just draws the entry text string, but it can be customized to display menu
    /// entries in different ways. This also provides an event that will be raised
    /// when the menu entry is selected.
    /// </summary>
    class MenuEntry
    {
        #region Fields


        /// <summary>
        /// The text rendered for this entry.
        /// </summary>
        string text;

        /// <summary>
        /// Tracks a fading selection effect on the entry.
        /// </summary>
        /// <remarks>
        /// The entries transition out of the selection effect when they are deselected.
        /// </remarks>
        float selectionFade;


        #endregion

        #region Properties


        /// <summary>
        /// Gets or sets the text of this menu entry.
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }


        #endregion

        #region Events


        /// <summary>
        /// Event raised when the menu entry is selected.
        /// </summary>
        public event EventHandler<EventArgs> Selected;


        /// <summary>
        /// Method for raising the Selected event.
        /// </summary>
        protected internal virtual void OnSelectEntry()
        {
            // Selected stays null until a handler subscribes, so an entry with no handlers does
            // nothing when chosen.
            if (Selected != null)
                Selected(this, EventArgs.Empty);
        }


        #endregion

        #region Initialization


        /// <summary>
        /// Constructs a new menu entry with the specified text.
        /// </summary>
        public MenuEntry(string text)
        {
            this.text = text;
        }


        #endregion

        #region Update and Draw


        /// <summary>
        /// Updates the menu entry.
        /// </summary>
        public virtual void Update(MenuScreen screen, bool isSelected,
                                                      GameTime gameTime)
        {
            // When the menu selection changes, entries gradually fade between
            // their selected and deselected appearance, rather than instantly
            // popping to the new state.
            float fadeSpeed = (float)gameTime.ElapsedGameTime.TotalSeconds * 4;

            // The fade moves at 4 units per second and is clamped to 0..1, so a full change takes
            // 0.25 s. At 60 fps that is about 0.067 per frame, or roughly 15 frames.
            if (isSelected)
                selectionFade = Math.Min(selectionFade + fadeSpeed, 1);
            else
                selectionFade = Math.Max(selectionFade - fadeSpeed, 0);
        }

        /// <summary>
        /// Draws the menu entry. This can be overridden to customize the appearance.
        /// </summary>
        public virtual void Draw(MenuScreen screen, 
                                 Vector2 position, 
                                 bool isSelected,
                                 GameTime gameTime)
        {
            // Draw the selected entry in white, otherwise grey.
            Color notSelectedColor = new Color(170, 170, 170, 200);
            // The colour switches at once with isSelected, while the pulse below fades in through
            // selectionFade. The alpha values here are replaced by TransitionAlpha a few lines
            // later.
            Color selectedColor = new Color(255, 255, 255, 255);
            Color color = isSelected ? selectedColor : notSelectedColor;

            double time = gameTime.TotalGameTime.TotalSeconds;

            // Sin is shifted into the range 0..2, with a period of 2π/4, about 1.57 s.
            float pulsate = (float)Math.Sin(time * 4) + 1;

            float bounceAmount = 0.01f;
            // With selectionFade at 1, scale swings between 1.00 and 1.02. Once the entry is fully
            // faded out, scale stays at exactly 1.
            float scale = 1 + pulsate * bounceAmount * selectionFade;

            // Modify the alpha to fade text out during transitions.
            color = new Color(color.R, color.G, color.B) * (screen.TransitionAlpha / 255f);

            // Make the selected entry slide in a bit from the side
            if (isSelected)
            {
                // position is a struct parameter, so this shift does not affect the caller's
                // vector.
                position.X -= 10;
            }
            // Draw text, centered on the middle of each line.
            ScreenManager screenManager = screen.ScreenManager;
            SpriteBatch spriteBatch = screenManager.SpriteBatch;
            SpriteFont font = screenManager.Font;

            // Integer division: a LineSpacing of 25 gives an origin of 12, which centres the text
            // vertically on position.Y.
            Vector2 origin = new Vector2(0, font.LineSpacing / 2);

            spriteBatch.DrawString(font, text, position, color, 0,
                                   origin, scale, SpriteEffects.None, 0);
        }


        /// <summary>
        /// Queries how much space this menu entry requires.
        /// </summary>
        public virtual int GetHeight(MenuScreen screen)
        {
            // Height ignores the pulse scale, so the up-to-2% growth never changes the menu
            // layout.
            return screen.ScreenManager.Font.LineSpacing;
        }


        #endregion
    }
}
