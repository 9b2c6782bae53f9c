/*
 * Configures a slow ambient layer. With isPulsar, pulseTime 1 and visFillScreen set, each bar
 * start scatters 3 to 15 near-motionless particles across the screen; each lives 9 to 17 seconds
 * and fades by the default parabola. Emission still needs active set to true, and the 32-particle
 * pool caps how many long-lived particles can overlap.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PolychromeLib
{
    public class PsFullScreen_1 : ParticleSystem2D
    {
        public PsFullScreen_1(SceneGraph thisSceneGraph, int thisLayer)
            : base(thisSceneGraph, thisLayer)
        {

        }

        protected override void InitializeConstants()
        {
            minInitialSpeed = 0.0f;
            maxInitialSpeed = 0.07f;

            acceleration = 0.0f;

            minLifetime = 9.0f;
            maxLifetime = 17.0f;

            minScale = 1.1f;
            maxScale = 2.0f;

            minNumParticles = 3;
            maxNumParticles = 15;

            color = new Color(255, 255, 255, 255);

            minRotationSpeed = -0.5f;
            maxRotationSpeed = 0.5f;

            spriteBlendMode = SpriteBlendMode.AlphaBlend;

            isVisFx = true;
            isPulsar = true;
            pulseTime = 1;
            visFillScreen = true;

            useCurveAlpha_1 = false;
        }




    }
}
