using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using PolychromeLib;

namespace Jammer
{
    /// <summary>
    /// 3-D particles, drawn as textured quads that face the camera with MonoGame's BasicEffect.
    /// A particle keeps what it was added with and its age, and Draw works out from those where
    /// it is, how big, how far turned and how faded. Subclasses fill in the settings.
    /// </summary>
    public abstract class ParticleSystem : DrawableGameComponent
    {
        struct Particle
        {
            public Vector3 Position;
            public Vector3 Velocity;
            public float Age;
            public float Life;
            public float StartSize;
            public float EndSize;
            public float RotateSpeed;
        }

        ParticleSettings settings = new ParticleSettings();
        ContentManager content;
        BasicEffect effect;
        BlendState blendState;

        /// <summary>
        /// Alive particles, oldest first.
        /// </summary>
        Particle[] particles;
        int particleCount;

        VertexPositionColorTexture[] vertices;
        short[] indices;

        Matrix view, projection;
        Color color = Color.White;

        protected ParticleSystem(Game game, ContentManager content) : base(game)
        {
            this.content = content;
        }

        protected abstract void InitializeSettings(ParticleSettings settings);

        /// <summary>
        /// Runs once, from Initialize.
        /// </summary>
        protected override void LoadContent()
        {
            InitializeSettings(settings);

            particles = new Particle[settings.MaxParticles];
            vertices = new VertexPositionColorTexture[settings.MaxParticles * 4];
            indices = new short[settings.MaxParticles * 6];
            for (int p = 0; p < settings.MaxParticles; p++)
            {
                // Two triangles per quad: corners 0, 1, 2 and 0, 2, 3.
                indices[p * 6] = (short)(p * 4);
                indices[p * 6 + 1] = (short)(p * 4 + 1);
                indices[p * 6 + 2] = (short)(p * 4 + 2);
                indices[p * 6 + 3] = (short)(p * 4);
                indices[p * 6 + 4] = (short)(p * 4 + 2);
                indices[p * 6 + 5] = (short)(p * 4 + 3);
            }

            effect = new BasicEffect(GraphicsDevice);
            effect.TextureEnabled = true;
            effect.VertexColorEnabled = true;
            effect.Texture = content.Load<Texture2D>(settings.TextureName);

            blendState = new BlendState();
            blendState.ColorSourceBlend = settings.SourceBlend;
            blendState.AlphaSourceBlend = settings.SourceBlend;
            blendState.ColorDestinationBlend = settings.DestinationBlend;
            blendState.AlphaDestinationBlend = settings.DestinationBlend;
        }

        public void SetCamera(Matrix thisView, Matrix thisProjection)
        {
            view = thisView;
            projection = thisProjection;
        }

        /// <summary>
        /// Tints every particle, those already alive included.
        /// </summary>
        public void SetColor(Color thisColor)
        {
            color = thisColor;
        }

        /// <summary>
        /// Adds a particle at this position with velocities, sizes, spin and life drawn from the
        /// settings. It is dropped when MaxParticles are alive.
        /// </summary>
        public void AddParticle(Vector3 position)
        {
            if (particleCount == particles.Length)
            {
                return;
            }

            Particle particle;
            particle.Position = position;
            particle.Velocity = new Vector3(RandomNumber.RandomBetween(settings.MinHorizontalVelocity, settings.MaxHorizontalVelocity),
                                            RandomNumber.RandomBetween(settings.MinVerticalVelocity, settings.MaxVerticalVelocity),
                                            RandomNumber.RandomBetween(settings.MinZVelocity, settings.MaxZVelocity));
            particle.Age = 0;
            particle.Life = (float)settings.Duration.TotalSeconds / (1 + RandomNumber.RandomBetween(0, settings.DurationRandomness));
            particle.StartSize = RandomNumber.RandomBetween(settings.MinStartSize, settings.MaxStartSize);
            particle.EndSize = RandomNumber.RandomBetween(settings.MinEndSize, settings.MaxEndSize);
            particle.RotateSpeed = RandomNumber.RandomBetween(settings.MinRotateSpeed, settings.MaxRotateSpeed);
            particles[particleCount++] = particle;
        }

        /// <summary>
        /// Ages every particle and drops those past their life, keeping the rest in order.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            int kept = 0;
            for (int p = 0; p < particleCount; p++)
            {
                particles[p].Age += elapsed;
                if (particles[p].Age < particles[p].Life)
                {
                    particles[kept++] = particles[p];
                }
            }
            particleCount = kept;
        }

        public override void Draw(GameTime gameTime)
        {
            if (particleCount == 0)
            {
                return;
            }

            // The camera's own right and up axes in the world, so the quads face it.
            Matrix camera = Matrix.Invert(view);
            for (int p = 0; p < particleCount; p++)
            {
                Particle particle = particles[p];
                float normalizedAge = particle.Age / particle.Life;

                // The speed runs in a straight line from the start velocity to EndVelocity times
                // it, so the distance covered is its integral; gravity adds on top.
                Vector3 position = particle.Position +
                    particle.Velocity * particle.Life * (normalizedAge + (settings.EndVelocity - 1) * normalizedAge * normalizedAge / 2) +
                    settings.Gravity * particle.Age * normalizedAge;
                float halfSize = MathHelper.Lerp(particle.StartSize, particle.EndSize, normalizedAge) / 2;
                float rotation = particle.RotateSpeed * particle.Age;
                Vector3 right = (camera.Right * (float)Math.Cos(rotation) + camera.Up * (float)Math.Sin(rotation)) * halfSize;
                Vector3 up = (camera.Up * (float)Math.Cos(rotation) - camera.Right * (float)Math.Sin(rotation)) * halfSize;

                // Fades in fast and out slowly, fully shown at a third of its life.
                float fade = Math.Min(1, normalizedAge * (1 - normalizedAge) * (1 - normalizedAge) * 6.7f);
                Color particleColor = new Color(color, color.A / 255f * fade);

                vertices[p * 4] = new VertexPositionColorTexture(position - right - up, particleColor, new Vector2(0, 1));
                vertices[p * 4 + 1] = new VertexPositionColorTexture(position + right - up, particleColor, new Vector2(1, 1));
                vertices[p * 4 + 2] = new VertexPositionColorTexture(position + right + up, particleColor, new Vector2(1, 0));
                vertices[p * 4 + 3] = new VertexPositionColorTexture(position - right + up, particleColor, new Vector2(0, 0));
            }

            // Reads the depth buffer without writing it, so particles hide behind the scene but
            // not behind each other; the device's states are put back afterwards.
            BlendState lastBlendState = GraphicsDevice.BlendState;
            DepthStencilState lastDepthStencilState = GraphicsDevice.DepthStencilState;
            RasterizerState lastRasterizerState = GraphicsDevice.RasterizerState;
            GraphicsDevice.BlendState = blendState;
            GraphicsDevice.DepthStencilState = DepthStencilState.DepthRead;
            GraphicsDevice.RasterizerState = RasterizerState.CullNone;

            effect.View = view;
            effect.Projection = projection;
            effect.CurrentTechnique.Passes[0].Apply();
            GraphicsDevice.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, vertices, 0, particleCount * 4, indices, 0, particleCount * 2);

            GraphicsDevice.BlendState = lastBlendState;
            GraphicsDevice.DepthStencilState = lastDepthStencilState;
            GraphicsDevice.RasterizerState = lastRasterizerState;
        }
    }
}
