using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Jammer
{
    /// <summary>
    /// The settings a ParticleSystem hands to InitializeSettings. Each particle draws its own
    /// values between each Min and Max when it is added.
    /// </summary>
    public class ParticleSettings
    {
        /// <summary>
        /// Loaded through the system's ContentManager.
        /// </summary>
        public string TextureName = null;

        /// <summary>
        /// Particles added while this many are alive are dropped.
        /// </summary>
        public int MaxParticles = 100;

        public TimeSpan Duration = TimeSpan.FromSeconds(1);

        /// <summary>
        /// A particle ages up to (1 + this) times faster than Duration, by a random amount.
        /// </summary>
        public float DurationRandomness = 0;

        /// <summary>
        /// Velocities along X (horizontal), Y (vertical) and Z, in units per second.
        /// </summary>
        public float MinHorizontalVelocity = 0;
        public float MaxHorizontalVelocity = 0;

        public float MinVerticalVelocity = 0;
        public float MaxVerticalVelocity = 0;

        public float MinZVelocity = 0;
        public float MaxZVelocity = 0;

        public Vector3 Gravity = Vector3.Zero;

        /// <summary>
        /// The speed at the end of a particle's life as a fraction of its start speed: 0 slows
        /// it to a stop, above 1 speeds it up.
        /// </summary>
        public float EndVelocity = 1;

        /// <summary>
        /// Radians per second.
        /// </summary>
        public float MinRotateSpeed = 0;
        public float MaxRotateSpeed = 0;

        /// <summary>
        /// Width of the particle's quad in world units, growing from start to end size.
        /// </summary>
        public float MinStartSize = 100;
        public float MaxStartSize = 100;

        public float MinEndSize = 100;
        public float MaxEndSize = 100;

        public Blend SourceBlend = Blend.SourceAlpha;
        public Blend DestinationBlend = Blend.InverseSourceAlpha;
    }
}
