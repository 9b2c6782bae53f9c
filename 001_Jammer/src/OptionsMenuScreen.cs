using System;

namespace Jammer
{
    /// <summary>
    /// Options menu, opened from the main menu and the pause menu.
    /// </summary>
    class OptionsMenuScreen : MenuScreen
    {
        /// <summary>
        /// How far, in playfield units, the notes are judged and drawn ahead of the Jammer, for a
        /// display that shows them later than the audio is heard. JammerUI adds it to each note's
        /// height when checking a hit, and moves the Jammer down by it.
        /// </summary>
        public static float lagAdjustment = 0;

        /// <summary>
        /// Each press of the entry adds lagStep; past lagMax it wraps back to 0.
        /// </summary>
        const float lagStep = 0.5f;
        const float lagMax = 4.0f;

        MenuEntry lagMenuEntry = new MenuEntry(string.Empty);

        public OptionsMenuScreen()
            : base("Options")
        {
            SetLagMenuEntryText();

            MenuEntry backMenuEntry = new MenuEntry("Back");

            lagMenuEntry.Selected += LagMenuEntrySelected;
            backMenuEntry.Selected += OnCancel;

            MenuEntries.Add(lagMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        void SetLagMenuEntryText()
        {
            lagMenuEntry.Text = "Video Lag Adjustment: " + lagAdjustment;
        }

        void LagMenuEntrySelected(object sender, EventArgs e)
        {
            lagAdjustment += lagStep;

            if (lagAdjustment > lagMax)
            {
                lagAdjustment = 0;
            }
            SetLagMenuEntryText();
        }
    }
}
