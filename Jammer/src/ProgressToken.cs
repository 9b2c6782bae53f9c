/*
 * A centred sprite whose scale shows progress toward the current section's required bar count. It
 * can also play a short grow-and-shrink pulse. ScalePulse arms the pulse and each Update call
 * advances it by one step. UpdateTimeRequirement writes the scale directly, so whichever runs last
 * in a frame decides the size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PolychromeLib;

namespace Jammer
{
    class ProgressToken : KSprite
    {

        private bool scalePulseInProgess = false;
        private float currentScale = 0;
        private bool scalingDown = false;
        private bool scalingUp = false;

        private float scaleChangeRate = .08f;
        private float baseScale = 1f;
        private float maxScale = 1.2f;

        public ProgressToken(SceneGraph thisSceneGraph, int thisLayer) : base(thisSceneGraph, thisLayer)
        {
            CenterOrigin();
            currentScale = baseScale;
        }

        public void Update()
        {
            if (scalePulseInProgess)
            {
                ProcessScalePulse();
            }
        }

        public void ScalePulse()
        {
            scalePulseInProgess = true;
            scalingUp = true;
            scalingDown = false;
        }

        /// <summary>
        /// Traced from 1.0: the scale goes 1.08, then 1.16. On the third call it rises to about
        /// 1.24, switches direction and drops to 1.16 in the same call. It then goes to 1.08, and
        /// once it reaches 1.0 or below it is clamped back to 1.0.
        /// </summary>
        private void ProcessScalePulse()
        {
            if (scalingUp)
            {
                currentScale += scaleChangeRate;
            }
            if (currentScale >= maxScale)
            {
                scalingUp = false;
                scalingDown = true;
            }
            if (scalingDown)
            {
                currentScale -= scaleChangeRate;
            }
            // The clamp stops the pulse from leaving the sprite below its base size.
            if (scalingDown && currentScale <= baseScale)
            {
                currentScale = baseScale;
                scalePulseInProgess = false;
                scalingDown = false;
            }
            scale.X = currentScale;
            scale.Y = currentScale;
        }

        public void UpdateTimeRequirement(MusicAI musicAI)
        {
            // Whole bars plus MusicTimer.barPosition give a fractional count. For example, 3 bars
            // plus 0.5 with a requirement of 7 gives 3.5 / 7, a scale of 0.5.
            float numBarsCompleted = musicAI.currentSection.barCount;
            numBarsCompleted += MusicTimer.barPosition;

            int barRequirement = musicAI.currentSection.barsCompletedRequired;

            if (numBarsCompleted <= barRequirement)
            {
                float scaleFactor = numBarsCompleted / (float)barRequirement;
                this.scale = new Vector2(scaleFactor, scaleFactor);
                this.tint = Color.White;
            }
            else
            {
                this.scale = new Vector2(1, 1);
                this.tint = Color.White;
            }
        }
    }
}
