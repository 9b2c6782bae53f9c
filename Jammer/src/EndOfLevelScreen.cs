using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PolychromeLib;
using Microsoft.Xna.Framework.GamerServices;
#region Using Statements

#endregion

namespace Jammer
{
    // Shown when a track has been completed.
    class EndOfLevelScreen : MenuScreen
    {
        #region Fields
        #endregion

        #region Initialization
        /// <summary>
        /// Captured at construction so the title still shows the finished track after trackList is
        /// changed for the next one.
        /// </summary>
        int trackCompleted;
        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public EndOfLevelScreen()
            : base("Track ")
        {
            trackCompleted = Options.trackList;

            // Create our menu entries.
            MenuEntry playNextTrack = new MenuEntry("Play next track");
            MenuEntry selectTrackMenu = new MenuEntry("Select track");
            MenuEntry replayTrack = new MenuEntry("Replay track");

            MenuEntry backToMainMenu = new MenuEntry("Exit to main menu");


            // Hook up menu event handlers.

            backToMainMenu.Selected += OnCancel;
            // Both handlers load the main menu, so one press of this entry starts two loads.
            backToMainMenu.Selected += QuitGameMenuEntrySelected;
            playNextTrack.Selected += PlayNextTrackEntrySelected;
            selectTrackMenu.Selected += SelectTrackEntrySelected;
            replayTrack.Selected += ReplayTrackEntrySelected;


            // "Play next track" is offered only while the level is below numberOfLevels, so it is
            // absent after the last one.
            if (Options.level < Options.numberOfLevels)
            {
                MenuEntries.Add(playNextTrack);
            }
            MenuEntries.Add(selectTrackMenu);
            MenuEntries.Add(replayTrack);
            MenuEntries.Add(backToMainMenu);
        }

        /// <summary>
        /// Not attached to any entry.
        /// </summary>
        void LoadColorsMenuEntrySelected(object sender, EventArgs e)
        {
        }
       

		void QuitGameMenuEntrySelected(object sender, EventArgs e)
		{
            LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new MainMenuScreen());
		}

        /// <summary>
        /// Event handler for when the Quit Game menu entry is selected.
        /// </summary>
        protected override void OnCancel()
        {
            LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new MainMenuScreen());
        }

        /// <summary>
        /// Event handler for when the Play Next Track menu entry is selected.
        /// </summary>
        void PlayNextTrackEntrySelected(object sender, EventArgs e)
        {
            // Same wrap rules as the track select menu: trial cycles tracks 1 and 2, full game
            // wraps 11 (when numberOfLevels is 11) back to 1.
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
            Options.AssignLevelBasedOnTrackList();
            LoadingScreen.Load(ScreenManager, true, new GameplayScreen());
        }


        /// <summary>
        /// Event handler for when the Replay Track menu entry is selected.
        /// </summary>
        void ReplayTrackEntrySelected(object sender, EventArgs e)
        {
            // Replays using the level already set in Options, as nothing here changes it.
            LoadingScreen.Load(ScreenManager, true, new GameplayScreen());
        }


       

        void SelectTrackEntrySelected(object sender, EventArgs e)
        {
            // Pushes the selector over this screen rather than replacing it.
            ScreenManager.AddScreen(new LevelSelectScreen());
        }

        public override void Draw(GameTime gameTime)
        {
            // Darken down any other screens that were drawn before displaying this menu.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            Vector2 position = new Vector2(200, 200);
            // Squaring TransitionPosition eases the movement, e.g. 0.5 gives 0.25 of the full
            // offset.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // Menu slides in from left.
            if (ScreenState == ScreenState.TransitionOn)
                position.X -= transitionOffset * 256;
            else
                position.X += transitionOffset * 512;

            // Draw each menu entry in turn.
            spriteBatch.Begin();

            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuEntry menuEntry = menuEntries[i];

                bool isSelected = IsActive && (i == selectedEntry);

                menuEntry.Draw(this, position, isSelected, gameTime);

                position.Y += menuEntry.GetHeight(this);
            }

            // Make the menu slide into place during transitions, using a
            // power curve to make things look more interesting (this makes
            // the movement slow down as it nears the end).
            Vector2 titlePosition = new Vector2(360, 120);
            Vector2 titleOrigin = font.MeasureString(menuTitle) / 2;
            Color titleColor = new Color(245, 245, 245) * (TransitionAlpha / 255f);
            float titleScale = 1.0f;

            titlePosition.Y -= transitionOffset * 100;

            // The title is built from the base text plus the saved track number, e.g. "Track 3
            // completed!".
            spriteBatch.DrawString(font, menuTitle + trackCompleted + " completed!", titlePosition, titleColor, 0,
                       titleOrigin, titleScale * 1.3f, SpriteEffects.None, 0);

            spriteBatch.End();
        }
        #endregion
    }
}
