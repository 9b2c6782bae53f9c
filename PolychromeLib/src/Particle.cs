/*
 * Holds one particle's motion, appearance and age. Initialize resets a particle with new values,
 * takes its origin from the texture's center and picks a random start rotation. Update then
 * advances it by a time step until TimeSinceStart reaches Lifetime and Active turns false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib {
    public class Particle {

        public Texture2D texture;

        public Vector2 Position;
        public Vector2 Velocity;
        public Vector2 Acceleration;
        public Vector2 origin;

        public Color tint = new Color(255, 255, 255, 255);
        float lifetime;

        float timeSinceStart;
        public float scale;
        float rotation;
        float rotationSpeed;

        public float Lifetime {
            get { return lifetime; }
            set { lifetime = value; }
            
        }

        public float TimeSinceStart {
            get { return timeSinceStart; }
            set { timeSinceStart = value; }
        }

        public float Rotation {
            get { return rotation; }
            set { rotation = value; }
        }

        public float RotationSpeed {
            get { return rotationSpeed; }
            set { rotationSpeed = value; }
        }

        /// <summary>
        /// A particle whose Lifetime is zero or less is inactive from the moment it is initialized.
        /// </summary>
        public bool Active {
            get { return TimeSinceStart < Lifetime; }
        }

        public void Initialize(
         Vector2 position, Vector2 velocity, Vector2 acceleration,
         float lifetime, float thisScale, float rotationSpeed, Color thisColor, Texture2D thisTexture) {
            this.Position = position;
            this.Velocity = velocity;
            this.Acceleration = acceleration;
            this.Lifetime = lifetime;
            this.scale = thisScale;
            this.RotationSpeed = rotationSpeed;
            this.tint = thisColor;
            this.texture = thisTexture;

            // Width and height are divided as integers before the cast, so a 5-pixel-wide texture
            // gives origin x 2, not 2.5. The texture must be non-null at this point.
            this.origin = new Vector2((float)(texture.Width / 2), (float)(texture.Height / 2));

            // Set the time to zero.
            this.TimeSinceStart = 0.0f;

            // Set the particle to start at a random rotation
            // between 0 and 2 pi radians.
            Rotation = RandomNumber.RandomBetween(0.0f, MathHelper.TwoPi);
        }


        /// <summary>
        /// Velocity is updated before position, so the new velocity does the moving. For example,
        /// from rest with acceleration 10 and time 0.5, velocity becomes 5 and the particle moves
        /// 2.5.
        /// </summary>
        public void Update(float time) {
            // Simple euler integration
            this.Velocity += this.Acceleration * time;
            this.Position += this.Velocity * time;

            // Update the rotation
            Rotation += RotationSpeed * time;

            // Update the time since the start of the particle
            TimeSinceStart += time;
        }
    }
}
