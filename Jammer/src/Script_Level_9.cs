/*
 * Builds one level as a JamLevel and returns it. Each JamElement is created by name, filled with
 * AddNode and AddSustainNode calls, closed with DetermineNodesRequired and then passed to
 * AddElement. Ten JamSection objects then refer back to those elements by name through
 * backingTracks, initialSpawnElements, spawnOrder, scheduled elements, cues and blockedElements;
 * only AddStickyElement takes the element object itself. Every name a section uses matches the
 * first constructor argument of an element built earlier. Finally the sections are put into a play
 * list and the last one is marked as the end section.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Jammer;
using PolychromeLib;
namespace Jammer
{
    /// <summary>
    /// The class holds no fields. Each RunScript call creates new elements and sections and returns
    /// a new JamLevel.
    /// </summary>
    public static class Script_Level_9
    {
        //---------
        // Level 9
        //---------
        public static JamLevel RunScript()
        {
            JamLevel thisLevel = new JamLevel();

            //----------------------
            // Bass drum + trigger 1
            //----------------------
            JamElement bass_1 = new JamElement("bass_1", 2, SoundCategory.Bass);
            // In this method the first argument of AddNode is always 0 to 3, and the second is a
            // whole-number float from 0 to 14. When a third argument is given, it runs from 2 up
            // to the number passed second to the element's constructor. Calls without a third
            // argument form the first group. bass_1 was built with 2, and all its nodes leave the
            // third argument out.
            bass_1.AddNode(3, 0.0f);
            bass_1.AddNode(1, 1.0f);
            bass_1.AddNode(2, 3.0f);
            bass_1.AddNode(0, 5.0f);
            // Every element here calls DetermineNodesRequired once, after all its nodes are added
            // and before AddElement.
            bass_1.DetermineNodesRequired();
            thisLevel.AddElement(bass_1);

            //--------
            // Bass 2 
            //--------
            JamElement bass_2 = new JamElement("bass_2", 4, SoundCategory.Bass);
            // AddSustainNode appears in two forms here. The four-argument form is for the first
            // group. The five-argument form inserts the group number third, as in the later call
            // with 3. The last argument is 0 in every sustain call in this method.
            bass_2.AddSustainNode(0, 0.0f, 10, 0);
            bass_2.AddNode(1, 0.0f, 2);
            bass_2.AddNode(3, 1.0f, 2);
            bass_2.AddNode(1, 3.0f, 2);
            bass_2.AddNode(0, 5.0f, 2);
            bass_2.AddNode(1, 7.0f, 2);
            bass_2.AddNode(1, 8.0f, 2);
            bass_2.AddNode(0, 10.0f, 2);
            bass_2.AddNode(1, 12.0f, 2);
            bass_2.AddNode(3, 14.0f, 2);
            bass_2.AddSustainNode(0, 0.0f, 3, 10, 0);
            bass_2.AddNode(3, 0.0f, 4);
            bass_2.AddNode(1, 1.0f, 4);
            bass_2.AddNode(0, 3.0f, 4);
            bass_2.AddNode(1, 5.0f, 4);
            bass_2.AddNode(1, 7.0f, 4);
            bass_2.AddNode(1, 10.0f, 4);
            bass_2.AddNode(1, 13.0f, 4);
            // Only bass_2 and bass_3 pass 1.9f to DetermineNodesRequired. Every other element
            // calls it with no argument.
            bass_2.DetermineNodesRequired(1.9f);
            thisLevel.AddElement(bass_2);

            //----------------------
            // Bass drum + trigger 3
            //----------------------
            JamElement bass_3 = new JamElement("bass_3", 4, SoundCategory.Bass);
            // Group 3 of bass_3 repeats these nine first-group nodes exactly. Groups 2 and 4 keep
            // the same opening but change or drop the later nodes.
            bass_3.AddNode(3, 0.0f);
            bass_3.AddNode(1, 2.0f);
            bass_3.AddNode(2, 4.0f);
            bass_3.AddNode(0, 5.0f);
            bass_3.AddNode(3, 7.0f);
            bass_3.AddNode(1, 9.0f);
            bass_3.AddNode(2, 11.0f);
            bass_3.AddNode(0, 13.0f);
            bass_3.AddNode(0, 14.0f);
            bass_3.AddNode(3, 0.0f, 2);
            bass_3.AddNode(1, 2.0f, 2);
            bass_3.AddNode(2, 4.0f, 2);
            bass_3.AddNode(0, 5.0f, 2);
            bass_3.AddNode(3, 7.0f, 2);
            bass_3.AddNode(0, 10.0f, 2);
            bass_3.AddNode(0, 12.0f, 2);
            bass_3.AddNode(3, 0.0f, 3);
            bass_3.AddNode(1, 2.0f, 3);
            bass_3.AddNode(2, 4.0f, 3);
            bass_3.AddNode(0, 5.0f, 3);
            bass_3.AddNode(3, 7.0f, 3);
            bass_3.AddNode(1, 9.0f, 3);
            bass_3.AddNode(2, 11.0f, 3);
            bass_3.AddNode(0, 13.0f, 3);
            bass_3.AddNode(0, 14.0f, 3);
            bass_3.AddNode(3, 0.0f, 4);
            bass_3.AddNode(2, 2.0f, 4);
            bass_3.AddNode(3, 4.0f, 4);
            bass_3.AddNode(1, 5.0f, 4);
            bass_3.AddNode(1, 7.0f, 4);
            bass_3.AddNode(0, 10.0f, 4);
            bass_3.AddNode(0, 12.0f, 4);
            bass_3.DetermineNodesRequired(1.9f);
            thisLevel.AddElement(bass_3);

            //----------------------
            // Bass drum + trigger 4
            //----------------------
            JamElement bass_4 = new JamElement("bass_4", 2, SoundCategory.Bass);
            // bass_4 has two nodes in its first group and three from 10.0 onward in its second.
            bass_4.AddNode(1, 0.0f);
            bass_4.AddNode(1, 1.0f);
            bass_4.AddNode(1, 10.0f, 2);
            bass_4.AddNode(1, 12.0f, 2);
            bass_4.AddNode(0, 14.0f, 2);
            bass_4.DetermineNodesRequired();
            thisLevel.AddElement(bass_4);

            //---------
            // Brass 1
            //---------
            JamElement brass_1 = new JamElement("brass_1", 2, SoundCategory.Brass);
            // The second group of brass_1 starts with the same three nodes as the first, then adds
            // six more, all with first argument 3.
            brass_1.AddNode(1, 0.0f);
            brass_1.AddNode(1, 2.0f);
            brass_1.AddNode(0, 4.0f);
            brass_1.AddNode(1, 0.0f, 2);
            brass_1.AddNode(1, 2.0f, 2);
            brass_1.AddNode(0, 4.0f, 2);
            brass_1.AddNode(3, 6.0f, 2);
            brass_1.AddNode(3, 7.0f, 2);
            brass_1.AddNode(3, 9.0f, 2);
            brass_1.AddNode(3, 10.0f, 2);
            brass_1.AddNode(3, 12.0f, 2);
            brass_1.AddNode(3, 14.0f, 2);
            brass_1.DetermineNodesRequired();
            thisLevel.AddElement(brass_1);

            //---------
            // Brass 2
            //---------
            JamElement brass_2 = new JamElement("brass_2", 1, SoundCategory.Brass);
            // brass_2 is built with a group count of 1 and holds only one sustain node, in the
            // four-argument form.
            brass_2.AddSustainNode(1, 0.0f, 10, 0);
            brass_2.DetermineNodesRequired();
            thisLevel.AddElement(brass_2);

            //--------
            // Beat 1
            //--------
            JamElement beat_1 = new JamElement("beat_1", 4, SoundCategory.Beat);
            // beat_1 repeats the same six nodes in groups 1, 2 and 3. It ends with a single node
            // at 0.0 in group 4.
            beat_1.AddNode(0, 0.0f);
            beat_1.AddNode(2, 4.0f);
            beat_1.AddNode(0, 7.0f);
            beat_1.AddNode(0, 9.0f);
            beat_1.AddNode(0, 10.0f);
            beat_1.AddNode(2, 12.0f);
            beat_1.AddNode(0, 0.0f, 2);
            beat_1.AddNode(2, 4.0f, 2);
            beat_1.AddNode(0, 7.0f, 2);
            beat_1.AddNode(0, 9.0f, 2);
            beat_1.AddNode(0, 10.0f, 2);
            beat_1.AddNode(2, 12.0f, 2);
            beat_1.AddNode(0, 0.0f, 3);
            beat_1.AddNode(2, 4.0f, 3);
            beat_1.AddNode(0, 7.0f, 3);
            beat_1.AddNode(0, 9.0f, 3);
            beat_1.AddNode(0, 10.0f, 3);
            beat_1.AddNode(2, 12.0f, 3);
            beat_1.AddNode(0, 0.0f, 4);
            beat_1.DetermineNodesRequired();
            thisLevel.AddElement(beat_1);

            //--------
            // Beat 2
            //--------
            JamElement beat_2 = new JamElement("beat_2", 4, SoundCategory.Beat);
            // Groups 1 and 3 of beat_2 are identical. Group 2 adds a node at 7.0 with first
            // argument 2. Group 4 has a different pattern that alternates first arguments 0 and 1.
            beat_2.AddNode(0, 0.0f);
            beat_2.AddNode(2, 4.0f);
            beat_2.AddNode(0, 6.0f);
            beat_2.AddNode(0, 10.0f);
            beat_2.AddNode(2, 12.0f);
            beat_2.AddNode(0, 13.0f);
            beat_2.AddNode(0, 0.0f, 2);
            beat_2.AddNode(2, 4.0f, 2);
            beat_2.AddNode(0, 6.0f, 2);
            beat_2.AddNode(2, 7.0f, 2);
            beat_2.AddNode(0, 10.0f, 2);
            beat_2.AddNode(2, 12.0f, 2);
            beat_2.AddNode(0, 13.0f, 2);
            beat_2.AddNode(0, 0.0f, 3);
            beat_2.AddNode(2, 4.0f, 3);
            beat_2.AddNode(0, 6.0f, 3);
            beat_2.AddNode(0, 10.0f, 3);
            beat_2.AddNode(2, 12.0f, 3);
            beat_2.AddNode(0, 13.0f, 3);
            beat_2.AddNode(0, 0.0f, 4);
            beat_2.AddNode(1, 1.0f, 4);
            beat_2.AddNode(0, 3.0f, 4);
            beat_2.AddNode(1, 4.0f, 4);
            beat_2.AddNode(0, 6.0f, 4);
            beat_2.AddNode(1, 7.0f, 4);
            beat_2.AddNode(0, 9.0f, 4);
            beat_2.AddNode(1, 12.0f, 4);
            beat_2.DetermineNodesRequired();
            thisLevel.AddElement(beat_2);

            //--------
            // Beat 3
            //--------
            JamElement beat_3 = new JamElement("beat_3", 2, SoundCategory.Beat);
            // beat_3 has one node at 0.0 in each of its two groups. Section D uses it as its
            // backing track.
            beat_3.AddNode(1, 0.0f);
            beat_3.AddNode(1, 0.0f, 2);
            beat_3.DetermineNodesRequired();
            thisLevel.AddElement(beat_3);

            //--------
            // Beat 4
            //--------
            JamElement beat_4 = new JamElement("beat_4", 2, SoundCategory.Beat);
            // Both groups of beat_4 hold the same six nodes, and these are also the nodes of
            // beat_2's first group.
            beat_4.AddNode(0, 0.0f);
            beat_4.AddNode(2, 4.0f);
            beat_4.AddNode(0, 6.0f);
            beat_4.AddNode(0, 10.0f);
            beat_4.AddNode(2, 12.0f);
            beat_4.AddNode(0, 13.0f);
            beat_4.AddNode(0, 0.0f, 2);
            beat_4.AddNode(2, 4.0f, 2);
            beat_4.AddNode(0, 6.0f, 2);
            beat_4.AddNode(0, 10.0f, 2);
            beat_4.AddNode(2, 12.0f, 2);
            beat_4.AddNode(0, 13.0f, 2);
            beat_4.DetermineNodesRequired();
            thisLevel.AddElement(beat_4);

            //---------
            // elecToms
            //---------
            JamElement elecToms = new JamElement("elecToms", 1, SoundCategory.Perc);
            // elecToms is an initial spawn in section E and a backing track in section F.
            elecToms.AddNode(1, 0.0f);
            elecToms.AddNode(1, 2.0f);
            elecToms.AddNode(2, 4.0f);
            elecToms.DetermineNodesRequired();
            thisLevel.AddElement(elecToms);

            //--------
            // Perc 3
            //--------
            JamElement perc_3 = new JamElement("perc_3", 2, SoundCategory.Perc);
            // perc_3 has no node before 10.0 in either group.
            perc_3.AddNode(1, 10.0f);
            perc_3.AddNode(1, 12.0f);
            perc_3.AddNode(1, 10.0f, 2);
            perc_3.AddNode(1, 12.0f, 2);
            perc_3.DetermineNodesRequired();
            thisLevel.AddElement(perc_3);


            //---------
            // Perc 3 x
            //---------

            JamElement perc_3x = new JamElement("perc_3x", "perc_3", 2, SoundCategory.Perc);

            // perc_3x is built with perc_3 as a second constructor argument, and its four nodes
            // repeat perc_3's exactly.
            perc_3x.AddNode(1, 10.0f);
            perc_3x.AddNode(1, 12.0f);
            perc_3x.AddNode(1, 10.0f, 2);
            perc_3x.AddNode(1, 12.0f, 2);

            perc_3x.DetermineNodesRequired();
            // perc_3x and synA_2x each set blocker and list the other in blockedElements, so each
            // names the other. Both are also sticky elements in section B_2.
            perc_3x.blocker = true;
            perc_3x.blockedElements.Add("synA_2x");
            thisLevel.AddElement(perc_3x);

            //--------
            // Perc 4
            //--------
            JamElement perc_4 = new JamElement("perc_4", 2, SoundCategory.Perc);
            // perc_4 has no node at 0.0 in either group. It is added to section E through
            // spawnOrder and is also sticky there.
            perc_4.AddNode(1, 2.0f);
            perc_4.AddNode(2, 4.0f);
            perc_4.AddNode(2, 7.0f);
            perc_4.AddNode(1, 8.0f);
            perc_4.AddNode(1, 10.0f);
            perc_4.AddNode(2, 11.0f);
            perc_4.AddNode(2, 13.0f);
            perc_4.AddNode(1, 14.0f);
            perc_4.AddNode(1, 8.0f, 2);
            perc_4.AddNode(1, 9.0f, 2);
            perc_4.AddNode(1, 11.0f, 2);
            perc_4.AddNode(1, 12.0f, 2);
            perc_4.AddNode(1, 14.0f, 2);
            perc_4.DetermineNodesRequired();
            thisLevel.AddElement(perc_4);

            //----------
            // noisePerc
            //----------
            JamElement noisePerc = new JamElement("noisePerc", 1, SoundCategory.Perc);
            noisePerc.AddNode(1, 0.0f);
            noisePerc.AddNode(1, 2.0f);
            noisePerc.AddNode(2, 4.0f);
            noisePerc.AddNode(2, 5.0f);
            noisePerc.AddNode(1, 8.0f);
            noisePerc.AddNode(1, 9.0f);
            noisePerc.DetermineNodesRequired();
            thisLevel.AddElement(noisePerc);

            //-----------
            // Mellotron
            //-----------
            JamElement mellotron_1 = new JamElement("mellotron_1", 8, SoundCategory.Mellotron);
            // BuildSequenceList is given eight strings, the same count as the 8 passed to
            // mellotron_1's constructor. The strings are passed as written.
            mellotron_1.BuildSequenceList("mellotron_1a", "x", "x", "x",
                                          "mellotron_1b", "x", "x", "x");
            // In both sustain forms, the number just before the trailing 0 is 10 for most
            // elements. mellotron_1 uses 3 and 8 here, and 4, 3, 6 and 5 in its later sustain
            // nodes. The first group of mellotron_1 has only these two sustain nodes and no plain
            // AddNode calls.
            mellotron_1.AddSustainNode(3, 0.0f, 3, 0);
            mellotron_1.AddSustainNode(2, 6.0f, 8, 0);

            mellotron_1.AddNode(1, 2.0f, 2);
            mellotron_1.AddNode(0, 4.0f, 2);
            mellotron_1.AddNode(1, 6.0f, 2);
            mellotron_1.AddNode(2, 8.0f, 2);
            mellotron_1.AddNode(3, 10.0f, 2);
            mellotron_1.AddNode(2, 12.0f, 2);
            mellotron_1.AddNode(1, 14.0f, 2);

            mellotron_1.AddNode(3, 0.0f, 3);
            mellotron_1.AddNode(2, 3.0f, 3);
            mellotron_1.AddSustainNode(1, 6.0f, 3, 4, 0);
            mellotron_1.AddNode(1, 14.0f, 3);

            mellotron_1.AddNode(0, 0.0f, 4);
            mellotron_1.AddNode(1, 3.0f, 4);
            mellotron_1.AddNode(2, 6.0f, 4);
            mellotron_1.AddNode(1, 8.0f, 4);
            mellotron_1.AddNode(0, 12.0f, 4);

            mellotron_1.AddSustainNode(3, 0.0f, 5, 3, 0);
            mellotron_1.AddSustainNode(2, 6.0f, 5, 6, 0);
            mellotron_1.AddNode(1, 2.0f, 6);
            mellotron_1.AddNode(2, 4.0f, 6);
            mellotron_1.AddNode(3, 6.0f, 6);
            mellotron_1.AddNode(2, 7.0f, 6);
            mellotron_1.AddNode(1, 10.0f, 6);
            mellotron_1.AddNode(0, 12.0f, 6);
            mellotron_1.AddNode(1, 13.0f, 6);

            mellotron_1.AddNode(3, 0.0f, 7);
            mellotron_1.AddNode(2, 3.0f, 7);
            mellotron_1.AddNode(1, 6.0f, 7);
            mellotron_1.AddNode(0, 8.0f, 7);
            mellotron_1.AddNode(2, 11.0f, 7);
            mellotron_1.AddNode(3, 14.0f, 7);

            mellotron_1.AddNode(3, 0.0f, 8);
            mellotron_1.AddNode(2, 2.0f, 8);
            mellotron_1.AddNode(1, 3.0f, 8);
            mellotron_1.AddSustainNode(2, 6.0f, 8, 5, 0);

            mellotron_1.DetermineNodesRequired();
            thisLevel.AddElement(mellotron_1);

            //------------
            // Mellotron2
            //------------
            JamElement mellotron_2 = new JamElement("mellotron_2", 4, SoundCategory.Mellotron);
            // mellotron_2 switches between two first-argument values every 2.0 in all four groups:
            // 2 and 1 in groups 1 and 2, then 1 and 0 in groups 3 and 4. Section E uses it as its
            // only backing track.
            mellotron_2.AddNode(2, 0.0f);
            mellotron_2.AddNode(1, 2.0f);
            mellotron_2.AddNode(2, 4.0f);
            mellotron_2.AddNode(1, 6.0f);
            mellotron_2.AddNode(2, 8.0f);
            mellotron_2.AddNode(1, 10.0f);
            mellotron_2.AddNode(2, 12.0f);
            mellotron_2.AddNode(1, 14.0f);

            mellotron_2.AddNode(2, 0.0f, 2);
            mellotron_2.AddNode(1, 2.0f, 2);
            mellotron_2.AddNode(2, 4.0f, 2);
            mellotron_2.AddNode(1, 6.0f, 2);
            mellotron_2.AddNode(2, 8.0f, 2);
            mellotron_2.AddNode(1, 10.0f, 2);
            mellotron_2.AddNode(2, 12.0f, 2);
            mellotron_2.AddNode(1, 14.0f, 2);

            mellotron_2.AddNode(1, 0.0f, 3);
            mellotron_2.AddNode(0, 2.0f, 3);
            mellotron_2.AddNode(1, 4.0f, 3);
            mellotron_2.AddNode(0, 6.0f, 3);
            mellotron_2.AddNode(1, 8.0f, 3);
            mellotron_2.AddNode(0, 10.0f, 3);
            mellotron_2.AddNode(1, 12.0f, 3);
            mellotron_2.AddNode(0, 14.0f, 3);

            mellotron_2.AddNode(1, 0.0f, 4);
            mellotron_2.AddNode(0, 2.0f, 4);
            mellotron_2.AddNode(1, 4.0f, 4);
            mellotron_2.AddNode(0, 6.0f, 4);
            mellotron_2.AddNode(1, 8.0f, 4);
            mellotron_2.AddNode(0, 10.0f, 4);
            mellotron_2.AddNode(1, 12.0f, 4);
            mellotron_2.AddNode(0, 14.0f, 4);

            mellotron_2.DetermineNodesRequired();
            thisLevel.AddElement(mellotron_2);

            //------------
            // fx 1
            //------------
            JamElement fx_1 = new JamElement("fx_1", 2, SoundCategory.FX);
            // fx_1, fx_2 and fx_3 each hold one node at 0.0 in the first group. The sections use
            // them only as transition-out cues or scheduled cues.
            fx_1.AddNode(1, 0.0f);
            fx_1.DetermineNodesRequired();
            thisLevel.AddElement(fx_1);

            //------------
            // fx 2
            //------------
            JamElement fx_2 = new JamElement("fx_2", 2, SoundCategory.FX);
            fx_2.AddNode(1, 0.0f);
            fx_2.DetermineNodesRequired();
            thisLevel.AddElement(fx_2);

            //------------
            // fx 3
            //------------
            JamElement fx_3 = new JamElement("fx_3", 2, SoundCategory.FX);
            fx_3.AddNode(1, 0.0f);
            fx_3.DetermineNodesRequired();
            thisLevel.AddElement(fx_3);

            //------------
            // noiseLoop_1
            //------------
            JamElement noiseLoop_1 = new JamElement("noiseLoop_1", 2, SoundCategory.FX);
            // noiseLoop_1 has one node at 0.0 in each of its two groups. Section E schedules it
            // seven times.
            noiseLoop_1.AddNode(1, 0.0f);
            noiseLoop_1.AddNode(1, 0.0f, 2);
            noiseLoop_1.DetermineNodesRequired();
            thisLevel.AddElement(noiseLoop_1);

            //------------
            // noiseLoop_2
            //------------
            JamElement noiseLoop_2 = new JamElement("noiseLoop_2", 1, SoundCategory.FX);
            noiseLoop_2.AddNode(1, 0.0f);
            noiseLoop_2.DetermineNodesRequired();
            thisLevel.AddElement(noiseLoop_2);


            //----------
            // percArp
            //----------
            JamElement percArp = new JamElement("percArp", 2, SoundCategory.Pad);
            // percArp is in the Pad category and places a node every 4.0 in both groups. It is a
            // backing track in Intro and in F.
            percArp.AddNode(1, 0.0f);
            percArp.AddNode(1, 4.0f);
            percArp.AddNode(1, 8.0f);
            percArp.AddNode(1, 12.0f);

            percArp.AddNode(1, 0.0f, 2);
            percArp.AddNode(1, 4.0f, 2);
            percArp.AddNode(1, 8.0f, 2);
            percArp.AddNode(1, 12.0f, 2);
            percArp.DetermineNodesRequired();
            thisLevel.AddElement(percArp);

            //-------
            // pad_1
            //-------
            JamElement pad_1 = new JamElement("pad_1", 4, SoundCategory.Pad);

            // pad_1 holds two sustain nodes per group, all with second argument 0.0 and 10 before
            // the trailing 0. Group 1 pairs first arguments 3 and 1, group 2 pairs 2 and 0, and
            // groups 3 and 4 each pair 1 and 0.
            pad_1.AddSustainNode(3, 0.0f, 10, 0);
            pad_1.AddSustainNode(1, 0.0f, 10, 0);

            pad_1.AddSustainNode(2, 0.0f, 2, 10, 0);
            pad_1.AddSustainNode(0, 0.0f, 2, 10, 0);

            pad_1.AddSustainNode(1, 0.0f, 3, 10, 0);
            pad_1.AddSustainNode(0, 0.0f, 3, 10, 0);

            pad_1.AddSustainNode(1, 0.0f, 4, 10, 0);
            pad_1.AddSustainNode(0, 0.0f, 4, 10, 0);

            pad_1.DetermineNodesRequired();
            thisLevel.AddElement(pad_1);

            //----------
            // pad_2
            //----------
            JamElement pad_2 = new JamElement("pad_2", 8, SoundCategory.Pad);

            // pad_2 has one sustain node in each of its eight groups. In group order, their first
            // arguments are 3, 2, 1, 0, 2, 1, 0, 3.
            pad_2.AddSustainNode(3, 0.0f, 10, 0);

            pad_2.AddSustainNode(2, 0.0f, 2, 10, 0);

            pad_2.AddSustainNode(1, 0.0f, 3, 10, 0);

            pad_2.AddSustainNode(0, 0.0f, 4, 10, 0);
            pad_2.AddSustainNode(2, 0.0f, 5, 10, 0);
            pad_2.AddSustainNode(1, 0.0f, 6, 10, 0);
            pad_2.AddSustainNode(0, 0.0f, 7, 10, 0);
            pad_2.AddSustainNode(3, 0.0f, 8, 10, 0);

            pad_2.DetermineNodesRequired();
            thisLevel.AddElement(pad_2);

            //--------
            // synA_1
            //--------
            JamElement synA_1 = new JamElement("synA_1", 1, SoundCategory.Pad);
            // synA_1 has a single group of seven nodes between 0.0 and 9.0. It is spawned and
            // sticky only in section A_2.
            synA_1.AddNode(1, 0.0f);
            synA_1.AddNode(1, 1.0f);
            synA_1.AddNode(2, 3.0f);
            synA_1.AddNode(2, 4.0f);
            synA_1.AddNode(0, 6.0f);
            synA_1.AddNode(0, 7.0f);
            synA_1.AddNode(0, 9.0f);
            synA_1.DetermineNodesRequired();
            thisLevel.AddElement(synA_1);

            //--------
            // synA_2
            //--------
            JamElement synA_2 = new JamElement("synA_2", 4, SoundCategory.Pad);
            synA_2.AddNode(1, 0.0f);
            synA_2.AddNode(1, 2.0f);
            synA_2.AddNode(1, 4.0f);
            synA_2.AddNode(1, 5.0f);
            synA_2.AddNode(0, 7.0f);

            synA_2.AddNode(1, 0.0f, 2);
            synA_2.AddNode(1, 2.0f, 2);
            synA_2.AddNode(1, 4.0f, 2);
            synA_2.AddNode(3, 8.0f, 2);
            synA_2.AddNode(3, 9.0f, 2);
            synA_2.AddNode(3, 11.0f, 2);
            synA_2.AddNode(3, 13.0f, 2);
            synA_2.AddNode(3, 14.0f, 2);

            synA_2.AddNode(1, 0.0f, 3);
            synA_2.AddNode(1, 2.0f, 3);
            synA_2.AddNode(1, 4.0f, 3);
            synA_2.AddNode(1, 6.0f, 3);
            synA_2.AddNode(0, 7.0f, 3);

            synA_2.AddNode(3, 2.0f, 4);
            synA_2.AddNode(3, 3.0f, 4);
            synA_2.AddNode(3, 4.0f, 4);
            synA_2.AddNode(3, 5.0f, 4);
            synA_2.AddNode(3, 7.0f, 4);
            synA_2.AddNode(3, 8.0f, 4);

            synA_2.DetermineNodesRequired();
            thisLevel.AddElement(synA_2);

            //---------
            // synA_2x
            //---------
            JamElement synA_2x = new JamElement("synA_2x", "synA_2", 4, SoundCategory.Pad);

            // synA_2x is built the same way as perc_3x: it takes synA_2 as a second constructor
            // argument and repeats all 24 of synA_2's nodes.
            synA_2x.AddNode(1, 0.0f);
            synA_2x.AddNode(1, 2.0f);
            synA_2x.AddNode(1, 4.0f);
            synA_2x.AddNode(1, 5.0f);
            synA_2x.AddNode(0, 7.0f);

            synA_2x.AddNode(1, 0.0f, 2);
            synA_2x.AddNode(1, 2.0f, 2);
            synA_2x.AddNode(1, 4.0f, 2);
            synA_2x.AddNode(3, 8.0f, 2);
            synA_2x.AddNode(3, 9.0f, 2);
            synA_2x.AddNode(3, 11.0f, 2);
            synA_2x.AddNode(3, 13.0f, 2);
            synA_2x.AddNode(3, 14.0f, 2);

            synA_2x.AddNode(1, 0.0f, 3);
            synA_2x.AddNode(1, 2.0f, 3);
            synA_2x.AddNode(1, 4.0f, 3);
            synA_2x.AddNode(1, 6.0f, 3);
            synA_2x.AddNode(0, 7.0f, 3);

            synA_2x.AddNode(3, 2.0f, 4);
            synA_2x.AddNode(3, 3.0f, 4);
            synA_2x.AddNode(3, 4.0f, 4);
            synA_2x.AddNode(3, 5.0f, 4);
            synA_2x.AddNode(3, 7.0f, 4);
            synA_2x.AddNode(3, 8.0f, 4);

            synA_2x.DetermineNodesRequired();
            synA_2x.blocker = true;
            // This is the reverse of the link set on perc_3x, which lists synA_2x.
            synA_2x.blockedElements.Add("perc_3x");
            thisLevel.AddElement(synA_2x);

            //--------
            // synA_3
            //--------
            JamElement synA_3 = new JamElement("synA_3", 1, SoundCategory.Pad);
            // synA_3 has one group of four nodes starting at 2.0. It is spawned only in section E.
            synA_3.AddNode(1, 2.0f);
            synA_3.AddNode(1, 3.0f);
            synA_3.AddNode(1, 4.0f);
            synA_3.AddNode(1, 6.0f);
            synA_3.DetermineNodesRequired();
            thisLevel.AddElement(synA_3);

            //---------
            // Section
            //---------
            JamSection sectionIntro = new JamSection();
            sectionIntro._name = "Intro";
            // Intro is the only section that sets both a bars-completed requirement and an
            // activated-elements requirement. F sets only the bars one, and every other section
            // sets only the activated one.
            sectionIntro.requiresXNumberOfBarsCompleted = true;
            sectionIntro.barsCompletedRequired = 1;
            sectionIntro.requiresXNumberOfActivatedElements = true;
            sectionIntro.activatedElementsRequired = 2;
            sectionIntro.backingTracks.Add("percArp");
            // Intro has no initial spawns and no spawnOrder. Its two scheduled elements, beat_4
            // and bass_1, are each given 4, and their count matches its activatedElementsRequired
            // of 2.
            sectionIntro.scheduledElements.Add(new ScheduledElement("beat_4", 4));
            sectionIntro.scheduledElements.Add(new ScheduledElement("bass_1", 4));
            // fx_1 is a transition-out cue only in Intro, A_1 and A_3.
            sectionIntro.transitionOutCues.Add("fx_1");
            thisLevel.AddSection(sectionIntro);

            //------
            // A_1 
            //------
            JamSection sectionA_1 = new JamSection();
            sectionA_1._name = "A_1";
            sectionA_1.requiresXNumberOfActivatedElements = true;
            sectionA_1.activatedElementsRequired = 2;
            sectionA_1.backingTracks.Add("beat_1");
            // In A_1, B_1, A_2, C and A_3, the initial spawn list and the sticky list name the
            // same elements, and activatedElementsRequired equals that count. For example, A_1
            // names bass_2 and brass_1 in both lists and requires 2.
            sectionA_1.initialSpawnElements.Add("bass_2");
            sectionA_1.initialSpawnElements.Add("brass_1");
            // AddStickyElement takes the JamElement variable built above, not a name as the other
            // section lists do.
            sectionA_1.AddStickyElement(bass_2);
            sectionA_1.AddStickyElement(brass_1);
            sectionA_1.transitionOutCues.Add("fx_1");
            thisLevel.AddSection(sectionA_1);

            //------
            // B_1
            //------
            JamSection sectionB_1 = new JamSection();
            sectionB_1._name = "B_1";
            sectionB_1.requiresXNumberOfActivatedElements = true;
            sectionB_1.activatedElementsRequired = 1;
            sectionB_1.backingTracks.Add("beat_1");
            // bass_2 is spawned in A_1 and then becomes a backing track in B_1, A_2 and B_2.
            // brass_2 is spawned in B_1 and becomes a backing track in B_2.
            sectionB_1.backingTracks.Add("bass_2");
            sectionB_1.initialSpawnElements.Add("brass_2");
            sectionB_1.AddStickyElement(brass_2);
            thisLevel.AddSection(sectionB_1);

            //------
            // A_2 
            //------
            JamSection sectionA_2 = new JamSection();
            sectionA_2._name = "A_2";
            sectionA_2.requiresXNumberOfActivatedElements = true;
            sectionA_2.activatedElementsRequired = 2;
            sectionA_2.backingTracks.Add("beat_1");
            sectionA_2.backingTracks.Add("bass_2");
            sectionA_2.initialSpawnElements.Add("brass_1");
            sectionA_2.initialSpawnElements.Add("synA_1");
            sectionA_2.AddStickyElement(brass_1);
            sectionA_2.AddStickyElement(synA_1);
            thisLevel.AddSection(sectionA_2);

            //----
            // B_2
            //----
            JamSection sectionB_2 = new JamSection();
            sectionB_2._name = "B_2";
            sectionB_2.requiresXNumberOfActivatedElements = true;
            // B_2 requires 3, which is its one initial spawn, pad_1, plus its two spawnOrder
            // names. Its sticky list holds perc_3x, synA_2x and mellotron_1, not pad_1.
            sectionB_2.activatedElementsRequired = 3;
            sectionB_2.backingTracks.Add("beat_1");
            sectionB_2.backingTracks.Add("bass_2");
            sectionB_2.backingTracks.Add("brass_2");
            sectionB_2.initialSpawnElements.Add("pad_1");
            // spawnOrder is a list, so perc_3x is added before mellotron_1. In section E, pad_1
            // comes before perc_4.
            sectionB_2.spawnOrder.Add("perc_3x");
            sectionB_2.spawnOrder.Add("mellotron_1");
            sectionB_2.AddStickyElement(perc_3x);
            sectionB_2.AddStickyElement(synA_2x);
            sectionB_2.AddStickyElement(mellotron_1);
            thisLevel.AddSection(sectionB_2);

            //------
            // C
            //------
            JamSection sectionC = new JamSection();
            sectionC._name = "C";
            sectionC.requiresXNumberOfActivatedElements = true;
            sectionC.activatedElementsRequired = 2;
            sectionC.backingTracks.Add("beat_2");
            sectionC.initialSpawnElements.Add("bass_3");
            sectionC.initialSpawnElements.Add("pad_2");
            sectionC.AddStickyElement(bass_3);
            sectionC.AddStickyElement(pad_2);
            // These are eight fx_2 cues at 8 through 22 in steps of 2, each added by its own call
            // under the same name.
            sectionC.AddScheduledCue("fx_2", 8);
            sectionC.AddScheduledCue("fx_2", 10);
            sectionC.AddScheduledCue("fx_2", 12);
            sectionC.AddScheduledCue("fx_2", 14);
            sectionC.AddScheduledCue("fx_2", 16);
            sectionC.AddScheduledCue("fx_2", 18);
            sectionC.AddScheduledCue("fx_2", 20);
            sectionC.AddScheduledCue("fx_2", 22);
            thisLevel.AddSection(sectionC);

            //------
            // D
            //------
            JamSection sectionD = new JamSection();
            sectionD._name = "D";
            sectionD.requiresXNumberOfActivatedElements = true;
            sectionD.activatedElementsRequired = 2;
            sectionD.backingTracks.Add("beat_3");
            thisLevel.AddSection(sectionD);

            //------
            // A_3
            //------
            JamSection sectionA_3 = new JamSection();
            sectionA_3._name = "A_3";
            sectionA_3.requiresXNumberOfActivatedElements = true;
            sectionA_3.activatedElementsRequired = 2;
            sectionA_3.backingTracks.Add("beat_1");
            sectionA_3.initialSpawnElements.Add("bass_2");
            sectionA_3.initialSpawnElements.Add("brass_1");
            // A_3 repeats A_1's setup exactly: the same backing track, initial spawns, sticky
            // elements, transition-out cue and requirement of 2.
            sectionA_3.transitionOutCues.Add("fx_1");
            sectionA_3.AddStickyElement(bass_2);
            sectionA_3.AddStickyElement(brass_1);
            thisLevel.AddSection(sectionA_3);

            //----
            // E 
            //----
            JamSection sectionE = new JamSection();
            sectionE._name = "E";
            sectionE.requiresXNumberOfActivatedElements = true;
            // E requires 5, which is its three initial spawns plus its two spawnOrder names. Only
            // the two spawnOrder names, pad_1 and perc_4, are sticky.
            sectionE.activatedElementsRequired = 5;
            sectionE.backingTracks.Add("mellotron_2");
            sectionE.initialSpawnElements.Add("beat_4");
            sectionE.initialSpawnElements.Add("elecToms");
            sectionE.initialSpawnElements.Add("synA_3");
            sectionE.spawnOrder.Add("pad_1");
            sectionE.spawnOrder.Add("perc_4");
            sectionE.AddStickyElement(pad_1);
            sectionE.AddStickyElement(perc_4);
            // The fx_3 cue at 0 comes before the noiseLoop_1 cues. Those run every 4 from 12 to
            // 28, then every 2 up to 32.
            sectionE.AddScheduledCue("fx_3", 0);
            sectionE.AddScheduledCue("noiseLoop_1", 12);
            sectionE.AddScheduledCue("noiseLoop_1", 16);
            sectionE.AddScheduledCue("noiseLoop_1", 20);
            sectionE.AddScheduledCue("noiseLoop_1", 24);
            sectionE.AddScheduledCue("noiseLoop_1", 28);
            sectionE.AddScheduledCue("noiseLoop_1", 30);
            sectionE.AddScheduledCue("noiseLoop_1", 32);
            thisLevel.AddSection(sectionE);

            //----
            // F 
            //----
            JamSection sectionF = new JamSection();
            sectionF._name = "F";
            // F is the only section with no activated-elements requirement. It needs 8 bars
            // completed, eight times Intro's 1.
            sectionF.requiresXNumberOfBarsCompleted = true;
            sectionF.barsCompletedRequired = 8;
            sectionF.backingTracks.Add("elecToms");
            sectionF.backingTracks.Add("percArp");
            thisLevel.AddSection(sectionF);

            //--------------
            // Play list
            //--------------
            thisLevel.AddSectionToPlayList(0);
            // Counting the AddSection calls from 0, the play list here runs 0 Intro, 1 A_1, 2 B_1,
            // 3 A_2, 4 B_2, 5 C, 7 A_3, 8 E and 9 F.
            thisLevel.AddSectionToPlayList(1);
            thisLevel.AddSectionToPlayList(2);
            thisLevel.AddSectionToPlayList(3);
            thisLevel.AddSectionToPlayList(4);
            thisLevel.AddSectionToPlayList(5);
            thisLevel.AddSectionToPlayList(7);
            thisLevel.AddSectionToPlayList(8);
            thisLevel.AddSectionToPlayList(9);
            // Counted the same way, index 9 is F, the last entry in the play list. It is the only
            // section given endSection in this method.
            thisLevel.sections[9].endSection = true;

            return thisLevel;
        }
    }
}
