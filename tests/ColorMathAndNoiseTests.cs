/*
 * Tests the colour maths, the tint table, the random helper and the 2D noise through their public
 * static members, with no game running. The random test swaps the shared RandomNumber.random
 * generator and always puts it back. The tint test fills SoundCategoryConstants' static table
 * before reading it.
 */
using Microsoft.Xna.Framework;
using PolychromeLib;
using Xunit;

namespace Tests
{
    public class ColorMathAndNoiseTests
    {
        /// <summary>
        /// Allows each channel, alpha included, to be off by one either way, so rounding in the
        /// float maths does not fail a test.
        /// </summary>
        static void Near(Color expected, Color actual)
        {
            Assert.InRange(actual.R, expected.R - 1, expected.R + 1);
            Assert.InRange(actual.G, expected.G - 1, expected.G + 1);
            Assert.InRange(actual.B, expected.B - 1, expected.B + 1);
            Assert.InRange(actual.A, expected.A - 1, expected.A + 1);
        }

        /// <summary>Channels multiply in the 0-1 range, alpha included.</summary>
        [Fact]
        public void ColorMultiplyScalesEachChannel()
        {
            // 128 / 255 is about 0.502; squared that is about 0.252, and times 255 it is about 64
            // in every channel.
            Near(new Color(64, 64, 64, 64), KColorMath.ColorMultiply(new Color(128, 128, 128, 128), new Color(128, 128, 128, 128)));
            // The scalar scales alpha as well: 255 × 0.5 = 127.5, which the one-step tolerance
            // accepts as 127.
            Near(new Color(100, 50, 25, 127), KColorMath.ColorMultiply(new Color(200, 100, 50, 255), 0.5f));
        }

        /// <summary>Every category, the last three included, gets its pressed tint (the base colour times 1).</summary>
        [Fact]
        public void EveryCategoryGetsItsTintVariations()
        {
            // Fills the static colorsTint table, so it has to run before any row is read.
            SoundCategoryConstants.PopulateColorArrayWithBaseColors();
            // Rows 0 to 16 cover all seventeen categories; column 3 has to match column 0.
            for (int row = 0; row < 17; row++)
                Near(SoundCategoryConstants.colorsTint[row, 0], SoundCategoryConstants.colorsTint[row, 3]);
        }

        /// <summary>
        /// Random builds its results from Sample, so returning just under 1 pushes any ranged
        /// result to its top.
        /// </summary>
        class LargestSample : System.Random
        {
            protected override double Sample() => 1 - 1e-9;
        }

        /// <summary>A whole number between min and max stays below max, even for the largest sample.</summary>
        [Fact]
        public void RandomWholeNumberStaysBelowMax()
        {
            // RandomNumber.random is shared by every caller, so it is restored in the finally even
            // if the assertion fails.
            System.Random saved = RandomNumber.random;
            try
            {
                RandomNumber.random = new LargestSample();
                // A span of 0 to 5 scaled by 0.999999999 gives 4.999…, so the expected result is
                // 4, and a result of 5 would fail.
                Assert.Equal(4, RandomNumber.RandomBetween(0, 5));
            }
            finally
            {
                RandomNumber.random = saved;
            }
        }

        /// <summary>(Hue, Luminance, Saturation); on a tie of channels the later one's formula wins.</summary>
        [Theory]
        [InlineData(255, 0, 0, 360f, 0.5f, 1f)]
        [InlineData(255, 255, 0, 60f, 0.5f, 1f)]
        [InlineData(0, 0, 255, 240f, 0.5f, 1f)]
        [InlineData(0, 128, 0, 120f, 0.251f, 1f)]
        [InlineData(51, 51, 51, 0f, 0.2f, 0f)]
        public void RGBtoHLS(byte r, byte g, byte b, float h, float l, float s)
        {
            // The three-byte Color constructor leaves alpha at 255. X is hue in degrees, Y
            // luminance and Z saturation.
            Vector3 hls = KColorMath.RGBtoHLS(new Color(r, g, b));
            // Compares to two decimal places. For pure green at 128, luminance is 128 / 510, about
            // 0.251.
            Assert.Equal(h, hls.X, 2);
            Assert.Equal(l, hls.Y, 2);
            Assert.Equal(s, hls.Z, 2);
        }

        /// <summary>
        /// Converting to HLS and back has to land within one step per channel, including grey 102,
        /// whose saturation is 0.
        /// </summary>
        [Theory]
        [InlineData(255, 0, 0)]
        [InlineData(0, 255, 0)]
        [InlineData(255, 0, 255)]
        [InlineData(255, 128, 0)]
        [InlineData(40, 90, 200)]
        [InlineData(102, 102, 102)]
        public void HLStoRGBReversesRGBtoHLS(byte r, byte g, byte b)
        {
            Near(new Color(r, g, b), KColorMath.HLStoRGB(KColorMath.RGBtoHLS(new Color(r, g, b))));
        }

        /// <summary>
        /// 350 + 20 = 370 wraps to 10, and 10 − 20 = −10 wraps to 350.
        /// </summary>
        [Theory]
        [InlineData(350f, 20, 10f)]
        [InlineData(10f, -20, 350f)]
        public void ModifyHueWrapsAround360(float hue, int shift, float expected)
        {
            Assert.Equal(expected, KColorMath.ModifyHue(new Vector3(hue, 0.3f, 0.5f), shift).X, 3);
        }

        /// <summary>Luminance moves by amount / 255 within 0.01-0.5; saturation by amount / 50 within 0.02-0.99.</summary>
        [Theory]
        [InlineData(51, 0.4f, 5, 0.6f)]
        [InlineData(255, 0.5f, 50, 0.99f)]
        [InlineData(-255, 0.01f, -50, 0.02f)]
        public void ModifyLuminanceAndSaturationClamp(int lumAmount, float lum, int satAmount, float sat)
        {
            // With luminance 0.2, +51 adds 0.2 to give 0.4, and +255 gives 1.2, clamped to 0.5.
            // With saturation 0.5, +5 adds 0.1 to give 0.6, and −50 gives 0, clamped to 0.02.
            Vector3 hls = new Vector3(200f, 0.2f, 0.5f);
            Assert.Equal(lum, KColorMath.ModifyLuminance(hls, lumAmount).Y, 3);
            Assert.Equal(sat, KColorMath.ModifySaturation(hls, satAmount).Z, 3);
        }

        /// <summary>Noise is clamped to 0-1, repeats for the same point within a run, and varies over the plane.</summary>
        [Fact]
        public void PerlinNoiseIsClampedRepeatableAndVaries()
        {
            // The value at the origin is the reference used to show that other points differ.
            double first = PerlinNoise.PerlinNoise2d(0, 0);
            bool varies = false;
            // Samples a 20 × 20 grid, 20 apart, over 0 to 380 on each axis.
            for (int x = 0; x < 400; x += 20)
                for (int y = 0; y < 400; y += 20)
                {
                    double n = PerlinNoise.PerlinNoise2d(x, y);
                    Assert.InRange(n, 0.0, 1.0);
                    // A second call at the same point has to return exactly the same value.
                    Assert.Equal(n, PerlinNoise.PerlinNoise2d(x, y));
                    varies |= n != first;
                }
            Assert.True(varies);
        }
    }
}
