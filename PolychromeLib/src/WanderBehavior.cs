using System;
using System.Linq;
using Microsoft.Xna.Framework;

namespace PolychromeLib
{
    /// <summary>
    /// Behavior that moves the Agent randomly around.
    /// </summary>
    public class WanderBehavior : Behavior
	{
        /// <summary>
        /// Shared by all instances so agents created in the same moment do not get the same
        /// sequence.
        /// </summary>
        static Random random = new Random();

        Vector2 wanderDirection;
        public float returnToOriginStrength = 1f;

        /// <summary>
        /// Sets the behavior instance for the supplied agent to WanderBehavior and initializes the initial wander direction.
        /// </summary>
        /// <param name="agent"></param>
        public WanderBehavior(Agent agent)
            : base(agent)
        {
            this.wanderDirection.X = (float)Math.Cos(agent.orientation);
            this.wanderDirection.Y = (float)Math.Sin(agent.orientation);
        }

        /// <summary>
        /// This method adjusts the direction vector every so often instead of every update to keep it from twitching too much.
        /// </summary>
        public override void Update()
        {
            // The heading changes on about one update in five, which keeps the agent from
            // twitching.
            if (random.NextDouble() < 0.2)
            {
                this.wanderDirection.X += MathHelper.Lerp(-1f, 1f, (float)random.NextDouble());
                this.wanderDirection.Y += MathHelper.Lerp(-1f, 1f, (float)random.NextDouble());
            }

            // A zero vector cannot be normalized, so it is kept as it is.
            if (this.wanderDirection != Vector2.Zero)
            {
                this.wanderDirection.Normalize();
            }

            // Turns toward a point one unit ahead along the wander heading.
            this.TurnToFace(this.agent.pos + this.wanderDirection, 0.3f * agent.turnSpeed);


            Vector2 originPos = new Vector2(agent.startPos.X, agent.startPos.Y);
            float distanceToOrigin = Vector2.Distance(originPos, agent.pos);

            // if agent is on a line then do not move off of it unless by error
            float zeroDistance = Math.Min(originPos.Y, originPos.X);           
            float originStrength = distanceToOrigin / zeroDistance;

            // The pull grows with the square of the distance, e.g. twice as far pulls four times
            // as hard.
            float returnMagnitude = this.returnToOriginStrength * originStrength * originStrength;

            returnMagnitude *= agent.turnSpeed;
            this.TurnToFace(originPos, returnMagnitude);

            // The agent always moves at full speed; wandering only steers it.
            agent.currentSpeed = agent.maxSpeed;
        }
    }
}
