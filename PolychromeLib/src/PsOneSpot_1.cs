/*
 * A ParticleSystem2D preset that only sets tuning values: one particle at a time, speed up to 0.07
 * with no acceleration, lifetimes of 9 to 17, scale 1 to 1.5 and spin between -0.5 and 0.5. It
 * also sets a white tint drawn additively, plus the isVisFx, isPulsar (pulseTime 1) and
 * visOneLocation flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib {
    public class PsOneSpot_1 : ParticleSystem2D {
        /// <summary>
        /// Passes the scene graph and layer straight to the base constructor.
        /// </summary>
        public PsOneSpot_1(SceneGraph thisSceneGraph, int thisLayer) : base(thisSceneGraph, thisLayer) { }

        protected override void InitializeConstants() {
            this.minInitialSpeed = 0f;
            this.maxInitialSpeed = 0.07f;

            this.acceleration = 0f;

            this.minLifetime = 9f;
            this.maxLifetime = 17f;

            this.minScale = 1f;
            this.maxScale = 1.5f;

            this.minNumParticles = 1;
            this.maxNumParticles = 1;

            this.color = new Color(255, 255, 255, 255);

            this.minRotationSpeed = -0.5f;
            this.maxRotationSpeed = 0.5f;

            this.spriteBlendMode = SpriteBlendMode.Additive;

            this.isVisFx = true;
            this.isPulsar = true;
            this.pulseTime = 1;

            this.visOneLocation = true;
        }


    }
}
