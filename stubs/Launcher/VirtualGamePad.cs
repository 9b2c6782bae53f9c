// Stands in for a gamepad (the game reads every input from GamePad.GetState): attaches an SDL2
// virtual game controller in the libSDL2 that MonoGame loads, and each frame sets its buttons and
// axes from the keyboard, so that GamePad.GetState(PlayerIndex.One) reports a connected pad.
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace JammerKeyboard
{
    public class VirtualGamePad : GameComponent
    {
        const string Sdl = "libSDL2-2.0.so.0";

        [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] static extern void SDL_JoystickUpdate();

        // SDL's order of game controller buttons: a, b, x, y, back, guide, start, left stick,
        // right stick, left shoulder, right shoulder, d-pad up, down, left, right.
        static readonly Keys[] buttonKeys =
        {
            Keys.A, Keys.B, Keys.X, Keys.Y, Keys.Escape, Keys.Home, Keys.Enter, Keys.F, Keys.G,
            Keys.Q, Keys.E, Keys.Up, Keys.Down, Keys.Left, Keys.Right
        };

        // Axes: left x, left y, right x, right y, left trigger, right trigger.
        static readonly Keys[,] axisKeys =
        {
            { Keys.J, Keys.L }, { Keys.I, Keys.K }, { Keys.None, Keys.None }, { Keys.None, Keys.None },
            { Keys.None, Keys.Z }, { Keys.None, Keys.C }
        };

        IntPtr joystick;

        public VirtualGamePad(Game game) : base(game)
        {
            // Updates before the screens, so a key is seen in the frame it goes down.
            UpdateOrder = -1;
        }

        public override void Initialize()
        {
            joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            KeyboardState keys = Keyboard.GetState();
            for (int i = 0; i < buttonKeys.Length; i++)
                SDL_JoystickSetVirtualButton(joystick, i, (byte)(keys.IsKeyDown(buttonKeys[i]) ? 1 : 0));
            for (int axis = 0; axis < 6; axis++)
            {
                // Triggers rest at -32768; sticks rest at 0.
                short rest = (short)(axis >= 4 ? short.MinValue : 0);
                short value = rest;
                if (axisKeys[axis, 0] != Keys.None && keys.IsKeyDown(axisKeys[axis, 0])) value = short.MinValue;
                if (keys.IsKeyDown(axisKeys[axis, 1])) value = short.MaxValue;
                SDL_JoystickSetVirtualAxis(joystick, axis, value);
            }
            SDL_JoystickUpdate();
            base.Update(gameTime);
        }
    }
}
