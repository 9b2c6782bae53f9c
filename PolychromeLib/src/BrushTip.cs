/*
 * Drives a brush tip as an Agent that wanders and can add random jitter to its scale, texture
 * rotation and position. Update calls UpdateBehavior first, which swaps any behavior that is not a
 * WanderBehavior for a new WanderBehavior, runs it, and then moves pos along orientation. Each
 * jitter step runs only when its use flag is set. Scale jitter eases scale toward a random target
 * by scaleChangeRate per call, while rotation and position jitter pick new random values on every
 * call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace PolychromeLib
{
    public class BrushTip : Agent
    {
        public float scale;
        public float scaleBase = 1.0f;
        public float texOrientation = 0.0f;

        public bool useScaleJitter = false;
        private bool scaleIsChanging = false;
        public float scaleJitter = 0.4f;
        private float scaleTarget = 1.0f;
        public float scaleChangeRate = 0.05f;
        public float percentChanceOfNewScale = 30.0f;

        //Position jitter
        public bool usePositionJitter = false;
        public Vector2 positionJitterOffset;
        public float positionJitterAmount = 40.0f;

        public bool useRotationJitter = false;

        public BrushTip()
        {
            maxSpeed = 12.0f;
            scale = scaleBase;
        }

        public virtual void InitializeVariables() { }

        public virtual void Update(GameTime gameTime)
        {
            UpdateBehavior(gameTime);

            if (useScaleJitter) UpdateScaleJitter();

            if(useRotationJitter) UpdateRotationJitter();

            if(usePositionJitter) UpdatePositionJitter();
        }

        public override void UpdateBehavior(GameTime gameTime)
        {
            ChooseBehavior(gameTime);
            if (currentBehavior != null)
            {
                currentBehavior.Update();
            }
            Vector2 thisVector = new Vector2((float)Math.Cos(orientation), (float)Math.Sin(orientation));
            pos += thisVector * currentSpeed;
        }

        public override void ChooseBehavior(GameTime gameTime)
        {
            if (!(currentBehavior is WanderBehavior))
            {
                currentBehavior = new WanderBehavior(this);
            }
        }

        public void UpdateScaleJitter()
        {
            float currentDifference;
            // A new target can be drawn while an earlier change is still running, and the ease
            // then heads toward the new target.
            if (RandomNumber.PercentChance(percentChanceOfNewScale))
            {
                scaleIsChanging = true;
                // The target is centred on scaleBase and spans scaleJitter; with base 1.0 and
                // jitter 0.4 it is 0.8 plus RandomBetween(0, 0.4).
                scaleTarget = scaleBase - scaleJitter / 2 +
                    RandomNumber.RandomBetween(0.0f, scaleJitter);
            }

            if(scaleIsChanging)
            {
                if (scaleTarget > scale) scale += scaleChangeRate;
                else scale -= scaleChangeRate;
            }

            currentDifference = scale - scaleTarget;
            if (currentDifference < 0) currentDifference *= -1;
            // Snapping to the target once scale is within one step keeps it from overshooting and
            // bouncing. For example, with scale 0.95, target 0.93 and rate 0.05, scale steps to
            // 0.90, the difference is 0.03, so scale becomes 0.93.
            if(currentDifference <= scaleChangeRate)
            {
                scale = scaleTarget;
                scaleIsChanging = false;
            }
        }

        public void UpdateRotationJitter()
        {
            // 6.28 is about 2π, so any angle in a full turn in radians can come up.
            texOrientation = RandomNumber.RandomBetween(0.0f, 6.28f);
        }

        public void UpdatePositionJitter()
        {
            // Each axis is offset around zero by up to half of positionJitterAmount, which is ±20
            // with the default of 40.
            positionJitterOffset = new Vector2(RandomNumber.RandomBetween(0.0f,
                positionJitterAmount) - positionJitterAmount / 2, 
                RandomNumber.RandomBetween(0.0f, positionJitterAmount) - 
                positionJitterAmount / 2);
        }
    }
}
