/*
 * A title screen whose only menu entry, when selected, asks the loading screen to bring up the
 * background and main menu. It then checks the four gamepads for Start, A or Back held down. It
 * turns guitar mode on when the first such pad reports a guitar type, and stores a number for that
 * pad as the primary player. Cancel exits the whole game instead of closing the screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Jammer
{
    class PressStartScreen : MenuScreen 
    {
        /// <summary>
        /// This is the only entry in MenuEntries, so up and down always leave selectedEntry at 0.
        /// From 0, up gives -1, which wraps to Count - 1, and that is also 0.
        /// </summary>
        MenuEntry pressStartMenuEntry;
        public PressStartScreen()
            : base("Jammer")
        {

            pressStartMenuEntry = new MenuEntry(string.Empty);

            SetMenuEntryText();

            pressStartMenuEntry.Selected += pressStartMenuEntrySelected;

            MenuEntries.Add(pressStartMenuEntry);
        }

        void SetMenuEntryText()
        {
            // The leading spaces are part of the label and are drawn with it.
            pressStartMenuEntry.Text = "  Press Start";
        }

        void pressStartMenuEntrySelected(object sender, EventArgs e)
        {
            // The loading screen is requested before the pad scan. The scan stores its results in
            // static fields, not in the screens passed here.
            LoadingScreen.Load(ScreenManager, true, new BackgroundScreen(), new MainMenuScreen());
      
            // This stays One if no pad has Start, A or Back held when this runs.
            PlayerIndex playerIndex = PlayerIndex.One;
            
            // Pads are checked from One to Four, and the loop stops at the first pad with any of
            // the three buttons held, so a lower-numbered pad wins. Within a pad, Start is tested
            // before A and A before Back, though each branch does the same work.
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                if (GamePad.GetState(i).Buttons.Start == ButtonState.Pressed)
                {
                    playerIndex = i;
                    GamePadCapabilities m_capabilities;
                    m_capabilities = GamePad.GetCapabilities(playerIndex);
                    // Guitar and AlternateGuitar both turn guitarMode on. This code never sets it
                    // back to false, so a value set earlier stays on.
                    if ((m_capabilities.GamePadType == GamePadType.Guitar))
                    {
                        Options.guitarMode = true;
                    }
                    GamePadCapabilities m_capabilities_1;
                    m_capabilities_1 = GamePad.GetCapabilities(playerIndex);
                    if ((m_capabilities_1.GamePadType == GamePadType.AlternateGuitar))
                    {
                        Options.guitarMode = true;
                    }
                    break; }
                else if (GamePad.GetState(i).Buttons.A == ButtonState.Pressed)
                {
                    playerIndex = i;
                    GamePadCapabilities m_capabilities;
                    m_capabilities = GamePad.GetCapabilities(playerIndex);
                    if ((m_capabilities.GamePadType == GamePadType.Guitar))
                    {
                        Options.guitarMode = true;
                    }
                    GamePadCapabilities m_capabilities_1;
                    m_capabilities_1 = GamePad.GetCapabilities(playerIndex);
                    if ((m_capabilities_1.GamePadType == GamePadType.AlternateGuitar))
                    {
                        Options.guitarMode = true;
                    }
                    break;
                }
                else if (GamePad.GetState(i).Buttons.Back == ButtonState.Pressed)
                {
                    playerIndex = i;
                    GamePadCapabilities m_capabilities;
                    m_capabilities = GamePad.GetCapabilities(playerIndex);
                    if ((m_capabilities.GamePadType == GamePadType.Guitar))
                    {
                        Options.guitarMode = true;
                    }
                    if ((m_capabilities.GamePadType == GamePadType.AlternateGuitar))
                    {
                        Options.guitarMode = true;
                    }
                    break;
                }
            }

            switch (playerIndex)
            {
                // Pads One to Three map to 1 to 3, but pad Four maps to 0.
                case PlayerIndex.One:
                    GameplayScreen.primaryPlayer = 1;
                    break;
                case PlayerIndex.Two:
                    GameplayScreen.primaryPlayer = 2;
                    break;
                case PlayerIndex.Four:
                    GameplayScreen.primaryPlayer = 0;
                    break;
                case PlayerIndex.Three:
                    GameplayScreen.primaryPlayer = 3;
                    break;
            }

        }

        /// <summary>
        /// This uses the same wrapping as MenuScreen.HandleInput, but cancel exits the whole game
        /// instead of calling OnCancel.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input.MenuUp)
            {
                selectedEntry--;
                
                if (selectedEntry < 0)
                {
                    selectedEntry = menuEntries.Count - 1;
                }
            }

            if (input.MenuDown)
            {
                selectedEntry++;

                if (selectedEntry >= menuEntries.Count)
                {
                    selectedEntry = 0;
                }
            }

            if (input.MenuSelect)
            {
                OnSelectEntry(selectedEntry);
            }
            else if (input.MenuCancel)
            {
                ScreenManager.Game.Exit();
            }
        }
    }
}
