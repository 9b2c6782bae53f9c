/*
 * Builds one playable level entirely in code and returns it. A JamLevel is created first, then
 * filled with named JamElement instances, then with twelve JamSection instances, then given a play
 * order, and finally its last section is marked as the end. Each element goes through the same
 * steps in the same order: construct it, optionally call BuildSequenceList, add nodes, call
 * DetermineNodesRequired, then pass it to level.AddElement. Sections link back to elements in two
 * ways. AddStickyElement takes the element object, while backingTracks, initialSpawnElements and
 * spawnOrder take the element's string name, so names and objects must stay in step.
 */
namespace Jammer
{
    /// <summary>
    /// Has no fields and one method, so each call to RunScript builds a new level and new elements
    /// from nothing.
    /// </summary>
    public static class Script_Level_3
    {
        /// <summary>
        /// All elements are built before any section because AddStickyElement takes the element
        /// variables declared above it. Moving a section block above an element it uses would not
        /// compile.
        /// </summary>
        public static JamLevel RunScript()
        {
            // This single container receives every AddElement, AddSection and AddSectionToPlayList
            // call below, and it is the value returned at the end.
            JamLevel level = new JamLevel();

            // The constructor's numeric argument sets a limit that the optional third AddNode
            // argument stays within. bass_1 is built with 2, and all its three-argument calls pass
            // 2. The same holds for every element in this file: mFlutes_1 (4) uses 2 to 4, and
            // piano_3 (8) uses 2 to 8. Keep new three-argument calls within this number to match
            // the rest of the file.
            JamElement bass_1 = new JamElement("bass_1", 2, PolychromeLib.SoundCategory.Bass);
            bass_1.AddNode(0, 0);
            // The second argument is a float literal here, while other calls pass whole numbers,
            // so AddNode accepts a float in that position.
            bass_1.AddNode(2, 8.0f);
            bass_1.AddNode(0, 0, 2);
            bass_1.AddNode(2, 6, 2);
            bass_1.AddNode(3, 12, 2);
            // DetermineNodesRequired comes after the element's last node call and before
            // AddElement, the order every element here follows. bass_1 passes 2, while kick_1 and
            // hiHat_1, for example, call it with no argument.
            bass_1.DetermineNodesRequired(2);
            level.AddElement(bass_1);

            JamElement bass_2 = new JamElement("bass_2", 2, PolychromeLib.SoundCategory.Bass);
            bass_2.AddNode(0, 0);
            bass_2.AddNode(2, 4);
            bass_2.AddNode(0, 8);
            bass_2.AddNode(0, 4, 2);
            bass_2.AddNode(2, 8, 2);
            bass_2.AddNode(3, 12, 2);
            bass_2.DetermineNodesRequired(2);
            level.AddElement(bass_2);

            JamElement bass_3 = new JamElement("bass_3", 2, PolychromeLib.SoundCategory.Bass);
            bass_3.AddNode(0, 0);
            bass_3.DetermineNodesRequired(2);
            level.AddElement(bass_3);

            // kick_1 is the only element built with SoundCategory.Percussion. clap, drums_1 and
            // drums_2 use SoundCategory.Drums.
            JamElement kick_1 = new JamElement("kick_1", 1, PolychromeLib.SoundCategory.Percussion);
            kick_1.AddNode(1, 0);
            kick_1.AddNode(1, 8);
            kick_1.DetermineNodesRequired();
            level.AddElement(kick_1);

            JamElement hiHat_1 = new JamElement("hiHat_1", 2, PolychromeLib.SoundCategory.Hats);
            // The two-argument calls and the calls ending in 2 use the same second-argument
            // values, 0, 4, 6, 8, 10, 12 and 14.
            hiHat_1.AddNode(1, 0);
            hiHat_1.AddNode(1, 4);
            hiHat_1.AddNode(1, 6);
            hiHat_1.AddNode(1, 8);
            hiHat_1.AddNode(1, 10);
            hiHat_1.AddNode(1, 12);
            hiHat_1.AddNode(1, 14);

            hiHat_1.AddNode(1, 0, 2);
            hiHat_1.AddNode(1, 4, 2);
            hiHat_1.AddNode(1, 6, 2);
            hiHat_1.AddNode(1, 8, 2);
            hiHat_1.AddNode(1, 10, 2);
            hiHat_1.AddNode(1, 12, 2);
            hiHat_1.AddNode(1, 14, 2);
            hiHat_1.DetermineNodesRequired();
            level.AddElement(hiHat_1);

            JamElement hiHat_2 = new JamElement("hiHat_2", 2, PolychromeLib.SoundCategory.Hats);
            // Matches hiHat_1 except for two extra positions in each group: 2 and 5 among the
            // two-argument calls, and 2 and 9 among the calls ending in 2.
            hiHat_2.AddNode(1, 0);
            hiHat_2.AddNode(1, 2);
            hiHat_2.AddNode(1, 4);
            hiHat_2.AddNode(1, 5);
            hiHat_2.AddNode(1, 6);
            hiHat_2.AddNode(1, 8);
            hiHat_2.AddNode(1, 10);
            hiHat_2.AddNode(1, 12);
            hiHat_2.AddNode(1, 14);

            hiHat_2.AddNode(1, 0, 2);
            hiHat_2.AddNode(1, 2, 2);
            hiHat_2.AddNode(1, 4, 2);
            hiHat_2.AddNode(1, 6, 2);
            hiHat_2.AddNode(1, 8, 2);
            hiHat_2.AddNode(1, 9, 2);
            hiHat_2.AddNode(1, 10, 2);
            hiHat_2.AddNode(1, 12, 2);
            hiHat_2.AddNode(1, 14, 2);
            hiHat_2.DetermineNodesRequired();
            level.AddElement(hiHat_2);

            // Calls are grouped by first argument, all 0s and then all 2s, and each group mixes
            // two- and three-argument forms.
            JamElement drums_1 = new JamElement("drums_1", 2, PolychromeLib.SoundCategory.Drums);
            drums_1.AddNode(0, 0);
            drums_1.AddNode(0, 8);
            drums_1.AddNode(0, 0, 2);
            drums_1.AddNode(0, 8, 2);
            drums_1.AddNode(2, 0);
            drums_1.AddNode(2, 4);
            drums_1.AddNode(2, 10);
            drums_1.AddNode(2, 12);
            drums_1.AddNode(2, 14);
            drums_1.AddNode(2, 4, 2);
            drums_1.AddNode(2, 8, 2);
            drums_1.DetermineNodesRequired(2);
            level.AddElement(drums_1);

            JamElement drums_2 = new JamElement("drums_2", 2, PolychromeLib.SoundCategory.Drums);
            drums_2.AddNode(2, 4);
            drums_2.AddNode(2, 6);
            drums_2.AddNode(2, 8);
            drums_2.AddNode(2, 10);
            drums_2.AddNode(2, 12);
            drums_2.AddNode(2, 4, 2);
            drums_2.AddNode(2, 8, 2);
            drums_2.DetermineNodesRequired(2);
            level.AddElement(drums_2);

            JamElement clap = new JamElement("clap", 1, PolychromeLib.SoundCategory.Drums);
            clap.AddNode(1, 4);
            clap.AddNode(1, 12);
            clap.DetermineNodesRequired(2);
            level.AddElement(clap);

            JamElement lfoFun_1 = new JamElement("lfoFun_1", 1, PolychromeLib.SoundCategory.LFO);
            // lfoFun_1 and lfoFun_2 get identical node calls: first argument 1 at positions 0 to
            // 14 in steps of 2.
            lfoFun_1.AddNode(1, 0);
            lfoFun_1.AddNode(1, 2);
            lfoFun_1.AddNode(1, 4);
            lfoFun_1.AddNode(1, 6);
            lfoFun_1.AddNode(1, 8);
            lfoFun_1.AddNode(1, 10);
            lfoFun_1.AddNode(1, 12);
            lfoFun_1.AddNode(1, 14);
            lfoFun_1.DetermineNodesRequired();
            level.AddElement(lfoFun_1);

            JamElement lfoFun_2 = new JamElement("lfoFun_2", 1, PolychromeLib.SoundCategory.LFO);
            lfoFun_2.AddNode(1, 0);
            lfoFun_2.AddNode(1, 2);
            lfoFun_2.AddNode(1, 4);
            lfoFun_2.AddNode(1, 6);
            lfoFun_2.AddNode(1, 8);
            lfoFun_2.AddNode(1, 10);
            lfoFun_2.AddNode(1, 12);
            lfoFun_2.AddNode(1, 14);
            lfoFun_2.DetermineNodesRequired();
            level.AddElement(lfoFun_2);

            // The name swoop is also used as a cue string by later sections. AFlutes_1 and
            // AFlutes_1_2nd put it in transitionInCues, and Solo puts it in transitionOutCues, so
            // those strings match the name given here.
            JamElement swoop = new JamElement("swoop", 2, PolychromeLib.SoundCategory.FX);
            swoop.AddNode(2, 0);
            swoop.DetermineNodesRequired();
            level.AddElement(swoop);

            JamElement marimba_1 = new JamElement("marimba_1", 8, PolychromeLib.SoundCategory.Piano);
            // BuildSequenceList receives eight strings, which matches the 8 passed to the
            // constructor. The same holds for mFlutes_2, piano_3 and piano_5, the only other
            // elements that call it. Each call has a name in the first and fifth positions and "x"
            // in the other six.
            marimba_1.BuildSequenceList("marimba_1a", "x", "x", "x", "marimba_1b", "x", "x", "x");
            marimba_1.AddNode(2, 0);
            marimba_1.DetermineNodesRequired();
            level.AddElement(marimba_1);

            // Built with 4, so its three-argument calls run from 2 to 4. Its second arguments
            // reach 15, the highest second argument used in this file.
            JamElement mFlutes_1 = new JamElement("mFlutes_1", 4, PolychromeLib.SoundCategory.Flutes);
            mFlutes_1.AddNode(0, 0);
            mFlutes_1.AddNode(1, 2);
            mFlutes_1.AddNode(2, 4);
            mFlutes_1.AddNode(3, 5);
            mFlutes_1.AddNode(2, 8);
            mFlutes_1.AddNode(1, 9);
            mFlutes_1.AddNode(2, 11);
            mFlutes_1.AddNode(3, 13);
            mFlutes_1.AddNode(2, 15);

            mFlutes_1.AddNode(1, 1, 2);
            // AddSustainNode takes four integers. Its third argument stays within the same 2-to-4
            // range as AddNode's third argument for this element, and its fourth is 4 here and 3
            // in the later call.
            mFlutes_1.AddSustainNode(1, 6, 2, 4);
            mFlutes_1.AddNode(0, 0, 3);
            mFlutes_1.AddNode(1, 2, 3);
            mFlutes_1.AddNode(2, 4, 3);
            mFlutes_1.AddNode(3, 5, 3);
            mFlutes_1.AddNode(2, 7, 3);
            mFlutes_1.AddNode(0, 9, 3);
            mFlutes_1.AddNode(1, 11, 3);
            mFlutes_1.AddNode(1, 12, 3);

            mFlutes_1.AddNode(2, 0, 4);
            mFlutes_1.AddNode(2, 4, 4);
            mFlutes_1.AddSustainNode(3, 8, 4, 3);
            mFlutes_1.DetermineNodesRequired();
            level.AddElement(mFlutes_1);

            // Node calls are laid out in blocks by third argument. The two-argument calls come
            // first, then one block for each value from 2 to 8, which is the constructor's 8.
            JamElement mFlutes_2 = new JamElement("mFlutes_2", 8, PolychromeLib.SoundCategory.Flutes);
            mFlutes_2.BuildSequenceList("mFlutes_2a", "x", "x", "x", "mFlutes_2b", "x", "x", "x");
            mFlutes_2.AddNode(2, 0);
            mFlutes_2.AddNode(1, 4);
            mFlutes_2.AddNode(2, 6);
            mFlutes_2.AddNode(0, 8);
            mFlutes_2.AddNode(2, 10);
            mFlutes_2.AddNode(1, 12);
            mFlutes_2.AddNode(2, 14);

            mFlutes_2.AddNode(1, 0, 2);
            mFlutes_2.AddNode(0, 4, 2);
            mFlutes_2.AddNode(2, 8, 2);
            mFlutes_2.AddNode(1, 12, 2);

            mFlutes_2.AddNode(1, 0, 3);
            mFlutes_2.AddNode(2, 4, 3);
            mFlutes_2.AddNode(1, 5, 3);
            mFlutes_2.AddNode(0, 8, 3);
            mFlutes_2.AddNode(1, 10, 3);
            mFlutes_2.AddNode(2, 12, 3);
            mFlutes_2.AddNode(3, 13, 3);

            mFlutes_2.AddNode(0, 0, 4);
            mFlutes_2.AddNode(1, 2, 4);
            mFlutes_2.AddNode(3, 3, 4);
            mFlutes_2.AddNode(2, 5, 4);
            mFlutes_2.AddNode(1, 7, 4);
            mFlutes_2.AddNode(0, 10, 4);
            mFlutes_2.AddNode(1, 12, 4);

            mFlutes_2.AddNode(3, 0, 5);
            mFlutes_2.AddNode(1, 4, 5);
            mFlutes_2.AddNode(0, 8, 5);
            mFlutes_2.AddNode(3, 10, 5);
            mFlutes_2.AddNode(1, 12, 5);
            mFlutes_2.AddNode(0, 14, 5);

            mFlutes_2.AddNode(1, 0, 6);
            mFlutes_2.AddNode(0, 2, 6);
            mFlutes_2.AddNode(1, 4, 6);
            mFlutes_2.AddNode(2, 6, 6);
            mFlutes_2.AddNode(3, 8, 6);
            mFlutes_2.AddNode(3, 12, 6);

            mFlutes_2.AddNode(2, 0, 7);
            mFlutes_2.AddNode(3, 4, 7);
            mFlutes_2.AddNode(2, 8, 7);
            mFlutes_2.AddNode(3, 10, 7);
            mFlutes_2.AddNode(0, 12, 7);
            mFlutes_2.AddNode(1, 14, 7);

            mFlutes_2.AddNode(3, 0, 8);
            mFlutes_2.AddNode(2, 2, 8);
            mFlutes_2.AddNode(1, 4, 8);
            mFlutes_2.AddNode(0, 6, 8);
            mFlutes_2.AddNode(1, 8, 8);
            mFlutes_2.AddNode(2, 9, 8);
            mFlutes_2.AddNode(3, 11, 8);
            mFlutes_2.DetermineNodesRequired();
            level.AddElement(mFlutes_2);


            // organ_1 and organ_2 each get the single node (0, 0) and differ only in constructor
            // count, 2 versus 4. Like marimba_1 and the piano elements, both use
            // SoundCategory.Piano.
            JamElement organ_1 = new JamElement("organ_1", 2, PolychromeLib.SoundCategory.Piano);
            organ_1.AddNode(0, 0);
            organ_1.DetermineNodesRequired();
            level.AddElement(organ_1);

            JamElement organ_2 = new JamElement("organ_2", 4, PolychromeLib.SoundCategory.Piano);
            organ_2.AddNode(0, 0);
            organ_2.DetermineNodesRequired();
            level.AddElement(organ_2);

            JamElement piano_1 = new JamElement("piano_1", 2, PolychromeLib.SoundCategory.Piano);
            piano_1.AddNode(0, 0);
            // Several second-argument positions here get more than one node. At 2, 4 and 8 there
            // are calls with first argument 1 and with first argument 3.
            piano_1.AddNode(1, 2);
            piano_1.AddNode(3, 2);
            piano_1.AddNode(1, 4);
            piano_1.AddNode(3, 4);
            piano_1.AddNode(0, 6);
            piano_1.AddNode(1, 8);
            piano_1.AddNode(3, 8);

            piano_1.AddNode(1, 0, 2);
            piano_1.AddNode(2, 0, 2);
            piano_1.AddNode(0, 2, 2);
            // The two AddSustainNode calls differ only in first argument, 1 and 2, so the same
            // span is given two sustained nodes.
            piano_1.AddSustainNode(1, 6, 2, 3);
            piano_1.AddSustainNode(2, 6, 2, 3);

            piano_1.DetermineNodesRequired(2);
            level.AddElement(piano_1);

            JamElement piano_2 = new JamElement("piano_2", 2, PolychromeLib.SoundCategory.Piano);
            piano_2.AddNode(1, 0);
            piano_2.AddNode(1, 2);
            piano_2.AddNode(1, 4);
            piano_2.AddNode(2, 8);
            piano_2.AddNode(2, 10);
            piano_2.AddNode(2, 12);

            piano_2.AddNode(0, 0, 2);
            piano_2.AddNode(0, 2, 2);
            piano_2.AddNode(0, 4, 2);
            piano_2.DetermineNodesRequired(2);
            level.AddElement(piano_2);

            // Built with 8 and given a BuildSequenceList of eight strings, like marimba_1. Its
            // node blocks cover third arguments 2 through 8.
            JamElement piano_3 = new JamElement("piano_3", 8, PolychromeLib.SoundCategory.Piano);
            piano_3.BuildSequenceList("piano_3a", "x", "x", "x", "piano_3b", "x", "x", "x");
            piano_3.AddNode(1, 0);
            piano_3.AddNode(2, 2);
            piano_3.AddNode(2, 4);
            piano_3.AddNode(2, 6);
            piano_3.AddNode(2, 8);

            piano_3.AddNode(1, 4, 2);
            piano_3.AddNode(1, 8, 2);
            piano_3.AddNode(0, 10, 2);

            piano_3.AddNode(2, 0, 3);
            piano_3.AddNode(3, 2, 3);
            piano_3.AddNode(3, 4, 3);
            piano_3.AddNode(3, 6, 3);
            piano_3.AddNode(3, 8, 3);
            piano_3.AddNode(3, 12, 3);

            piano_3.AddNode(3, 0, 4);
            piano_3.AddNode(3, 4, 4);
            piano_3.AddNode(1, 8, 4);

            piano_3.AddNode(0, 0, 5);
            piano_3.AddNode(1, 2, 5);
            piano_3.AddNode(1, 4, 5);
            piano_3.AddNode(1, 6, 5);
            piano_3.AddNode(1, 8, 5);

            piano_3.AddNode(1, 4, 6);
            piano_3.AddNode(0, 8, 6);
            piano_3.AddNode(1, 10, 6);

            piano_3.AddNode(1, 0, 7);
            piano_3.AddNode(1, 2, 7);
            piano_3.AddNode(1, 4, 7);
            piano_3.AddNode(1, 6, 7);
            piano_3.AddNode(1, 8, 7);
            piano_3.AddNode(0, 12, 7);
            piano_3.AddNode(0, 14, 7);

            piano_3.AddNode(1, 0, 8);
            piano_3.AddNode(1, 2, 8);
            piano_3.AddNode(2, 4, 8);
            piano_3.AddNode(2, 6, 8);
            piano_3.AddNode(2, 8, 8);
            piano_3.AddNode(3, 10, 8);
            piano_3.AddNode(3, 12, 8);

            piano_3.DetermineNodesRequired();
            level.AddElement(piano_3);

            // Built with 4, so its third arguments run from 2 to 4. Unlike mFlutes_1, which is
            // also built with 4, it passes 2 to DetermineNodesRequired.
            JamElement piano_4 = new JamElement("piano_4", 4, PolychromeLib.SoundCategory.Piano);
            piano_4.AddNode(3, 0);
            piano_4.AddNode(2, 2);
            piano_4.AddNode(0, 4);
            piano_4.AddNode(1, 6);
            piano_4.AddNode(3, 8);
            piano_4.AddNode(2, 10);
            piano_4.AddNode(0, 12);
            piano_4.AddNode(1, 14);

            piano_4.AddNode(3, 0, 2);
            piano_4.AddNode(2, 2, 2);
            piano_4.AddNode(0, 4, 2);
            piano_4.AddNode(1, 6, 2);
            piano_4.AddNode(2, 8, 2);
            piano_4.AddNode(2, 10, 2);
            piano_4.AddNode(2, 12, 2);

            piano_4.AddNode(3, 0, 3);
            piano_4.AddNode(2, 2, 3);
            piano_4.AddNode(0, 4, 3);
            piano_4.AddNode(1, 6, 3);
            piano_4.AddNode(3, 8, 3);
            piano_4.AddNode(2, 10, 3);
            piano_4.AddNode(0, 12, 3);

            piano_4.AddNode(0, 12, 3);
            piano_4.AddNode(1, 14, 3);

            piano_4.AddNode(3, 0, 4);
            piano_4.AddNode(2, 2, 4);
            piano_4.AddNode(0, 4, 4);
            piano_4.AddNode(2, 6, 4);
            piano_4.AddNode(2, 12, 4);

            piano_4.DetermineNodesRequired(2);
            level.AddElement(piano_4);

            // Follows the same layout as piano_3: eight sequence strings, two-argument calls
            // first, then blocks for third arguments 2 through 8 in order.
            JamElement piano_5 = new JamElement("piano_5", 8, PolychromeLib.SoundCategory.Piano);
            piano_5.BuildSequenceList("piano_5a", "x", "x", "x", "piano_5b", "x", "x", "x");
            piano_5.AddNode(3, 0);
            piano_5.AddNode(0, 2);
            piano_5.AddNode(1, 4);
            piano_5.AddNode(0, 6);
            piano_5.AddNode(2, 8);
            piano_5.AddNode(1, 10);

            piano_5.AddNode(3, 0, 2);
            piano_5.AddNode(1, 6, 2);

            piano_5.AddNode(3, 0, 3);
            piano_5.AddNode(1, 2, 3);
            piano_5.AddNode(2, 4, 3);
            piano_5.AddNode(3, 6, 3);
            piano_5.AddNode(0, 8, 3);
            piano_5.AddNode(2, 10, 3);
            piano_5.AddNode(3, 12, 3);
            piano_5.AddNode(1, 14, 3);

            piano_5.AddNode(1, 0, 4);
            piano_5.AddNode(1, 4, 4);
            piano_5.AddNode(1, 8, 4);
            piano_5.AddNode(1, 10, 4);

            piano_5.AddNode(2, 0, 5);
            piano_5.AddNode(1, 2, 5);
            piano_5.AddNode(0, 4, 5);
            piano_5.AddNode(3, 6, 5);

            piano_5.AddNode(1, 0, 6);
            piano_5.AddNode(0, 4, 6);
            piano_5.AddNode(2, 6, 6);
            piano_5.AddNode(2, 7, 6);
            piano_5.AddNode(2, 10, 6);
            piano_5.AddNode(1, 12, 6);

            piano_5.AddNode(2, 4, 7);
            piano_5.AddNode(0, 6, 7);
            piano_5.AddNode(3, 9, 7);
            piano_5.AddNode(3, 10, 7);
            piano_5.AddNode(3, 12, 7);
            piano_5.AddNode(3, 14, 7);

            piano_5.AddNode(3, 0, 8);
            piano_5.AddNode(3, 4, 8);
            piano_5.AddNode(1, 8, 8);
            piano_5.AddNode(0, 10, 8);
            piano_5.DetermineNodesRequired();
            level.AddElement(piano_5);

            // Each section sets exactly one of two gating flags together with its matching count.
            // Intro and Outro set requiresXNumberOfBarsCompleted with barsCompletedRequired (1 and
            // 8). The ten sections between them set requiresXNumberOfActivatedElements with
            // activatedElementsRequired.
            JamSection sec_1 = new JamSection();
            sec_1._name = "Intro";
            sec_1.requiresXNumberOfBarsCompleted = true;
            sec_1.barsCompletedRequired = 1;
            sec_1.backingTracks.Add("lfoFun_1");
            level.AddSection(sec_1);

            // The required count of 3 equals the number of elements this section brings in by
            // name: one in initialSpawnElements (clap) plus two in spawnOrder (bass_1 and
            // drums_1). Every later section with an element count keeps the same sum. B needs 2,
            // from bass_2 plus piano_3, and the rest need 1, from a single initial spawn.
            JamSection sec_2 = new JamSection();
            sec_2._name = "A";
            sec_2.requiresXNumberOfActivatedElements = true;
            sec_2.activatedElementsRequired = 3;
            sec_2.backingTracks.Add("kick_1");
            sec_2.backingTracks.Add("lfoFun_1");
            sec_2.initialSpawnElements.Add("clap");
            sec_2.spawnOrder.Add("bass_1");
            sec_2.spawnOrder.Add("drums_1");
            // AddStickyElement takes the element objects rather than names. Here the two sticky
            // elements are exactly the two spawnOrder entries.
            sec_2.AddStickyElement(bass_1);
            sec_2.AddStickyElement(drums_1);
            level.AddSection(sec_2);

            JamSection sec_3 = new JamSection();
            sec_3._name = "APlusPiano";
            sec_3.requiresXNumberOfActivatedElements = true;
            sec_3.activatedElementsRequired = 1;
            // The backing tracks are kick_1 from section A plus clap, bass_1 and drums_1, the
            // three elements A brought in. lfoFun_1, which backed A, is dropped here.
            sec_3.backingTracks.Add("kick_1");
            sec_3.backingTracks.Add("bass_1");
            sec_3.backingTracks.Add("clap");
            sec_3.backingTracks.Add("drums_1");
            sec_3.initialSpawnElements.Add("piano_1");
            sec_3.AddStickyElement(piano_1);
            level.AddSection(sec_3);

            JamSection sec_4 = new JamSection();
            sec_4._name = "AFlutes_1";
            sec_4.requiresXNumberOfActivatedElements = true;
            sec_4.activatedElementsRequired = 1;
            sec_4.backingTracks.Add("kick_1");
            sec_4.backingTracks.Add("bass_1");
            sec_4.backingTracks.Add("clap");
            sec_4.backingTracks.Add("drums_1");
            // AFlutes_1 and AFlutes_1_2nd are the only sections that fill transitionInCues, and
            // both use swoop. The other sections that use cues put them in transitionOutCues.
            sec_4.transitionInCues.Add("swoop");
            sec_4.initialSpawnElements.Add("mFlutes_1");
            sec_4.AddStickyElement(mFlutes_1);
            level.AddSection(sec_4);

            JamSection sec_5 = new JamSection();
            sec_5._name = "AStrings";
            sec_5.requiresXNumberOfActivatedElements = true;
            sec_5.activatedElementsRequired = 1;
            sec_5.backingTracks.Add("kick_1");
            sec_5.backingTracks.Add("bass_1");
            sec_5.backingTracks.Add("clap");
            sec_5.backingTracks.Add("drums_1");
            sec_5.initialSpawnElements.Add("piano_1");
            sec_5.transitionOutCues.Add("rainStick");
            sec_5.AddStickyElement(piano_1);
            level.AddSection(sec_5);

            JamSection sec_6 = new JamSection();
            sec_6._name = "AFlutes_2";
            sec_6.requiresXNumberOfActivatedElements = true;
            sec_6.activatedElementsRequired = 1;
            sec_6.backingTracks.Add("kick_1");
            sec_6.backingTracks.Add("bass_1");
            sec_6.backingTracks.Add("clap");
            sec_6.backingTracks.Add("drums_1");
            sec_6.transitionOutCues.Add("fx_1");
            sec_6.initialSpawnElements.Add("mFlutes_2");
            level.AddSection(sec_6);
            sec_6.AddStickyElement(mFlutes_2);

            JamSection sec_7 = new JamSection();
            sec_7._name = "B";
            sec_7.requiresXNumberOfActivatedElements = true;
            // B replaces drums_1 with drums_2 and bass_1 with bass_2, spawning bass_2 first and
            // piano_3 through spawnOrder. Both are made sticky.
            sec_7.activatedElementsRequired = 2;
            sec_7.backingTracks.Add("kick_1");
            sec_7.backingTracks.Add("drums_2");
            sec_7.backingTracks.Add("clap");
            sec_7.initialSpawnElements.Add("bass_2");
            sec_7.spawnOrder.Add("piano_3");
            sec_7.AddStickyElement(bass_2);
            sec_7.AddStickyElement(piano_3);
            level.AddSection(sec_7);

            JamSection sec_8 = new JamSection();
            sec_8._name = "Solo";
            sec_8.requiresXNumberOfActivatedElements = true;
            sec_8.activatedElementsRequired = 1;
            // Solo keeps bass_2, which was made sticky in B, as a backing track, but does not keep
            // piano_3.
            sec_8.backingTracks.Add("lfoFun_1");
            sec_8.backingTracks.Add("bass_2");
            sec_8.backingTracks.Add("clap");
            sec_8.initialSpawnElements.Add("piano_5");
            sec_8.transitionOutCues.Add("swoop");
            sec_8.AddStickyElement(piano_5);
            level.AddSection(sec_8);

            JamSection sec_9 = new JamSection();
            // This section and the next two repeat the element choices of APlusPiano, AFlutes_1
            // and AFlutes_2. The only difference is that lfoFun_1 is added to the backing tracks
            // here.
            sec_9._name = "APlusPiano@nd";
            sec_9.requiresXNumberOfActivatedElements = true;
            sec_9.activatedElementsRequired = 1;
            sec_9.backingTracks.Add("kick_1");
            sec_9.backingTracks.Add("bass_1");
            sec_9.backingTracks.Add("clap");
            sec_9.backingTracks.Add("drums_1");
            sec_9.backingTracks.Add("lfoFun_1");
            sec_9.initialSpawnElements.Add("piano_1");
            sec_9.AddStickyElement(piano_1);
            level.AddSection(sec_9);

            JamSection sec_10 = new JamSection();
            sec_10._name = "AFlutes_1_2nd";
            sec_10.requiresXNumberOfActivatedElements = true;
            sec_10.activatedElementsRequired = 1;
            sec_10.backingTracks.Add("kick_1");
            sec_10.backingTracks.Add("bass_1");
            sec_10.backingTracks.Add("clap");
            sec_10.backingTracks.Add("drums_1");
            sec_10.transitionInCues.Add("swoop");
            sec_10.initialSpawnElements.Add("mFlutes_1");
            sec_10.AddStickyElement(mFlutes_1);
            level.AddSection(sec_10);

            JamSection sec_11 = new JamSection();
            sec_11._name = "AFlutes_2andMarimba";
            sec_11.requiresXNumberOfActivatedElements = true;
            sec_11.activatedElementsRequired = 1;
            sec_11.backingTracks.Add("kick_1");
            sec_11.backingTracks.Add("bass_1");
            sec_11.backingTracks.Add("clap");
            sec_11.backingTracks.Add("drums_1");
            sec_11.transitionOutCues.Add("fx_1");
            sec_11.initialSpawnElements.Add("mFlutes_2");
            sec_11.AddStickyElement(mFlutes_2);
            level.AddSection(sec_11);

            JamSection sec_12 = new JamSection();
            sec_12._name = "Outro";
            // Outro waits for 8 bars instead of activated elements and brings in no elements by
            // name. AddScheduledCue queues fx_1 twice, with second arguments 0 and 4.
            sec_12.requiresXNumberOfBarsCompleted = true;
            sec_12.barsCompletedRequired = 8;
            sec_12.backingTracks.Add("kick_1");
            sec_12.backingTracks.Add("clap");
            sec_12.backingTracks.Add("lfoFun_1");
            sec_12.AddScheduledCue("fx_1", 0);
            sec_12.AddScheduledCue("fx_1", 4);
            level.AddSection(sec_12);

            // Play-list entries are section indices, here 0 through 11, each used once and in
            // order. If AddSection appends, these match the order of the twelve AddSection calls
            // above, so reordering those calls changes which section each index refers to.
            level.AddSectionToPlayList(0);
            level.AddSectionToPlayList(1);
            level.AddSectionToPlayList(2);
            level.AddSectionToPlayList(3);
            level.AddSectionToPlayList(4);
            level.AddSectionToPlayList(5);
            level.AddSectionToPlayList(6);
            level.AddSectionToPlayList(7);
            level.AddSectionToPlayList(8);
            level.AddSectionToPlayList(9);
            level.AddSectionToPlayList(10);
            level.AddSectionToPlayList(11);
            // Index 11 is the twelfth section added, Outro, assuming AddSection appends. The flag
            // is set through level.sections after both the AddSection and play-list calls, rather
            // than on sec_12 before it is added.
            level.sections[11].endSection = true;
            return level;
        }
    }
}
