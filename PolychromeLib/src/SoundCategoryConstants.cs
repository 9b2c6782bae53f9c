using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib
{
    /// <summary>
    /// Colour tables for sound categories, kept in static fields; PopulateColorArrayWithBaseColors
    /// fills them.
    /// </summary>
    public static partial class SoundCategoryConstants
    {
        #region Methods

        /// <summary>
        /// Column 0 holds the base colour for each of 17 categories; ComputeColorVariations then
        /// derives columns 1 to 4 from it, so the bases must be set first.
        /// </summary>
        public static  void PopulateColorArrayWithBaseColors()
        {
            colorsTint[0, 0] = new Color(0, 0, 255, 255); //indexProps
            colorsTint[1, 0] = new Color(60, 60, 255, 255); //indexLayerProps
            colorsTint[2, 0] = new Color(255, 0, 0, 255); //deltaPlayerSpeed
            colorsTint[3, 0] = new Color(255, 100, 0, 255); //deltaSpeed
            colorsTint[4, 0] = new Color(0, 60, 180, 255); //deltaHealth
            colorsTint[5, 0] = new Color(0, 120, 0, 255); //growth
            colorsTint[6, 0] = new Color(200, 160, 0, 255); //alert
            colorsTint[7, 0] = new Color(230, 230, 0, 255); //UI1
            colorsTint[8, 0] = new Color(150, 100, 0, 255); //UI2
            colorsTint[9, 0] = new Color(0, 150, 150, 255); //UI3
            colorsTint[10, 0] = new Color(80, 150, 0, 255); //UI4
            colorsTint[11, 0] = new Color(0, 230, 150, 255); //UI5
            colorsTint[12, 0] = new Color(200, 0, 200, 255); //UI6
            colorsTint[13, 0] = new Color(100, 100, 100, 255); //neutral
            colorsTint[14, 0] = new Color(255, 200, 30, 255); //UI7
            colorsTint[15, 0] = new Color(160, 160, 255, 255); //UI8
            colorsTint[16, 0] = new Color(0, 0, 120, 255); //UI9


            ComputeColorVariations();

            // Only column 0 of colorDiff gets values; columns 1 to 4 stay at zero.
            colorDiff[0, 0] = new Vector3(.4f, .3f, 1f);
            colorDiff[1, 0] = new Vector3(.1f, .1f, 1f);
            colorDiff[2, 0] = new Vector3(.7f, 0f, 0f);// red
            colorDiff[3, 0] = new Vector3(1f, 0.45f, 0.2f);
            colorDiff[4, 0] = new Vector3(0.2f, 0.2f, 0.2f);
            colorDiff[5, 0] = new Vector3(.4f, .6f, .4f);
            colorDiff[6, 0] = new Vector3(1f, 0.5f, 0f);
            colorDiff[7, 0] = new Vector3(0.2f, 0.2f, 0.2f);
            colorDiff[8, 0] = new Vector3(0.4f, 1f, 0.1f);
            colorDiff[9, 0] = new Vector3(0.8f, 0.1f, 0.6f);
            colorDiff[10, 0] = new Vector3(0.6f, 0.1f, 0.9f);
            colorDiff[11, 0] = new Vector3(0.5f, 0.2f, 1f);
            colorDiff[12, 0] = new Vector3(0.4f, 0.4f, 0.6f);
            colorDiff[13, 0] = new Vector3(0.4f, 0.4f, 0.6f);
            colorDiff[14, 0] = new Vector3(0.2f, 0.2f, 0.2f);
            colorDiff[15, 0] = new Vector3(0.5f, 0.5f, 1f);
            colorDiff[16, 0] = new Vector3(0.05f, 0.05f, 0.4f);
        }

        public static void ComputeColorVariations()
        {
            // Every row, 0 to 16, gets its variations.
            for (int i = 0; i < 17; i++)
            {
                // Multiplying by a float also scales alpha; e.g. (0,0,255,255) at 0.35 becomes
                // about (0,0,89,89).
                colorsTint[i, 1] = KColorMath.ColorMultiply(colorsTint[i, 0], tintNormal); //normal variation
                colorsTint[i, 2] = KColorMath.ColorMultiply(colorsTint[i, 0], tintHighlighted); //indexHighlighted variation
                colorsTint[i, 3] = KColorMath.ColorMultiply(colorsTint[i, 0], tintPressed); //indexPressed variation
                colorsTint[i, 4] = KColorMath.ColorMultiply(colorsTint[i, 0], tintStickyPressed); //indexStickyPressed variation
            }
        }

        #endregion

        #region Properties

        public static Color[,] colorsTint = new Color[17, 5]; //17 colors and their variations
        /// [hue, luminance, saturation] for noticeable differences in colors.

        //Tints
        static float tintNormal = 0.35f;
        static float tintHighlighted = 0.8f;
        static float tintPressed = 1f;
        static float tintStickyPressed = .85f; // for sticky buttons, this is the tint that the button takes on after the first press

        #endregion


    }
}
