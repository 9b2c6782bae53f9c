/*
 * Configures a brief flash: 1 to 5 particles per burst, each living 0.1 to 0.15 seconds and faded
 * by curveAlpha_1. isVisFx is set, but no pulsing or emit mode is, so Update never emits by
 * itself; particles appear only through explicit emit calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PolychromeLib
{
    public class PsAccent_1 : ParticleSystem2D
    {
        public PsAccent_1 (SceneGraph thisSceneGraph, int thisLayer)
            : base (thisSceneGraph, thisLayer)
        {
        }
        protected override void InitializeConstants()
        {
            minInitialSpeed = 2.0f;
            maxInitialSpeed = 3.0f;

            acceleration = 0.0f;

            minLifetime = 0.1f;
            maxLifetime = 0.15f;

            minScale = 1.0f;
            maxScale = 1.5f;

            minNumParticles = 1;
            maxNumParticles = 5;

            color = new Color(255, 255, 255, 255);

            minRotationSpeed = -1.6f;
            maxRotationSpeed = 1.6f;

            spriteBlendMode = SpriteBlendMode.AlphaBlend;

            isVisFx = true;

            useCurveAlpha_1 = true;
        }
    }
}
