/*
 * Builds the tutorial level as plain data. RunScript creates a JamLevel and fills it with named
 * JamElement objects, marks some elements as blocking others, defines four JamSection objects with
 * their completion conditions and backing tracks, and queues those sections into the level's play
 * list. Every element follows the same order of calls: construct it with a name, a count and a
 * SoundCategory, add its nodes, call DetermineNodesRequired, set any blocking, then pass it to
 * AddElement. Elements and sections refer to each other only through name strings, so renaming an
 * element means changing every string that repeats that name.
 */
using PolychromeLib;

namespace Jammer
{
    /// <summary>
    /// Static class with no fields, so RunScript has no state of its own that could carry over from
    /// one call to the next.
    /// </summary>
    public static class Script_Level_tutorial
    {
        /// <summary>
        /// Builds a new level from scratch on each call. Every element and section below is created
        /// inside this method, and the finished level is returned only after the play list and the
        /// end flag are set.
        /// </summary>
        public static JamLevel RunScript()
            {
                // Everything below collects here: elements enter through AddElement and sections
                // through AddSection.
                JamLevel newLevel = new JamLevel();

                // The first constructor argument is the name that blockedElements and
                // backingTracks use later. The second is 1, 2, 4 or 8 across this script, and no
                // node's third argument in an element goes above that element's value.
                JamElement bass_1 = new JamElement("bass_1", 1, SoundCategory.Bass);
                // Across this script, node calls take a first argument from 0 to 3 and a second
                // from 0 to 15. Two-argument calls like these have no third argument, unlike the
                // sets added with the three-argument form further down.
                bass_1.AddNode(1, 0);
                bass_1.AddNode(1, 3);
                bass_1.AddNode(1, 6);
                bass_1.AddNode(2, 8);
                bass_1.AddNode(3, 10);
                bass_1.AddNode(2, 12);
                bass_1.AddNode(0, 14);
                // Each element gets this call once, after its last node call and before
                // AddElement.
                bass_1.DetermineNodesRequired();
                newLevel.AddElement(bass_1);


                // Constructed with 2, so its nodes come in two sets: two-argument calls first,
                // then calls whose third argument is 2.
                JamElement bass_2 = new JamElement("bass_2", 2, SoundCategory.Bass);
                bass_2.AddNode(1, 0);
                bass_2.AddNode(1, 3);
                bass_2.AddNode(0, 10);
                bass_2.AddNode(1, 11);
                bass_2.AddNode(2, 13);

                // The second set keeps positions 0 and 3 and moves the rest earlier. The run of
                // first arguments 0, 1, 2 sits at positions 10, 11 and 13 above and at 6, 7 and 9
                // here, four steps earlier, and is then followed by an added 3 at position 12.
                bass_2.AddNode(1, 0, 2);
                bass_2.AddNode(1, 3, 2);
                bass_2.AddNode(0, 6, 2);
                bass_2.AddNode(1, 7, 2);
                bass_2.AddNode(2, 9, 2);
                bass_2.AddNode(3, 12, 2);
                bass_2.DetermineNodesRequired();
                newLevel.AddElement(bass_2);
             
                // Its first set puts first argument 1 every four positions (0, 4, 8, 12) and then
                // 0 at 14.
                JamElement bass_3 = new JamElement("bass_3", 2, SoundCategory.Bass);
                bass_3.AddNode(1, 0);
                bass_3.AddNode(1, 4);
                bass_3.AddNode(1, 8);
                bass_3.AddNode(1, 12);
                bass_3.AddNode(0, 14);

                // Same shape as the first set, with one extra node at position 10.
                bass_3.AddNode(1, 0, 2);
                bass_3.AddNode(1, 4, 2);
                bass_3.AddNode(1, 8, 2);
                bass_3.AddNode(1, 10, 2);
                bass_3.AddNode(1, 12, 2);
                bass_3.AddNode(0, 14, 2);
                bass_3.DetermineNodesRequired();
                newLevel.AddElement(bass_3);

                // Repeats a three-node figure every four positions, with first arguments 1, 1 and
                // 0 at offsets 0, 2 and 3. The figure starts at positions 0, 4 and 8, and a
                // sustain node takes position 12.
                JamElement bass_4 = new JamElement("bass_4", 2, SoundCategory.Bass);
                bass_4.AddNode(1, 0);
                bass_4.AddNode(1, 2);
                bass_4.AddNode(0, 3);
                bass_4.AddNode(1, 4);
                bass_4.AddNode(1, 6);
                bass_4.AddNode(0, 7);
                bass_4.AddNode(1, 8);
                bass_4.AddNode(1, 10);
                bass_4.AddNode(0, 11);
                // The first two arguments follow the same order as in AddNode (first argument 1,
                // position 12). The five-argument call at 178 adds a 2 in third place, the same
                // way AddNode gains its third argument.
                bass_4.AddSustainNode(1, 12, 3, 0);

                // The second set copies the first call for call, with 2 as the added argument.
                bass_4.AddNode(1, 0, 2);
                bass_4.AddNode(1, 2, 2);
                bass_4.AddNode(0, 3, 2);
                bass_4.AddNode(1, 4, 2);
                bass_4.AddNode(1, 6, 2);
                bass_4.AddNode(0, 7, 2);
                bass_4.AddNode(1, 8, 2);
                bass_4.AddNode(1, 10, 2);
                bass_4.AddNode(0, 11, 2);
                bass_4.AddSustainNode(1, 12, 2, 3, 0);
                bass_4.DetermineNodesRequired();
                newLevel.AddElement(bass_4);

                // A single node at position 0. The INTRO and A sections below name this element in
                // their backingTracks.
                JamElement clickTrack = new JamElement("clickTrack", 1, SoundCategory.Drums);
                clickTrack.AddNode(1, 0);
                clickTrack.DetermineNodesRequired();
                newLevel.AddElement(clickTrack);

                // Nodes at every even position from 0 to 14, all with first argument 1.
                JamElement beat_1 = new JamElement("beat_1", 2, SoundCategory.Drums);
                beat_1.AddNode(1, 0);
                beat_1.AddNode(1, 2);
                beat_1.AddNode(1, 4);
                // A second node at the same position 4 with first argument 2. The same pairing
                // appears again at 12 and in both sets.
                beat_1.AddNode(2, 4);
                beat_1.AddNode(1, 6);
                beat_1.AddNode(1, 8);
                beat_1.AddNode(1, 10);
                beat_1.AddNode(1, 12);
                beat_1.AddNode(2, 12);
                beat_1.AddNode(1, 14);

                // The second set is identical to the first apart from the added 2.
                beat_1.AddNode(1, 0, 2);
                beat_1.AddNode(1, 2, 2);
                beat_1.AddNode(1, 4, 2);
                beat_1.AddNode(2, 4, 2);
                beat_1.AddNode(1, 6, 2);
                beat_1.AddNode(1, 8, 2);
                beat_1.AddNode(1, 10, 2);
                beat_1.AddNode(1, 12, 2);
                beat_1.AddNode(2, 12, 2);
                beat_1.AddNode(1, 14, 2);
                beat_1.DetermineNodesRequired();
                newLevel.AddElement(beat_1);

                // The calls are grouped by first argument, not sorted by position: all the 2s come
                // first, then the two 0s at positions 0 and 8.
                JamElement drums_1 = new JamElement("drums_1", 1, SoundCategory.DrumsLoop);
                drums_1.AddNode(2, 0);
                drums_1.AddNode(2, 2);
                drums_1.AddNode(2, 4);
                drums_1.AddNode(2, 5);
                drums_1.AddNode(2, 6);
                drums_1.AddNode(2, 8);
                drums_1.AddNode(2, 10);
                drums_1.AddNode(2, 12);
                drums_1.AddNode(2, 14);
                drums_1.AddNode(2, 15);

                // Shares position 0 with the node at 213 but has a different first argument.
                drums_1.AddNode(0, 0);

                drums_1.AddNode(0, 8);
                drums_1.DetermineNodesRequired();
                newLevel.AddElement(drums_1);

                // Every node here has first argument 1.
                JamElement drums_2 = new JamElement("drums_2", 1, SoundCategory.DrumsLoop);
                drums_2.AddNode(1, 0);
                drums_2.AddNode(1, 1);
                drums_2.AddNode(1, 2);
                // 2.5f is the only position in this script that is not a whole number, so the
                // position parameter accepts fractions.
                drums_2.AddNode(1, 2.5f);
                drums_2.AddNode(1, 3);
                drums_2.AddNode(1, 6);
                drums_2.AddNode(1, 7);
                drums_2.AddNode(1, 8);
                drums_2.AddNode(1, 10);
                drums_2.AddNode(1, 11);
                drums_2.AddNode(1, 12);

                drums_2.DetermineNodesRequired();
                newLevel.AddElement(drums_2);

                // As in drums_1, the nodes with first argument 2 are listed before those with
                // first argument 0.
                JamElement drums_3 = new JamElement("drums_3", 1, SoundCategory.DrumsLoop);
                drums_3.AddNode(2, 0);
                drums_3.AddNode(2, 3);
                drums_3.AddNode(2, 8);
                drums_3.AddNode(2, 10);
                drums_3.AddNode(2, 11);
                drums_3.AddNode(2, 12);
                drums_3.AddNode(2, 14);

                // Positions 0 and 3 repeat positions already used by nodes 247 and 248, this time
                // with first argument 0.
                drums_3.AddNode(0, 0);
                drums_3.AddNode(0, 3);
                drums_3.AddNode(0, 4);
            
                drums_3.DetermineNodesRequired();
                newLevel.AddElement(drums_3);
             
                // Twelve nodes with first argument 1, set out in a repeating gap pattern of 2, 1,
                // 1 positions.
                JamElement perc_1 = new JamElement("perc_1", 1, SoundCategory.DrumsLoop);
                perc_1.AddNode(1, 0);
                perc_1.AddNode(1, 2);
                perc_1.AddNode(1, 3);
                perc_1.AddNode(1, 4);
                perc_1.AddNode(1, 6);
                perc_1.AddNode(1, 7);
                perc_1.AddNode(1, 8);
                perc_1.AddNode(1, 10);
                perc_1.AddNode(1, 11);
                perc_1.AddNode(1, 12);
                perc_1.AddNode(1, 14);
                perc_1.AddNode(1, 15);

                // One of four calls that pass a float: 0.5f here and for hits_1, 1.5f for flute_1
                // and 1.95f for synSolo. Every other element uses the parameterless form.
                perc_1.DetermineNodesRequired(0.5f);
                // Set after DetermineNodesRequired and before AddElement, the same order used by
                // every blocking element here (ep_4, ep_5, hits_2).
                perc_1.blocker = true;
                // Refers to piano_1 by its name string even though piano_1 is only built and added
                // at 666. The string has to match piano_1's constructor name exactly.
                perc_1.blockedElements.Add("piano_1");
                newLevel.AddElement(perc_1);

               //SYNTHS

                JamElement ep_1 = new JamElement("ep_1", 1, SoundCategory.Synth);
                // First of seven electric-piano elements, all in SoundCategory.Synth.
                ep_1.AddNode(0, 0);
                ep_1.AddNode(2, 1);
                ep_1.AddNode(1, 2);
                ep_1.AddNode(2, 3);
                ep_1.AddNode(3, 5);
                ep_1.AddNode(2, 7);
                ep_1.AddNode(0, 8);
                ep_1.AddNode(2, 9);
                ep_1.AddNode(1, 10);
                ep_1.AddNode(2, 12);
                ep_1.AddNode(3, 14);
                ep_1.DetermineNodesRequired();
                newLevel.AddElement(ep_1);

                // Constructed with 2, so it has two-argument nodes plus a second set.
                JamElement ep_2 = new JamElement("ep_2", 2, SoundCategory.Synth);
                ep_2.AddNode(0, 0);
                ep_2.AddNode(1, 1);
                ep_2.AddNode(1, 2);
                ep_2.AddNode(2, 3);
                ep_2.AddNode(3, 4);
                ep_2.AddNode(2, 5);
                ep_2.AddNode(1, 6);
                ep_2.AddNode(1, 7);
                // Two nodes share position 7, with first arguments 1 and 2.
                ep_2.AddNode(2, 7);
                ep_2.AddNode(0, 9);
                ep_2.AddNode(3, 10);
                ep_2.AddNode(1, 11);
                ep_2.AddNode(2, 12);
                ep_2.AddNode(3, 14);

                // Repeats the first set up to position 7, keeps only first argument 2 at that
                // position, and stops before the first set's nodes at 9 to 14.
                ep_2.AddNode(0, 0, 2);
                ep_2.AddNode(1, 1, 2);
                ep_2.AddNode(1, 2, 2);
                ep_2.AddNode(2, 3, 2);
                ep_2.AddNode(3, 4, 2);
                ep_2.AddNode(2, 5, 2);
                ep_2.AddNode(1, 6, 2);
                ep_2.AddNode(2, 7, 2);
                ep_2.DetermineNodesRequired();
                newLevel.AddElement(ep_2);

                // Constructed with 4, so its nodes run through sets up to third argument 4.
                JamElement ep_3 = new JamElement("ep_3", 4, SoundCategory.Synth);
                ep_3.AddNode(0, 0);
                // Most positions in the first set carry a pair with first arguments 0 and 2.
                ep_3.AddNode(2, 0);
                ep_3.AddNode(0, 1);
                ep_3.AddNode(2, 1);
                ep_3.AddNode(0, 3);
                ep_3.AddNode(2, 3);
                ep_3.AddNode(0, 5);
                ep_3.AddNode(2, 5);
                ep_3.AddNode(0, 7);
                ep_3.AddNode(2, 7);
                // Repeats the pair at position 7 that was just added at 334 and 335.
                ep_3.AddNode(0, 7);
                ep_3.AddNode(2, 7);
                ep_3.AddNode(1, 10);
                ep_3.AddNode(0, 12);
                ep_3.AddNode(1, 12);

                // Sets 2 and 3 of this element are identical call for call.
                ep_3.AddNode(1, 0, 2);
                ep_3.AddNode(0, 1, 2);
                ep_3.AddNode(2, 1, 2);
                ep_3.AddNode(0, 3, 2);
                ep_3.AddNode(2, 3, 2);
                ep_3.AddNode(0, 5, 2);
                ep_3.AddNode(2, 5, 2);
                ep_3.AddNode(2, 7, 2);
                ep_3.AddNode(0, 8, 2);
                ep_3.AddNode(2, 8, 2);
                ep_3.AddNode(0, 10, 2);
                ep_3.AddNode(2, 10, 2);
                ep_3.AddNode(0, 12, 2);
                ep_3.AddNode(1, 12, 2);
                ep_3.AddNode(0, 14, 2);
                ep_3.AddNode(1, 14, 2);

                // Identical to set 2 apart from the 3.
                ep_3.AddNode(1, 0, 3);
                ep_3.AddNode(0, 1, 3);
                ep_3.AddNode(2, 1, 3);
                ep_3.AddNode(0, 3, 3);
                ep_3.AddNode(2, 3, 3);
                ep_3.AddNode(0, 5, 3);
                ep_3.AddNode(2, 5, 3);
                ep_3.AddNode(2, 7, 3);
                ep_3.AddNode(0, 8, 3);
                ep_3.AddNode(2, 8, 3);
                ep_3.AddNode(0, 10, 3);
                ep_3.AddNode(2, 10, 3);
                ep_3.AddNode(0, 12, 3);
                ep_3.AddNode(1, 12, 3);
                ep_3.AddNode(0, 14, 3);
                ep_3.AddNode(1, 14, 3);

                // Matches sets 2 and 3 but ends at position 12, without the pair at 14.
                ep_3.AddNode(1, 0, 4);
                ep_3.AddNode(0, 1, 4);
                ep_3.AddNode(2, 1, 4);
                ep_3.AddNode(0, 3, 4);
                ep_3.AddNode(2, 3, 4);
                ep_3.AddNode(0, 5, 4);
                ep_3.AddNode(2, 5, 4);
                ep_3.AddNode(2, 7, 4);
                ep_3.AddNode(0, 8, 4);
                ep_3.AddNode(2, 8, 4);
                ep_3.AddNode(0, 10, 4);
                ep_3.AddNode(2, 10, 4);
                ep_3.AddNode(0, 12, 4);
                ep_3.AddNode(1, 12, 4);
                ep_3.DetermineNodesRequired();
                newLevel.AddElement(ep_3);

                // Four sets whose first arguments rise from 0 towards 3 as the positions increase.
                JamElement ep_4 = new JamElement("ep_4", 4, SoundCategory.Synth);
                ep_4.AddNode(0, 0);
                ep_4.AddNode(0, 2);
                ep_4.AddNode(1, 4);
                ep_4.AddNode(2, 8);
                ep_4.AddNode(2, 9);
                ep_4.AddNode(3, 11);

                ep_4.AddNode(0, 0, 2);
                ep_4.AddNode(0, 2, 2);
                ep_4.AddNode(1, 4, 2);
                ep_4.AddNode(1, 6, 2);
                ep_4.AddNode(2, 8, 2);
                ep_4.AddNode(2, 9, 2);
                ep_4.AddNode(3, 11, 2);

                ep_4.AddNode(0, 0, 3);
                ep_4.AddNode(1, 2, 3);
                ep_4.AddNode(2, 4, 3);
                ep_4.AddNode(0, 8, 3);
                ep_4.AddNode(1, 9, 3);
                ep_4.AddNode(2, 10, 3);
                ep_4.AddNode(3, 11, 3);

                ep_4.AddNode(0, 0, 4);
                ep_4.AddNode(0, 1, 4);
                ep_4.AddNode(1, 3, 4);
                ep_4.AddNode(1, 5, 4);
                ep_4.AddNode(2, 6, 4);
                ep_4.AddNode(2, 8, 4);
                ep_4.AddNode(3, 10, 4);
                ep_4.AddNode(3, 12, 4);
                ep_4.DetermineNodesRequired();
                // ep_4 blocks ep_2, and ep_5 blocks ep_4 at 475, so the three form a chain of
                // names.
                ep_4.blocker = true;
                ep_4.blockedElements.Add("ep_2");
                newLevel.AddElement(ep_4);

                // Often places first arguments 0 and 1, or 1 and 2, together at the same position.
                JamElement ep_5 = new JamElement("ep_5", 4, SoundCategory.Synth);
                ep_5.AddNode(1, 0);
                ep_5.AddNode(3, 0);
                ep_5.AddNode(2, 2);
                ep_5.AddNode(1, 4);
                ep_5.AddNode(2, 4);
                ep_5.AddNode(0, 8);
                ep_5.AddNode(1, 8);

                ep_5.AddNode(0, 2, 2);
                ep_5.AddNode(1, 2, 2);
                ep_5.AddNode(0, 4, 2);
                ep_5.AddNode(1, 4, 2);
                ep_5.AddNode(0, 6, 2);
                ep_5.AddNode(1, 6, 2);
                ep_5.AddNode(0, 8, 2);
                ep_5.AddNode(1, 8, 2);
                ep_5.AddNode(1, 9, 2);
                ep_5.AddNode(1, 11, 2);
                ep_5.AddNode(2, 11, 2);

                // Set 3 starts at position 4 rather than 0.
                ep_5.AddNode(1, 4, 3);
                ep_5.AddNode(3, 4, 3);
                ep_5.AddNode(2, 5, 3);
                ep_5.AddNode(1, 7, 3);
                ep_5.AddNode(2, 7, 3);
                ep_5.AddNode(1, 10, 3);
                ep_5.AddNode(2, 10, 3);
                ep_5.AddNode(1, 12, 3);
                ep_5.AddNode(2, 12, 3);
                ep_5.AddNode(1, 14, 3);
                ep_5.AddNode(2, 14, 3);

                ep_5.AddNode(0, 0, 4);
                ep_5.AddNode(1, 0, 4);
                ep_5.AddNode(0, 4, 4);
                ep_5.AddNode(1, 4, 4);
                ep_5.AddNode(1, 10, 4);
                ep_5.AddNode(2, 10, 4);
                ep_5.AddNode(2, 12, 4);
                ep_5.AddNode(3, 12, 4);
                ep_5.AddNode(3, 14, 4);

                ep_5.DetermineNodesRequired();
                // Blocking is set after DetermineNodesRequired, matching perc_1 and ep_4.
                ep_5.blocker = true;
                ep_5.blockedElements.Add("ep_4");
                newLevel.AddElement(ep_5);

                // Constructed with 8; its nodes are spread over the two-argument set and sets 2 to
                // 8.
                JamElement ep_6 = new JamElement("ep_6", 8, SoundCategory.Synth);
                // Eight entries, the same as the constructor's count of 8. Named entries sit at
                // the first and fifth places, and the other six are "x".
                ep_6.BuildSequenceList("ep_6a","x","x","x","ep_6b","x","x","x");
                ep_6.AddNode(1, 0);
                ep_6.AddNode(2, 2);
                ep_6.AddNode(2, 4);
                ep_6.AddNode(1, 6);
                ep_6.AddNode(1, 8);
                ep_6.AddNode(0, 9);
                ep_6.AddNode(1, 11);
                ep_6.AddNode(1, 14);

                // Set 2 keeps the first set's starting position 0 and first argument 1.
                ep_6.AddNode(1, 0, 2);
                ep_6.AddNode(0, 2, 2);
                ep_6.AddNode(0, 4, 2);
                ep_6.AddNode(1, 6, 2);
                ep_6.AddNode(2, 8, 2);
                ep_6.AddNode(1, 9, 2);
                ep_6.AddNode(0, 11, 2);

                ep_6.AddNode(0, 0, 3);
                ep_6.AddNode(0, 2, 3);
                ep_6.AddNode(1, 4, 3);
                ep_6.AddNode(1, 6, 3);
                ep_6.AddNode(2, 8, 3);
                ep_6.AddNode(2, 9, 3);
                ep_6.AddNode(3, 10, 3);
                ep_6.AddNode(3, 1, 3);
                ep_6.AddNode(2, 12, 3);
                ep_6.AddNode(1, 13, 3); 
                ep_6.AddNode(2, 14, 3);
                ep_6.AddNode(1, 15, 3);

                ep_6.AddNode(1, 0, 4);
                ep_6.AddNode(0, 2, 4);
                ep_6.AddNode(2, 4, 4);
                ep_6.AddNode(2, 6, 4);
                ep_6.AddNode(0, 7, 4);

                ep_6.AddNode(0, 0, 5);
                ep_6.AddNode(1, 2, 5);
                ep_6.AddNode(1, 3, 5);
                ep_6.AddNode(1, 4, 5);
                ep_6.AddNode(2, 6, 5);
                ep_6.AddNode(2, 7, 5);
                ep_6.AddNode(2, 8, 5);
                ep_6.AddNode(3, 10, 5);
                ep_6.AddNode(3, 11, 5);
                ep_6.AddNode(3, 12, 5);
                ep_6.AddNode(3, 14, 5);

                ep_6.AddNode(3, 0, 6);
                ep_6.AddNode(2, 2, 6);
                ep_6.AddNode(1, 4, 6);
                ep_6.AddNode(1, 6, 6);
                ep_6.AddNode(0, 7, 6);

                ep_6.AddNode(0, 0, 7);
                ep_6.AddNode(1, 1, 7);
                ep_6.AddNode(2, 2, 7);
                ep_6.AddNode(3, 4, 7);
                ep_6.AddNode(2, 6, 7);
                ep_6.AddNode(1, 7, 7);
                ep_6.AddNode(1, 9, 7);
                ep_6.AddNode(0, 11, 7);
                ep_6.AddNode(1, 12, 7);
                ep_6.AddNode(2, 14, 7);

                // Set 8 is the last allowed by the count of 8 and ends the element.
                ep_6.AddNode(2, 0, 8);
                ep_6.AddNode(1, 2, 8);
                ep_6.AddNode(0, 4, 8);
                ep_6.AddNode(1, 6, 8);
                ep_6.AddNode(1, 8, 8);
                ep_6.DetermineNodesRequired();
                newLevel.AddElement(ep_6);

                // A single short set with first arguments 2 and 0 only.
                JamElement ep_7 = new JamElement("ep_7", 1, SoundCategory.Synth);
                ep_7.AddNode(2, 0);
                ep_7.AddNode(0, 2);
                ep_7.AddNode(2, 6);
                ep_7.AddNode(2, 10);
                ep_7.AddNode(0, 11);
                ep_7.DetermineNodesRequired();
                newLevel.AddElement(ep_7);

                // First of three Lead elements; the four sets follow from the count of 4.
                JamElement flute_1 = new JamElement("flute_1", 4, SoundCategory.Lead);
                flute_1.AddNode(1, 0);
                flute_1.AddNode(3, 2);
                flute_1.AddNode(3, 4);
                flute_1.AddNode(2, 6);
                flute_1.AddNode(1, 8);
                flute_1.AddNode(2, 12);
                flute_1.AddNode(3, 14);

                flute_1.AddNode(2, 0, 2);
                flute_1.AddNode(1, 4, 2);
                flute_1.AddNode(0, 6, 2);
                // A five-argument sustain in set 2. Every sustain call in this script ends with 0,
                // and the value just before that is 3 except here (6) and at 615 (2).
                flute_1.AddSustainNode(2, 7, 2, 6, 0);

                flute_1.AddNode(2, 0, 3);
                flute_1.AddNode(1, 2, 3);
                flute_1.AddNode(0, 4, 3);
                flute_1.AddNode(1, 6, 3);
                flute_1.AddNode(3, 7, 3);
                flute_1.AddNode(2, 10, 3);
                flute_1.AddNode(1, 12, 3);
                flute_1.AddNode(2, 14, 3);
                flute_1.AddNode(2, 15, 3);

                flute_1.AddNode(1, 4, 4);
                flute_1.AddNode(0, 6, 4);
                flute_1.AddNode(1, 7, 4);
                flute_1.AddNode(0, 10, 4);
                flute_1.AddNode(1, 12, 4);
                // Passes 1.5f where most elements use the parameterless call.
                flute_1.DetermineNodesRequired(1.5f);
                newLevel.AddElement(flute_1);

                // Constructed with 2, but every node carries third argument 2, so there are no
                // two-argument nodes. First arguments rise 0, 1, 2, 3 over positions 4 to 7 and
                // then stay at 3 through position 13.
                JamElement flute_2 = new JamElement("flute_2", 2, SoundCategory.Lead);
                flute_2.AddNode(0, 4, 2);
                flute_2.AddNode(1, 5, 2);
                flute_2.AddNode(2, 6, 2);
                flute_2.AddNode(3, 7, 2);
                flute_2.AddNode(3, 8, 2);
                flute_2.AddNode(3, 9, 2);
                flute_2.AddNode(3, 10, 2);
                flute_2.AddNode(3, 11, 2);
                flute_2.AddNode(3, 12, 2);
                flute_2.AddNode(3, 13, 2);
                flute_2.DetermineNodesRequired();
                newLevel.AddElement(flute_2);
             
                // Mixes AddNode and AddSustainNode within each set. The set boundaries can be told
                // apart only by counting arguments.
                JamElement flute_3 = new JamElement("flute_3", 4, SoundCategory.Lead);
                flute_3.AddNode(1, 2);
                flute_3.AddNode(2, 4);
                flute_3.AddNode(2, 6);
                flute_3.AddNode(3, 8);
                flute_3.AddNode(1, 12);
                flute_3.AddNode(0, 14);
                // Has four arguments, so by the pattern at 167 and 178 it belongs with the
                // two-argument nodes above it, not with set 2. Its 2 sits in the slot that holds 3
                // in the other four-argument sustain call.
                flute_3.AddSustainNode(0, 15, 2, 0);
                // A five-argument sustain with third argument 2, which opens set 2.
                flute_3.AddSustainNode(2, 4, 2, 3, 0);
                flute_3.AddNode(1, 8, 2);
                flute_3.AddNode(1, 10, 2);
                flute_3.AddNode(1,11, 2);
                flute_3.AddNode(0, 14, 2);
                flute_3.AddSustainNode(1, 0, 3, 3, 0);
                flute_3.AddNode(2, 4, 3);
                flute_3.AddNode(2, 6, 3);
                flute_3.AddSustainNode(3, 7, 3, 3, 0);
                flute_3.AddNode(2, 12, 3);
                flute_3.AddNode(2, 14, 3);
                flute_3.AddSustainNode(1, 0, 4, 3, 0);
                flute_3.AddNode(0, 4, 4);
                flute_3.AddNode(0, 6, 4);
                flute_3.AddNode(0, 7, 4);
                flute_3.AddNode(0, 10, 4);
                flute_3.AddSustainNode(0, 11, 4, 3, 0);
                flute_3.DetermineNodesRequired();
                newLevel.AddElement(flute_3);

                // fx_1, fx_2 and fx_3 differ only in name: each is constructed with 2 and has a
                // single node at position 0.
                JamElement fx_1 = new JamElement("fx_1", 2, SoundCategory.FxLoop);
                fx_1.AddNode(1, 0);
                fx_1.DetermineNodesRequired();
                newLevel.AddElement(fx_1);

                JamElement fx_2 = new JamElement("fx_2", 2, SoundCategory.FxLoop);
                fx_2.AddNode(1, 0);
                fx_2.DetermineNodesRequired();
                newLevel.AddElement(fx_2);
                
                JamElement fx_3 = new JamElement("fx_3", 2, SoundCategory.FxLoop);
                fx_3.AddNode(1, 0);
                fx_3.DetermineNodesRequired();
                newLevel.AddElement(fx_3);

                // Two nodes, at positions 0 and 3.
                JamElement hits_1 = new JamElement("hits_1", 1, SoundCategory.Atmospheric);
                hits_1.AddNode(1, 0);
                hits_1.AddNode(1, 3);
                // 0.5f here, the same value passed for perc_1.
                hits_1.DetermineNodesRequired(0.5f);
                newLevel.AddElement(hits_1);

                // Its nodes are hits_1's two nodes plus one more at position 4.
                JamElement hits_2 = new JamElement("hits_2", 1, SoundCategory.Atmospheric);
                hits_2.AddNode(1, 0);
                hits_2.AddNode(1, 3);
                hits_2.AddNode(1, 4);
                hits_2.DetermineNodesRequired();
                // Marks hits_2 as blocking hits_1, which was added just before it.
                hits_2.blocker = true;
                hits_2.blockedElements.Add("hits_1");
                newLevel.AddElement(hits_2);

                // Filed under SoundCategory.Synth. This is the name perc_1 lists at 278.
                JamElement piano_1 = new JamElement("piano_1", 1, SoundCategory.Synth);
                piano_1.AddNode(0, 0);
                piano_1.AddNode(3, 0);
                piano_1.AddNode(0, 2);
                piano_1.AddNode(3, 2);
                piano_1.AddNode(1, 4);
                piano_1.AddNode(1, 5);
                piano_1.AddNode(0, 7);
                piano_1.AddNode(3, 7);
                piano_1.AddNode(0, 8);
                piano_1.AddNode(0, 9);
                piano_1.AddNode(3, 9);
                piano_1.AddNode(0, 11);
                piano_1.AddNode(3, 11);
                piano_1.AddNode(1, 12);
                piano_1.AddNode(1, 14);
                piano_1.DetermineNodesRequired();
                newLevel.AddElement(piano_1);

                // Count of 8 with a single node at position 0. No section below names it in
                // backingTracks.
                JamElement intro = new JamElement("intro", 8, SoundCategory.Atmospheric);
                intro.AddNode(1, 0);
                intro.DetermineNodesRequired();
                newLevel.AddElement(intro);

    
                // Same count of 8 and same sequence shape as ep_6.
                JamElement synSolo = new JamElement("synSolo", 8, SoundCategory.Synth); 
                // Eight entries, matching the count of 8. The named parts are first and fifth, and
                // "x" fills the rest.
                synSolo.BuildSequenceList("synSolo_a","x","x","x","synSolo_b","x","x","x");
                synSolo.AddNode(0, 0);
                synSolo.AddNode(1, 2);
                synSolo.AddNode(2, 4);
                synSolo.AddNode(3, 6);

                synSolo.AddNode(0, 0, 2);
                synSolo.AddNode(1, 1, 2);
                synSolo.AddNode(1, 2, 2);
                synSolo.AddNode(2, 6, 2);
                synSolo.AddNode(3, 12, 2);

                // Set 3 holds only two nodes, first arguments 2 then 1 at positions 0 and 6; set 5
                // repeats that exact pair.
                synSolo.AddNode(2, 0, 3);
                synSolo.AddNode(1, 6, 3);
                // Set 4 starts here, at position 10 rather than 0.
                synSolo.AddNode(2, 10, 4);
                synSolo.AddNode(1, 12, 4);
                synSolo.AddNode(0, 14, 4);

                synSolo.AddNode(2, 0, 5);
                synSolo.AddNode(1, 6, 5);

                synSolo.AddNode(0, 0, 6);
   
                synSolo.AddNode(0, 2, 6);
                synSolo.AddNode(1, 6, 6);
                synSolo.AddNode(1, 14, 6);

                synSolo.AddNode(2, 0, 7);
                synSolo.AddNode(3, 3, 7);
                synSolo.AddNode(2, 6, 7);
                synSolo.AddNode(0, 14, 7);

                synSolo.AddNode(1, 0, 8);

                // The largest float argument passed to DetermineNodesRequired in this script.
                synSolo.DetermineNodesRequired(1.95f);
                newLevel.AddElement(synSolo);
             
                // Sections are set up through public fields and added in play-list order, so this
                // one gets index 0.
                JamSection INTRO = new JamSection();
                INTRO._name = "Intro";
                // INTRO sets the activated-element count to 0, while A and C set it to 2. The
                // outro uses the bar-count condition instead.
                INTRO.requiresXNumberOfActivatedElements = true;
                INTRO.activatedElementsRequired = 0;
                // The string must match the name given to clickTrack at 182.
                INTRO.backingTracks.Add("clickTrack");
                newLevel.AddSection(INTRO);

                // The second section added, so it gets index 1. It has the same backing track as
                // INTRO but needs two activated elements.
                JamSection A = new JamSection();
                A._name = "A";
                A.requiresXNumberOfActivatedElements = true;
                A.activatedElementsRequired = 2;
                A.backingTracks.Add("clickTrack");
                newLevel.AddSection(A);

            
                // The third section added, so it gets index 2.
                JamSection C = new JamSection();
                C._name = "C";
                C.requiresXNumberOfActivatedElements = true;
                C.activatedElementsRequired = 2;
                // Uses beat_1 as its backing track instead of clickTrack.
                C.backingTracks.Add("beat_1");
                newLevel.AddSection(C);

                // The fourth section added, so it gets index 3. It adds no backing tracks.
                JamSection outro = new JamSection();
                outro._name = "outro";
                // Uses the bar-count condition with a threshold of 1 instead of the
                // activated-element count.
                outro.requiresXNumberOfBarsCompleted = true;
                outro.barsCompletedRequired = 1;
                newLevel.AddSection(outro);
             
                // Indices 0 to 3 follow the order of the AddSection calls above: INTRO, A, C,
                // outro.
                newLevel.AddSectionToPlayList(0);
                newLevel.AddSectionToPlayList(1);
                newLevel.AddSectionToPlayList(2);
                newLevel.AddSectionToPlayList(3);
                // Index 3 is outro only because it was the fourth AddSection call. Adding or
                // reordering sections changes which section this flag marks.
                newLevel.sections[3].endSection = true;
                // The level is returned with every element, the sections, the play list and the
                // end flag already set.
                return newLevel;
            }
        }
}
