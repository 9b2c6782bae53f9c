using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib {
    public static class RandomNumber {
        public static Random random = new Random();

        public static float RandomBetween(float min, float max) {
            return min + (float)random.NextDouble() * (max - min);
        }

        /// <summary>
        /// Truncates, so max is never returned. For non-negative ranges, RandomBetween(2, 5) gives
        /// 2, 3 or 4.
        /// </summary>
        public static int RandomBetween(int min, int max) {//.NET Random.Next() does not include the next int
            // Worked in double: a sample just under 1 rounds to 1 as a float, which would give max.
            int result = (int)(min + random.NextDouble() * (max - min));
            return result;
        }

        /// <summary>
        /// r falls in [0, 100), so 100 or more always succeeds; 25 succeeds about one time in four.
        /// </summary>
        public static bool PercentChance(float percentChance) {

            float r = RandomBetween(0f, 100f);
            if (r < percentChance)
                return true;
            else
                return false;
        }
    }
}
