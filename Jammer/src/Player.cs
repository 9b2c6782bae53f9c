/*
 * Holds one player's per-frame state: gamepad states, sustain flags, energy, channel and an
 * activation brush. NodeActivated arms a 12-frame countdown. Each Update on an active player
 * decrements it and, on every third remaining value, asks JammerUI to draw an accent for this
 * player's slot.
 */
using PolychromeLib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Jammer
{
    public class Player
    {
        public bool[] sustainingNodes = new bool[4];

		public BarWidget currentBarWidget;

        private int particleTriggerFrame = 0;

        public float energy;

        public BrushTip activationBrush = new BrushTip();

        public int currentChannel = 2;

		public GamePadState currentGamePadState;
		public GamePadState previousGamePadState;

		public int playerIndex;
        public bool active;
        public bool guitarMode = false;

        private JammerUI jammerUI = null;


        public Player(JammerUI thisJammerUI)
        {
            jammerUI = thisJammerUI;
            activationBrush.maxSpeed = 8f; 
        }


        public void Update(GameTime gameTime)
        {
            if (active)
            {
                activationBrush.Update(gameTime);

                // Tracing from 12: the counter falls to 11, 10, 9 and so on. Accents fire at 9, 6,
                // 3 and 0, four in total, each passing the remaining count.
                if (particleTriggerFrame > 0)
                {
                    particleTriggerFrame--;
                    if (particleTriggerFrame % 3 == 0)
                    {
                        // Pad Four is slot 0 and pads One..Three are slots 1..3 (GameplayScreen).
                        jammerUI.PlayerVisAccent(playerIndex % 4, particleTriggerFrame);
                    }
                }
            }
        }

		public void NodeActivated(Color thisColor) 
		{	
            // Reactivating before the countdown ends restarts it from 12 rather than adding to it.
            particleTriggerFrame = 12;
		}
    }
}
