/*
 * Builds one playable level from scratch and returns it. RunScript first defines each named
 * JamElement with its nodes and any blocking rules, then defines the JamSections that use those
 * elements, and finally sets the section playlist and marks the last section as the end. Elements
 * and sections are linked mainly by string names: backing tracks, spawn lists, blockers and cues
 * all name elements as text. Sticky elements are the exception, because they are passed as object
 * references held in locals captured right after each element is added. A new JamLevel and new
 * elements are created on every call, and the class keeps no state between calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PolychromeLib;

namespace Jammer
{
    /// <summary>
    /// Static holder with one entry point and no fields, so calling RunScript leaves nothing behind
    /// in this class.
    /// </summary>
    public static class Script_Level_6
    {
        /// <summary>
        /// The steps run in a fixed order: elements, then sections, then the playlist. The
        /// sticky-element calls need element objects created earlier, and the playlist and
        /// endSection lines index sections that must already be registered.
        /// </summary>
        public static JamLevel RunScript()
        {
            JamLevel level = new JamLevel();

            // elements for session
            JamElement element;

            // This one variable is reused for every element and is overwritten after each
            // AddElement call. Any element that a section later passes to AddStickyElement is
            // therefore copied into its own local first.
            element = new JamElement( "arpSqueakz", 2, SoundCategory.Games_and_Franchises );
            // In every AddNode call in this script, the first argument stays between 0 and 3 and
            // the second between 0 and 15. The arp elements place their nodes on every fourth
            // value of the second argument: 0, 4, 8 and 12.
            element.AddNode( 1, 0 );
            element.AddNode( 1, 4 );
            element.AddNode( 1, 8 );
            element.AddNode( 1, 12 );
            // The three-argument form adds the same four positions again, with a third value of 2.
            // Across the whole script, that third value never exceeds the element's second
            // constructor argument, which is 2 here.
            element.AddNode( 1, 0, 2 );
            element.AddNode( 1, 4, 2 );
            element.AddNode( 1, 8, 2 );
            element.AddNode( 1, 12, 2 );
            // Each DetermineNodesRequired call comes after all AddNode calls for its element and
            // before AddElement. New nodes belong above it.
            element.DetermineNodesRequired();
            level.AddElement( element );

            // arpBounce and arpFuture repeat the positions of arpSqueakz, but with a first
            // argument of 0 instead of 1.
            element = new JamElement( "arpBounce", 2, SoundCategory.Games_and_Franchises );
            element.AddNode( 0, 0 );
            element.AddNode( 0, 4 );
            element.AddNode( 0, 8 );
            element.AddNode( 0, 12 );
            element.AddNode( 0, 0, 2 );
            element.AddNode( 0, 4, 2 );
            element.AddNode( 0, 8, 2 );
            element.AddNode( 0, 12, 2 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            element = new JamElement( "arpFuture", 2, SoundCategory.Games_and_Franchises );
            element.AddNode( 0, 0 );
            element.AddNode( 0, 4 );
            element.AddNode( 0, 8 );
            element.AddNode( 0, 12 );
            element.AddNode( 0, 0, 2 );
            element.AddNode( 0, 4, 2 );
            element.AddNode( 0, 8, 2 );
            element.AddNode( 0, 12, 2 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            // bass_1, bass_2 and bass_3 have identical node lists but are separate JamElement
            // objects. Editing one leaves the other two unchanged.
            element = new JamElement( "bass_1", 1, SoundCategory.Music );
            element.AddNode( 0, 0 );
            element.AddNode( 0, 3 );
            element.AddNode( 1, 4 );
            element.AddNode( 2, 5 );
            element.AddNode( 3, 7 );
            element.AddNode( 2, 9 );
            element.AddNode( 1, 11 );
            element.AddNode( 1, 13 );
            element.AddNode( 0, 14 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            element = new JamElement( "bass_2", 1, SoundCategory.Music );
            element.AddNode( 0, 0 );
            element.AddNode( 0, 3 );
            element.AddNode( 1, 4 );
            element.AddNode( 2, 5 );
            element.AddNode( 3, 7 );
            element.AddNode( 2, 9 );
            element.AddNode( 1, 11 );
            element.AddNode( 1, 13 );
            element.AddNode( 0, 14 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            element = new JamElement( "bass_3", 1, SoundCategory.Music );
            element.AddNode( 0, 0 );
            element.AddNode( 0, 3 );
            element.AddNode( 1, 4 );
            element.AddNode( 2, 5 );
            element.AddNode( 3, 7 );
            element.AddNode( 2, 9 );
            element.AddNode( 1, 11 );
            element.AddNode( 1, 13 );
            element.AddNode( 0, 14 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            // bass_4 uses first value 1 throughout, on every even position plus 13 and 15. Section
            // B names it as a backing track.
            element = new JamElement( "bass_4", 1, SoundCategory.Music );
            element.AddNode( 1, 0 );
            element.AddNode( 1, 2 );
            element.AddNode( 1, 4 );
            element.AddNode( 1, 6 );
            element.AddNode( 1, 8 );
            element.AddNode( 1, 10 );
            element.AddNode( 1, 12 );
            element.AddNode( 1, 13 );
            element.AddNode( 1, 14 );
            element.AddNode( 1, 15 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            element = new JamElement( "bass_5", 1, SoundCategory.Music );
            element.AddNode( 1, 0 );
            element.AddNode( 0, 10 );
            element.AddNode( 0, 12 );
            element.AddNode( 0, 14 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            // beat_1 blocks drumPulse by name, and that string must exactly match the drumPulse
            // element defined below. Its second group, with third value 2, repeats the first group
            // but drops position 14.
            element = new JamElement( "beat_1", 2, SoundCategory.Public_Works );
            element.AddNode( 0, 0 );
            element.AddNode( 0, 2 );
            element.AddNode( 2, 4 );
            element.AddNode( 0, 6 );
            element.AddNode( 0, 10 );
            element.AddNode( 2, 12 );
            element.AddNode( 0, 13 );
            element.AddNode( 0, 14 );
            element.AddNode( 0, 0, 2 );
            element.AddNode( 0, 2, 2 );
            element.AddNode( 2, 4, 2 );
            element.AddNode( 0, 6, 2 );
            element.AddNode( 0, 10, 2 );
            element.AddNode( 2, 12, 2 );
            element.AddNode( 0, 13, 2 );
            element.DetermineNodesRequired();
            element.blocker = true;
            element.blockedElements.Add( "drumPulse" );
            level.AddElement( element );
            // Kept in its own local because element is reassigned next. Section C passes this
            // object to AddStickyElement.
            JamElement beat_1 = element;

            // claves_1 fills positions 0 to 14 but skips 3, 7 and 11, and also leaves out 15. That
            // gives twelve nodes, all with first value 1.
            element = new JamElement( "claves_1", 1, SoundCategory.Percussion );
            element.AddNode( 1, 0 );
            element.AddNode( 1, 1 );
            element.AddNode( 1, 2 );
            element.AddNode( 1, 4 );
            element.AddNode( 1, 5 );
            element.AddNode( 1, 6 );
            element.AddNode( 1, 8 );
            element.AddNode( 1, 9 );
            element.AddNode( 1, 10 );
            element.AddNode( 1, 12 );
            element.AddNode( 1, 13 );
            element.AddNode( 1, 14 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            element = new JamElement( "claves_2", 1, SoundCategory.Percussion );
            element.AddNode( 1, 0 );
            element.AddNode( 1, 1 );
            element.AddNode( 1, 3 );
            element.AddNode( 1, 4 );
            element.AddNode( 1, 6 );
            element.AddNode( 1, 7 );
            element.AddNode( 1, 8 );
            element.AddNode( 1, 9 );
            element.AddNode( 1, 10 );
            element.AddNode( 1, 11 );
            element.AddNode( 1, 12 );
            element.AddNode( 1, 13 );
            element.DetermineNodesRequired();
            level.AddElement( element );
            // Captured for Break1, which makes claves_2 sticky.
            JamElement claves_2 = element;

            // beat_1 blocks drumPulse. Sections B, Break1 and C each name drumPulse as an element
            // to spawn.
            element = new JamElement( "drumPulse", 1, SoundCategory.Percussion );
            element.AddNode( 0, 0 );
            element.AddNode( 0, 4 );
            element.AddNode( 0, 8 );
            element.AddNode( 0, 12 );
            // This is the only DetermineNodesRequired call in the script that passes an argument,
            // 0.5f. Every other element uses the parameterless form.
            element.DetermineNodesRequired( 0.5f );
            level.AddElement( element );

            // One node on each of the sixteen positions from 0 to 15, all with first value 1.
            element = new JamElement( "synTambourine", 1, SoundCategory.Licensed_Instruments );
            element.AddNode( 1, 0 );
            element.AddNode( 1, 1 );
            element.AddNode( 1, 2 );
            element.AddNode( 1, 3 );
            element.AddNode( 1, 4 );
            element.AddNode( 1, 5 );
            element.AddNode( 1, 6 );
            element.AddNode( 1, 7 );
            element.AddNode( 1, 8 );
            element.AddNode( 1, 9 );
            element.AddNode( 1, 10 );
            element.AddNode( 1, 11 );
            element.AddNode( 1, 12 );
            element.AddNode( 1, 13 );
            element.AddNode( 1, 14 );
            element.AddNode( 1, 15 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            // gtr_1 and wurli_1 block each other by name: gtr_1 lists "wurli_1" here, and wurli_1
            // lists "gtr_1" below. Sections A and A2 both include this pair.
            element = new JamElement( "gtr_1", 2, SoundCategory.Guitar );
            element.AddNode( 0, 0 );
            element.AddNode( 1, 2 );
            element.AddNode( 2, 4 );
            element.AddNode( 0, 6 );
            element.AddNode( 1, 7 );
            element.AddNode( 2, 9 );
            element.AddNode( 3, 11 );
            element.AddNode( 2, 13 );
            element.AddNode( 1, 14 );
            element.AddNode( 0, 0, 2 );
            element.AddNode( 1, 2, 2 );
            element.AddNode( 2, 4, 2 );
            element.AddNode( 0, 6, 2 );
            element.AddNode( 1, 7, 2 );
            element.AddNode( 2, 9, 2 );
            element.AddNode( 0, 11, 2 );
            element.AddNode( 1, 12, 2 );
            element.AddNode( 2, 13, 2 );
            element.DetermineNodesRequired();
            element.blocker = true;
            element.blockedElements.Add( "wurli_1" );
            level.AddElement( element );             
            // Passed to AddStickyElement in sections A and A2.
            JamElement gtr_1 = element;

            // Built with a count of 4. Its nodes fall into four groups: the group without a third
            // argument, and groups marked 2, 3 and 4. The first group and group 3 are identical,
            // node for node.
            element = new JamElement( "gtr_2", 4, SoundCategory.Guitar );

            element.AddNode( 0, 0 );
            element.AddNode( 1, 1 );
            element.AddNode( 1, 3 );
            element.AddNode( 1, 5 );
            element.AddNode( 1, 7 );
            element.AddNode( 0, 8 );
            element.AddNode( 1, 10 );
            element.AddNode( 1, 12 );
            element.AddNode( 1, 14 );

            element.AddNode( 0, 0, 2 );
            element.AddNode( 1, 1, 2 );
            element.AddNode( 1, 3, 2 );
            element.AddNode( 1, 5, 2 );
            element.AddNode( 1, 7, 2 );
            element.AddNode( 1, 8, 2 );
            element.AddNode( 1, 10, 2 );
            element.AddNode( 2, 12, 2 );

            element.AddNode( 0, 0, 3 );
            element.AddNode( 1, 1, 3 );
            element.AddNode( 1, 3, 3 );
            element.AddNode( 1, 5, 3 );
            element.AddNode( 1, 7, 3 );
            element.AddNode( 0, 8, 3 );
            element.AddNode( 1, 10, 3 );
            element.AddNode( 1, 12, 3 );
            element.AddNode( 1, 14, 3 );

            element.AddNode( 0, 0, 4 );
            element.AddNode( 1, 1, 4 );
            element.AddNode( 1, 3, 4 );
            element.AddNode( 1, 5, 4 );
            element.AddNode( 1, 7, 4 );
            element.AddNode( 2, 10, 4 );
            element.AddNode( 1, 11, 4 );
            element.AddNode( 0, 12, 4 );
            element.AddNode( 0, 13, 4 );

            element.DetermineNodesRequired();
            level.AddElement( element );  
            // Made sticky in section A4, which also spawns it.
            JamElement gtr_2 = element;

            // jazzy_1 is spawned only in Break1.
            element = new JamElement( "jazzy_1", 1, SoundCategory.Jazz );
            element.AddNode( 1, 0 );
            element.AddNode( 2, 2 );
            element.AddNode( 2, 4 );
            element.AddNode( 2, 6 );
            element.AddNode( 2, 8 );
            element.AddNode( 2, 9 );
            element.AddNode( 1, 11 );
            element.DetermineNodesRequired();
            level.AddElement( element );
            

            // Each vox element has a single node at position 0, whatever its constructor count (4,
            // 2 or 1). vox_1 is a backing track in Intro, and vox_2 is a transition-out cue of B.
            element = new JamElement( "vox_1", 4, SoundCategory.Human_Voices );
            element.AddNode( 1, 0 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            element = new JamElement( "vox_2", 2, SoundCategory.Human_Voices );
            element.AddNode( 1, 0 );
            element.DetermineNodesRequired();
            level.AddElement( element );

            element = new JamElement( "vox_3", 1, SoundCategory.Human_Voices );
            element.AddNode( 1, 0 );
            element.DetermineNodesRequired();
            level.AddElement( element );


            // fx_2 and fx_3 are the names that section C schedules through AddScheduledCue, so the
            // strings there must match these names.
            element = new JamElement( "fx_2", 2, SoundCategory.Noise );
            element.AddNode( 1, 0 );
            element.DetermineNodesRequired();
            level.AddElement( element );


            element = new JamElement( "fx_3", 2, SoundCategory.Noise );
            element.AddNode( 1, 0 );
            element.DetermineNodesRequired();
            level.AddElement( element );


            
            // Positions 0, 7 and 9 each get two nodes, with first values 2 and 3. Node positions
            // therefore need not be unique within an element.
            element = new JamElement( "wurli_1", 1, SoundCategory.Keyboards );

            element.AddNode( 2, 0 );
            element.AddNode( 3, 0 );

            element.AddNode( 0, 1 );
            element.AddNode( 0, 3 );
            element.AddNode( 2, 4 );
            element.AddNode( 0, 5 );
            element.AddNode( 2, 7 );
            element.AddNode( 3, 7 );
            element.AddNode( 2, 9 );
            element.AddNode( 3, 9 );
            element.AddNode( 0, 10 );
            element.AddNode( 2, 12 );

            element.DetermineNodesRequired();

            // This mirrors gtr_1's blocker entry, completing the mutual block between the two.
            element.blocker = true;
            element.blockedElements.Add( "gtr_1" );

            level.AddElement( element );
            // Passed to AddStickyElement in sections A, A2 and Break1.
            JamElement wurli_1 = element;


            // In wurli_2, the group with third value 2 repeats the first group exactly but drops
            // position 11.
            element = new JamElement( "wurli_2", 2, SoundCategory.Keyboards );

            element.AddNode( 0, 0 );
            element.AddNode( 2, 2 );
            element.AddNode( 3, 2 );
            element.AddNode( 2, 4 );
            element.AddNode( 3, 4 );
            element.AddNode( 2, 6 );
            element.AddNode( 3, 6 );
            element.AddNode( 2, 8 );
            element.AddNode( 2, 9 );
            element.AddNode( 2, 11 );

            element.AddNode( 0, 0, 2 );
            element.AddNode( 2, 2, 2 );
            element.AddNode( 3, 2, 2 );
            element.AddNode( 2, 4, 2 );
            element.AddNode( 3, 4, 2 );
            element.AddNode( 2, 6, 2 );
            element.AddNode( 3, 6, 2 );
            element.AddNode( 2, 8, 2 );
            element.AddNode( 2, 9, 2 );

            element.DetermineNodesRequired();

            level.AddElement( element );
            // Made sticky in sections A3 and C.
            JamElement wurli_2 = element;


            element = new JamElement( "solo_1", 8, SoundCategory.Keyboards );

            // solo_1 and solo_2 are the only elements that call BuildSequenceList. Here it gets
            // eight entries: "solo_1a" first, "solo_1b" fifth, and "x" for the rest. The list
            // length, the constructor count and the number of node groups (the unmarked group plus
            // groups 2 to 8) are all 8.
            element.BuildSequenceList( "solo_1a", "x", "x", "x", "solo_1b", "x", "x", "x" );

            element.AddNode( 0, 0 );
            element.AddNode( 2, 1 );
            element.AddNode( 1, 2 );
            element.AddNode( 1, 3 );
            element.AddNode( 3, 4 );
            element.AddNode( 1, 5 );
            element.AddNode( 1, 6 );
            element.AddNode( 2, 7 );
            element.AddNode( 3, 8 );
            element.AddNode( 2, 9 );

            element.AddNode( 3, 0, 2 );
            element.AddNode( 2, 1, 2 );
            element.AddNode( 1, 2, 2 );
            element.AddNode( 3, 3, 2 );
            element.AddNode( 2, 4, 2 );
            element.AddNode( 1, 5, 2 );
            element.AddNode( 2, 6, 2 );
            element.AddNode( 1, 7, 2 );
            element.AddNode( 2, 8, 2 );
            
            element.AddNode( 0, 0, 3 );
            element.AddNode( 1, 1, 3 );
            element.AddNode( 2, 2, 3 );
            element.AddNode( 1, 3, 3 );
            element.AddNode( 2, 4, 3 );
            element.AddNode( 3, 5, 3 );
            element.AddNode( 1, 6, 3 );
            element.AddNode( 2, 7, 3 );
            element.AddNode( 3, 8, 3 );
            element.AddNode( 1, 9, 3 );
            element.AddNode( 3, 10, 3 );
            element.AddNode( 1, 11, 3 );
            element.AddNode( 2, 12, 3 );

            element.AddNode( 3, 0, 4 );
            element.AddNode( 2, 2, 4 );
            element.AddNode( 1, 4, 4 );
            element.AddNode( 1, 5, 4 );
            element.AddNode( 2, 7, 4 );
            element.AddNode( 2, 9, 4 );
            element.AddNode( 1, 10, 4 );
            element.AddNode( 1, 12, 4 );
            element.AddNode( 1, 14, 4 );
            element.AddNode( 0, 15, 4 );

            element.AddNode( 0, 0, 5 );
            element.AddNode( 2, 1, 5 );
            element.AddNode( 1, 2, 5 );
            element.AddNode( 1, 3, 5 );
            element.AddNode( 1, 4, 5 );
            element.AddNode( 1, 5, 5 );
            element.AddNode( 1, 6, 5 );
            element.AddNode( 2, 7, 5 );
            element.AddNode( 2, 8, 5 );
            element.AddNode( 3, 9, 5 );
            element.AddNode( 2, 10, 5 );
            element.AddNode( 0, 11, 5 );
            element.AddNode( 1, 12, 5 );
            element.AddNode( 2, 13, 5 );

            element.AddNode( 2, 2, 6 );
            element.AddNode( 1, 3, 6 );
            element.AddNode( 0, 4, 6 );
            element.AddNode( 1, 5, 6 );
            element.AddNode( 2, 6, 6 );
            element.AddNode( 1, 7, 6 );
            element.AddNode( 2, 8, 6 );
            element.AddNode( 3, 9, 6 );

            element.AddNode( 0, 0, 7 );
            element.AddNode( 1, 1, 7 );
            element.AddNode( 2, 2, 7 );
            element.AddNode( 3, 3, 7 );
            element.AddNode( 1, 5, 7 );
            element.AddNode( 2, 7, 7 );
            element.AddNode( 2, 9, 7 );
            element.AddNode( 1, 10, 7 );
            element.AddNode( 0, 11, 7 );
            element.AddNode( 2, 12, 7 );
            element.AddNode( 1, 13, 7 );
            element.AddNode( 0, 14, 7 );
            element.AddNode( 3, 15, 7 );

            element.AddNode( 3, 0, 8 );
            element.AddNode( 3, 2, 8 );
            element.AddNode( 3, 4, 8 );
            element.AddNode( 2, 5, 8 );
            element.AddNode( 0, 6, 8 );
            element.AddNode( 2, 7, 8 );
            element.AddNode( 2, 8, 8 );
            element.AddNode( 2, 9, 8 );
            // This comes after the last of the eight groups, so it sees every solo_1 node.
            element.DetermineNodesRequired();
            level.AddElement( element );


            // Same layout as solo_1, with "solo_2a" and "solo_2b" in the sequence list. Its group
            // 8 holds a single node, (3, 0).
            element = new JamElement( "solo_2", 8, SoundCategory.Keyboards );

            element.BuildSequenceList( "solo_2a", "x", "x", "x", "solo_2b", "x", "x", "x" );
                        
            element.AddNode( 1, 0 );
            element.AddNode( 0, 1 );
            element.AddNode( 2, 2 );
            element.AddNode( 1, 3 );
            element.AddNode( 3, 4 );
            element.AddNode( 2, 8 );
            element.AddNode( 2, 9 );
            element.AddNode( 1, 11 );

            element.AddNode( 1, 0, 2 );
            element.AddNode( 2, 1, 2 );
            element.AddNode( 0, 2, 2 );
            element.AddNode( 2, 3, 2 );
            element.AddNode( 1, 4, 2 );            
            element.AddNode( 1, 8, 2 );
            element.AddNode( 1, 12, 2 );
            
            element.AddNode( 0, 0, 3 );
            element.AddNode( 2, 1, 3 );
            element.AddNode( 1, 2, 3 );
            element.AddNode( 2, 3, 3 );
            element.AddNode( 3, 4, 3 );
            element.AddNode( 2, 5, 3 );
            element.AddNode( 0, 6, 3 );
            element.AddNode( 1, 7, 3 );
            element.AddNode( 2, 8, 3 );
            element.AddNode( 1, 9, 3 );
            element.AddNode( 1, 10, 3 );
            element.AddNode( 2, 11, 3 );
            element.AddNode( 3, 12, 3 );

            element.AddNode( 2, 2, 4 );
            element.AddNode( 2, 4, 4 );
            element.AddNode( 2, 6, 4 );
            element.AddNode( 2, 8, 4 );
            element.AddNode( 0, 9, 4 );
            element.AddNode( 1, 10, 4 );

            element.AddNode( 3, 2, 5 );
            element.AddNode( 2, 3, 5 );
            element.AddNode( 0, 4, 5 );
            element.AddNode( 2, 5, 5 );
            element.AddNode( 1, 6, 5 );
            element.AddNode( 0, 7, 5 );
            element.AddNode( 2, 8, 5 );
            element.AddNode( 3, 9, 5 );
            element.AddNode( 0, 10, 5 );
            element.AddNode( 1, 11, 5 );
            element.AddNode( 3, 12, 5 );

            element.AddNode( 3, 2, 6 );
            element.AddNode( 2, 3, 6 );
            element.AddNode( 0, 4, 6 );
            element.AddNode( 2, 5, 6 );
            element.AddNode( 1, 6, 6 );
            element.AddNode( 0, 7, 6 );
            element.AddNode( 2, 8, 6 );
   
            element.AddNode( 1, 14, 6 );
            element.AddNode( 1, 15, 6 );

            element.AddNode( 1, 0, 7 );
            element.AddNode( 3, 4, 7 );
            element.AddNode( 2, 5, 7 );
            element.AddNode( 2, 7, 7 );
            element.AddNode( 2, 9, 7 );
            element.AddNode( 2, 11, 7 );
            element.AddNode( 2, 13, 7 );
            element.AddNode( 2, 14, 7 );
            element.AddNode( 2, 15, 7 );

            element.AddNode( 3, 0, 8 );

            // solo_2 blocks solo_1 by name. Here the blocker fields are set before
            // DetermineNodesRequired, the reverse of the order used for the other blockers.
            element.blocker = true;
            element.blockedElements.Add( "solo_1" );

            element.DetermineNodesRequired();
            level.AddElement( element );

            // Each section is configured through this reused variable and then registered with
            // AddSection. The order of registration is what the playlist indices at the end count
            // from.
            JamSection section;



            // Section setup
            section = new JamSection();
            // Intro advances on a bar count rather than on activations, with barsCompletedRequired
            // = 1. Only Intro and Outro use the bars-completed condition.
            section._name = "Intro";

            section.requiresXNumberOfBarsCompleted = true;
            section.barsCompletedRequired = 1;

            // Backing tracks, spawn lists and cues all refer to elements by string. A misspelled
            // name compiles without error, so these strings must match the element names defined
            // above.
            section.backingTracks.Add( "claves_1" );
            section.backingTracks.Add( "vox_1" );

            level.AddSection( section );
  
            // 2 setup a build up
            section = new JamSection();
            // A needs 3 activations from the four elements it names: bass_1 and beat_1 at the
            // start, then gtr_1 followed by wurli_1 from spawnOrder.
            section._name = "A";

            section.requiresXNumberOfActivatedElements = true;
            section.activatedElementsRequired = 3;

            section.backingTracks.Add( "claves_1" );

            section.initialSpawnElements.Add( "bass_1" );
            section.initialSpawnElements.Add( "beat_1" );

            // spawn JIT
            section.spawnOrder.Add( "gtr_1" );
            section.spawnOrder.Add( "wurli_1" );


            // The sticky elements are the two spawnOrder entries, passed as objects rather than
            // names. That is why gtr_1 and wurli_1 were kept in locals.
            section.AddStickyElement( wurli_1 );
            section.AddStickyElement( gtr_1 );

            level.AddSection( section );


            // 3
            section = new JamSection();
            // B needs only 1 activation and starts with drumPulse, which beat_1 blocks. beat_1
            // does not appear in B.
            section._name = "B";

            section.requiresXNumberOfActivatedElements = true;
            section.activatedElementsRequired = 1;

            section.backingTracks.Add( "synTambourine" );
            section.backingTracks.Add( "bass_4" );

            // transitionOutCues ends up holding "fx_1" and then "vox_2", in the order of the Add
            // calls. The vox_2 call sits after the spawn list but still lands second.
            section.transitionOutCues.Add( "fx_1" );

            section.initialSpawnElements.Add( "drumPulse");           
            section.transitionOutCues.Add( "vox_2" );
            level.AddSection( section );


            // 4
            section = new JamSection();
            // A2, A3 and A4 share the same three backing tracks and a required count of 1. They
            // differ in what is spawned and made sticky: gtr_1 with wurli_1, then wurli_2, then
            // gtr_2.
            section._name = "A2";

            section.requiresXNumberOfActivatedElements = true;
            section.activatedElementsRequired = 1;

            section.backingTracks.Add( "claves_1" );
            section.backingTracks.Add( "bass_1" );
            section.backingTracks.Add( "beat_1" );

            section.initialSpawnElements.Add( "gtr_1" );
            section.initialSpawnElements.Add( "wurli_1" );

            section.AddStickyElement( gtr_1 );
            section.AddStickyElement( wurli_1 );

            level.AddSection( section );


            // 5
            section = new JamSection();
            section._name = "A3";

            section.requiresXNumberOfActivatedElements = true;
            section.activatedElementsRequired = 1;

            section.backingTracks.Add( "claves_1" );
            section.backingTracks.Add( "bass_1" );
            section.backingTracks.Add( "beat_1" );

            section.initialSpawnElements.Add( "wurli_2" );

            section.AddStickyElement( wurli_2 );

            level.AddSection( section );


            // 6
            section = new JamSection();
            section._name = "A4";

            section.requiresXNumberOfActivatedElements = true;
            section.activatedElementsRequired = 1;

            section.backingTracks.Add( "claves_1" );
            section.backingTracks.Add( "bass_1" );
            section.backingTracks.Add( "beat_1" );

            section.initialSpawnElements.Add( "gtr_2" );
            // A4 is the second section, after B, to queue "fx_1" as a transition-out cue.
            section.transitionOutCues.Add( "fx_1" );

            section.AddStickyElement( gtr_2 );

            level.AddSection( section );


            // 7
            section = new JamSection();
            // Break1 needs 3 activations, from jazzy_1 and claves_2 at the start and from
            // drumPulse then wurli_1 later. Its sticky pair mixes one initial element, claves_2,
            // with one spawnOrder element, wurli_1.
            section._name = "Break1";

            section.requiresXNumberOfActivatedElements = true;
            section.activatedElementsRequired = 3;

            section.backingTracks.Add( "bass_1" );

            section.initialSpawnElements.Add( "jazzy_1" );
            section.initialSpawnElements.Add( "claves_2" );

            // spawn JIT
            section.spawnOrder.Add( "drumPulse" );
            section.spawnOrder.Add( "wurli_1" );

            section.AddStickyElement( wurli_1 );
            section.AddStickyElement( claves_2 );

            level.AddSection( section );

            // 8 setup a SOLO section
            section = new JamSection();
            // The solo section spawns only solo_1, over four backing tracks. It is the first
            // section to use arpFuture.
            section._name = "solo";

            section.requiresXNumberOfActivatedElements = true;
            section.activatedElementsRequired = 1;

            section.backingTracks.Add( "bass_1" );
            section.backingTracks.Add( "beat_1" );
            section.backingTracks.Add( "claves_2" );
            section.backingTracks.Add( "arpFuture" );

            section.initialSpawnElements.Add( "solo_1" );
            
            level.AddSection( section );


            // 9
            section = new JamSection();
            // C names exactly three elements to activate: drumPulse at the start, then wurli_2 and
            // beat_1. That matches its requirement of 3. beat_1 blocks drumPulse, and both appear
            // in this section.
            section._name = "C";

            section.requiresXNumberOfActivatedElements = true;
            section.activatedElementsRequired = 3;

            section.backingTracks.Add( "arpFuture" );
            section.backingTracks.Add( "arpSqueakz" );


            section.initialSpawnElements.Add( "drumPulse" );

            // spawn JIT
            section.spawnOrder.Add( "wurli_2" );
            section.spawnOrder.Add( "beat_1" );

            section.AddStickyElement( wurli_2 );
            section.AddStickyElement( beat_1 );

            
            // Each scheduled cue pairs a name with a number. The numbers used here (0, 2, 10 and
            // 14) fall in the same 0 to 15 range as node positions, and each fx name is scheduled
            // twice.
            section.AddScheduledCue( "fx_2", 0);
            section.AddScheduledCue( "fx_2", 2 );
            section.AddScheduledCue( "fx_3", 10 );
            section.AddScheduledCue( "fx_3", 14 );

            level.AddSection( section );

            section = new JamSection();
            // Outro finishes on a count of 4 completed bars. It uses only arpSqueakz as a backing
            // track and has no elements to spawn.
            section._name = "Outro";
            section.requiresXNumberOfBarsCompleted = true;
            section.barsCompletedRequired = 4;

            section.backingTracks.Add( "arpSqueakz" );          

            level.AddSection( section );



            // set section play list
            level.AddSectionToPlayList( 0 );
            // Together with the index 0 call above, indices 0 to 9 follow the ten AddSection calls
            // in order, Intro through Outro. Adding, removing or reordering a section shifts these
            // indices and the endSection index below.
            level.AddSectionToPlayList( 1 );
            level.AddSectionToPlayList( 2 );
            level.AddSectionToPlayList( 3 );
            level.AddSectionToPlayList( 4 );
            level.AddSectionToPlayList( 5 );
            level.AddSectionToPlayList( 6 );
            level.AddSectionToPlayList( 7 );
            level.AddSectionToPlayList( 8 );
            level.AddSectionToPlayList( 9 );  

            // Index 9 is Outro, the last playlist entry. The sections collection must already hold
            // at least ten entries, or this indexing throws.
            level.sections[ 9 ].endSection = true;
         
            
            // The level goes back fully configured, and nothing more is registered after this
            // point.
            return level;

        }

    }
}
