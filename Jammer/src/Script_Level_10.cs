/*
 * Builds level 10 as one JamLevel and returns it. It first creates each JamElement, fills it with
 * nodes, finalises it and adds it to the level. It then defines the JamSections, which refer to
 * those elements by their string names, and last it queues the sections into the play list and
 * flags the final one as the ending. All elements must exist before the sections, because
 * AddStickyElement takes the element objects themselves rather than names. The class keeps no
 * state between calls, so each RunScript call starts from a new JamLevel.
 */
using PolychromeLib;

namespace Jammer {
    /// <summary>
    /// The class has no fields, only the one factory method below, so nothing built by one call is
    /// reused by the next.
    /// </summary>
    public static class Script_Level_10 {

        /// <summary>
        /// Builds the level in a fixed order: elements first, then sections, then the play list and
        /// the end flag. Changing the elements at the top can break section setup further down,
        /// because sticky elements are passed as the locals created here.
        /// </summary>
        public static JamLevel RunScript() {
            JamLevel level = new JamLevel();

            //-------------- Elements-------------//

            // !BASS_1
            JamElement bass_1 = new JamElement("bass_1", 2, SoundCategory.Bass);
            // Each element block follows the same steps: AddNode calls, then
            // DetermineNodesRequired, then any blocker setup, then AddElement. Some AddNode calls
            // take a third argument and some don't. No element in this file passes a third
            // argument larger than the count given to its constructor. For example, bass_1 is
            // built with 2 and uses 2 at most, and ep_1 is built with 4 and uses up to 4.
            bass_1.AddNode(1, 0f); // 8th note
            bass_1.AddNode(0, 4f);
            bass_1.AddNode(1, 8f);
            bass_1.AddNode(1, 10f); // 8th note
            bass_1.AddNode(0, 11f); // 16th note
            bass_1.AddNode(1, 0f, 2); // cycled
            bass_1.AddNode(0, 4f, 2);
            bass_1.AddNode(1, 8f, 2);
            bass_1.AddNode(1, 11f, 2);
            bass_1.AddNode(0, 14f, 2);
            // Every element here calls this once, after its last node and before AddElement. New
            // nodes for an element belong above this call.
            bass_1.DetermineNodesRequired();

            // blockedElements holds names, not references, so "synA_2" must match the name passed
            // to synA_2's constructor exactly. That is also why it can be listed here even though
            // synA_2 is only created much further down in the method.
            bass_1.blocker = true;
            bass_1.blockedElements.Add("synA_2");

            // Added after the blocker flag and list are set, so the element already carries them
            // when the level receives it.
            level.AddElement(bass_1);


            // !BASS_2
            JamElement bass_2 = new JamElement("bass_2", 2, SoundCategory.Bass);
            // bass_2's nodes without a third argument are the same seven first-argument/position
            // pairs that gtr_2 uses further down.
            bass_2.AddNode(1, 0f); // 16th note
            bass_2.AddNode(1, 1f);
            bass_2.AddNode(1, 2f);
            bass_2.AddNode(1, 4f);
            bass_2.AddNode(0, 8f);
            bass_2.AddNode(0, 11f);
            bass_2.AddNode(0, 14f);
            bass_2.AddNode(1, 2f, 2); // cycled
            bass_2.AddNode(1, 4f, 2);
            bass_2.AddNode(1, 6f, 2);
            bass_2.AddNode(0, 8f, 2);
            bass_2.AddNode(0, 9f, 2);
            // Uses the five-argument overload. Its third argument, 2, matches the AddNode calls
            // just above it.
            bass_2.AddSustainNode(0, 11f, 2, 3, 0);
            bass_2.DetermineNodesRequired();
            level.AddElement(bass_2);


            // !BASS_3
            JamElement bass_3 = new JamElement("bass_3", 4, SoundCategory.Bass);
            // bass_3 has a count of 4 and fills groups 2, 3 and 4, as well as the group with no
            // third argument.
            bass_3.AddNode(1, 0f); // 8th note
            bass_3.AddNode(1, 2f);
            bass_3.AddNode(0, 4f);
            bass_3.AddNode(1, 6f);
            bass_3.AddNode(1, 10f);
            bass_3.AddNode(1, 14f); // 16th note
            bass_3.AddNode(1, 0f, 2); // cycled
            bass_3.AddNode(1, 2f, 2);
            bass_3.AddNode(0, 4f, 2);
            bass_3.AddNode(1, 6f, 2);
            bass_3.AddNode(1, 10f, 2);
            bass_3.AddNode(1, 0f, 3);
            bass_3.AddNode(1, 2f, 3);
            bass_3.AddNode(0, 4f, 3);
            bass_3.AddNode(0, 6f, 3);
            bass_3.AddNode(1, 8f, 3);
            bass_3.AddNode(1, 12f, 3);
            bass_3.AddNode(1, 0f, 4);
            bass_3.AddNode(1, 2f, 4);
            bass_3.AddNode(0, 4f, 4);
            // Again the five-argument overload. Its third argument, 4, matches the AddNode calls
            // just above it in the same group.
            bass_3.AddSustainNode(1, 6f, 4, 3, 0);
            bass_3.DetermineNodesRequired();
            level.AddElement(bass_3);

            // !BASS_4
            JamElement bass_4 = new JamElement("bass_4", 1, SoundCategory.Bass);
            // With a count of 1, bass_4 gives AddNode no third argument. So do the other count-1
            // elements built with AddNode here: beat_1, beat_2, beatLoFi, perc_1, percChop,
            // mixedRiff, oddLoop, organ_1 and brassy.
            bass_4.AddNode(1, 0f); // half note
            bass_4.AddNode(1, 4f);
            bass_4.AddNode(0, 14f); // 8th note
            bass_4.DetermineNodesRequired();
            level.AddElement(bass_4);

            // !BASS_5
            JamElement bass_5 = new JamElement("bass_5", 2, SoundCategory.Bass);
            bass_5.AddNode(1, 0f); // 8th note
            bass_5.AddNode(1, 2f);
            bass_5.AddNode(1, 6f);
            // The group with third argument 2 starts at position 4, not 0. Positions in a group
            // don't have to begin at 0.
            bass_5.AddNode(1, 4f, 2); // 16th note
            bass_5.AddNode(1, 5f, 2);
            bass_5.AddNode(1, 7f, 2);
            bass_5.AddNode(1, 9f, 2);
            bass_5.AddNode(1, 10f, 2);
            bass_5.AddNode(1, 12f, 2);
            bass_5.DetermineNodesRequired();
            level.AddElement(bass_5);

            // !BEAT_1
            JamElement beat_1 = new JamElement("beat_1", 1, SoundCategory.Beat);
            // First arguments here run 0 to 2. Across the whole file they never go above 3.
            beat_1.AddNode(0, 0f); // quarter note, flam
            beat_1.AddNode(1, 4f);
            beat_1.AddNode(0, 6f); // 8th note, flam
            beat_1.AddNode(0, 10f);
            beat_1.AddNode(2, 12f); // 8th note triplet
            beat_1.AddNode(0, 13f);
            beat_1.AddNode(0, 15f);
            beat_1.DetermineNodesRequired();
            level.AddElement(beat_1);

            // !BEAT_2
            JamElement beat_2 = new JamElement("beat_2", 1, SoundCategory.Beat);
            beat_2.AddNode(0, 0f); // quarter note, flam
            beat_2.AddNode(2, 4f); // quarter note non-flam
            beat_2.AddNode(1, 6f); // 8th note non-flam
            beat_2.AddNode(1, 10f);
            beat_2.DetermineNodesRequired();
            level.AddElement(beat_2);

            // !BEAT_3
            JamElement beat_3 = new JamElement("beat_3", 2, SoundCategory.Beat);
            beat_3.AddNode(0, 0f); // quarter note, flam
            beat_3.AddNode(1, 4f); // quarter note non-flam
            beat_3.AddNode(1, 6f); // 8th note non-flam
            beat_3.AddNode(1, 7f);
            beat_3.AddNode(0, 10f);
            beat_3.AddNode(1, 12f);
            beat_3.AddNode(1, 14f);
            beat_3.AddNode(0, 15f);
            // The group with third argument 2 reuses positions 0, 4, 7, 10 and 12 from the first
            // group, paired with a different run of first arguments.
            beat_3.AddNode(0, 0f, 2); // 8th note non-flam
            beat_3.AddNode(1, 4f, 2);
            beat_3.AddNode(1, 7f, 2);
            beat_3.AddNode(1, 8f, 2);
            beat_3.AddNode(1, 9f, 2);
            beat_3.AddNode(0, 10f, 2);
            beat_3.AddNode(1, 12f, 2);
            beat_3.AddNode(1, 13f, 2);
            beat_3.DetermineNodesRequired();
            level.AddElement(beat_3);

            // !BEATLOFI
            JamElement beatLoFi = new JamElement("beatLoFi", 1, SoundCategory.Beat);
            beatLoFi.AddNode(0, 0f); // quarter note, flam
            beatLoFi.AddNode(1, 4f); // quarter note non-flam
            beatLoFi.AddNode(0, 6f); // 8th note non-flam
            beatLoFi.AddNode(0, 10f);
            beatLoFi.AddNode(1, 12f);
            beatLoFi.DetermineNodesRequired();
            level.AddElement(beatLoFi);

            // !PERC_1
            JamElement perc_1 = new JamElement("perc_1", 1, SoundCategory.Perc);
            perc_1.AddNode(1, 0f); // 16th note
            perc_1.AddNode(1, 1f);
            perc_1.AddNode(1, 4f);
            perc_1.AddNode(1, 8f);
            perc_1.AddNode(1, 10f);
            perc_1.AddNode(1, 12f);
            perc_1.DetermineNodesRequired();
            level.AddElement(perc_1);

            // !PERCCHOP
            JamElement percChop = new JamElement("percChop", 1, SoundCategory.Perc);
            percChop.AddNode(1, 0f); // 8th note
            percChop.AddNode(1, 1f);
            percChop.AddNode(0, 2f);
            percChop.AddNode(0, 4f);
            percChop.AddNode(0, 6f);
            percChop.AddNode(0, 7f);
            percChop.AddNode(1, 8f);
            percChop.AddNode(0, 12f);
            percChop.AddNode(0, 14f);
            percChop.DetermineNodesRequired();
            level.AddElement(percChop);

            // !EP_1
            JamElement ep_1 = new JamElement("ep_1", 4, SoundCategory.Piano);
            // The group without a third argument and the group with 3 have identical nodes: first
            // arguments 3, 2, 3, 2, 1, 0, 1 at positions 0, 2, 4, 6, 8, 9 and 11. Groups 2 and 4
            // keep the first three nodes and change the rest.
            ep_1.AddNode(3, 0f); // 8th note non-flam
            ep_1.AddNode(2, 2f);
            ep_1.AddNode(3, 4f);
            ep_1.AddNode(2, 6f);
            ep_1.AddNode(1, 8f);
            ep_1.AddNode(0, 9f);
            ep_1.AddNode(1, 11f);
            ep_1.AddNode(3, 0f, 2); // 2nd time around
            ep_1.AddNode(2, 2f, 2);
            ep_1.AddNode(3, 4f, 2);
            ep_1.AddNode(1, 6f, 2);
            ep_1.AddNode(0, 7f, 2);
            ep_1.AddNode(3, 0f, 3); // 3rd time around
            ep_1.AddNode(2, 2f, 3);
            ep_1.AddNode(3, 4f, 3);
            ep_1.AddNode(2, 6f, 3);
            ep_1.AddNode(1, 8f, 3);
            ep_1.AddNode(0, 9f, 3);
            ep_1.AddNode(1, 11f, 3);
            ep_1.AddNode(3, 0f, 4); // 4th time around
            ep_1.AddNode(2, 2f, 4);
            ep_1.AddNode(3, 4f, 4);
            ep_1.AddNode(2, 6f, 4);
            ep_1.AddNode(1, 7f, 4);
            ep_1.AddNode(0, 10f, 4);
            ep_1.AddNode(1, 12f, 4);
            ep_1.DetermineNodesRequired();
            level.AddElement(ep_1);


            // !EP_2
            JamElement ep_2 = new JamElement("ep_2", 4, SoundCategory.Piano);
            // The group with third argument 3 matches this first group, except that it uses first
            // argument 1 instead of 0 at positions 0 and 8.
            ep_2.AddNode(0, 0f); // 8th note
            ep_2.AddNode(2, 2f);
            ep_2.AddNode(3, 4f);
            ep_2.AddNode(0, 8f);
            ep_2.AddNode(2, 9f);
            ep_2.AddNode(3, 11f);
            ep_2.AddNode(0, 13f);
            ep_2.AddNode(2, 14f);
            ep_2.AddNode(1, 0f, 2); // 2nd time around
            ep_2.AddNode(2, 2f, 2);
            ep_2.AddNode(3, 4f, 2);
            ep_2.AddNode(0, 6f, 2);
            ep_2.AddNode(2, 7f, 2);
            ep_2.AddNode(1, 0f, 3); // 3rd time around
            ep_2.AddNode(2, 2f, 3);
            ep_2.AddNode(3, 4f, 3);
            ep_2.AddNode(1, 8f, 3);
            ep_2.AddNode(2, 9f, 3);
            ep_2.AddNode(3, 11f, 3);
            ep_2.AddNode(0, 13f, 3);
            ep_2.AddNode(2, 14f, 3);
            // In this fourth group every node uses first argument 1.
            ep_2.AddNode(1, 0f, 4); // 16th note
            ep_2.AddNode(1, 2f, 4);
            ep_2.AddNode(1, 4f, 4);
            ep_2.AddNode(1, 6f, 4);
            ep_2.AddNode(1, 7f, 4);
            ep_2.DetermineNodesRequired();
            level.AddElement(ep_2);


            // !EP_3
            JamElement ep_3 = new JamElement("ep_3", 2, SoundCategory.Piano);
            ep_3.AddNode(1, 0f); // 8th note
            ep_3.AddNode(1, 2f);
            ep_3.AddNode(1, 4f);
            ep_3.AddNode(0, 6f);
            ep_3.AddNode(1, 8f);
            ep_3.AddNode(3, 10f);
            ep_3.AddNode(1, 12f);
            ep_3.AddNode(1, 2f, 2); // 2nd time around
            ep_3.AddNode(1, 4f, 2);
            ep_3.AddNode(3, 10f, 2);
            ep_3.DetermineNodesRequired();

            // ep_3 and gtr_3 each list the other in blockedElements, so the pair is linked in both
            // directions. Section C puts both in its spawnOrder and makes both sticky.
            ep_3.blocker = true;
            ep_3.blockedElements.Add("gtr_3");

            level.AddElement(ep_3);


            // !GTR_1
            JamElement gtr_1 = new JamElement("gtr_1", 4, SoundCategory.Gtr);
            // gtr_1 fills all four groups up to its count of 4. Each group starts with a node at
            // position 0.
            gtr_1.AddNode(1, 0f); // 8th note
            gtr_1.AddNode(2, 4f);
            gtr_1.AddNode(1, 8f);
            gtr_1.AddNode(1, 9f);
            gtr_1.AddNode(0, 11f);
            gtr_1.AddNode(0, 13f);
            gtr_1.AddNode(1, 14f);
            gtr_1.AddNode(1, 0f, 2); // 2nd time around
            gtr_1.AddNode(3, 4f, 2);
            gtr_1.AddNode(2, 8f, 2);
            gtr_1.AddNode(1, 10f, 2);
            gtr_1.AddNode(0, 11f, 2);
            gtr_1.AddNode(0, 13f, 2);
            gtr_1.AddNode(0, 14f, 2);
            gtr_1.AddNode(0, 0f, 3); // 3rd time around
            gtr_1.AddNode(1, 2f, 3);
            gtr_1.AddNode(3, 4f, 3);
            gtr_1.AddNode(1, 8f, 3);
            gtr_1.AddNode(0, 11f, 3);
            gtr_1.AddNode(0, 13f, 3);
            gtr_1.AddNode(0, 14f, 3);
            gtr_1.AddNode(1, 0f, 4); // 4th time around
            gtr_1.AddNode(3, 4f, 4);
            gtr_1.AddNode(1, 8f, 4);
            gtr_1.AddNode(1, 9f, 4);
            gtr_1.AddNode(1, 11f, 4);
            gtr_1.DetermineNodesRequired();
            level.AddElement(gtr_1);

            // !GTR_2
            JamElement gtr_2 = new JamElement("gtr_2", 2, SoundCategory.Gtr);
            // Same seven nodes as bass_2's first group. Section B_1 has gtr_2 in its spawnOrder
            // while scheduling bass_2.
            gtr_2.AddNode(1, 0f); // 16th note
            gtr_2.AddNode(1, 1f);
            gtr_2.AddNode(1, 2f);
            gtr_2.AddNode(1, 4f);
            gtr_2.AddNode(0, 8f);
            gtr_2.AddNode(0, 11f);
            gtr_2.AddNode(0, 14f);
            gtr_2.AddNode(1, 0f, 2); // 2nd time around
            gtr_2.AddNode(1, 2f, 2);
            gtr_2.AddNode(1, 4f, 2);
            gtr_2.AddNode(0, 6f, 2);
            gtr_2.AddNode(0, 8f, 2);
            gtr_2.AddNode(0, 9f, 2);
            gtr_2.AddNode(0, 11f, 2);
            gtr_2.AddNode(0, 14f, 2);
            gtr_2.DetermineNodesRequired();
            level.AddElement(gtr_2);

            // !GTR_3
            JamElement gtr_3 = new JamElement("gtr_3", 2, SoundCategory.Gtr);
            gtr_3.AddNode(1, 0f); // 8th note
            gtr_3.AddNode(1, 2f);
            gtr_3.AddNode(0, 4f);
            gtr_3.AddNode(0, 6f);
            gtr_3.AddNode(1, 8f);
            gtr_3.AddNode(1, 12f);
            gtr_3.AddNode(2, 0f, 2); // 2nd time around
            gtr_3.AddNode(2, 2f, 2);
            gtr_3.AddNode(2, 4f, 2);
            gtr_3.AddNode(2, 6f, 2);
            gtr_3.AddNode(1, 7f, 2);
            gtr_3.DetermineNodesRequired();

            // Mirrors the blocker setup on ep_3 above. Both names must stay in step with their
            // constructors.
            gtr_3.blocker = true;
            gtr_3.blockedElements.Add("ep_3");

            level.AddElement(gtr_3);

            // !GTR_4
            JamElement gtr_4 = new JamElement("gtr_4", 4, SoundCategory.Gtr);
            // gtr_4 repeats first argument 3 across most of its first group, from position 4 to
            // 14.
            gtr_4.AddNode(0, 0f); // 8th note
            gtr_4.AddNode(1, 2f);
            gtr_4.AddNode(3, 4f);
            gtr_4.AddNode(3, 6f);
            gtr_4.AddNode(3, 8f);
            gtr_4.AddNode(3, 10f);
            gtr_4.AddNode(3, 11f);
            gtr_4.AddNode(3, 13f);
            gtr_4.AddNode(3, 14f);
            gtr_4.AddNode(3, 0f, 2); // 2nd time around
            gtr_4.AddNode(1, 2f, 2);
            gtr_4.AddNode(1, 4f, 2);
            gtr_4.AddNode(1, 6f, 2);
            gtr_4.AddNode(1, 8f, 2);
            gtr_4.AddNode(0, 0f, 3); // 3rd time around
            gtr_4.AddNode(1, 2f, 3);
            gtr_4.AddNode(3, 4f, 3);
            gtr_4.AddNode(3, 6f, 3);
            gtr_4.AddNode(3, 8f, 3);
            gtr_4.AddNode(3, 9f, 3);
            gtr_4.AddNode(1, 11f, 3);
            gtr_4.AddNode(1, 12f, 3);
            gtr_4.AddNode(0, 14f, 3);
            gtr_4.AddNode(0, 15f, 3);
            // The fourth group starts at position 2, so this element has no group-4 node at
            // position 0.
            gtr_4.AddNode(0, 2f, 4);
            gtr_4.AddNode(0, 4f, 4);
            gtr_4.AddNode(0, 6f, 4);
            gtr_4.AddNode(0, 8f, 4);
            gtr_4.DetermineNodesRequired();
            level.AddElement(gtr_4);

            // !GTR_5
            JamElement gtr_5 = new JamElement("gtr_5", 4, SoundCategory.Gtr);
            // The group without a third argument and the group with 3 are identical: 0, 1, 1, 1,
            // 1, 0, 1 at positions 0, 2, 4, 6, 8, 9 and 11.
            gtr_5.AddNode(0, 0f); // 8th note
            gtr_5.AddNode(1, 2f);
            gtr_5.AddNode(1, 4f);
            gtr_5.AddNode(1, 6f);
            gtr_5.AddNode(1, 8f);
            gtr_5.AddNode(0, 9f);
            gtr_5.AddNode(1, 11f);
            gtr_5.AddNode(0, 0f, 2); // 2nd time around
            gtr_5.AddNode(0, 2f, 2);
            gtr_5.AddNode(1, 4f, 2);
            gtr_5.AddNode(1, 6f, 2);
            gtr_5.AddNode(1, 8f, 2);
            gtr_5.AddNode(1, 11f, 2);
            gtr_5.AddNode(1, 14f, 2);
            gtr_5.AddNode(0, 0f, 3); // 3rd time around
            gtr_5.AddNode(1, 2f, 3);
            gtr_5.AddNode(1, 4f, 3);
            gtr_5.AddNode(1, 6f, 3);
            gtr_5.AddNode(1, 8f, 3);
            gtr_5.AddNode(0, 9f, 3);
            gtr_5.AddNode(1, 11f, 3);
            gtr_5.AddNode(0, 0f, 4); // 4th time around
            gtr_5.AddNode(1, 2f, 4);
            gtr_5.AddNode(1, 4f, 4);
            gtr_5.AddNode(1, 6f, 4);
            gtr_5.AddNode(1, 8f, 4);
            gtr_5.AddNode(1, 11f, 4);
            gtr_5.DetermineNodesRequired();
            level.AddElement(gtr_5);


            // !MIXED_RIFF
            JamElement mixedRiff = new JamElement("mixedRiff", 1, SoundCategory.Synth);
            mixedRiff.AddNode(0, 0f); // sync to 1st beat
            mixedRiff.AddNode(2, 4f);
            mixedRiff.AddNode(2, 10f);
            mixedRiff.AddNode(0, 12f);
            mixedRiff.AddNode(2, 14f);
            mixedRiff.DetermineNodesRequired();
            level.AddElement(mixedRiff);


            // !ODD_LOOP
            JamElement oddLoop = new JamElement("oddLoop", 1, SoundCategory.Loop);
            oddLoop.AddNode(1, 0f); // sync to 1st beat
            oddLoop.AddNode(0, 2f);
            oddLoop.AddNode(0, 4f);
            oddLoop.AddNode(1, 8f);
            oddLoop.AddNode(0, 10f);
            oddLoop.AddNode(0, 12f);
            oddLoop.DetermineNodesRequired();
            level.AddElement(oddLoop);

            // !ORGAN_1
            JamElement organ_1 = new JamElement("organ_1", 1, SoundCategory.Piano);
            // organ_1 is built like the other count-1 elements: two-argument nodes only, then
            // DetermineNodesRequired and AddElement.
            organ_1.AddNode(1, 0f); // sync to 1st beat
            organ_1.AddNode(1, 4f);
            organ_1.AddNode(1, 8f);
            organ_1.AddNode(1, 10f);
            organ_1.AddNode(0, 14f);
            organ_1.DetermineNodesRequired();
            level.AddElement(organ_1);

            // !RIFF_2
            JamElement riff_2 = new JamElement("riff_2", 2, SoundCategory.Synth);
            // BuildSequenceList runs before any node is added and gets two names, matching
            // riff_2's count of 2. synB_1 follows the same order, with eight names for a count of
            // 8.
            riff_2.BuildSequenceList("x", "riff_2");
            riff_2.AddNode(3, 0f); // 2nd beat
            riff_2.AddNode(2, 4f);
            riff_2.AddNode(1, 8f);
            riff_2.AddNode(1, 12f);
            riff_2.DetermineNodesRequired();
            level.AddElement(riff_2);

            // !BRASSY
            JamElement brassy = new JamElement("brassy", 1, SoundCategory.Brass);
            // brassy's first node is at position 4. It is the only element here with just two
            // nodes.
            brassy.AddNode(1, 4f); // 2nd beat
            brassy.AddNode(1, 9f);
            brassy.DetermineNodesRequired();
            level.AddElement(brassy);

            // !STRINGS_1
            JamElement strings_1 = new JamElement("strings_1", 4, SoundCategory.Strings);
            strings_1.AddNode(1, 0f); // 8th note
            strings_1.AddNode(0, 4f);
            strings_1.AddNode(0, 14f);
            strings_1.AddNode(1, 0f, 2);
            strings_1.AddNode(0, 4f, 2);
            strings_1.AddNode(1, 0f, 3);
            strings_1.AddNode(0, 4f, 3);
            strings_1.AddNode(0, 8f, 3);
            strings_1.AddNode(2, 12f, 3);
            // A five-argument sustain node with third argument 4, placed among the AddNode calls
            // that also pass 4.
            strings_1.AddSustainNode(1, 0f, 4, 4, 0);
            strings_1.AddNode(0, 12f, 4);
            strings_1.DetermineNodesRequired();
            level.AddElement(strings_1);

            // !PIANO_1
            JamElement piano_1 = new JamElement("piano_1", 4, SoundCategory.Piano);
            // Positions may repeat. Two nodes share position 0, with first arguments 0 and 2, and
            // the same pair opens every later group.
            piano_1.AddNode(0, 0f); // 8th note
            piano_1.AddNode(2, 0f);
            piano_1.AddNode(1, 4f);
            piano_1.AddNode(1, 10f);
            piano_1.AddNode(1, 12f);
            piano_1.AddNode(1, 14f);
            piano_1.AddNode(0, 0f, 2);
            piano_1.AddNode(2, 0f, 2);
            piano_1.AddNode(1, 4f, 2);
            piano_1.AddNode(0, 0f, 3);
            piano_1.AddNode(2, 0f, 3);
            piano_1.AddNode(1, 4f, 3);
            piano_1.AddNode(1, 10f, 3);
            piano_1.AddNode(1, 12f, 3);
            piano_1.AddNode(1, 14f, 3);
            piano_1.AddNode(0, 0f, 4); // 8th note
            piano_1.AddNode(2, 0f, 4);
            piano_1.AddNode(1, 4f, 4);
            piano_1.DetermineNodesRequired();
            level.AddElement(piano_1);

            // !SYNA_1
            JamElement synA_1 = new JamElement("synA_1", 1, SoundCategory.SynA);
            // synA_1 has only a four-argument sustain node. Its third value, 6, is larger than the
            // element's count of 1, so in this overload that slot doesn't follow the AddNode
            // third-argument pattern.
            synA_1.AddSustainNode(1, 0f, 6, 0);
            synA_1.DetermineNodesRequired();
            level.AddElement(synA_1);

            // !SYNA_2
            JamElement synA_2 = new JamElement("synA_2", 2, SoundCategory.SynA);
            synA_2.AddSustainNode(1, 0f, 6, 0);
            synA_2.AddNode(2, 12f); // 16 note
            synA_2.AddNode(3, 14f);
            synA_2.AddNode(0, 0f, 2);
            synA_2.AddNode(2, 2f, 2);
            synA_2.AddNode(1, 4f, 2);
            synA_2.DetermineNodesRequired();
            level.AddElement(synA_2);

            // !SYNA_3
            JamElement synA_3 = new JamElement("synA_3", 4, SoundCategory.SynA);
            // synA_3 has nodes only for third arguments 2 and 4. Its first group and group 3 are
            // empty.
            synA_3.AddNode(3, 0f, 2); // 8th 
            synA_3.AddNode(2, 4f, 2);
            synA_3.AddNode(1, 6f, 2);
            synA_3.AddNode(2, 8f, 2);
            synA_3.AddNode(2, 0f, 4);
            synA_3.AddNode(1, 2f, 4);
            synA_3.AddNode(0, 4f, 4);
            synA_3.AddNode(1, 6f, 4);
            synA_3.DetermineNodesRequired();
            level.AddElement(synA_3);

            // !SYNA_4
            JamElement synA_4 = new JamElement("synA_4", 4, SoundCategory.SynA);
            // Uses both sustain overloads. The four-argument one has no group value, and the
            // five-argument one passes 3, even though AddNode here only uses 2.
            synA_4.AddSustainNode(1, 0f, 6, 0);
            synA_4.AddNode(1, 14f, 2);
            synA_4.AddSustainNode(1, 0f, 3, 12, 0);
            synA_4.DetermineNodesRequired();
            level.AddElement(synA_4);

            // !SYNB_1
            JamElement synB_1 = new JamElement("synB_1", 8, SoundCategory.SynA);
            // Eight names for a count of 8. Positions are floats, so 0.7 and 1.5 sit next to whole
            // values. Third arguments here run from 2 to 7.
            synB_1.BuildSequenceList("synB_1a", "x", "x", "x", "synB_1b", "x", "x", "x");
            synB_1.AddNode(0, 0f);
            synB_1.AddNode(1, 0.7f);
            synB_1.AddNode(3, 1.5f);
            synB_1.AddNode(1, 10f);
            synB_1.AddNode(0, 0f, 2);
            synB_1.AddNode(1, 1f, 2);
            synB_1.AddNode(2, 2f, 2);
            synB_1.AddNode(2, 4f, 2);
            synB_1.AddNode(2, 6f, 2);
            synB_1.AddNode(2, 8f, 2);
            synB_1.AddNode(1, 10f, 2);
            synB_1.AddNode(0, 12f, 2);
            synB_1.AddNode(3, 14f, 2);
            synB_1.AddNode(2, 0f, 3);
            synB_1.AddNode(1, 2f, 3);
            synB_1.AddNode(2, 6f, 3);
            synB_1.AddNode(1, 10f, 3);
            synB_1.AddNode(2, 14f, 3);
            synB_1.AddNode(1, 4f, 4);
            synB_1.AddNode(2, 6f, 4);
            synB_1.AddNode(3, 8f, 4);
            synB_1.AddNode(2, 9f, 4);
            synB_1.AddNode(1, 11f, 4);
            synB_1.AddNode(0, 12f, 4);
            synB_1.AddNode(1, 14f, 4);
            synB_1.AddNode(2, 0f, 5);
            synB_1.AddNode(1, 1f, 5);
            synB_1.AddNode(0, 2f, 5);
            synB_1.AddNode(0, 4f, 5);
            synB_1.AddNode(1, 6f, 5);
            synB_1.AddNode(0, 8f, 5);
            synB_1.AddNode(0, 12f, 5);
            synB_1.AddNode(1, 14f, 5);
            synB_1.AddNode(2, 0f, 6);
            synB_1.AddNode(3, 2f, 6);
            synB_1.AddNode(2, 4f, 6);
            synB_1.AddNode(0, 6f, 6);
            synB_1.AddNode(2, 8f, 6);
            synB_1.AddNode(1, 10f, 6);
            synB_1.AddNode(2, 0f, 7);
            synB_1.AddNode(3, 1f, 7);
            synB_1.DetermineNodesRequired();
            level.AddElement(synB_1);





            // !SYNB_2
            JamElement synB_2 = new JamElement("synB_2", 4, SoundCategory.SynA);
            // The trailing nodes at 14.5, 15 and 15.5 recur in groups 1, 2 and 4. Group 3 keeps
            // only the one at 14.5.
            synB_2.AddNode(3, 0f);
            synB_2.AddSustainNode(2, 4f, 4, 0);
            synB_2.AddNode(0, 14.5f);
            synB_2.AddNode(1, 15f);
            synB_2.AddNode(2, 15.5f);
            synB_2.AddNode(3, 0f, 2);
            synB_2.AddSustainNode(2, 4f, 2, 4, 0);
            synB_2.AddNode(0, 14.5f, 2);
            synB_2.AddNode(1, 15f, 2);
            synB_2.AddNode(2, 15.5f, 2);
            synB_2.AddNode(3, 0f, 3);
            synB_2.AddNode(2, 4f, 3);
            synB_2.AddSustainNode(1, 8f, 3, 3, 0);
            synB_2.AddNode(0, 14.5f, 3);
            synB_2.AddNode(2, 0f, 4);
            synB_2.AddNode(1, 4f, 4);
            synB_2.AddNode(0, 14.5f, 4);
            synB_2.AddNode(1, 15f, 4);
            synB_2.AddNode(2, 15.5f, 4);
            synB_2.DetermineNodesRequired();
            level.AddElement(synB_2);



            //-------------- Sections-------------//

            // !INTRO
            JamSection intro = new JamSection();
            // Sections find their elements only through the name strings used below. This method
            // never checks them, so each one must match an element's constructor name exactly.
            intro._name = "Intro";

            // Only Intro and E are gated on a count of completed bars. Every other section is
            // gated on a count of activated elements.
            intro.requiresXNumberOfBarsCompleted = true;
            intro.barsCompletedRequired = 1;

            // synA_1 is both the backing track and the subject of the first two cues. The cue
            // numbers rise 0, 1, 2 in call order, and the last cue names synA_2.
            intro.backingTracks.Add("synA_1");

            intro.AddScheduledCue("synA_1", 0);
            intro.AddScheduledCue("synA_1", 1);

            intro.AddScheduledCue("synA_2", 2);


            level.AddSection(intro);




            // !A_1
            JamSection section_A_1 = new JamSection();
            section_A_1._name = "A_1";

            // A_1 asks for 5 activated elements. Across sections the required count ranges from 2
            // to 5.
            section_A_1.requiresXNumberOfActivatedElements = true;
            section_A_1.activatedElementsRequired = 5;

            // synA_2 backs this section, while bass_1, which is in this section's spawnOrder,
            // lists synA_2 in its blockedElements.
            section_A_1.backingTracks.Add("synA_2");

            // The second ScheduledElement argument is either 0 or 2 throughout the file.
            section_A_1.scheduledElements.Add(new ScheduledElement("beat_2", 0));
            section_A_1.scheduledElements.Add(new ScheduledElement("percChop", 2));

            section_A_1.spawnOrder.Add("bass_1");
            section_A_1.spawnOrder.Add("beat_1");
            section_A_1.spawnOrder.Add("brassy");

            // Each sticky element here is also in A_1's spawnOrder. Sticky calls take the
            // JamElement locals, so renaming a constructor string doesn't break them, but it does
            // break the name lists.
            section_A_1.AddStickyElement(bass_1);
            section_A_1.AddStickyElement(brassy);
            section_A_1.AddStickyElement(beat_1);

            // riff_2 appears only as a transition-out cue, here and in B_1. No section spawns it
            // or uses it as a backing track.
            section_A_1.transitionOutCues.Add("riff_2");
            level.AddSection(section_A_1);



            // !B_1
            JamSection section_B_1 = new JamSection();
            section_B_1._name = "B_1";

            section_B_1.requiresXNumberOfActivatedElements = true;
            section_B_1.activatedElementsRequired = 3;

            // Both backing tracks here, beat_1 and beat_2, appear in other sections' spawn or
            // backing lists as well.
            section_B_1.backingTracks.Add("beat_1");
            section_B_1.backingTracks.Add("beat_2");




            // Both scheduled elements use the value 2.
            section_B_1.scheduledElements.Add(new ScheduledElement("bass_2", 2));
            section_B_1.scheduledElements.Add(new ScheduledElement("perc_1", 2));

            section_B_1.spawnOrder.Add("gtr_2");
            section_B_1.spawnOrder.Add("ep_2");

            // As in A_1, the sticky set is exactly the spawnOrder list, here gtr_2 and ep_2.
            section_B_1.AddStickyElement(gtr_2);
            section_B_1.AddStickyElement(ep_2);




            section_B_1.transitionOutCues.Add("riff_2");

            level.AddSection(section_B_1);




            // !A_2
            JamSection section_A_2 = new JamSection();
            section_A_2._name = "A_2";

            // A_2 needs only 2 activated elements, the lowest count in the file. It uses
            // initialSpawnElements and has no spawnOrder.
            section_A_2.requiresXNumberOfActivatedElements = true;
            section_A_2.activatedElementsRequired = 2;

            section_A_2.backingTracks.Add("beat_1");
            // bass_1 is a backing track here, after being a spawn-order element in A_1.
            section_A_2.backingTracks.Add("bass_1");
            section_A_2.backingTracks.Add("beat_2");

            // percChop is spawned at the start but isn't sticky. Only gtr_1 and ep_1 are added as
            // sticky.
            section_A_2.initialSpawnElements.Add("percChop");
            section_A_2.initialSpawnElements.Add("gtr_1");
            section_A_2.initialSpawnElements.Add("ep_1");

            section_A_2.AddStickyElement(gtr_1);
            section_A_2.AddStickyElement(ep_1);

            level.AddSection(section_A_2);

            // !C
            JamSection section_C = new JamSection();
            section_C._name = "C";

            section_C.requiresXNumberOfActivatedElements = true;
            section_C.activatedElementsRequired = 4;

            // Section C is backed by oddLoop alone. beat_3 and bass_3 are both scheduled with 2.
            section_C.backingTracks.Add("oddLoop");

            section_C.scheduledElements.Add(new ScheduledElement("beat_3", 2));
            section_C.scheduledElements.Add(new ScheduledElement("bass_3", 2));

            // percChop is first in this spawnOrder but isn't sticky, unlike gtr_3 and ep_3.
            section_C.spawnOrder.Add("percChop");
            section_C.spawnOrder.Add("gtr_3");
            section_C.spawnOrder.Add("ep_3");

            section_C.AddStickyElement(gtr_3);
            section_C.AddStickyElement(ep_3);

            level.AddSection(section_C);



            // !D
            JamSection section_D = new JamSection();
            section_D._name = "D";

            section_D.requiresXNumberOfActivatedElements = true;
            section_D.activatedElementsRequired = 3;

            // Section D uses both initialSpawnElements and spawnOrder. All three elements it names
            // in those lists are also sticky.
            section_D.backingTracks.Add("bass_5");
            section_D.backingTracks.Add("beatLoFi");

            section_D.initialSpawnElements.Add("synB_1");

            section_D.spawnOrder.Add("beat_1");
            section_D.spawnOrder.Add("beat_2");

            section_D.AddStickyElement(synB_1);
            section_D.AddStickyElement(beat_1);
            section_D.AddStickyElement(beat_2);



            level.AddSection(section_D);


            // !D2
            JamSection section_D2 = new JamSection();
            section_D2._name = "D2";

            section_D2.requiresXNumberOfActivatedElements = true;
            section_D2.activatedElementsRequired = 5;

            // The backing tracks are bass_5 plus the two beats that were sticky in D.
            section_D2.backingTracks.Add("bass_5");
            section_D2.backingTracks.Add("beat_1");
            section_D2.backingTracks.Add("beat_2");

            // Of the three initial spawns, only gtr_5 is sticky. brassy and percChop aren't.
            section_D2.initialSpawnElements.Add("brassy");
            section_D2.initialSpawnElements.Add("percChop");
            section_D2.initialSpawnElements.Add("gtr_5");

            // Both spawnOrder entries, synB_2 and piano_1, are also sticky.
            section_D2.spawnOrder.Add("synB_2");
            section_D2.spawnOrder.Add("piano_1");

            section_D2.AddStickyElement(piano_1);
            section_D2.AddStickyElement(synB_2);
            section_D2.AddStickyElement(gtr_5);



            level.AddSection(section_D2);


            // !E
            JamSection section_E = new JamSection();
            section_E._name = "E";

            // E waits for 4 completed bars. It has no spawn lists, scheduled elements or sticky
            // elements, and only synA_2 as backing.
            section_E.requiresXNumberOfBarsCompleted = true;
            section_E.barsCompletedRequired = 4;

            section_E.backingTracks.Add("synA_2");
            level.AddSection(section_E);




            // The indices 0 to 7 line up with the eight AddSection calls in order: 0 Intro, 1 A_1,
            // 2 B_1, 3 A_2, 4 C, 5 D, 6 D2, 7 E. Each is queued once. The end flag below uses
            // index 7, so adding or reordering sections moves which section it marks.
            level.AddSectionToPlayList(0);
            level.AddSectionToPlayList(1);
            level.AddSectionToPlayList(2);
            level.AddSectionToPlayList(3);
            level.AddSectionToPlayList(4);
            level.AddSectionToPlayList(5);
            level.AddSectionToPlayList(6);
            level.AddSectionToPlayList(7);

            //mark the last section as an ending
            level.sections[7].endSection = true;

            // The level is returned with every element, section and play-list entry attached.
            // Nothing else is changed after this point.
            return level;
        }




    }
}
