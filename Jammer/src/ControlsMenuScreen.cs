/*
 * Shows a menu titled Controls whose only entry, Back, closes the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace Jammer 
{
    class ControlsMenuScreen : MenuScreen 
    {
        public ControlsMenuScreen() : base("Controls") 
        {
            SetMenuEntryText();
            MenuEntry backMenuEntry = new MenuEntry("Back");
            // Hooking Selected to OnCancel makes Back behave exactly like the cancel button.
            backMenuEntry.Selected += OnCancel;
            MenuEntries.Add(backMenuEntry);
        }

        private void SetMenuEntryText()
        {

        }
    }
}
