/*
 * Base class for behaviors tied to one Agent. It gives subclasses empty Update overloads to
 * override, and a helper that turns the agent toward a point at a limited rate.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib {
    public abstract class Behavior {
        public Agent agent;

        protected Behavior(Agent thisAgent) {
            agent = thisAgent;
        }

        public virtual void Update() { }
        public virtual void Update(Rectangle rectangle) { }

        /// <summary>
        /// Turns the shortest way, by at most turnSpeed per call. For example, orientation 3.0
        /// facing angle -3.0 gives a difference of about 0.28 after wrapping; with turnSpeed 0.1
        /// that is clamped to 0.1, so the new orientation is 3.1.
        /// </summary>
        public void TurnToFace(Vector2 facePosition, float turnSpeed) {
            float desiredAngle = (float)Math.Atan2(
                facePosition.Y - agent.pos.Y,
                facePosition.X - agent.pos.X);

            float difference = WrapAngle(desiredAngle - agent.orientation);
            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);

            agent.orientation = WrapAngle(agent.orientation + difference);
        }

        public static float WrapAngle(float radians) {
            while (radians < -MathHelper.Pi) {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi) {
                radians -= MathHelper.TwoPi;
            }
            return radians;
        }
    }
}
