/*
 * Configures a brief sparkle burst. The base particle system reads the values set in
 * InitializeConstants to spawn 12 to 14 particles that spin, slow down and fade within a fraction
 * of a second.
 */
using PolychromeLib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Jammer
{
    public class GemBurst : ParticleSystem2D
    {
        public GemBurst(SceneGraph thisSceneGraph, int thisLayer) : base(thisSceneGraph, thisLayer)
        {
        }

        protected override void InitializeConstants()
        {
            textureFilename = "Textures/Particles/sparkle_1";
            minInitialSpeed = 170.0f;
            maxInitialSpeed = 220.0f;
            // The negative acceleration slows each particle after its 170 to 220 launch speed, and
            // the 0.13 to 0.2 second lifetime keeps the whole burst short.
            acceleration = -850.0f;
            minLifetime = 0.13f;
            maxLifetime = 0.2f;
            minScale = 0.5f;
            maxScale = 0.7f;
            startingScale = 0.8f;
            minNumParticles = 12;
            maxNumParticles = 14;
            color = new Color(255, 255, 255, 255);
            minRotationSpeed = -50.0f;
            maxRotationSpeed = 50.0f;
            // Additive blending adds each sparkle's colour to what lies beneath, so overlapping
            // particles brighten toward white.
            spriteBlendMode = SpriteBlendMode.Additive;
            useCurveAlpha_1 = true;
        }

    }
}
