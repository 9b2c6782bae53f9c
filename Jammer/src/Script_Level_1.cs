/*
 * Builds one playable level in code. RunScript creates a JamLevel and registers a series of
 * JamElement objects. It then defines numbered sections and a play list that refer to those
 * elements. Each element goes through the same steps: construction with a name, an integer and a
 * SoundCategory, optional sequence setup, AddNode and AddSustainNode calls,
 * DetermineNodesRequired, then level.AddElement. Sections are created with AddSection and
 * configured through level.sections by literal index, naming elements by string or passing element
 * objects to AddStickyElement. The play list is assembled last, then the final section is flagged
 * with endSection and the level is returned.
 */
using Microsoft.Xna.Framework;
using PolychromeLib;
using System.Collections.Generic;

namespace Jammer
{
    /// <summary>
    /// Has no fields; RunScript constructs a new JamLevel on each call and returns it, so the
    /// level's whole content is defined by the calls inside that one method.
    /// </summary>
    public static class Script_Level_1
    {
        /// <summary>
        /// Elements are all built before the section block because AddStickyElement receives
        /// element variables declared earlier in this method, while every other section list names
        /// elements only by their constructor name strings.
        /// </summary>
        public static JamLevel RunScript()
        {
            // The level starts empty and is filled in two phases, elements first and sections
            // second; renaming an element means updating every string list below that mentions its
            // name, since those lists hold plain strings.
            JamLevel level = new JamLevel();

            // ELEMENTS //

            // HIHAT //
            JamElement hiHat = new JamElement("hiHat", 1, SoundCategory.high);
            // Every value passed to AddSequenceNotes reappears as the second argument of an
            // AddNode call on the same element: 4, 6, 8, 12 and 14 each have a node, while the
            // node at position 0 has no matching sequence note. kick and kick_2 below follow the
            // same pattern.
            hiHat.AddSequenceNotes(4, 6, 8, 12, 14);
            // Across all AddNode calls in this method the first argument stays within 0 to 3 and
            // the second within 0 to 15. The three-argument form adds a trailing integer that
            // never exceeds the element's second constructor argument, for example at most 2 for
            // elements built with 2 and at most 8 for those built with 8.
            hiHat.AddNode(1, 0);
            hiHat.AddNode(1, 4);
            hiHat.AddNode(1, 6);
            hiHat.AddNode(1, 8);
            hiHat.AddNode(1, 12);
            hiHat.AddNode(1, 14);
            // Each element here except organ_c_1 calls DetermineNodesRequired after its last node
            // call and before level.AddElement, so new nodes for an element belong above this
            // call.
            hiHat.DetermineNodesRequired();
            level.AddElement(hiHat);
            // KICK //
            JamElement kick = new JamElement("kick", 1, SoundCategory.low);
            // kick keeps the same relation as hiHat: notes 6, 8 and 14 each match a node, and the
            // extra node at 0 has no note.
            kick.AddSequenceNotes(6, 8, 14);
            kick.AddNode(1, 0);
            kick.AddNode(1, 6);
            kick.AddNode(1, 8);
            kick.AddNode(1, 14);
            kick.DetermineNodesRequired();
            level.AddElement(kick);
            // KICK 2 //
            JamElement kick2 = new JamElement("kick_2", "kick", 1, SoundCategory.low);
            // kick_2 was built with the overload that takes a second string, "kick", which is the
            // name of the element registered just above. kick_2 still has its own notes 4, 8 and
            // 12 and its own name, which sections 6 and 7 use.
            kick2.AddSequenceNotes(4, 8, 12);
            kick2.AddNode(1, 0);
            kick2.AddNode(1, 4);
            kick2.AddNode(1, 8);
            kick2.AddNode(1, 12);
            kick2.DetermineNodesRequired();
            level.AddElement(kick2);
            // BASS 1 //
            JamElement bass1 = new JamElement("bass_1", 2, SoundCategory.bass);
            // bass_1 gets seven two-argument nodes and seven nodes with trailing 2, matching its
            // constructor value of 2. Its node calls are identical, call for call, to bass_b_1
            // below; only the name and the SoundCategory (bass versus bass2) differ.
            bass1.AddNode(0, 0);
            bass1.AddNode(0, 4);
            bass1.AddNode(1, 6);
            bass1.AddNode(2, 8);
            bass1.AddNode(1, 10);
            bass1.AddNode(2, 12);
            bass1.AddNode(0, 14);
            bass1.AddNode(0, 2, 2);
            bass1.AddNode(1, 4, 2);
            bass1.AddNode(2, 6, 2);
            bass1.AddNode(2, 8, 2);
            bass1.AddNode(1, 10, 2);
            bass1.AddNode(1, 12, 2);
            bass1.AddNode(2, 14, 2);
            bass1.DetermineNodesRequired();
            level.AddElement(bass1);
            // BASS BASIC 1 //
            JamElement bassBasic1 = new JamElement("bass_b_1", 2, SoundCategory.bass2);
            // bass_b_1 is the copy the sections name: it is an initial spawn in section 1 and a
            // backing track in sections 3 and 13.
            bassBasic1.AddNode(0, 0);
            bassBasic1.AddNode(0, 4);
            bassBasic1.AddNode(1, 6);
            bassBasic1.AddNode(2, 8);
            bassBasic1.AddNode(1, 10);
            bassBasic1.AddNode(2, 12);
            bassBasic1.AddNode(0, 14);
            bassBasic1.AddNode(0, 2, 2);
            bassBasic1.AddNode(1, 4, 2);
            bassBasic1.AddNode(2, 6, 2);
            bassBasic1.AddNode(2, 8, 2);
            bassBasic1.AddNode(1, 10, 2);
            bassBasic1.AddNode(1, 12, 2);
            bassBasic1.AddNode(2, 14, 2);
            bassBasic1.DetermineNodesRequired();
            level.AddElement(bassBasic1);
            // BASS 2 //
            JamElement bass2 = new JamElement("bass_2", 8, SoundCategory.bass2);
            // BuildSequenceList receives exactly as many strings as the constructor integer, here
            // eight. Every element in this method that calls it keeps that count, with four
            // strings for those built with 4. The first entry is always an element-style name, "x"
            // fills other slots, and here "bass_2a" appears in both the first and third slots.
            bass2.BuildSequenceList("bass_2a", "x", "bass_2a", "x", "bass_2c", "x", "bass_2d", "x");
            // After the two-argument group, nodes come in groups with trailing values 2 through 8,
            // giving eight groups to match the constructor value of 8.
            bass2.AddNode(1, 0);
            bass2.AddNode(1, 4);
            bass2.AddNode(1, 8);
            bass2.AddNode(2, 10);
            bass2.AddNode(1, 12);
            bass2.AddNode(1, 14);
            bass2.AddNode(0, 0, 2);
            bass2.AddNode(0, 4, 2);
            bass2.AddNode(0, 8, 2);
            bass2.AddNode(2, 12, 2);
            bass2.AddNode(0, 14, 2);
            bass2.AddNode(1, 0, 3);
            bass2.AddNode(1, 4, 3);
            bass2.AddNode(1, 8, 3);
            bass2.AddNode(2, 12, 3);
            bass2.AddNode(1, 14, 3);
            bass2.AddNode(0, 0, 4);
            bass2.AddNode(0, 4, 4);
            bass2.AddNode(0, 8, 4);
            bass2.AddNode(0, 10, 4);
            bass2.AddNode(2, 12, 4);
            bass2.AddNode(0, 14, 4);
            bass2.AddNode(1, 0, 5);
            bass2.AddNode(1, 4, 5);
            bass2.AddNode(1, 8, 5);
            bass2.AddNode(1, 10, 5);
            bass2.AddNode(2, 12, 5);
            bass2.AddNode(1, 14, 5);
            bass2.AddNode(2, 0, 6);
            bass2.AddNode(2, 4, 6);
            bass2.AddNode(2, 8, 6);
            bass2.AddNode(2, 10, 6);
            bass2.AddNode(2, 14, 6);
            bass2.AddNode(1, 0, 7);
            bass2.AddNode(1, 4, 7);
            bass2.AddNode(1, 8, 7);
            bass2.AddNode(1, 10, 7);
            bass2.AddNode(2, 12, 7);
            bass2.AddNode(1, 14, 7);
            bass2.AddNode(1, 0, 8);
            bass2.AddNode(1, 4, 8);
            bass2.AddNode(1, 8, 8);
            bass2.AddNode(1, 10, 8);
            bass2.AddNode(1, 14, 8);
            bass2.DetermineNodesRequired();
            level.AddElement(bass2);
            // BASS BASIC 2 //
            JamElement bassBasic2 = new JamElement("bass_b_2", 8, SoundCategory.bass2);
            // The first list entry, "bass_b_2a", is also the name of the element built next, which
            // copies this element's first two node groups; bass_b_2 itself is a backing track in
            // section 5.
            bassBasic2.BuildSequenceList("bass_b_2a", "x", "bass_b_2a", "x", "bass_b_2c", "x", "bass_b_2d", "x");
            // The groups differ slightly from bass_2 above. For example, group 2 here has an extra
            // node at 10 that bass_2 lacks, and group 6 ends at 12 where bass_2's ends at 14.
            bassBasic2.AddNode(1, 0);
            bassBasic2.AddNode(1, 4);
            bassBasic2.AddNode(1, 8);
            bassBasic2.AddNode(2, 10);
            bassBasic2.AddNode(1, 12);
            bassBasic2.AddNode(1, 14);
            bassBasic2.AddNode(0, 0, 2);
            bassBasic2.AddNode(0, 4, 2);
            bassBasic2.AddNode(0, 8, 2);
            bassBasic2.AddNode(0, 10, 2);
            bassBasic2.AddNode(2, 12, 2);
            bassBasic2.AddNode(0, 14, 2);
            bassBasic2.AddNode(1, 0, 3);
            bassBasic2.AddNode(1, 4, 3);
            bassBasic2.AddNode(1, 8, 3);
            bassBasic2.AddNode(1, 10, 3);
            bassBasic2.AddNode(2, 12, 3);
            bassBasic2.AddNode(1, 14, 3);
            bassBasic2.AddNode(0, 0, 4);
            bassBasic2.AddNode(0, 4, 4);
            bassBasic2.AddNode(0, 8, 4);
            bassBasic2.AddNode(0, 10, 4);
            bassBasic2.AddNode(2, 12, 4);
            bassBasic2.AddNode(0, 14, 4);
            bassBasic2.AddNode(1, 0, 5);
            bassBasic2.AddNode(1, 4, 5);
            bassBasic2.AddNode(1, 8, 5);
            bassBasic2.AddNode(1, 10, 5);
            bassBasic2.AddNode(2, 12, 5);
            bassBasic2.AddNode(1, 14, 5);
            bassBasic2.AddNode(2, 0, 6);
            bassBasic2.AddNode(2, 4, 6);
            bassBasic2.AddNode(2, 8, 6);
            bassBasic2.AddNode(2, 10, 6);
            bassBasic2.AddNode(2, 12, 6);
            bassBasic2.AddNode(1, 0, 7);
            bassBasic2.AddNode(1, 4, 7);
            bassBasic2.AddNode(1, 8, 7);
            bassBasic2.AddNode(1, 10, 7);
            bassBasic2.AddNode(2, 12, 7);
            bassBasic2.AddNode(1, 14, 7);
            bassBasic2.AddNode(1, 0, 8);
            bassBasic2.AddNode(1, 4, 8);
            bassBasic2.AddNode(1, 8, 8);
            bassBasic2.AddNode(1, 10, 8);
            bassBasic2.AddNode(1, 12, 8);
            bassBasic2.DetermineNodesRequired();
            level.AddElement(bassBasic2);
            // BASS BASIC SEQUENCE 1 //
            JamElement bassBasic2a = new JamElement("bass_b_2a", 2, SoundCategory.bass2);
            // bass_b_2a repeats, unchanged, the two-argument group and the trailing-2 group from
            // bass_b_2. That makes it a standalone two-group element (constructor value 2), which
            // section 8 spawns directly.
            bassBasic2a.AddNode(1, 0);
            bassBasic2a.AddNode(1, 4);
            bassBasic2a.AddNode(1, 8);
            bassBasic2a.AddNode(2, 10);
            bassBasic2a.AddNode(1, 12);
            bassBasic2a.AddNode(1, 14);
            bassBasic2a.AddNode(0, 0, 2);
            bassBasic2a.AddNode(0, 4, 2);
            bassBasic2a.AddNode(0, 8, 2);
            bassBasic2a.AddNode(0, 10, 2);
            bassBasic2a.AddNode(2, 12, 2);
            bassBasic2a.AddNode(0, 14, 2);
            bassBasic2a.DetermineNodesRequired();
            level.AddElement(bassBasic2a);
            // BASS BASIC 5 - BREAK! //
            JamElement bassBasic5 = new JamElement("bass_b_5", 2, SoundCategory.bass2);
            // Apart from the missing node at position 6, the node positions here are a subset of
            // bass_b_1's, and the node at 10 in group 2 becomes a sustain node. Section 2 spawns
            // this element and section 4 uses it as a backing track.
            bassBasic5.AddNode(0, 0);
            bassBasic5.AddNode(0, 4);
            bassBasic5.AddNode(2, 8);
            bassBasic5.AddNode(1, 10);
            bassBasic5.AddNode(2, 12);
            bassBasic5.AddNode(0, 14);
            bassBasic5.AddNode(1, 4, 2);
            bassBasic5.AddNode(2, 8, 2);
            // AddSustainNode appears with five integers here and with four elsewhere; in every
            // call in this method its last argument is 0.
            bassBasic5.AddSustainNode(1, 10, 2, 3, 0);
            bassBasic5.DetermineNodesRequired();
            level.AddElement(bassBasic5);
            // BASS BASIC 6 //
            JamElement bassBasic6 = new JamElement("bass_b_6", 8, SoundCategory.bass2);
            // bass_b_6 places one node per group at position 0, except group 7, which adds a
            // second node at 12. Its first arguments for groups 1 to 6 (1, 0, 1, 0, 1, 2) are the
            // same as pad_1's, and section 6 spawns this element over a pad_1 backing track.
            bassBasic6.BuildSequenceList("bass_b_6a", "x", "bass_b_6a", "x", "bass_b_6c", "x", "bass_b_6d", "x");
            bassBasic6.AddNode(1, 0);
            bassBasic6.AddNode(0, 0, 2);
            bassBasic6.AddNode(1, 0, 3);
            bassBasic6.AddNode(0, 0, 4);
            bassBasic6.AddNode(1, 0, 5);
            bassBasic6.AddNode(2, 0, 6);
            bassBasic6.AddNode(3, 0, 7);
            bassBasic6.AddNode(3, 12, 7);
            bassBasic6.AddNode(2, 0, 8);
            bassBasic6.DetermineNodesRequired();
            level.AddElement(bassBasic6);
            // TOMS 1 //
            JamElement toms1 = new JamElement("toms_1", 4, SoundCategory.beats);
            // toms_1 is built with 4 and given a four-entry list. Groups 1 and 3 both have nodes
            // at 0, 6 and 7, and group 4 repeats group 2 at 0, 2, 4, 6, 8 and 12, then adds nodes
            // at 10 and 14.
            toms1.BuildSequenceList("toms_1a", "x", "toms_1b", "x");
            toms1.AddNode(1, 0);
            toms1.AddNode(0, 6);
            toms1.AddNode(1, 7);
            toms1.AddNode(2, 8);
            toms1.AddNode(2, 0, 2);
            toms1.AddNode(2, 2, 2);
            toms1.AddNode(1, 4, 2);
            toms1.AddNode(1, 6, 2);
            toms1.AddNode(0, 8, 2);
            toms1.AddNode(0, 12, 2);
            toms1.AddNode(2, 0, 3);
            toms1.AddNode(0, 6, 3);
            toms1.AddNode(1, 7, 3);
            toms1.AddNode(2, 0, 4);
            toms1.AddNode(2, 2, 4);
            toms1.AddNode(1, 4, 4);
            toms1.AddNode(1, 6, 4);
            toms1.AddNode(0, 8, 4);
            toms1.AddNode(0, 10, 4);
            toms1.AddNode(0, 12, 4);
            toms1.AddNode(0, 14, 4);
            toms1.DetermineNodesRequired();
            level.AddElement(toms1);
            // LEAD 1 //
            JamElement lead1 = new JamElement("lead_1", 8, SoundCategory.arp);
            // lead_1 has a two-argument group plus groups with trailing 3 through 6 and none with
            // trailing 2, 7 or 8. Group 5 repeats the first group exactly. Group 3 repeats it too,
            // except that its node at 14 becomes a sustain node with fourth value 2.
            lead1.BuildSequenceList("lead_1a", "x", "lead_1b", "x", "lead_1c", "x", "x", "x");
            lead1.AddNode(0, 0);
            lead1.AddNode(1, 4);
            lead1.AddNode(2, 6);
            lead1.AddNode(1, 8);
            lead1.AddNode(2, 10);
            lead1.AddNode(1, 12);
            lead1.AddNode(0, 14);
            lead1.AddNode(0, 0, 3);
            lead1.AddNode(1, 4, 3);
            lead1.AddNode(2, 6, 3);
            lead1.AddNode(1, 8, 3);
            lead1.AddNode(2, 10, 3);
            lead1.AddNode(1, 12, 3);
            lead1.AddSustainNode(0, 14, 3, 2, 0);
            lead1.AddNode(1, 2, 4);
            lead1.AddNode(1, 6, 4);
            lead1.AddNode(2, 8, 4);
            lead1.AddNode(0, 10, 4);
            lead1.AddNode(0, 0, 5);
            lead1.AddNode(1, 4, 5);
            lead1.AddNode(2, 6, 5);
            lead1.AddNode(1, 8, 5);
            lead1.AddNode(2, 10, 5);
            lead1.AddNode(1, 12, 5);
            lead1.AddNode(0, 14, 5);
            lead1.AddNode(0, 8, 6);
            lead1.AddNode(1, 10, 6);
            lead1.AddNode(1, 12, 6);
            lead1.AddNode(2, 14, 6);
            lead1.DetermineNodesRequired();
            level.AddElement(lead1);
            // LEAD 2 //
            JamElement lead2 = new JamElement("lead_2", 8, SoundCategory.arp);
            // lead_2 fills all eight groups, and the first argument steps gradually within a
            // group. For example, group 1 runs 0, 1, 1, 2, 2, 3, 3, 2 across positions 0, 2, 4 and
            // so on up to 14.
            lead2.BuildSequenceList("lead_2a", "x", "lead_2b", "x", "lead_2c", "x", "lead_2d", "x");
            lead2.AddNode(0, 0);
            lead2.AddNode(1, 2);
            lead2.AddNode(1, 4);
            lead2.AddNode(2, 6);
            lead2.AddNode(2, 8);
            lead2.AddNode(3, 10);
            lead2.AddNode(3, 12);
            lead2.AddNode(2, 14);
            lead2.AddNode(3, 0, 2);
            lead2.AddNode(3, 2, 2);
            lead2.AddNode(0, 0, 3);
            lead2.AddNode(0, 2, 3);
            lead2.AddNode(0, 4, 3);
            lead2.AddNode(1, 6, 3);
            lead2.AddNode(1, 8, 3);
            lead2.AddNode(2, 10, 3);
            lead2.AddNode(2, 12, 3);
            lead2.AddNode(3, 14, 3);
            lead2.AddNode(3, 0, 4);
            lead2.AddNode(2, 2, 4);
            lead2.AddNode(2, 4, 4);
            lead2.AddNode(0, 6, 4);
            lead2.AddNode(0, 0, 5);
            lead2.AddNode(1, 2, 5);
            lead2.AddNode(1, 4, 5);
            lead2.AddNode(1, 6, 5);
            lead2.AddNode(1, 8, 5);
            lead2.AddNode(2, 10, 5);
            lead2.AddNode(2, 12, 5);
            lead2.AddNode(3, 14, 5);
            lead2.AddNode(3, 0, 6);
            lead2.AddNode(3, 2, 6);
            lead2.AddNode(3, 0, 7);
            lead2.AddNode(2, 2, 7);
            lead2.AddNode(1, 4, 7);
            lead2.AddNode(2, 6, 7);
            lead2.AddNode(2, 10, 7);
            lead2.AddNode(2, 12, 7);
            lead2.AddNode(1, 14, 7);
            lead2.AddNode(0, 0, 8);
            lead2.AddNode(1, 2, 8);
            lead2.DetermineNodesRequired();
            level.AddElement(lead2);
            // LEAD 3 //
            JamElement lead3 = new JamElement("lead_3", 4, SoundCategory.arp);
            // blocker is set and blockedElements gets the string "harpsi_1", the name of the
            // element built after this one; the entry refers to it only by that name, so the two
            // strings have to agree.
            lead3.blocker = true;
            lead3.blockedElements.Add("harpsi_1");
            // lead_3 opens with a four-argument sustain at position 0 whose third value is 9, and
            // group 3 opens with a five-argument sustain whose fourth value is also 9; group 4
            // fills every position from 12 to 15.
            lead3.AddSustainNode(1, 0, 9, 0);
            lead3.AddNode(1, 0, 2);
            lead3.AddNode(1, 4, 2);
            lead3.AddNode(1, 7, 2);
            lead3.AddNode(1, 10, 2);
            lead3.AddNode(1, 12, 2);
            lead3.AddNode(1, 14, 2);
            lead3.AddSustainNode(1, 0, 3, 9, 0);
            lead3.AddNode(1, 2, 4);
            lead3.AddNode(1, 4, 4);
            lead3.AddNode(1, 6, 4);
            lead3.AddNode(1, 7, 4);
            lead3.AddNode(1, 9, 4);
            lead3.AddNode(1, 10, 4);
            lead3.AddNode(1, 12, 4);
            lead3.AddNode(1, 13, 4);
            lead3.AddNode(1, 14, 4);
            lead3.AddNode(1, 15, 4);
            lead3.DetermineNodesRequired();
            level.AddElement(lead3);
            // HARPSI 1 (harpsichord) //
            JamElement harpsi1 = new JamElement("harpsi_1", 4, SoundCategory.bass);
            // harpsi_1 mostly pairs first arguments 1 and 2 at the same position: positions 0 and
            // 3 get such a pair in every one of its four groups, while position 8 and, in group 4,
            // position 6 get a single node with first argument 0.
            harpsi1.BuildSequenceList("harpsi_1a", "x", "harpsi_1b", "x");
            harpsi1.AddNode(1, 0);
            harpsi1.AddNode(2, 0);
            harpsi1.AddNode(1, 3);
            harpsi1.AddNode(2, 3);
            harpsi1.AddNode(1, 6);
            harpsi1.AddNode(2, 6);
            harpsi1.AddNode(0, 8);
            harpsi1.AddNode(2, 8);
            harpsi1.AddNode(1, 0, 2);
            harpsi1.AddNode(2, 0, 2);
            harpsi1.AddNode(1, 3, 2);
            harpsi1.AddNode(2, 3, 2);
            harpsi1.AddNode(1, 6, 2);
            harpsi1.AddNode(2, 6, 2);
            harpsi1.AddNode(0, 8, 2);
            harpsi1.AddNode(1, 12, 2);
            harpsi1.AddNode(2, 12, 2);
            harpsi1.AddNode(1, 14, 2);
            harpsi1.AddNode(2, 14, 2);
            harpsi1.AddNode(1, 0, 3);
            harpsi1.AddNode(2, 0, 3);
            harpsi1.AddNode(1, 3, 3);
            harpsi1.AddNode(2, 3, 3);
            harpsi1.AddNode(1, 6, 3);
            harpsi1.AddNode(2, 6, 3);
            harpsi1.AddNode(0, 8, 3);
            harpsi1.AddNode(2, 8, 3);
            harpsi1.AddNode(1, 0, 4);
            harpsi1.AddNode(2, 0, 4);
            harpsi1.AddNode(1, 3, 4);
            harpsi1.AddNode(2, 3, 4);
            harpsi1.AddNode(0, 6, 4);
            harpsi1.AddNode(0, 10, 4);
            harpsi1.AddNode(1, 12, 4);
            harpsi1.AddNode(2, 12, 4);
            harpsi1.AddNode(1, 14, 4);
            harpsi1.AddNode(2, 14, 4);
            harpsi1.DetermineNodesRequired();
            level.AddElement(harpsi1);
            // ARP 1 //
            JamElement arp1 = new JamElement("arp_1", 2, SoundCategory.arp);
            // arp_1's two groups are identical, seven nodes each at positions 0, 2, 4, 6, 8, 10
            // and 14, with first argument 2 only at 4.
            arp1.AddNode(1, 0);
            arp1.AddNode(1, 2);
            arp1.AddNode(2, 4);
            arp1.AddNode(1, 6);
            arp1.AddNode(1, 8);
            arp1.AddNode(1, 10);
            arp1.AddNode(1, 14);
            arp1.AddNode(1, 0, 2);
            arp1.AddNode(1, 2, 2);
            arp1.AddNode(2, 4, 2);
            arp1.AddNode(1, 6, 2);
            arp1.AddNode(1, 8, 2);
            arp1.AddNode(1, 10, 2);
            arp1.AddNode(1, 14, 2);
            arp1.DetermineNodesRequired();
            level.AddElement(arp1);
            // CROWD //
            JamElement crowd = new JamElement("crowd", 4, SoundCategory.crowd);
            // crowd is built with 4 but has a single node at 0; sections 2 and 13 list it as a
            // backing track.
            crowd.AddNode(1, 0);
            crowd.DetermineNodesRequired();
            level.AddElement(crowd);
            // MIX 1 //
            JamElement mix1 = new JamElement("mix_1", 1, SoundCategory.enemy);
            // mix_1 has one node at 0 and is the only backing track for each of sections 8 to 12.
            mix1.AddNode(1, 0);
            mix1.DetermineNodesRequired();
            level.AddElement(mix1);
            // CLAP //
            JamElement clap = new JamElement("clap", 1, SoundCategory.beats);
            // clap's two nodes at 4 and 12 are exactly half of beat_1's four evenly spaced
            // positions.
            clap.AddNode(1, 4);
            clap.AddNode(1, 12);
            clap.DetermineNodesRequired();
            level.AddElement(clap);
            // TEST - CLAP //
            JamElement clapTest = new JamElement("clapTest", "clap", 1, SoundCategory.beats);
            // clapTest repeats clap's two nodes and passes "clap" as its second constructor
            // string, the same overload kick_2 uses.
            clapTest.AddNode(1, 4);
            clapTest.AddNode(1, 12);
            // oneShot is set before DetermineNodesRequired, keeping the flag in place before the
            // element is finalised and registered.
            clapTest.oneShot = true;
            clapTest.DetermineNodesRequired();
            level.AddElement(clapTest);
            // COWBELL 1 //
            JamElement cowbell1 = new JamElement("cowbell_1", 2, SoundCategory.beats);
            // cowbell_1 has three two-argument nodes and a single node with trailing 2 at position
            // 0.
            cowbell1.AddNode(1, 0);
            cowbell1.AddNode(1, 4);
            cowbell1.AddNode(1, 10);
            cowbell1.AddNode(1, 0, 2);
            cowbell1.DetermineNodesRequired();
            level.AddElement(cowbell1);
            // COWBELL 2 //
            JamElement cowbell2 = new JamElement("cowbell_2", 1, SoundCategory.beats);
            // cowbell_2 is built with 1 and has only two-argument nodes, including back-to-back
            // positions 14 and 15; section 2 spawns it and section 3 uses it as a backing track.
            cowbell2.AddNode(1, 4);
            cowbell2.AddNode(1, 6);
            cowbell2.AddNode(1, 12);
            cowbell2.AddNode(1, 14);
            cowbell2.AddNode(1, 15);
            cowbell2.DetermineNodesRequired();
            level.AddElement(cowbell2);
            // COWBELL 3 //
            JamElement cowbell3 = new JamElement("cowbell_3", 2, SoundCategory.beats);
            // cowbell_3 is built with 2 but has only two-argument nodes, with consecutive
            // positions 10 and 11.
            cowbell3.AddNode(1, 2);
            cowbell3.AddNode(1, 6);
            cowbell3.AddNode(1, 10);
            cowbell3.AddNode(1, 11);
            cowbell3.DetermineNodesRequired();
            level.AddElement(cowbell3);
            // MURMER //
            JamElement murmer = new JamElement("murmer", 2, SoundCategory.beats);
            // murmer gets no nodes before DetermineNodesRequired and is named only as a backing
            // track, in section 0; murmur_2 below follows the same pattern for section 1.
            murmer.DetermineNodesRequired();
            level.AddElement(murmer);
            // MURMER 2 //
            JamElement murmer2 = new JamElement("murmer_2", 2, SoundCategory.beats);
            murmer2.DetermineNodesRequired();
            level.AddElement(murmer2);
            // ORGAN 1 //
            JamElement organ1 = new JamElement("organ_1", 2, SoundCategory.bass);
            // organ_1 pairs first arguments 1 and 3 at each of six positions, then adds two
            // sustain nodes at position 0 with trailing 2 and fourth value 3, one for each of
            // first arguments 0 and 3.
            organ1.AddNode(1, 0);
            organ1.AddNode(3, 0);
            organ1.AddNode(1, 2);
            organ1.AddNode(3, 2);
            organ1.AddNode(1, 6);
            organ1.AddNode(3, 6);
            organ1.AddNode(1, 10);
            organ1.AddNode(3, 10);
            organ1.AddNode(1, 12);
            organ1.AddNode(3, 12);
            organ1.AddNode(1, 14);
            organ1.AddNode(3, 14);
            organ1.AddSustainNode(0, 0, 2, 3, 0);
            organ1.AddSustainNode(3, 0, 2, 3, 0);
            organ1.DetermineNodesRequired();
            level.AddElement(organ1);
            // ORGAN 2 //
            JamElement organ2 = new JamElement("organ_2", 2, SoundCategory.bass);
            // organ_2 has two plain nodes and two four-argument sustain nodes with third values 2
            // and 8; sections 4 and 5 both list organ_1 and organ_2 in spawnOrder.
            organ2.AddNode(0, 4);
            organ2.AddNode(1, 6);
            organ2.AddSustainNode(2, 8, 2, 0);
            organ2.AddSustainNode(3, 12, 8, 0);
            organ2.DetermineNodesRequired();
            level.AddElement(organ2);
            // ORGAN BASIC 1 //
            JamElement organBasic1 = new JamElement("organ_b_1", 8, SoundCategory.bass);
            // Only the first and fifth of the eight list slots hold names; the other six are "x".
            organBasic1.BuildSequenceList("organ_b_1a", "x", "x", "x", "organ_b_1b", "x", "x", "x");
            // Sequence one
            organBasic1.AddSustainNode(0, 4, 2, 0);
            organBasic1.AddNode(1, 8);
            organBasic1.AddNode(1, 12);
            organBasic1.AddSustainNode(2, 14, 4, 0);
            // Sequence two
            organBasic1.AddSustainNode(3, 4, 2, 19, 0);
            organBasic1.AddNode(0, 12, 3);
            organBasic1.AddNode(1, 14, 3);
            // Sequence three
            organBasic1.AddNode(2, 0, 4);
            organBasic1.AddSustainNode(3, 2, 4, 2, 0);
            organBasic1.AddSustainNode(2, 6, 4, 10, 0);
            // Sequence four
            organBasic1.AddSustainNode(2, 4, 5, 5, 0);
            organBasic1.AddNode(2, 12, 5);
            organBasic1.AddNode(2, 14, 5);
            // Sequence five
            organBasic1.AddSustainNode(1, 4, 6, 12, 0);
            organBasic1.AddNode(0, 4, 7);
            organBasic1.AddNode(1, 8, 7);
            organBasic1.AddNode(2, 12, 7);
            organBasic1.AddSustainNode(1, 15, 7, 13, 0);
            organBasic1.DetermineNodesRequired();
            level.AddElement(organBasic1);
            // ORGAN BASIC 2 //
            JamElement organBasic2 = new JamElement("organ_c_1", 2, SoundCategory.bass);
            // organ_c_1 is registered straight after construction with no nodes; sections 0 and 1
            // list it as a backing track.
            level.AddElement(organBasic2);
            // PIANO 1 //
            JamElement piano1 = new JamElement("piano_1", 2, SoundCategory.bass);
            // piano_1 pairs first arguments 1 and 2 at positions 0, 4 and 12, with the pair at 4
            // as two sustain nodes whose third value is 4. It uses first arguments 0 and 1 at 14.
            piano1.AddNode(1, 0);
            piano1.AddNode(2, 0);
            piano1.AddSustainNode(1, 4, 4, 0);
            piano1.AddSustainNode(2, 4, 4, 0);
            piano1.AddNode(1, 12);
            piano1.AddNode(2, 12);
            piano1.AddNode(0, 14);
            piano1.AddNode(1, 14);
            piano1.DetermineNodesRequired();
            level.AddElement(piano1);
            // PIANO 2 //
            JamElement piano2 = new JamElement("piano_2", 8, SoundCategory.bass);
            // As with bass_2, the list repeats its first name ("piano_2a") in the third slot.
            piano2.BuildSequenceList("piano_2a", "x", "piano_2a", "x", "piano_2c", "x", "piano_2d", "x");
            // Sequence 1
            piano2.AddNode(1, 0);
            piano2.AddNode(2, 0);
            piano2.AddNode(1, 4);
            piano2.AddNode(2, 4);
            piano2.AddNode(1, 8);
            piano2.AddNode(2, 8);
            piano2.AddNode(1, 12);
            piano2.AddNode(2, 12);
            // Sequence 2
            piano2.AddNode(0, 0, 2);
            piano2.AddNode(1, 0, 2);
            piano2.AddNode(0, 4, 2);
            piano2.AddNode(1, 4, 2);
            piano2.AddNode(0, 8, 2);
            piano2.AddNode(1, 8, 2);
            piano2.AddNode(0, 12, 2);
            piano2.AddNode(1, 12, 2);
            // Sequence 3
            piano2.AddNode(1, 0, 3);
            piano2.AddNode(2, 0, 3);
            piano2.AddNode(1, 4, 3);
            piano2.AddNode(2, 4, 3);
            piano2.AddNode(1, 8, 3);
            piano2.AddNode(2, 8, 3);
            piano2.AddNode(1, 12, 3);
            piano2.AddNode(2, 12, 3);
            // Sequence 4
            piano2.AddNode(0, 0, 4);
            piano2.AddNode(1, 0, 4);
            piano2.AddNode(0, 4, 4);
            piano2.AddNode(1, 4, 4);
            piano2.AddNode(0, 8, 4);
            piano2.AddNode(1, 8, 4);
            piano2.AddNode(0, 12, 4);
            piano2.AddNode(1, 12, 4);
            // Sequence 5
            piano2.AddNode(2, 0, 5);
            piano2.AddNode(3, 0, 5);
            piano2.AddNode(2, 4, 5);
            piano2.AddNode(3, 4, 5);
            piano2.AddNode(2, 8, 5);
            piano2.AddNode(3, 8, 5);
            piano2.AddNode(2, 12, 5);
            piano2.AddNode(3, 12, 5);
            // Sequence 6
            piano2.AddNode(1, 0, 6);
            piano2.AddNode(2, 0, 6);
            piano2.AddNode(1, 4, 6);
            piano2.AddNode(2, 4, 6);
            piano2.AddNode(1, 8, 6);
            piano2.AddNode(2, 8, 6);
            piano2.AddNode(1, 12, 6);
            piano2.AddNode(2, 12, 6);
            // Sequence 7
            piano2.AddNode(1, 0, 7);
            piano2.AddNode(2, 0, 7);
            piano2.AddNode(1, 4, 7);
            piano2.AddNode(2, 4, 7);
            piano2.AddNode(1, 8, 7);
            piano2.AddNode(2, 8, 7);
            piano2.AddNode(1, 12, 7);
            piano2.AddNode(2, 12, 7);
            // Sequence 8
            piano2.AddNode(1, 0, 8);
            piano2.AddNode(3, 0, 8);
            piano2.AddNode(1, 4, 8);
            piano2.AddNode(3, 4, 8);
            piano2.AddNode(1, 8, 8);
            piano2.AddNode(3, 8, 8);
            piano2.AddNode(1, 12, 8);
            piano2.AddNode(3, 12, 8);
            piano2.DetermineNodesRequired();
            level.AddElement(piano2);
            // PIANO 3 //
            JamElement piano3 = new JamElement("piano_3", 2, SoundCategory.bass);
            // piano_3 passes trailing 1 explicitly for its first group, where other elements use
            // the two-argument form. It pairs first arguments 1 and 3 at eight positions, then
            // gives group 2 a single pair, 0 and 2, at position 0.
            piano3.AddNode(1, 0, 1);
            piano3.AddNode(3, 0, 1);
            piano3.AddNode(1, 1, 1);
            piano3.AddNode(3, 1, 1);
            piano3.AddNode(1, 3, 1);
            piano3.AddNode(3, 3, 1);
            piano3.AddNode(1, 4, 1);
            piano3.AddNode(3, 4, 1);
            piano3.AddNode(1, 6, 1);
            piano3.AddNode(3, 6, 1);
            piano3.AddNode(1, 10, 1);
            piano3.AddNode(3, 10, 1);
            piano3.AddNode(1, 12, 1);
            piano3.AddNode(3, 12, 1);
            piano3.AddNode(1, 14, 1);
            piano3.AddNode(3, 14, 1);
            piano3.AddNode(0, 0, 2);
            piano3.AddNode(2, 0, 2);
            piano3.DetermineNodesRequired();
            level.AddElement(piano3);
            // PAD_1 //
            JamElement pad1 = new JamElement("pad_1", 8, SoundCategory.arp);
            // pad_1 is built with 8 but never calls BuildSequenceList. It places one node at
            // position 0 per group, and two in group 7. Sections 5, 6 and 7 use it as a backing
            // track.
            pad1.AddNode(1, 0);
            pad1.AddNode(0, 0, 2);
            pad1.AddNode(1, 0, 3);
            pad1.AddNode(0, 0, 4);
            pad1.AddNode(1, 0, 5);
            pad1.AddNode(2, 0, 6);
            pad1.AddNode(3, 0, 7);
            pad1.AddNode(2, 0, 7);
            pad1.AddNode(1, 0, 8);
            pad1.DetermineNodesRequired();
            level.AddElement(pad1);
            // BEAT 1 //
            JamElement beat1 = new JamElement("beat_1", 1, SoundCategory.drums);
            // beat_1 hits every fourth position (0, 4, 8, 12) and backs section 7.
            beat1.AddNode(1, 0);
            beat1.AddNode(1, 4);
            beat1.AddNode(1, 8);
            beat1.AddNode(1, 12);
            beat1.DetermineNodesRequired();
            level.AddElement(beat1);
            // RIFF HOOVER //
            JamElement riffH = new JamElement("riff_hoover", 2, SoundCategory.synth3);
            // riff_hoover ends group 2 with a sustain node at 10 whose fourth value is 3, the same
            // shape as bass_b_5's final call but with first argument 2; sections 10 and 12 spawn
            // it.
            riffH.AddNode(1, 0);
            riffH.AddNode(1, 4);
            riffH.AddNode(1, 8);
            riffH.AddNode(1, 10);
            riffH.AddNode(2, 12);
            riffH.AddNode(1, 14);
            riffH.AddNode(1, 0, 2);
            riffH.AddNode(1, 4, 2);
            riffH.AddNode(1, 8, 2);
            riffH.AddSustainNode(2, 10, 2, 3, 0);
            riffH.DetermineNodesRequired();
            level.AddElement(riffH);

            // SECTIONS //

            level.AddSection();
            // Each section block indexes the section created by the AddSection call just before
            // it, so the literal index has to equal the number of earlier AddSection calls;
            // inserting or removing a block shifts every later index.
            level.sections[0]._name = "0 - Intro";
            // Section 0 clears the activated-elements requirement explicitly and relies on one
            // completed bar instead. Its spawn lists are empty lists rather than null.
            level.sections[0].requiresXNumberOfActivatedElements = false;
            level.sections[0].requiresXNumberOfBarsCompleted = true;
            level.sections[0].barsCompletedRequired = 1;
            level.sections[0].backingTracks = new List<string>() { "murmer", "organ_c_1" };
            level.sections[0].initialSpawnElements = new List<string>() { };
            level.sections[0].spawnOrder = new List<string>() { };

            level.AddSection();
            // From here on, most sections set requiresXNumberOfActivatedElements with a count;
            // sections 11 and 13 set requiresXNumberOfBarsCompleted instead.
            level.sections[1]._name = "1 - A";
            level.sections[1].requiresXNumberOfActivatedElements = true;
            level.sections[1].activatedElementsRequired = 2;
            // Backing-track names such as "murmer_2" and "organ_c_1" are plain strings matching
            // constructor names above, so a misspelling here would not be caught by the compiler.
            level.sections[1].backingTracks = new List<string>() { "hiHat", "clap", "kick", "murmer_2", "organ_c_1" };
            level.sections[1].initialSpawnElements = new List<string>() { "bass_b_1", "cowbell_1", "toms_1" };
            level.sections[1].spawnOrder = new List<string>() { "piano_1" };

            level.AddSection();
            level.sections[2]._name = "2 - B";
            level.sections[2].requiresXNumberOfActivatedElements = true;
            level.sections[2].activatedElementsRequired = 2;
            level.sections[2].backingTracks = new List<string>() { "hiHat", "kick", "clap", "crowd" };
            level.sections[2].initialSpawnElements = new List<string>() { "bass_b_5", "toms_1" };
            level.sections[2].spawnOrder = new List<string>() { "cowbell_2" };

            level.AddSection();
            level.sections[3]._name = "3 - A";
            level.sections[3].requiresXNumberOfActivatedElements = true;
            level.sections[3].activatedElementsRequired = 2;
            level.sections[3].backingTracks = new List<string>() { "hiHat", "clap", "kick", "bass_b_1", "cowbell_2" };
            // AddStickyElement takes the element object, not its name. In each section that uses
            // it, the sticky element also appears by name in that section's initialSpawnElements
            // or spawnOrder: lead_1 here, lead_2 in section 4, organ_1 in section 5 and organ_b_1
            // in section 6.
            level.sections[3].AddStickyElement(lead1);
            level.sections[3].initialSpawnElements = new List<string>() { "toms_1", "piano_1", "arp_1" };
            level.sections[3].spawnOrder = new List<string>() { "lead_1" };

            level.AddSection();
            level.sections[4]._name = "4 - B";
            level.sections[4].requiresXNumberOfActivatedElements = true;
            level.sections[4].activatedElementsRequired = 1;
            level.sections[4].backingTracks = new List<string>() { "hiHat", "kick", "clap", "bass_b_5", "toms_1" };
            level.sections[4].initialSpawnElements = new List<string>() { "lead_2", "cowbell_1" };
            level.sections[4].AddStickyElement(lead2);
            level.sections[4].spawnOrder = new List<string>() { "organ_1", "organ_2" };

            level.AddSection();
            level.sections[5]._name = "5 - C";
            level.sections[5].requiresXNumberOfActivatedElements = true;
            level.sections[5].activatedElementsRequired = 2;
            // Sections 5 and 6 both set transitionOutCues to "fx_1", a name that section 13 also
            // lists among its backing tracks.
            level.sections[5].transitionOutCues = new List<string>() { "fx_1" };
            level.sections[5].backingTracks = new List<string>() { "hiHat", "kick", "clap", "bass_b_2", "cowbell_1", "pad_1" };
            level.sections[5].initialSpawnElements = new List<string>() { "piano_2" };
            level.sections[5].AddStickyElement(organ1);
            level.sections[5].spawnOrder = new List<string>() { "organ_1", "organ_2" };

            level.AddSection();
            level.sections[6]._name = "6 - D";
            level.sections[6].requiresXNumberOfActivatedElements = true;
            // Section 6 asks for 4 activated elements, the highest count in the level, while
            // offering two initial spawns and three names in spawnOrder.
            level.sections[6].activatedElementsRequired = 4;
            level.sections[6].backingTracks = new List<string>() { "pad_1" };
            level.sections[6].transitionOutCues = new List<string>() { "fx_1" };
            level.sections[6].initialSpawnElements = new List<string>() { "piano_1", "bass_b_6" };
            level.sections[6].AddStickyElement(organBasic1);
            level.sections[6].spawnOrder = new List<string>() { "organ_b_1", "cowbell_3", "kick_2" };

            level.AddSection();
            level.sections[7]._name = "7 - D";
            level.sections[7].requiresXNumberOfActivatedElements = true;
            level.sections[7].activatedElementsRequired = 2;
            level.sections[7].backingTracks = new List<string>() { "beat_1", "pad_1" , "hiHat" };
            // kick_2 and clap are spawned here while hiHat stays a backing track, so the same name
            // can be a backing track in one section and a spawn in another.
            level.sections[7].initialSpawnElements = new List<string>() { "kick_2", "clap" };
            level.sections[7].spawnOrder = new List<string>() { };

            level.AddSection();
            level.sections[8]._name = "8 - D";
            level.sections[8].requiresXNumberOfActivatedElements = true;
            level.sections[8].activatedElementsRequired = 3;
            level.sections[8].backingTracks = new List<string>() { "mix_1" };
            level.sections[8].initialSpawnElements = new List<string>() { "cowbell_3", "bass_b_2a" };
            level.sections[8].spawnOrder = new List<string>() { "piano_3" };

            level.AddSection();
            level.sections[9]._name = "9 - D2";
            level.sections[9].requiresXNumberOfActivatedElements = true;
            level.sections[9].activatedElementsRequired = 1;
            level.sections[9].backingTracks = new List<string>() { "mix_1" };
            level.sections[9].initialSpawnElements = new List<string>() { "harpsi_1", "arp_1" };
            level.sections[9].spawnOrder = new List<string>() { };

            level.AddSection();
            level.sections[10]._name = "10 - D2";
            level.sections[10].requiresXNumberOfActivatedElements = true;
            level.sections[10].activatedElementsRequired = 1;
            level.sections[10].backingTracks = new List<string>() { "mix_1" };
            level.sections[10].initialSpawnElements = new List<string>() { "riff_hoover" };
            level.sections[10].spawnOrder = new List<string>() { };

            level.AddSection();
            level.sections[11]._name = "11 - D3";
            // Section 11 sets only the bars-completed flag and a count of 4, without touching the
            // activated-elements fields.
            level.sections[11].requiresXNumberOfBarsCompleted = true;
            level.sections[11].barsCompletedRequired = 4;  
            level.sections[11].backingTracks = new List<string>() { "mix_1" };
            level.sections[11].initialSpawnElements = new List<string>() { "harpsi_1" };
            level.sections[11].spawnOrder = new List<string>() { };

            level.AddSection();
            level.sections[12]._name = "12 - D4";
            level.sections[12].requiresXNumberOfActivatedElements = true;
            level.sections[12].activatedElementsRequired = 1;
            level.sections[12].backingTracks = new List<string>() { "mix_1" };
            level.sections[12].initialSpawnElements = new List<string>() { "riff_hoover" };
            level.sections[12].spawnOrder = new List<string>() { };

            level.AddSection();
            level.sections[13]._name = "13 - outro";
            level.sections[13].requiresXNumberOfBarsCompleted = true;
            level.sections[13].barsCompletedRequired = 4;
            // The outro brings back kick, bass_b_1 and crowd from earlier sections alongside
            // "fx_1", and both its spawn lists are empty.
            level.sections[13].backingTracks = new List<string>() { "kick", "bass_b_1", "fx_1", "crowd" };
            level.sections[13].initialSpawnElements = new List<string>() { };
            level.sections[13].spawnOrder = new List<string>() { };

            // Play list entries are section indices, so each call depends on the order of the
            // AddSection calls above; sections 4, 11 and 12 are built but no entry here names
            // them.
            level.AddSectionToPlayList(0);
            level.AddSectionToPlayList(1);
            level.AddSectionToPlayList(2);
            level.AddSectionToPlayList(3);
            level.AddSectionToPlayList(5);
            level.AddSectionToPlayList(6);
            level.AddSectionToPlayList(7);
            level.AddSectionToPlayList(8);
            level.AddSectionToPlayList(9);
            level.AddSectionToPlayList(10);
            level.AddSectionToPlayList(13);
            // endSection is set on section 13, the last index added to the play list, just before
            // the finished level is returned.
            level.sections[13].endSection = true;

            return level;
        }
    }
}
