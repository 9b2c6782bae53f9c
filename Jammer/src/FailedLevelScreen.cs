/*
 * Shows the menu for a failed level, where the player can replay the level or return to the main
 * menu. Each choice hands control to LoadingScreen with the screens to load next.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Jammer
{
    class FailedLevelScreen : MenuScreen
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FailedLevelScreen()
            : base("Out of Energy!")
        {
            // Create our menu entries.
            MenuEntry replayTrackEntry = new MenuEntry("Try again");
            MenuEntry quitGameMenuEntry = new MenuEntry("Exit to main menu");

            quitGameMenuEntry.Selected += OnCancel;
            quitGameMenuEntry.Selected += QuitGameMenuEntrySelected;

            replayTrackEntry.Selected += ReplayTrackEntrySelected;


            // Add entries to the menu.
            MenuEntries.Add(replayTrackEntry);
            MenuEntries.Add(quitGameMenuEntry);
        }

        void LoadColorsMenuEntrySelected(object sender, EventArgs e)
        {
        }

        void QuitGameMenuEntrySelected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new MainMenuScreen());
        }

        /// <summary>
        /// Cancelling this screen leads to the main menu, not back into the failed level, so "Try
        /// again" is the only way to replay.
        /// </summary>
        protected override void OnCancel()
        {
            LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new MainMenuScreen());
        }

        private void ReplayTrackEntrySelected(object sender, EventArgs e)
        {
            
            // A new GameplayScreen is loaded rather than the failed one being reused, so the
            // replay starts from a freshly built screen.
            LoadingScreen.Load(ScreenManager, true, new GameplayScreen());
        }
    }
}
