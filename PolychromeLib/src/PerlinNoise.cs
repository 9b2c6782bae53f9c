/*
 * Produces a 0–1 noise value for an integer grid point by summing eight octaves of smoothly
 * interpolated lattice noise. PerlinNoise2d scales the coordinates for each octave, and Smooth
 * blends the four surrounding lattice values from Noise using Interpolate. The hash constants
 * r1–r3 are drawn once per run, so results repeat within a run but differ between runs.
 */
using System;

namespace PolychromeLib
{
    public static class PerlinNoise
    {
        public static double PerlinNoise2d(int x, int y)
        {
            double result = 0;

            double WaveLength = .015;
            double amplitude = .65;
            double octaves = 8;
            double colorBalance = 1;

            // Each octave doubles the sampling scale and multiplies its weight by 0.65. At x = 100
            // the first octave samples 1.5, halfway between lattice points 1 and 2.
            for (int i = 0; i < octaves; i++)
            {
                result += Smooth(x * WaveLength, y * WaveLength) * colorBalance;
                WaveLength *= 2;
                colorBalance *= amplitude;
            }

            double min = 0;
            double max = 1;
            // With min 0 and max 1 this leaves result unchanged; the clamps then cut the weighted
            // sum, which can reach about ±2.77, to 0–1.
            result = (result + min) * max;
            if (result < 0) result = 0;
            if (result > 1) result = 1;

            return result;
        }

        private static double Smooth(double x, double y)
        {
            double v1 = Noise((int)x, (int)y);
            double v2 = Noise((int)x + 1, (int)y);
            double v3 = Noise((int)x, (int)y + 1);
            double v4 = Noise((int)x + 1, (int)y + 1);

            double i1 = Interpolate(v1, v2, x - (int)x);
            double i2 = Interpolate(v3, v4, x - (int)x);

            return Interpolate(i1, i2, y - (int)y);
        }

        static Random r = new Random();
        static int r1 = r.Next(1000, 10000);
        static int r2 = r.Next(100000, 1000000);
        static int r3 = r.Next(1000000000, 2000000000);

        private static double Noise(int x, int y)
        {
            int result = x + y * 57;
            result = result << 13 ^ result;

            // Masking with int.MaxValue clears the sign bit, so dividing by 2^30 and subtracting
            // from 1 gives a value in (−1, 1].
            return (1 - ((result * (result * result * r1 + r2) + r3) & int.MaxValue) / 1073741824.0);
        }

        private static double Interpolate(double x, double y, double a)
        {
            double result = (1 - Math.Cos(a * Math.PI)) * .5;
            return (x * (1 - result) + y * result);
        }


    }
}
