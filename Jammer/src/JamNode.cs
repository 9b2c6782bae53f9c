using System.Linq;
using PolychromeLib;
using Microsoft.Xna.Framework.Input;

namespace Jammer
{
    /// <summary>
    /// A single note of an element. Timing comes from offset within the bar and offsetInBars.
    /// Sustained notes also carry a note count and a bar count.
    /// </summary>
    public class JamNode
    {
        public int slot;           //Serves as the target for the key to activate
        public float offset;       //Offset from the beginning of the track.  A note with an offset of 0.25 will be played on the second 16th note of the track, etc.
        public int offsetInBars;   //offset in bars from the beginning of the current bar.   
        public bool triggered;
        public float positionY;
        public bool sustains;
        public int sustain;
        public int sustainBars;

        public JamNode(int initSlot, float initOffset)
        {
            slot = initSlot;
            offset = initOffset;
        }

        public JamNode(int initSlot, float initOffset, int thisBar)
        {
            slot = initSlot;
            offset = initOffset;
            // The bar argument is one-based; it is stored zero-based, so bar 1 gives offsetInBars
            // 0.
            offsetInBars = thisBar - 1;
        }

        /// <summary>
        /// Sustained note with no bar argument: offsetInBars stays 0, so the note is in the first
        /// bar.
        /// </summary>
        public JamNode(int initSlot, float initOffset, int thisSustainNotes, int thisSustainBars)
        {
            slot = initSlot;
            offset = initOffset;
            sustains = true;
            sustain = thisSustainNotes;
            sustainBars = thisSustainBars;
        }

        public JamNode(int initSlot, float initOffset, int thisBar, int thisSustainNotes, int thisSustainBars)
        {
            slot = initSlot;
            offset = initOffset;
            offsetInBars = thisBar - 1;
            sustains = true;
            sustain = thisSustainNotes;
            sustainBars = thisSustainBars;
        }
    }
}
