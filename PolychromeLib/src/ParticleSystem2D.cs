/*
 * Runs a pooled 2D particle effect. Initialize first calls the subclass's InitializeConstants to
 * fill in the emitter ranges, then builds 32 particles and puts them all in a free queue. Emission
 * methods take particles from that queue and pass each to InitializeParticle for a random speed,
 * lifetime, scale, spin and texture; once the queue is empty, further requests are dropped. Update
 * advances live particles and returns each one to the queue when it dies. When the system is an
 * active pulsing visual, Update also emits on MusicTimer's bar or sixteenth-note flags. Draw fades
 * each particle and grows its size according to its normalised age.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PolychromeLib
{
    public abstract class ParticleSystem2D : SceneItem
	{
        public Texture2D texture;
        public Texture2D[] texArray;
        public string textureFilename;
		public int screenWidth = 1280;
		public int screenHeight = 720;

		public Particle[] particles;
		/// <summary>
		/// Holds the pooled particles that are not alive. Every emitter dequeues from here, and
		/// Update enqueues a particle again when it dies. It is null until Initialize runs, so
		/// FreeParticleCount and every emitter throw before then.
		/// </summary>
		private Queue<Particle> freeParticles;

        public Vector2 emitPosition = new Vector2(640.0f, 360.0f);
		public float startingScale = 0.75f;

        public Vector2 position = new Vector2(640.0f, 380.0f);

        // optional curve
        public CurveAlpha_1 curveAlpha_1;

        public bool isVisFx = false;
        public bool active = false;

        public bool isPulsar = false;
        public int pulseTime = 1;

        /// <summary>
        /// Emit uses screen-wide scattering when visFillScreen is set, otherwise a single burst at
        /// emitPosition when visOneLocation is set; visFillScreen wins if both are true.
        /// </summary>
        public bool visFillScreen = false;
        public bool visOneLocation = false;

		/// <summary>
		/// Initialize calls this first. Subclasses set the ranges below and flags such as
		/// useCurveAlpha_1 here, and Initialize reads that flag right afterwards.
		/// </summary>
		protected abstract void InitializeConstants();

		// These parameters control the use of the particle emitter.
        public int minNumParticles;
        public int maxNumParticles;
		public float minInitialSpeed;
		public float maxInitialSpeed;
		public float minRotationSpeed;
		public float maxRotationSpeed;
		public float minLifetime;
		public float maxLifetime;
		public float minScale;
		public float maxScale;
		public float acceleration;
		public Color color;

        /// <summary>
        /// When true, Initialize creates curveAlpha_1 and Draw takes alpha from the curve instead
        /// of the built-in parabola. Setting it only after Initialize leaves curveAlpha_1 null when
        /// Draw evaluates it.
        /// </summary>
        public bool useCurveAlpha_1 = false;

        public SpriteBlendMode spriteBlendMode;

		public int FreeParticleCount
		{
			get { return freeParticles.Count; }
		}
		public ParticleSystem2D(SceneGraph thisSceneGraph, int thisLayer, int width, int height)
            : base(thisSceneGraph, thisLayer)
		{
			screenWidth = width;
			screenHeight = height;

        }
        public ParticleSystem2D(SceneGraph thisSceneGraph, int thisLayer)
            : base(thisSceneGraph, thisLayer)
		{
		}

		/// <summary>
		/// Must run before any emit, Update or Draw call. Calling it again replaces the pool and
		/// discards every live particle.
		/// </summary>
		public void Initialize()
		{
			InitializeConstants();

			particles = new Particle[32];
			freeParticles = new Queue<Particle>(32);

			for (int i = 0; i < particles.Length; i++)
			{
                particles[i] = new Particle();
				freeParticles.Enqueue(particles[i]);
			}

            if (useCurveAlpha_1)
                curveAlpha_1 = new CurveAlpha_1();
		}

        /// <summary>
        /// Does nothing when neither visFillScreen nor visOneLocation is set.
        /// </summary>
        public void Emit()
        {
            if (visFillScreen)
                FillScreenAuto();
            else if (visOneLocation)
                AddParticles(emitPosition);
        }

        /// <summary>
        /// Picks a count from minNumParticles to maxNumParticles. The loop also stops when the free
        /// queue runs dry, so any shortfall is simply not emitted.
        /// </summary>
        public void AddParticles(Vector2 where)
        {
            int numParticles = RandomNumber.RandomBetween(minNumParticles, maxNumParticles);

			for (int i = 0; i < numParticles && freeParticles.Count > 0; ++i)
			{
				Particle p = freeParticles.Dequeue();
                InitializeParticle(p, where);
			}
		}

        /// <summary>
        /// Uses the same count rule, but each particle gets its own start point: each coordinate is
        /// where minus diameter plus RandomBetween(0, diameter).
        /// </summary>
        public void AddParticles(Vector2 where, float diameter)
        {
            int numParticles = RandomNumber.RandomBetween(minNumParticles, maxNumParticles);

            for (int i = 0; i < numParticles && freeParticles.Count > 0; ++i)
            {
                Particle p = freeParticles.Dequeue();
                Vector2 newWhere = Vector2.Zero;

                newWhere.X = where.X - diameter + RandomNumber.RandomBetween(0, diameter);
                newWhere.Y = where.Y - diameter + RandomNumber.RandomBetween(0, diameter);

                InitializeParticle(p, newWhere);
            }
        }

        public void AddParticle(Vector2 where)
		{
			if (freeParticles.Count > 0)
			{
				Particle p = freeParticles.Dequeue();
				InitializeParticle(p, where);
			}
		}

        public void AddParticleRandom()
        {
            if (freeParticles.Count > 0)
            {
                Particle p = freeParticles.Dequeue();
                Vector2 where = new Vector2(RandomNumber.RandomBetween(0, (float)screenWidth), RandomNumber.RandomBetween(0, (float)screenHeight));
                InitializeParticle(p, where);
            }

        }

        /// <summary>
        /// Puts each particle at distance radius from where along its own random angle, so a burst
        /// forms a ring. This placement angle is separate from the travel direction that
        /// InitializeParticle picks.
        /// </summary>
        public void AddParticlesCircleEdge(Vector2 where, float radius)
        {
            int numParticles = RandomNumber.RandomBetween(minNumParticles, maxNumParticles);

            for (int i = 0; i < numParticles && freeParticles.Count > 0; ++i)
            {
                float angle = RandomNumber.RandomBetween(0.0f, MathHelper.TwoPi);

                Vector2 direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));

                Vector2 newWhere = direction * radius + where;

                Particle p = freeParticles.Dequeue();
                InitializeParticle(p, newWhere);

            }
        }


        /// <summary>
        /// Draws every per-particle value from its min/max range. Velocity and acceleration share
        /// one direction, so positive acceleration speeds a particle up along its path and negative
        /// acceleration slows it. texture is a shared field, so a texArray pick also persists for
        /// later particles.
        /// </summary>
        protected virtual void InitializeParticle(Particle p, Vector2 where)
		{
            Vector2 direction = PickRandomDirection();
			float velocity = RandomNumber.RandomBetween(minInitialSpeed, maxInitialSpeed);
			float lifetime = RandomNumber.RandomBetween(minLifetime, maxLifetime);
			float scale = RandomNumber.RandomBetween(minScale, maxScale);
			float rotationSpeed = RandomNumber.RandomBetween(minRotationSpeed, maxRotationSpeed);

            if (texArray != null)
            {
                texture = texArray[RandomNumber.RandomBetween(0, texArray.Length)];
            }


			p.Initialize(where, 
				         velocity * direction,
                         acceleration * direction,
				         lifetime,
				         scale,
				         rotationSpeed,
                         color,
                         texture);
		}

        /// <summary>
        /// Particles that were not alive before their own update are skipped, so a particle is
        /// enqueued only on the frame it goes from alive to dead and never twice per life.
        /// </summary>
        public override void Update(GameTime gameTime)
		{
			// calculate game time
			float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (isVisFx && active)
                UpdateVisFx();

            foreach (Particle p in particles)
			{
                // update active particles

				if (p.Active)
				{
					p.Update(elapsedTime);

					if (!p.Active) // if just died
					{
						freeParticles.Enqueue(p);
					}
				}
			}
		}

        private void UpdateVisFx()
        {
            if (isPulsar)
                CheckForPulsing();
        }

        /// <summary>
        /// pulseTime 1 emits on frames where MusicTimer.startOfBar is set and 16 on frames where
        /// startOf16Note is set; any other value never emits.
        /// </summary>
        private void CheckForPulsing()
        {
            switch (pulseTime)
            {

                case 1:
                    if (MusicTimer.startOfBar)
                        Emit();
                    break;
                case 16:
                    if (MusicTimer.startOf16Note)
                        Emit();
                    break;
            }

        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
		{
            
			if (freeParticles.Count < particles.Length)
			{
				foreach (Particle p in particles)
				{
					if (!p.Active) continue;

                    float elapsedNormalized = p.TimeSinceStart / p.Lifetime;
                    float alpha = 0.0f;

                    // The default alpha, 4t(1-t), is 0 at birth and at death and peaks at 1
                    // halfway. For example, t = 0.25 gives 0.75, which is byte alpha 191.
                    if (useCurveAlpha_1)
                        alpha = curveAlpha_1.Evaluate(elapsedNormalized);
                    else alpha = 4.0f * elapsedNormalized * (1 - elapsedNormalized);

                    Color curColor = new Color(p.tint.R, p.tint.G, p.tint.B, (byte)(alpha * 255));

                    // Size grows linearly from 0 with age. With particle scale 1.5, startingScale
                    // 0.75 and t = 0.5, the drawn scale is 0.5625.
                    float finalScale = p.scale * (startingScale  * elapsedNormalized);
					spriteBatch.Draw(p.texture,
                                     p.Position,
                                     null,
                                     curColor,
                                     p.Rotation,
                                     p.origin,
                                     finalScale,
                                     SpriteEffects.None,
                                     0f);
				}
			}
            
		}

        /// <summary>
        /// Same as the other Draw, except that it subtracts thisCamera2DPos from each particle
        /// position, so particles keep their world place as the camera moves.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 thisCamera2DPos)
        {

            if (freeParticles.Count < particles.Length)
            {
                foreach (Particle p in particles)
                {
                    if (!p.Active) continue;

                    float elapsedNormalized = p.TimeSinceStart / p.Lifetime;
                    float alpha = 0.0f;

                    if (useCurveAlpha_1)
                        alpha = curveAlpha_1.Evaluate(elapsedNormalized);
                    else alpha = 4.0f * elapsedNormalized * (1 - elapsedNormalized);

                    Color curColor = new Color(p.tint.R, p.tint.G, p.tint.B, (byte)(alpha * 255));

                    float finalScale = p.scale * (startingScale * elapsedNormalized);
                    spriteBatch.Draw(p.texture,
                                     p.Position - thisCamera2DPos,
                                     null,
                                     curColor,
                                     p.Rotation,
                                     p.origin,
                                     finalScale,
                                     SpriteEffects.None,
                                     0f);
                }
            }

        }

        protected virtual Vector2 PickRandomDirection()
		{
			float angle = RandomNumber.RandomBetween(0.0f, MathHelper.TwoPi);

			Vector2 direction = new Vector2((float)Math.Cos(angle),
											(float)Math.Sin(angle));

			return direction;
		}


        /// <summary>
        /// Makes howMany single-particle requests at random screen points. Once the pool is empty
        /// the remaining requests do nothing, so at most the free count is emitted.
        /// </summary>
        public void FillScreen(int howMany)
        {
            for (int i = 0; i < howMany; i++)
            {
                Vector2 where = new Vector2(RandomNumber.RandomBetween(0,(float)screenWidth),
                    RandomNumber.RandomBetween(0, (float)screenHeight));

                AddParticle(where);
            }

        }
        public void FillScreenAuto()
        {
            FillScreen(RandomNumber.RandomBetween(minNumParticles, maxNumParticles));
        }


	}
}
