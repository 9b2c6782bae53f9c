/*
 * Runs a short rising particle burst. Start brightens a colour by 1.4 through ColorMultiply, puts
 * it into the fx object that the emitter was also given, and resets age, position and jitter. Each
 * Update then lifts the position 70 units a second, widens the emitter's horizontal jitter and
 * advances the emitter. It returns false after 1.2 seconds so the caller knows the burst is over.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PolychromeLib;
namespace Jammer
{
    public class ElementActivateSystem
    {
#region Members
        
        private const float lifespan = 1.2f;
        private const float gravity = 5.0f;
        private ParticleEmitter emitter;
        private Vector3 pos;
        private float age;
        private ElementActivateFx fx;
        float emitterVelocity = 70.0f;
        Vector3 emitterJitter = new Vector3(3.0f, 0.0f, 0.0f);
        bool active;
#endregion

#region Methods
        public ElementActivateSystem(Vector3 thisPos, ElementActivateFx thisElFx)
        {
            fx = thisElFx;
            pos = thisPos;
            active = false;
            emitter = new ParticleEmitter(fx, 25.0f, pos);
        }
        
        public bool Update(GameTime gameTime)
        {

            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            pos.Y += (emitterVelocity * elapsed);
            age += elapsed;
            // This grows 0.06 per call, not per second, so the spread depends on frame rate. At 60
            // frames a second, about 72 calls add roughly 4.3 over the lifespan.
            emitter.jitter.X += 0.06f;
            emitter.Update(gameTime, pos);
            if (age > lifespan)
                return false;
            return true;
        }
        
        public void Start(Vector3 thisPos, Color thisColor)
        {
            thisColor = KColorMath.ColorMultiply(thisColor, 1.4f);
            fx.SetColor(thisColor);
            active = true;
            // Vector3 is a struct, so this copies (3,0,0), and the widening in Update leaves
            // emitterJitter unchanged for the next Start.
            emitter.jitter = emitterJitter;
            age = 0.0f;
            pos = thisPos;
        }

        public void Stop()
        {
            active = false;
        }
        
#endregion
    }
}
