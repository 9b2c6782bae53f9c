/*
 * Holds a moving entity's position, heading and speed, and moves it one step per UpdateBehavior
 * call: a subclass picks a Behavior in ChooseBehavior, that behavior's Update runs, and then pos
 * advances along orientation by currentSpeed.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace PolychromeLib
{
    public class Agent
    {
        public Vector2 pos;
        public float orientation;
        public Behavior currentBehavior;
        public Rectangle boundingRectangle;

        public Vector2 startPos = new Vector2(640, 360);
        public float maxSpeed = 0.3f;
        public float currentSpeed = 0.0f;
        public float turnSpeed = 0.2f;

        public float startingSpeed = 0.0f;

        public Agent()
        {
            // startingSpeed is 0 from its initializer, so currentSpeed also starts at 0.
            currentSpeed = startingSpeed;
        }

        public virtual void Update() { }

        public virtual void ChooseBehavior(GameTime gameTime) {}

        public virtual void UpdateBehavior(GameTime gameTime)
        {
            ChooseBehavior(gameTime);
            if (currentBehavior != null)
            {
                currentBehavior.Update();
            }

            // Orientation is in radians; for example, orientation 0 with speed 0.3 moves pos 0.3
            // units along +X.
            Vector2 thisVector = new Vector2((float)Math.Cos(orientation), (float)Math.Sin(orientation));
            pos += thisVector * currentSpeed;
        }
    }
}
