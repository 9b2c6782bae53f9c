/*
 * Shows a pop-up pause menu over a gameplay screen. On creation it marks the game as paused and
 * mutes the music, saving the volume the player had set. Resuming, cancelling and quitting each
 * clear the paused flag and restore that volume, and quitting also shuts down the game's audio
 * before returning to the main menu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Jammer
{
    class PauseMenuScreen : MenuScreen
    {
        /// <summary>
        /// Holds the music volume from before the pause; Options.musicVolume stays at 0 until one
        /// of the exit paths restores it.
        /// </summary>
        float unPausedVolume;
        GameplayScreen game;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PauseMenuScreen(GameplayScreen thisGameplayScreen)
            : base("Paused")
        {
            game = thisGameplayScreen;
            game.paused = true;
            // The screen is a pop-up, so the gameplay screen stays beneath it and is dimmed by
            // Draw.
            IsPopup = true;

            // Create our menu entries.
            MenuEntry resumeGameMenuEntry = new MenuEntry("Resume");
            // The options entry gets a handler below but is not added to MenuEntries, so it never
            // appears in the menu.
            MenuEntry optionsGameMenuEntry = new MenuEntry("Options");
            MenuEntry quitGameMenuEntry = new MenuEntry("Exit to main menu");

            // The volume must be saved before it is zeroed, or every restore would set the music
            // back to 0.
            unPausedVolume = Options.musicVolume;
            Options.musicVolume = 0;
            game.audioManager.SetMusicVolume(Options.musicVolume);

            // Hook up menu event handlers.
            resumeGameMenuEntry.Selected += OnCancel;
            resumeGameMenuEntry.Selected += ResumeGameMenuEntrySelected;

            quitGameMenuEntry.Selected += QuitGameMenuEntrySelected;
            optionsGameMenuEntry.Selected += OptionsMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(resumeGameMenuEntry);
            MenuEntries.Add(quitGameMenuEntry);
        }

        void OptionsMenuEntrySelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen());
        }

        void ResumeGameMenuEntrySelected(object sender, EventArgs e)
        {            
            game.paused = false;

            Options.musicVolume = unPausedVolume;
            game.audioManager.SetMusicVolume(Options.musicVolume);

            OnCancel();
        }

        void QuitGameMenuEntrySelected(object sender, EventArgs e)
        {
            game.paused = false;
            // The audio is shut down before the volume is restored, so Options.musicVolume is not
            // left at 0 for the screens that follow.
            game.audioManager.ShutdownAudio();

            Options.musicVolume = unPausedVolume;
            game.audioManager.SetMusicVolume(Options.musicVolume);

            LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new MainMenuScreen());
        }

        protected override void OnCancel()
        {
            game.paused = false;

            Options.musicVolume = unPausedVolume;
            game.audioManager.SetMusicVolume(Options.musicVolume);

            ExitScreen();
        }

        public override void  Draw(GameTime gameTime)
        {
            // Darkens the screens beneath to two-thirds of this screen's transition alpha before
            // the menu itself is drawn.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            base.Draw(gameTime);
        }
    }
}
