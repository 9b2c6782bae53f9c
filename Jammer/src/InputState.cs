using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Jammer
{
    /// <summary>
    /// Reads the four gamepads once a frame and tells the screens which menu actions were asked
    /// for. Each action is true only on the frame its button goes down, on any pad.
    /// </summary>
    public class InputState
    {
        public readonly GamePadState[] CurrentGamePadStates = new GamePadState[4];
        public readonly GamePadState[] LastGamePadStates = new GamePadState[4];

        /// <summary>
        /// D-pad or left thumbstick up (on a guitar, strum up).
        /// </summary>
        public bool MenuUp
        {
            get { return IsNewButtonPress(Buttons.DPadUp) || IsNewButtonPress(Buttons.LeftThumbstickUp); }
        }

        public bool MenuDown
        {
            get { return IsNewButtonPress(Buttons.DPadDown) || IsNewButtonPress(Buttons.LeftThumbstickDown); }
        }

        /// <summary>
        /// A, or Start, which the title screen asks for.
        /// </summary>
        public bool MenuSelect
        {
            get { return IsNewButtonPress(Buttons.A) || IsNewButtonPress(Buttons.Start); }
        }

        public bool MenuCancel
        {
            get { return IsNewButtonPress(Buttons.B) || IsNewButtonPress(Buttons.Back); }
        }

        public bool PauseGame
        {
            get { return IsNewButtonPress(Buttons.Start); }
        }

        public void Update()
        {
            for (int i = 0; i < CurrentGamePadStates.Length; i++)
            {
                LastGamePadStates[i] = CurrentGamePadStates[i];
                CurrentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);
            }
        }

        bool IsNewButtonPress(Buttons button)
        {
            for (int i = 0; i < CurrentGamePadStates.Length; i++)
            {
                if (CurrentGamePadStates[i].IsButtonDown(button) && LastGamePadStates[i].IsButtonUp(button))
                    return true;
            }
            return false;
        }
    }
}
