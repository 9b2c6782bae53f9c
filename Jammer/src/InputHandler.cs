using Microsoft.Xna.Framework.Input;

namespace Jammer
{
    /// <summary>
    /// Turns a playing pad into play, with the controls the tutorial describes. On a gamepad the
    /// Jammer's three slots are X, A and B, or the left shoulder, right shoulder and right
    /// trigger, and the D-Pad or left thumbstick moves it between lanes. In guitar mode the
    /// four slots are the green, red, yellow and blue frets (A, B, Y, X), which play when
    /// strummed (D-Pad up or down); with the orange fret (left shoulder) held, strumming down
    /// moves the Jammer right and strumming up moves it left. A slot lights on the Jammer while
    /// its button is held, and letting it go ends any sustain on that slot.
    /// Back activates the element in the Jammer's lane at once (JammerUI.Cheat_elementActivation).
    /// </summary>
    public static class InputHandler
    {
        /// <summary>
        /// Set when A goes down; the tutorial clears it when it uses it.
        /// </summary>
        public static bool tutorialAPressed;

        private static GameplayScreen game;

        /// <summary>
        /// How far the thumbstick or the trigger must go to count as pressed.
        /// </summary>
        private const float threshold = 0.5f;

        public static void Initialize(GameplayScreen thisGame)
        {
            game = thisGame;
            tutorialAPressed = false;
        }

        /// <summary>
        /// playerID indexes the screen's players and triggers; previous is the pad's state a
        /// frame ago, so that each press acts once.
        /// </summary>
        public static void ProcessInput(int playerID, GamePadState current, GamePadState previous)
        {
            if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
            {
                tutorialAPressed = true;
            }

            if (current.Buttons.Back == ButtonState.Pressed && previous.Buttons.Back == ButtonState.Released)
            {
                GameplayScreen.jammerUI.Cheat_elementActivation(playerID);
            }

            bool strum = false;
            bool orange = false;
            if (Options.guitarMode)
            {
                bool strumUp = current.DPad.Up == ButtonState.Pressed && previous.DPad.Up == ButtonState.Released;
                bool strumDown = current.DPad.Down == ButtonState.Pressed && previous.DPad.Down == ButtonState.Released;
                strum = strumUp || strumDown;
                orange = current.Buttons.LeftShoulder == ButtonState.Pressed;
                if (orange && strumDown)
                {
                    GameplayScreen.jammerUI.IncrementChannel(playerID);
                }
                if (orange && strumUp)
                {
                    GameplayScreen.jammerUI.DecrementChannel(playerID);
                }
            }
            else
            {
                if (LeftDown(current) && !LeftDown(previous))
                {
                    GameplayScreen.jammerUI.DecrementChannel(playerID);
                }
                if (RightDown(current) && !RightDown(previous))
                {
                    GameplayScreen.jammerUI.IncrementChannel(playerID);
                }
            }

            int slotCount = Options.guitarMode ? 4 : 3;
            for (int slot = 0; slot < slotCount; slot++)
            {
                bool down = SlotDown(current, slot);
                bool wasDown = SlotDown(previous, slot);
                if (down && !wasDown)
                {
                    SlotLight(game.triggers[playerID], slot, true);
                }
                if (!down && wasDown)
                {
                    SlotLight(game.triggers[playerID], slot, false);
                    game.players[playerID].sustainingNodes[slot] = false;
                }

                // A pad button plays as it goes down; a fret plays when strummed while held.
                if (Options.guitarMode ? (strum && !orange && down) : (down && !wasDown))
                {
                    GameplayScreen.jammerUI.SlotActivated(playerID, slot);
                }
            }
        }

        private static bool LeftDown(GamePadState state)
        {
            return state.DPad.Left == ButtonState.Pressed || state.ThumbSticks.Left.X < -threshold;
        }

        private static bool RightDown(GamePadState state)
        {
            return state.DPad.Right == ButtonState.Pressed || state.ThumbSticks.Left.X > threshold;
        }

        private static bool SlotDown(GamePadState state, int slot)
        {
            if (Options.guitarMode)
            {
                switch (slot)
                {
                    case 0: return state.Buttons.A == ButtonState.Pressed;
                    case 1: return state.Buttons.B == ButtonState.Pressed;
                    case 2: return state.Buttons.Y == ButtonState.Pressed;
                    default: return state.Buttons.X == ButtonState.Pressed;
                }
            }
            switch (slot)
            {
                case 0: return state.Buttons.X == ButtonState.Pressed || state.Buttons.LeftShoulder == ButtonState.Pressed;
                case 1: return state.Buttons.A == ButtonState.Pressed || state.Buttons.RightShoulder == ButtonState.Pressed;
                default: return state.Buttons.B == ButtonState.Pressed || state.Triggers.Right > threshold;
            }
        }

        private static void SlotLight(JammerModel trigger, int slot, bool on)
        {
            switch (slot)
            {
                case 0: if (on) trigger.SlotTurnOn0(); else trigger.SlotTurnOff0(); break;
                case 1: if (on) trigger.SlotTurnOn1(); else trigger.SlotTurnOff1(); break;
                case 2: if (on) trigger.SlotTurnOn2(); else trigger.SlotTurnOff2(); break;
                default: if (on) trigger.SlotTurnOn3(); else trigger.SlotTurnOff3(); break;
            }
        }
    }
}
