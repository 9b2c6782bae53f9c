/*
 * Drives one short particle burst from a ParticleEmitter built over the given NodeActivateFx.
 * Start tints the fx by blending 30% toward white, moves the burst to a new position and resets
 * its age. Each Update moves the emitter to that position and returns false once more than 0.15
 * seconds have built up.
 */
using PolychromeLib;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Jammer
{
    public class NodeActivateSystem
    {
        const float lifespan = 0.15f;

        Vector3 emitterJitter = new Vector3(0.5f, 0.5f, 0.0f);

        ParticleEmitter emitter;
        Vector3 pos;
        float age = 0;
        NodeActivateFx fx;
        bool active = false;

        public NodeActivateSystem(Vector3 thisPos, NodeActivateFx thisNodeFx)
        {
            fx = thisNodeFx;
            pos = thisPos;
            active = false;
            emitter = new ParticleEmitter(fx, 60, pos);
        }

        public bool Update(GameTime gameTime)
        {
            // Check lifetime
            float step = (float)gameTime.ElapsedGameTime.TotalSeconds;
            age += step;

            emitter.Update(gameTime, pos);

            // The test is strictly greater than. At 30 updates a second, age is about 0.133 after
            // four updates and 0.167 after five, so the fifth update is the first to return false.
            if (age > lifespan)
            {
                return false;
            }

            return true;
        }

        public void Start(Vector3 thisPos, Color thisColor)
        {
            thisColor = Color.Lerp(thisColor, Color.White, 0.3f);
            fx.SetColor(thisColor);
            active = true;
            emitter.jitter = emitterJitter;
            age = 0;
            pos = thisPos;
        }

        public void Stop()
        {
            active = false;
        }
    }
}
