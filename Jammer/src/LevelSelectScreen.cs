/*
 * A menu where the player cycles through the track, play mode and difficulty stored in the shared
 * static Options, then starts gameplay through LoadingScreen. Each toggle entry writes its new
 * value into Options and then rewrites its own label, which is why those three entries are fields
 * that the handlers can reach. The constructor first sets the labels from whatever Options already
 * holds. Track changes always call Options.AssignLevelBasedOnTrackList after updating trackList,
 * so the level follows the chosen track. In trial mode, track cycling is limited to tracks 1 and
 * 2, and a notice is drawn above the menu.
 */
using System;
using PolychromeLib;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
#region Using Statements
#endregion

namespace Jammer
{
    // Lets the player pick the track, play mode and difficulty before playing.
    class LevelSelectScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// These initial labels remain whenever the constructor's switches match no case. For
        /// example, a trackList of 0 leaves "Track: Tutorial" showing.
        /// </summary>
        MenuEntry levelSelectMenuEntry = new MenuEntry("Track: Tutorial");
        MenuEntry playModeMenuEntry = new MenuEntry("Play mode: Challenge") ;
        MenuEntry difficultyMenuEntry = new MenuEntry("Difficulty: Easy");
        
        #endregion

        #region Initialization


        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public LevelSelectScreen()
            : base("Select Track")
        {
            // Create our menu entries.
            MenuEntry playGameMenuEntry = new MenuEntry("Play");
            // This runs before anything else so that Options.level matches trackList even if the
            // player picks Play without changing the track.
            Options.AssignLevelBasedOnTrackList();

            // Track 11 is labelled Tutorial here. Any value outside 1 to 11, such as the 0 that
            // the tutorial entry sets, keeps the field's initial text.
            switch (Options.trackList)
            {
                case 1:
                    levelSelectMenuEntry.Text = "Track: 1";
                    break;
                case 2:
                    levelSelectMenuEntry.Text = "Track: 2";
                    break;
                case 3:
                    levelSelectMenuEntry.Text = "Track: 3";
                    break;
                case 4:
                    levelSelectMenuEntry.Text = "Track: 4";
                    break;
                case 5:
                    levelSelectMenuEntry.Text = "Track: 5";
                    break;
                case 6:
                    levelSelectMenuEntry.Text = "Track: 6";
                    break;
                case 7:
                    levelSelectMenuEntry.Text = "Track: 7";
                    break;
                case 8:
                    levelSelectMenuEntry.Text = "Track: 8";
                    break;
                case 9:
                    levelSelectMenuEntry.Text = "Track: 9";
                    break;
                case 10:
                    levelSelectMenuEntry.Text = "Track: 10";
                    break;
                case 11:
                    levelSelectMenuEntry.Text = "Track: Tutorial";
                    break;
            }

            switch (Options.playmode)
            {
                case PlayMode.challenge:
                    playModeMenuEntry.Text = "Play mode: Challenge";
                    break;
                case PlayMode.casual:
                    playModeMenuEntry.Text = "Play mode: Casual";
                    break;
            }

            // difficultyLevel is an int, so each case casts the Difficulty value to compare
            // against it.
            switch (Options.difficultyLevel)
            {
                case (int)Difficulty.easy:
                    difficultyMenuEntry.Text = "Difficulty: Easy";
                    break;
                case (int)Difficulty.normal:
                    difficultyMenuEntry.Text = "Difficulty: Normal";
                    break;
                case (int)Difficulty.hard:
                    difficultyMenuEntry.Text = "Difficulty: Hard";
                    break;
            }
            
                       
            MenuEntry playTutorialEntry = new MenuEntry("Play Tutorial");
            MenuEntry cancelMenuEntry = new MenuEntry("Back to Main Menu");

            // Hook up menu event handlers.
            playGameMenuEntry.Selected += PlayGameMenuEntrySelected;
            // Each handler is attached to the field instance, so it can rename the very entry that
            // was selected.
            levelSelectMenuEntry.Selected += levelSelectMenuEntrySelected;
            playModeMenuEntry.Selected += PlayModeMenuEntrySelected;
            playTutorialEntry.Selected += TutorialMenuEntrySelected;
            difficultyMenuEntry.Selected += DifficultyMenuEntrySelected;
            cancelMenuEntry.Selected += OnCancel;

            // Add entries to the menu.
            MenuEntries.Add(playGameMenuEntry);
            // Entries appear in the order they are added, so Play sits at the top and the back
            // entry at the bottom.
            MenuEntries.Add(levelSelectMenuEntry);
            MenuEntries.Add(playModeMenuEntry);
            MenuEntries.Add(difficultyMenuEntry);
            MenuEntries.Add(playTutorialEntry);
            MenuEntries.Add(cancelMenuEntry);
        }


        #endregion

        #region Handle Input


        /// <summary>
        /// Event handler for when the Play Game menu entry is selected.
        /// </summary>
		void PlayGameMenuEntrySelected(object sender, EventArgs e)
		{
			// Gameplay starts with Options exactly as they stand. trackList and level were already
			// synced by the constructor or by the track handler.
			LoadingScreen.Load(ScreenManager, true, new GameplayScreen());
		}

		/// <summary>
		/// Event Handler for when Tutorial is selected
		/// </summary>
		void TutorialMenuEntrySelected(object sender, EventArgs e)
		{
			// Track 0 selects the tutorial. AssignLevelBasedOnTrackList must run before loading so
			// the level matches it.
			Options.trackList = 0;
			Options.AssignLevelBasedOnTrackList();
			LoadingScreen.Load(ScreenManager, true, new GameplayScreen());
		}

        void PlayModeMenuEntrySelected(object sender, EventArgs e)
        {
            // There are only two modes, so each selection flips to the other one.
            if (Options.playmode == PlayMode.challenge) 
            {
                Options.playmode = PlayMode.casual;
            }
            else
            {
                Options.playmode = PlayMode.challenge;
            }
            // The label is rebuilt from the new value rather than from the branch above, keeping a
            // single mapping from mode to text.
            switch (Options.playmode)
            {
                case PlayMode.challenge:
                    playModeMenuEntry.Text = "Play mode: Challenge";
                    break;
                case PlayMode.casual:
                    playModeMenuEntry.Text = "Play mode: Casual";
                    break;

            }
        }

        void DifficultyMenuEntrySelected(object sender, EventArgs e)
        {
            // This cycles 0, 1, 2 and back to 0. Incrementing from 2 gives 3, which is reset at
            // once, so 3 is never left in Options.
            Options.difficultyLevel++;

            if (Options.difficultyLevel == 3)
            {
                Options.difficultyLevel = 0;
            }
            switch (Options.difficultyLevel)
            {
                case (int)Difficulty.easy:
                    difficultyMenuEntry.Text = "Difficulty: Easy";
                    break;
                case (int)Difficulty.normal:
                    difficultyMenuEntry.Text = "Difficulty: Normal";
                    break;
                case (int)Difficulty.hard:
                    difficultyMenuEntry.Text = "Difficulty: Hard";
                    break;
            }
        }
        



		/// <summary>
		/// Advances the track by one and wraps it. In trial mode, 1 goes to 2 and 2 goes back to 1.
		/// Otherwise the wrap happens as soon as trackList reaches numberOfLevels, so the highest
		/// reachable track is numberOfLevels minus 1. For example, with numberOfLevels at 11, the
		/// cycle runs 1 to 10. From the tutorial's 0, the next press gives 1.
		/// </summary>
		void levelSelectMenuEntrySelected(object sender, EventArgs e)
		{
            Options.trackList++;

            if (Guide.IsTrialMode)
            {
                if (Options.trackList > 2)
                {
                    Options.trackList = 1;
                }
            }
            else
            {
                if (Options.trackList >= Options.numberOfLevels)
                {
                    Options.trackList = 1;
                }
            }
            // The level has to follow the new trackList before the label changes, so that Play
            // loads the track that is shown.
            Options.AssignLevelBasedOnTrackList();

            // Unlike the constructor's switch, this one has no case for 11.
            switch (Options.trackList)
            {
                case 0:
                    levelSelectMenuEntry.Text = "Tutorial";
                    break;
                case 1:
                    levelSelectMenuEntry.Text = "Track: 1";
                    break;
                case 2:
                    levelSelectMenuEntry.Text = "Track: 2";
                    break;
                case 3:
                    levelSelectMenuEntry.Text = "Track: 3";
                    break;
                case 4:
                    levelSelectMenuEntry.Text = "Track: 4";
                    break;
                case 5:
                    levelSelectMenuEntry.Text = "Track: 5";
                    break;
                case 6:
                    levelSelectMenuEntry.Text = "Track: 6";
                    break;
                case 7:
                    levelSelectMenuEntry.Text = "Track: 7";
                    break;
                case 8:
                    levelSelectMenuEntry.Text = "Track: 8";
                    break;
                case 9:
                    levelSelectMenuEntry.Text = "Track: 9";
                    break;
                case 10:
                    levelSelectMenuEntry.Text = "Track: 10";
                    break;
            }
		}

        /// <summary>
        /// This wraps only when trackList goes past numberOfLevels, so it can land on
        /// numberOfLevels itself. It also applies no trial-mode limit, unlike the menu handler.
        /// </summary>
        public void IncrementTrackNumber()
        {
            Options.trackList++;
            if (Options.trackList > Options.numberOfLevels)
            {
                Options.trackList = 1;
            }
            Options.AssignLevelBasedOnTrackList();
        }

        #endregion

        #region Draw

        /// <summary>
        /// Draws an informational box if the game is in Trial Mode
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // The notice is drawn in its own Begin/End batch at (200, 150) before base.Draw, so
            // the menu is drawn over it.
            if (Guide.IsTrialMode)
            {
                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

                spriteBatch.Begin();
                spriteBatch.DrawString(ScreenManager.FontSmall, "(buy Jammer to get all 10 tracks)", new Vector2(200f, 150f), Color.White);
                spriteBatch.End();
            }

            base.Draw(gameTime);
        }

        #endregion                             
    }
}
