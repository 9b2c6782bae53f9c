/*
 * A centred sprite with a one-off pulse. ScalePulse arms it, and each Update call steps the scale
 * up by 0.08 until it passes 1.2, then back down to its base of 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PolychromeLib;

namespace Jammer
{
    class SectionToken : KSprite
    {
        private bool scalePulseInProgess = false;
        private float currentScale = 0;
        private bool scalingDown = false;
        private bool scalingUp = false;

        private float scaleChangeRate = .08f;
        private float baseScale = 1f;
        private float maxScale = 1.2f;

        public SectionToken(SceneGraph thisSceneGraph, int thisLayer) : base (thisSceneGraph, thisLayer)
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

        private void ProcessScalePulse()
        {
            if (scalingUp)
            {
                currentScale += scaleChangeRate;
            }
            // The direction switches in the same call that crosses 1.2, so that call both adds and
            // subtracts a step. At the peak, the sprite stays at about 1.16 for two calls in a
            // row.
            if (currentScale >= maxScale)
            {
                scalingUp = false;
                scalingDown = true;
            }
            if (scalingDown)
            {
                currentScale -= scaleChangeRate;
            }
            // Reaching 1.0 or below snaps the scale to exactly 1.0 and ends the pulse, until
            // ScalePulse arms it again.
            if (scalingDown && currentScale <= baseScale)
            {
                currentScale = baseScale;
                scalePulseInProgess = false;
                scalingDown = false;
            }
            scale.X = currentScale;
            scale.Y = currentScale;
        }


    }
}
