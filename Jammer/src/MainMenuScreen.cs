using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Jammer 
{
    class MainMenuScreen : MenuScreen 
    {
        #region Initialization

        public MainMenuScreen() : base("Jammer")
        {
            MenuEntry playGameMenuEntry = new MenuEntry("Start Game");
            MenuEntry howToPlayMenuEntry = new MenuEntry("How to Play");
            MenuEntry controlsMenuEntry = new MenuEntry("Controls");
            MenuEntry optionsMenuEntry = new MenuEntry("Options");
            MenuEntry creditsMenuEntry = new MenuEntry("Credits");
            MenuEntry buyGameMenuEntry = new MenuEntry("Purchase Jammer");
            MenuEntry exitMenuEntry = new MenuEntry("Exit");

            playGameMenuEntry.Selected += PlayGameMenuEntrySelected;
            howToPlayMenuEntry.Selected += HowToPlayMenuEntrySelected;
            controlsMenuEntry.Selected += ControlsMenuEntrySelected;
            optionsMenuEntry.Selected += OptionsMenuEntrySelected;
            creditsMenuEntry.Selected += CreditsMenuEntrySelected;
            buyGameMenuEntry.Selected += BuyGameMenuEntrySelected;
            exitMenuEntry.Selected += OnCancel;

            MenuEntries.Add(playGameMenuEntry);
            MenuEntries.Add(controlsMenuEntry);
            MenuEntries.Add(optionsMenuEntry);
            MenuEntries.Add(creditsMenuEntry);

//Only show the purchase option on trial mode.
#if XBOX || WINDOWS_PHONE
            if (Guide.IsTrialMode)
            {
                MenuEntries.Add(buyGameMenuEntry);
            }
#endif

            MenuEntries.Add(exitMenuEntry);
        }

        #region Handle Input

        void PlayGameMenuEntrySelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new LevelSelectScreen());
        }

        void HowToPlayMenuEntrySelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayScreen());
        }

        void ControlsMenuEntrySelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new ControlsMenuScreen());
        }

        void OptionsMenuEntrySelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen());
        }

        void CreditsMenuEntrySelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new CreditsMenuScreen());
        }

        void BuyGameMenuEntrySelected(object sender, EventArgs e)
        {
            PlayerIndex myIndex = PlayerIndex.One;
            switch (GameplayScreen.primaryPlayer)
            {
                case 1:
                    myIndex = PlayerIndex.One;
                    break;
                case 2:
                    myIndex = PlayerIndex.Two;
                    break;
                case 3:
                    myIndex = PlayerIndex.Three;
                    break;
                case 4:
                    myIndex = PlayerIndex.Four;
                    break;
            }
            // check to see if it is possible to purchase content.
            if (Gamer.SignedInGamers[myIndex] != null)
            {
                if (Gamer.SignedInGamers[myIndex].Privileges.AllowPurchaseContent)
                {
                    // display the Marketplace to purchase the game.
                    Guide.ShowMarketplace(myIndex);
                }
                else
                {
                    ScreenManager.AddScreen(new CannotPurchaseScreen());
                }
            }
            else
            {
                ScreenManager.AddScreen(new CannotPurchaseScreen());
            }
        }

        protected override void OnCancel()
        {
            MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen("Exit Jammer?");
            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmExitMessageBox);
        }

        void ConfirmExitMessageBoxAccepted(object sender, EventArgs e)
        {
            ScreenManager.Game.Exit();
        }
        #endregion

        #endregion

        #region Draw

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);

            spriteBatch.Begin(SpriteBlendMode.None);
            spriteBatch.End();
        }

        #endregion
    }
}
