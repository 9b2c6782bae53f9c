#region using statements


#endregion

namespace Jammer
{
    /// <summary>
    /// The credits menu screen lists who made the game.
    /// </summary>
    class CreditsMenuScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public CreditsMenuScreen()
            : base("Credits")
        {
            //header credits
            MenuEntry madeByEntry = new MenuEntry("Art, Programming,");
            // These entries have no Selected handler, so choosing them does nothing; only Back
            // reacts.
            MenuEntry kevAndSamEntry = new MenuEntry("Music and Design");
            MenuEntry kevEntry = new MenuEntry("by Jordan Reyes");
            MenuEntry backMenuEntry = new MenuEntry("Back");

            // Hook up menu event handlers
            backMenuEntry.Selected += OnCancel;

            // Add entries to the menu
            MenuEntries.Add(madeByEntry);
            MenuEntries.Add(kevAndSamEntry);
            MenuEntries.Add(kevEntry);
            // Back is added last so it sits at the bottom of the list under the credit lines.
            MenuEntries.Add(backMenuEntry);
        }

        #endregion
    }
}
