/*
 * Shows a menu telling the player that this gamertag cannot buy content. Its only entry, Back,
 * closes the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Jammer
{
    class CannotPurchaseScreen : MenuScreen
    {
        public CannotPurchaseScreen()
            : base("This gamertag cannot \npurchase content")
        {
            MenuEntry back = new MenuEntry("Back");
            // Back is wired to the base menu's cancel handler, so it acts like pressing cancel.
            back.Selected += OnCancel;
            MenuEntries.Add(back);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            spriteBatch.Begin();
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
