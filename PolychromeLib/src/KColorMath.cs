/*
 * Converts colours between RGB bytes and a hue/luminance/saturation Vector3 (hue 0–360, luminance
 * and saturation 0–1), scales colours, shifts HLS components within fixed limits, and makes random
 * colours. HLStoRGB turns an HLS vector back into an opaque Color, computing each channel with
 * ToRGB1. The Modify methods work on HLS vectors, so callers convert, modify, then convert back.
 * The random-colour methods pick HLS values and pass them through HLStoRGB, so their results are
 * always opaque.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;

namespace PolychromeLib
{
	public static class KColorMath
	{
		#region Convert Color types
		/// <summary>
		/// Scales each byte to 0–1 and multiplies channel by channel, alpha included. For example,
		/// (255,128,0,255) × (128,255,255,255) gives about (0.5,0.5,0,1) before the Color
		/// constructor turns it back into bytes.
		/// </summary>
		public static Color ColorMultiply(Color color1, Color color2)
		{
			Color newColor;
			Vector4 color1Converted = 
				new Vector4((float)color1.R / 255,
							(float)color1.G / 255,
							(float)color1.B / 255,
							(float)color1.A/ 255);
			Vector4 color2Converted = 
				new Vector4((float)color2.R/ 255,
							(float)color2.G/ 255,
							(float)color2.B / 255,
                            (float)color2.A / 255);
			newColor = new Color(color1Converted * color2Converted);
			return newColor;
		}

		/// <summary>
		/// All four channels are scaled by x, so alpha changes too: x = 0.5 on an opaque colour
		/// halves its alpha.
		/// </summary>
		public static Color ColorMultiply(Color color1, float x)
		{
			Color newColor;
			Vector4 color1Converted =
				new Vector4((float)color1.R / 255,
							(float)color1.G / 255,
							(float)color1.B / 255,
                            (float)color1.A / 255);
			newColor = new Color(color1Converted * x);
			return newColor;
		}

		/// <summary>
		/// converts a color to a vector3 where x is Hue, y is Luminance, and z is Saturation
		/// </summary>
		/// <param name="c"></param>
		/// <returns>Vector3 (Hue, Luminance, Saturation)</returns>
		public static Vector3 RGBtoHLS(Color c)
		{
			float H = 0;
			float L, S;
			byte Cmin = Math.Min(c.R, Math.Min(c.G, c.B));
			byte Cmax = Math.Max(c.R, Math.Max(c.G, c.B));
			float Delta = Cmax - Cmin;
			float SM = Cmax + Cmin;
			L = SM / (2f * 255f); //convert to 0 - 1 range

			// When all channels are equal the colour is grey with no hue, and taking this branch
			// also keeps the divisions by Delta below from dividing by zero.
			if (Cmax == Cmin)
			{
				S = 0;
				H = 0;
			}
			else
			{
				float RDelta = (Cmax - c.R) / Delta;
				float GDelta = (Cmax - c.G) / Delta;
				float BDelta = (Cmax - c.B) / Delta;
				// Saturation divides by SM below half luminance and by 510 − SM above it, which
				// keeps it within 0–1 in both halves.
				S = (L <= 0.5f) ? Delta / SM : Delta / (2f * 255f - SM);
				// These checks are not exclusive, so when two channels tie for the maximum the
				// later check wins. Yellow (255,255,0) takes the green formula: RDelta 0, BDelta
				// 1, H = 60 × (2 + 0 − 1) = 60.
				if (c.R == Cmax)
					H = 60f * (6f + BDelta - GDelta);
				if (c.G == Cmax)
					H = 60f * (2f + RDelta - BDelta);
				if (c.B == Cmax)
					H = 60f * (4f + GDelta - RDelta);
				// The red formula spans 300 to 420, so one subtraction brings it to 360 or below.
				// Pure red gives BDelta = GDelta = 1 and H = 360, which is kept rather than
				// wrapped to 0.
				if (H > 360f)
					H -= 360;
			}

			H = MathHelper.Clamp(H, 0f, 360f);
			L = MathHelper.Clamp(L, 0f, 1f);
			S = MathHelper.Clamp(S, 0f, 1f);
			return new Vector3(H, L, S);
		}

		public static Color HLStoRGB(Vector3 c)
		{
			byte r, g, b;
			float h = c.X;
			float l = c.Y;
			float s = c.Z;
			float s2, l2;
			if (s == 0)
			{
				r = (byte)(l * 255f);
				g = r; b = r;
			}
			else
			{
				// l2 and s2 are the upper and lower channel levels. For example, h 360, l 0.5, s 1
				// gives l2 = 1 and s2 = 0, and the channels come out as 255, 0, 0.
				if (l <= 0.5f)	l2 = l + l * s;
				else			l2 = l + s - l * s;
				s2 = 2f * l - l2;
				r = ToRGB1(s2, l2, h + 120f);
				g = ToRGB1(s2, l2, h);
				b = ToRGB1(s2, l2, h - 120f);
			}
			return new Color(r, g, b, (byte)255);
		}

		/// <summary>
		/// Support function for HLSToRGB
		/// </summary>
		private static byte ToRGB1(float rm1, float rm2, float rh)
		{
			// A single wrap covers the −120 to 480 range that HLStoRGB passes for hues in 0–360.
			if (rh > 360f)      rh -= 360f;
			else if (rh < 0f)   rh += 360f;

			// The channel rises from rm1 to rm2 over 0–60°, holds rm2 over 60–180°, falls back
			// over 180–240°, and stays at rm1 from 240° on. For example, rh 30 with rm1 0 and rm2
			// 1 gives 0.5, which becomes byte 127.
			if (rh < 60f)       rm1 += (rm2 - rm1) * rh / 60f;
			else if (rh < 180f) rm1 = rm2;
			else if (rh < 240f) rm1 += (rm2 - rm1) * (240f - rh) / 60f;
			return (byte)(rm1 * 255f);
		}
		#endregion
		
		#region Color Modification Methods
		public static Vector3 ModifyHue(Vector3 c, int hueShiftAmount)
		{
            // One wrap keeps the hue in 0–360 for shifts that land within −360 to 720; for
            // example, 350 + 20 = 370 becomes 10.
            c.X += hueShiftAmount;
            if (c.X > 360f)	c.X -= 360f;
            if (c.X < 0f)	c.X += 360f;
			return c;
		}

		/// <summary>
		/// Adds luminanceChangeAmount to current luminance between 0 and 128. Returns H, L, and S as a Vector3
		/// </summary>
        /// <param name="c"> Vector3 hlsColor </param>
        /// <param name="luminanceChangeAmount"> int</param>
		/// <returns>Vector3 hlsColor</returns>
		public static Vector3 ModifyLuminance(Vector3 c, int luminanceChangeAmount)
		{
            // The step is read in byte units, so +51 adds 0.2, and 0.4 + 0.2 is then cut to 0.5.
            c.Y += (float)luminanceChangeAmount / 255f;
            if (c.Y > .5f) c.Y = 0.5f; 
            if (c.Y < 0.01f) c.Y = 0.01f;
			
			return c;
		}

		/// <summary>
		/// Adds saturationChangeAmount / 50 to current saturation, kept between 0.02 and 0.99.
		/// </summary>
		/// <param name="c"></param>
		/// <param name="saturationChangeAmount"></param>
		/// <returns>Vector3 hlsColor</returns>
		public static Vector3 ModifySaturation(Vector3 c, int saturationChangeAmount)
		{
			float S = c.Z;
            // For example, 0.5 with +25 gives 1.0, which is cut to 0.99.
            S += (float)saturationChangeAmount / 50f;
            if (S > .99f) S = 0.99f;
            if (S < 0.02f) S = 0.02f;
			c.Z = S;
			return c;
		}
		#endregion

		#region Random Colors
		public static Color RandomColor()
		{
			Color randomColor = HLStoRGB(new Vector3(
				RandomNumber.RandomBetween(0f, 360f),
				RandomNumber.RandomBetween(0f, 1f),
				RandomNumber.RandomBetween(0f, 1f)));
			return randomColor;
		}

		public static Color RandomColorClamped(float minHue, float maxHue, float minLum, float maxLum, float minSat, float maxSat)
		{
			// Each bound is passed straight to RandomNumber.RandomBetween without any check.
			Color randomColor = HLStoRGB(new Vector3(
				RandomNumber.RandomBetween(minHue, maxHue),
				RandomNumber.RandomBetween(minLum, maxLum),
				RandomNumber.RandomBetween(minSat, maxSat)));
			return randomColor;
		}

		#endregion


		
	}
}
