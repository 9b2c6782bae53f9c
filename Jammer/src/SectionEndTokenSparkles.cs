/*
 * Tunes a 2D particle burst by overriding the base system's constants: 18 to 22 particles launched
 * at speeds of 60 to 90 with no acceleration, each living 0.5 to 0.7 seconds and spinning within
 * ±10. The particles are drawn pale green with additive blending.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PolychromeLib;
namespace Jammer
{
    public class SectionEndTokenSparkles : ParticleSystem2D
    {
#region Methods

        public SectionEndTokenSparkles(SceneGraph thisSceneGraph, int thisLayer) : base(thisSceneGraph, thisLayer)
        {
        }

        protected override void InitializeConstants()
        {
            minInitialSpeed = 60.0f;
            maxInitialSpeed = 90.0f;

            acceleration = 0.0f;

            minLifetime = 0.5f;
            maxLifetime = 0.7f;

            minScale = 1.1f;
            maxScale = 1.5f;
            startingScale = 1.0f;

            minNumParticles = 18;
            maxNumParticles = 22;

            color = new Color(140, 200, 140, 180);

            minRotationSpeed = -10.0f;
            maxRotationSpeed = 10.0f;

            // Additive blending lets overlapping particles brighten each other.
            spriteBlendMode = SpriteBlendMode.Additive;
            useCurveAlpha_1 = true;
        }

#endregion
    }
}
