using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Jammer
{
    /// <summary>
    /// One tutorial panel: its text on a dark box, and below it the graphic it names. There is
    /// no art for the tutorial's graphics, so a blank placeholder labelled with the graphic's
    /// name stands in for it.
    /// </summary>
    class TextBox
    {
        public string name;
        public string text = "";
        public bool active;

        /// <summary>
        /// 2 puts the panel beside the lanes, for the panels shown while the player plays; any
        /// other value centres it near the top of the screen.
        /// </summary>
        private int placement;
        private string graphicName;
        private Texture2D blank;
        private Vector2 sidePosition = new Vector2(940, 160);
        private float topY = 100;
        private Point graphicSize = new Point(256, 128);
        private int margin = 16;

        public TextBox(string thisName, ContentManager content) : this(thisName, content, 0)
        {
        }

        public TextBox(string thisName, ContentManager content, int thisPlacement)
        {
            name = thisName;
            placement = thisPlacement;
            blank = content.Load<Texture2D>("Textures/blank");
        }

        public void AddGraphic(string thisGraphicName)
        {
            graphicName = thisGraphicName;
        }

        /// <summary>
        /// Draws inside the caller's Begin/End, only while the panel is active.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            if (!active)
            {
                return;
            }

            Vector2 textSize = spriteFont.MeasureString(text);
            Vector2 position = sidePosition;
            if (placement != 2)
            {
                position = new Vector2((spriteBatch.GraphicsDevice.Viewport.Width - textSize.X) / 2, topY);
            }

            Rectangle box = new Rectangle((int)position.X - margin, (int)position.Y - margin, (int)textSize.X + margin * 2, (int)textSize.Y + margin * 2);
            Rectangle graphic = new Rectangle((int)position.X, box.Bottom, graphicSize.X, graphicSize.Y);
            if (graphicName != null)
            {
                box.Width = System.Math.Max(box.Width, graphicSize.X + margin * 2);
                box.Height += graphicSize.Y + margin;
            }

            spriteBatch.Draw(blank, box, Color.Black * 0.7f);
            spriteBatch.DrawString(spriteFont, text, position, Color.White);
            if (graphicName != null)
            {
                spriteBatch.Draw(blank, graphic, Color.DimGray);
                spriteBatch.DrawString(spriteFont, graphicName, new Vector2(graphic.X + margin, graphic.Y + margin), Color.White);
            }
        }
    }
}
