using System;

namespace Jammer
{
    /// <summary>
    /// Options menu, opened from the main menu (the pause menu never adds its Options entry).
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

        /// <summary>
        /// Each press of the music volume entry adds volumeStep; past 1 it wraps back to 0.
        /// </summary>
        const float volumeStep = 0.1f;

        MenuEntry lagMenuEntry = new MenuEntry(string.Empty);
        MenuEntry handicapMenuEntry = new MenuEntry(string.Empty);
        MenuEntry musicVolumeMenuEntry = new MenuEntry(string.Empty);

        public OptionsMenuScreen()
            : base("Options")
        {
            SetLagMenuEntryText();
            SetHandicapMenuEntryText();
            SetMusicVolumeMenuEntryText();

            MenuEntry backMenuEntry = new MenuEntry("Back");

            lagMenuEntry.Selected += LagMenuEntrySelected;
            handicapMenuEntry.Selected += HandicapMenuEntrySelected;
            musicVolumeMenuEntry.Selected += MusicVolumeMenuEntrySelected;
            backMenuEntry.Selected += OnCancel;

            MenuEntries.Add(lagMenuEntry);
            MenuEntries.Add(handicapMenuEntry);
            MenuEntries.Add(musicVolumeMenuEntry);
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

        void SetHandicapMenuEntryText()
        {
            handicapMenuEntry.Text = "Element Activation Handicap: " + (Options.elementActivationHandicap ? "On" : "Off");
        }

        void HandicapMenuEntrySelected(object sender, EventArgs e)
        {
            Options.elementActivationHandicap = !Options.elementActivationHandicap;
            SetHandicapMenuEntryText();
        }

        void SetMusicVolumeMenuEntryText()
        {
            musicVolumeMenuEntry.Text = "Music Volume: " + Options.musicVolume;
        }

        void MusicVolumeMenuEntrySelected(object sender, EventArgs e)
        {
            // Rounded so that ten steps land on 1 exactly.
            Options.musicVolume = (float)Math.Round(Options.musicVolume + volumeStep, 1);

            if (Options.musicVolume > 1)
            {
                Options.musicVolume = 0;
            }
            SetMusicVolumeMenuEntryText();
        }
    }
}
