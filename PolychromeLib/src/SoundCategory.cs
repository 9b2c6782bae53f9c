using Microsoft.Xna.Framework;

namespace PolychromeLib
{
    /// <summary>
    /// Audio elements are color coded based on their category. These category names match the names in the XACT project's categories
    /// and are used for the lookup tables in SoundCategoryConstants.
    /// </summary>
    public enum SoundCategory
    {
        /// <summary>
        /// Order matters: each value is a row index into the SoundCategoryConstants tables, so new
        /// values must add rows in the same place.
        /// </summary>
        beat,
        percussion,
        bass,
        synth,
        vox,
        guitar,
        keyboard,
        fx,
        brass,
        wind,
        strings,
        riff,
        loop,
        mixed,
        oneshot,
        cymbal,
        kickDrum,
        Bass,
        Drums,
        DrumsLoop,
        Synth,
        Lead,
        FxLoop,
        Atmospheric,
        Beat,
        Perc,
        Piano,
        Gtr,
        Loop,
        Brass,
        Strings,
        SynA,
        BGDrone,
        BGVoice,
        Clap,
        Clave,
        CowBell,
        Hats,
        Hi,
        HiDrum,
        HiSynth,
        HiVoice,
        FX,
        Kick,
        HiHat,
        Percussion,
        Guitar,
        Vocal,
        FxGuitar,
        Keyboard,
        Riff,
        high,
        low,
        bass2,
        beats,
        arp,
        crowd,
        enemy,
        drums,
        synth3,
        Mellotron,
        Pad,
        LFO,
        Flutes,
        EffectsSustain,
        BassLines,
        Beats,
        Solo,
        Effects,
        Snare,
        Synth2,
        Bass2,
        FX1,
        FX3,
        drumhits,
        keyboards,
        flutelike,
        fxandvox,
        washes,
        Games_and_Franchises,
        Music,
        Public_Works,
        Licensed_Instruments,
        Jazz,
        Human_Voices,
        Noise,
        Keyboards,
        ScDrums,
        ScDrumsPercusion,
        ScBass,
        ScDrumsKick,
        ScBrass,
        ScDrumsClosedHat,
        ScDrumPad,
        ScWinner,
        ScOrgan,
        ScZone
    }

    /// <summary>
    /// Contains color values for distinguishing between the different types of XNA sound effect categories.
    /// 
    /// IMPLEMENATION NOTE: Colors are stored in an X by Y lookup table where X is the sound effect 'kind' as
    /// a number - the order they appear in SoundCategory.kind - the first value in the circular buffer
    /// should be the darkest, Y used to be all the colors of the spectrum but now stay within their
    /// kind discription.  0 is the diffuse tint color and 1 is the color that is 
    /// rendered when the parts glow.
    /// </summary>
    public static partial class SoundCategoryConstants
    {
        /// <summary>
        /// Diffuse color lookup table
        /// </summary>
        public static Vector3[,] colorDiff = new Vector3[ 17, 6 ]
        {
            { new Vector3( 0.95f, 0.15f, 0.30f ), new Vector3( 0.45f, 0.10f, 0.10f ), new Vector3( 0.35f, 0.06f, 0.06f ),
                new Vector3( 0.95f, 0.15f, 0.30f ), new Vector3( 0.45f, 0.10f, 0.10f ), new Vector3( 0.35f, 0.06f, 0.06f ) },  // beats

            { new Vector3( 0.99f, 0.75f, 0.04f), new Vector3( 0.57f, 0.46f, 0.14f), new Vector3( 1, 1, 1), 
                new Vector3( 0.01f, 0.70f, 0.99f), new Vector3( 1, 1, 1 ), new Vector3( 0.09f, 0.39f, 0.39f ) }, // percussion

            { new Vector3( 0.27f, 0.10f, 0.04f), new Vector3( 0.05f, 0.02f, 0.01f ), new Vector3( 1, 1, 1 ), 
                new Vector3( 0.85f, 0.44f, 0.04f ), new Vector3( 1, 1, 1 ), new Vector3( 0.09f, 0.09f, 0.02f ) }, // bass

            { new Vector3( 0.61f, 0.37f, 0.14f), new Vector3( 0.69f, 0.42f, 0.10f), new Vector3( 1, 1, 1 ),
                new Vector3( 0.16f, 0.12f, 0.06f ), new Vector3( 1, 1, 1 ), new Vector3( 0.13f, 0.09f, 0.04f ) }, // synth

            { new Vector3( 0.96f, 0.00f, 0.18f), new Vector3( 0.22f, 0.00f, 0.05f ), new Vector3( 1, 1, 1 ),
                new Vector3( 0.61f, 0.00f, 0.00f ), new Vector3( 1, 1, 1 ), new Vector3( 0.11f, 0.00f, 0.00f ) }, // vocs

            { new Vector3( 0.12f, 0.40f, 0.88f), new Vector3( 0.05f, 0.10f, 0.71f ), new Vector3( 1, 1, 1 ),
                new Vector3( 0.24f, 0.00f, 0.08f ), new Vector3( 1, 1, 1 ), new Vector3( 0.19f, 0.03f, 0.03f ) }, // guitar

            { new Vector3( 0.42f, 0.15f, 0.50f), new Vector3( 0.12f, 0.04f, 0.35f), new Vector3( 1, 1, 1 ),
                new Vector3( 0.02f, 0.31f, 0.70f ), new Vector3( 1, 1, 1 ), new Vector3( 0.01f, 0.09f, 0.15f ) }, // keyboard

            { new Vector3( 0.20f, 0.83f, 0.67f), new Vector3( 0.10f, 0.83f, 0.45f), new Vector3( 0.04f, 0.42f, 0.36f ),
                new Vector3( 0.00f, 0.74f, 0.54f), new Vector3( 0.04f, 0.42f, 0.36f ), new Vector3( 0.08f, 0.58f, 0.28f ) }, // fx

            { new Vector3( 0.99f, 0.64f, 0.06f), new Vector3( 0.69f, 0.42f, 0.10f), new Vector3( 1, 1, 1 ),
                new Vector3( 0.16f, 0.12f, 0.06f ), new Vector3( 1, 1, 1 ), new Vector3( 0.13f, 0.09f, 0.04f ) }, // brass

            { new Vector3( 0.27f, 0.16f, 0.12f), new Vector3( 0.05f, 0.02f, 0.01f ), new Vector3( 1, 1, 1 ),
                new Vector3( 0.85f, 0.44f, 0.04f ), new Vector3( 1, 1, 1 ), new Vector3( 0.09f, 0.09f, 0.02f ) }, // wind

            { new Vector3( 0.06f, 0.33f, 0.58f), new Vector3( 0.00f, 0.11f, 0.24f ), new Vector3( 1, 1, 1 ),
                new Vector3( 0.24f, 0.00f, 0.08f ), new Vector3( 1, 1, 1 ), new Vector3( 0.05f, 0.08f, 0.09f ) }, // strings

            { new Vector3( 0.96f, 0.00f, 0.18f), new Vector3( 0.22f, 0.00f, 0.05f ), new Vector3( 1, 1, 1 ),
                new Vector3( 0.61f, 0.00f, 0.00f ), new Vector3( 1, 1, 1 ), new Vector3( 0.11f, 0.00f, 0.00f ) }, // riff

            { new Vector3( 0.84f, 0.52f, 0.56f), new Vector3( 0.96f, 0.03f, 0.38f ), new Vector3( 1, 1, 1 ),
                new Vector3( 0.71f, 0.02f, 0.08f ), new Vector3( 1, 1, 1 ), new Vector3( 0.29f, 0.07f, 0.05f ) }, // loop

            { new Vector3( 0.35f, 0.70f, 0.97f), new Vector3( 0.28f, 0.67f, 0.99f ), new Vector3( 1, 1, 1 ),
                new Vector3( 0.87f, 0.03f, 0.45f ), new Vector3( 1, 1, 1 ), new Vector3( 0.01f, 0.09f, 0.13f ) }, // mixed

            { new Vector3( 1, 1, 1), new Vector3( 0, 0, 0 ), new Vector3( 1, 1, 1 ),
                new Vector3( 0, 0, 0 ), new Vector3( 1, 1, 1 ), new Vector3( 0, 0, 0 ) }, // oneshot

            { new Vector3( 0.25f, 0.79f, 0.79f), new Vector3( 0.95f, 0.75f, 0.05f ), new Vector3( 1, 1, 1 ),
                new Vector3( 0.14f, 0.70f, 0.63f ), new Vector3( 1, 1, 1 ), new Vector3( 0.30f, 0.27f, 0.05f ) }, // cymbal

            { new Vector3( 0.73f, 0.11f, 0.96f), new Vector3( 0.56f, 0.00f, 0.98f ), new Vector3( 1, 1, 1 ),
                new Vector3( 0.25f, 0.00f, 0.08f ), new Vector3( 1, 1, 1 ), new Vector3( 0.08f, 0.00f, 0.14f ) }, // kick drum

        };

        /// <summary>
        /// Emissive color lookup table
        /// </summary>
        public static Vector3[,] colorEmis = new Vector3[ 17, 2 ]
        {
            { new Vector3( 0.98f, 0.08f, 0.48f ), new Vector3( 0.95f, 0.00f, 0.05f ) }, // beat

            { new Vector3( 0.78f, 0.50f, 0.05f), new Vector3( 1, 1, 1 ) }, // percussion

            { new Vector3( 0.44f, 0.19f, 0.06f), new Vector3( 1, 1, 1 ) }, // bass
                
            { new Vector3( 0.91f, 0.63f, 0.00f), new Vector3( 1, 1, 1 ) }, // synth

            { new Vector3( 0.85f, 0.47f, 0.03f), new Vector3( 1, 1, 1 ) }, // vocs

            { new Vector3( 0.02f, 0.25f, 0.90f), new Vector3( 1, 1, 1 ) }, // guitar

            { new Vector3( 0.62f, 0.17f, 0.51f ), new Vector3( 1, 1, 1 ) }, // keyboard

            { new Vector3( 0.18f, 0.89f, 0.99f), new Vector3( 0.00f, 0.95f, 0.19f ) }, // fx

            { new Vector3( 0.90f, 0.51f, 0.03f), new Vector3( 1, 1, 1 ) }, // brass

            { new Vector3( 0.77f, 0.30f, 0.05f), new Vector3( 1, 1, 1 ) }, // wind 

            { new Vector3( 0.03f, 0.37f, 0.60f), new Vector3( 1, 1, 1 ) }, // strings

            { new Vector3( 0.76f, 0.15f, 0.27f), new Vector3( 1, 1, 1 ) }, // riff

            { new Vector3( 0.95f, 0.13f, 0.64f), new Vector3( 1, 1, 1 ) }, // loop
                
            { new Vector3( 0.17f, 0.46f, 0.67f), new Vector3( 1, 1, 1 ) }, // mixed

            { new Vector3( 1, 1, 1), new Vector3( 1, 1, 1 ) }, // oneshot
                
            { new Vector3( 0.80f, 0.93f, 0.91f), new Vector3( 1, 1, 1 ) }, // cymbal
                
            { new Vector3( 0.98f, 0.14f, 0.61f), new Vector3( 1, 1, 1 ) }, // kick drum

        };
    }
}
