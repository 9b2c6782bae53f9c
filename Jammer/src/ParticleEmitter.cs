using Microsoft.Xna.Framework;
using PolychromeLib;

namespace Jammer
{
    /// <summary>
    /// Adds particles to a ParticleSystem at a steady rate, spread evenly along the path the
    /// emitter moved over each frame.
    /// </summary>
    public class ParticleEmitter
    {
        /// <summary>
        /// Each particle starts up to this far from the path, at random, along each axis.
        /// </summary>
        public Vector3 jitter;

        private ParticleSystem particleSystem;
        private float timeBetweenParticles;
        private Vector3 previousPosition;
        private float timeLeftOver;

        public ParticleEmitter(ParticleSystem thisParticleSystem, float particlesPerSecond, Vector3 initialPosition)
        {
            particleSystem = thisParticleSystem;
            timeBetweenParticles = 1.0f / particlesPerSecond;
            previousPosition = initialPosition;
        }

        /// <summary>
        /// The time not spent on a whole particle carries over to the next frame, so the rate
        /// holds whatever the frame rate.
        /// </summary>
        public void Update(GameTime gameTime, Vector3 newPosition)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (elapsedTime > 0)
            {
                float timeToSpend = timeLeftOver + elapsedTime;
                float currentTime = -timeLeftOver;
                while (timeToSpend > timeBetweenParticles)
                {
                    currentTime += timeBetweenParticles;
                    timeToSpend -= timeBetweenParticles;

                    Vector3 position = Vector3.Lerp(previousPosition, newPosition, currentTime / elapsedTime);
                    position.X += RandomNumber.RandomBetween(-jitter.X, jitter.X);
                    position.Y += RandomNumber.RandomBetween(-jitter.Y, jitter.Y);
                    position.Z += RandomNumber.RandomBetween(-jitter.Z, jitter.Z);
                    particleSystem.AddParticle(position);
                }
                timeLeftOver = timeToSpend;
            }
            previousPosition = newPosition;
        }
    }
}
