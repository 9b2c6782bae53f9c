using System.Collections.Generic;
using Jammer;
using PolychromeLib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Jammer
{
    /// <summary>
    /// Builds the level's song: a fixed set of elements, then sections that refer to those
    /// elements, then the play order.
    /// </summary>
    public static class Script_Level_5
    {
        /// <summary>
        /// Every call builds a new level, so each run gets its own element and section objects.
        /// </summary>
        public static Jammer.JamLevel RunScript()
        {
            Jammer.JamLevel level = new Jammer.JamLevel();            
			// Every element follows the same order: construct it, add all of its nodes, call
			// DetermineNodesRequired after the last node, then add it to the level. Any node added
			// after DetermineNodesRequired comes after that call.
			Jammer.JamElement newElement0 = new Jammer.JamElement("kick_1", (int)1, PolychromeLib.SoundCategory.Kick);
	newElement0.AddNode((int)1,(float)0);
	newElement0.DetermineNodesRequired();	
	
	level.AddElement(newElement0);	
	
			Jammer.JamElement newElement1 = new Jammer.JamElement("snare_1", (int)1, PolychromeLib.SoundCategory.Snare);
	newElement1.AddNode((int)1,(float)0);
	newElement1.DetermineNodesRequired();	
	
	level.AddElement(newElement1);	
	
			Jammer.JamElement newElement2 = new Jammer.JamElement("cymbals_1", (int)2, PolychromeLib.SoundCategory.Synth2);
	// The two-argument AddNode calls and the calls whose third argument is 2 repeat one offset
	// pattern (0, 6, 8 to 12). The second group also adds 13 and 14.
	newElement2.AddNode(2, (float)0);
	newElement2.AddNode(1, (float)6);
	newElement2.AddNode(1, (float)8);
	newElement2.AddNode(1, (float)9);
	newElement2.AddNode(1, (float)10);
	newElement2.AddNode(1, (float)11);
	newElement2.AddNode(1, (float)12);
	newElement2.AddNode(2, (float)0, 2);
	newElement2.AddNode(1, (float)6, 2);
	newElement2.AddNode(1, (float)8, 2);
	newElement2.AddNode(1, (float)9, 2);
	newElement2.AddNode(1, (float)10, 2);
	newElement2.AddNode(1, (float)11, 2);
	newElement2.AddNode(1, (float)12, 2);
	newElement2.AddNode(1, (float)13, 2);
	newElement2.AddNode(1, (float)14, 2);
	newElement2.DetermineNodesRequired();	
	
	level.AddElement(newElement2);	
	
			Jammer.JamElement newElement3 = new Jammer.JamElement("shaker_1", (int)1, PolychromeLib.SoundCategory.Snare);
	newElement3.AddNode((int)1,(float)0);
	newElement3.DetermineNodesRequired();	
	
	level.AddElement(newElement3);	
	
			Jammer.JamElement newElement4 = new Jammer.JamElement("blocks_1", (int)1, PolychromeLib.SoundCategory.Snare);
	newElement4.AddNode((int)2,(float)2);
	newElement4.AddNode((int)2,(float)3);
	newElement4.DetermineNodesRequired();	
	
	level.AddElement(newElement4);	
	
			Jammer.JamElement newElement5 = new Jammer.JamElement("blocks_2", (int)1, PolychromeLib.SoundCategory.Snare);
	newElement5.AddNode((int)2,(float)0);
	newElement5.AddNode((int)2,(float)1);
	newElement5.AddNode((int)2,(float)3);
	newElement5.AddNode((int)2,(float)4);
	newElement5.AddNode((int)2,(float)5);
	newElement5.AddNode(1,(float)7);
	newElement5.AddNode(1,(float)8);
	newElement5.AddNode(1,(float)9);
	newElement5.AddNode(1,(float)11);
	newElement5.AddNode(1,(float)12);
	newElement5.AddNode(1,(float)13);
	newElement5.AddNode((int)2,(float)15);
	newElement5.DetermineNodesRequired();	
	
	level.AddElement(newElement5);	
	
			Jammer.JamElement newElement6 = new Jammer.JamElement("blocks_3", (int)1, PolychromeLib.SoundCategory.Snare);
	newElement6.AddNode((int)2,(float)2);
	newElement6.AddNode((int)2,(float)4);
	newElement6.AddNode((int)2,(float)5);
	newElement6.DetermineNodesRequired();	
	
	level.AddElement(newElement6);	
	
			Jammer.JamElement newElement7 = new Jammer.JamElement("blocks_4", (int)2, PolychromeLib.SoundCategory.Snare);
	newElement7.AddNode((int)2,(float)2);
	newElement7.AddNode((int)2,(float)4);
	newElement7.AddNode((int)2,(float)5);
	newElement7.AddNode(1,(float)7);
	newElement7.AddNode(1,(float)8);
	newElement7.AddNode(1,(float)9);
	newElement7.AddNode(1,(float)11);
	newElement7.AddNode(1,(float)12);
	newElement7.DetermineNodesRequired();	
	
	level.AddElement(newElement7);	
	
			Jammer.JamElement newElement8 = new Jammer.JamElement("bellRide", (int)1, PolychromeLib.SoundCategory.Snare);
	newElement8.AddNode((int)1,(float)0);
	newElement8.AddNode((int)1,(float)2);
	newElement8.AddNode((int)1,(float)4);
	newElement8.AddNode((int)1,(float)6);
	newElement8.AddNode((int)1,(float)8);
	newElement8.AddNode((int)1,(float)11);
	newElement8.AddNode((int)1,(float)13);
	newElement8.AddNode((int)1,(float)14);
	newElement8.DetermineNodesRequired();	
	
	level.AddElement(newElement8);	
	
			Jammer.JamElement newElement9 = new Jammer.JamElement("bellish_1", (int)1, PolychromeLib.SoundCategory.Snare);
	newElement9.AddNode((int)1,(float)2);
	newElement9.AddNode((int)1,(float)6);
	newElement9.AddNode((int)1,(float)10);
	newElement9.AddNode((int)1,(float)12);
	newElement9.AddNode((int)1,(float)13);
	newElement9.DetermineNodesRequired();	
	
	level.AddElement(newElement9);	
	
			Jammer.JamElement newElement10 = new Jammer.JamElement("bellish_2", (int)1, PolychromeLib.SoundCategory.Snare);
	newElement10.AddNode((int)1,(float)2);
	newElement10.AddNode((int)1,(float)6);
	newElement10.AddNode((int)1,(float)10);
	newElement10.AddNode((int)1,(float)14);
	newElement10.DetermineNodesRequired();	
	
	level.AddElement(newElement10);	
	
			// Nodes are added out of offset order here (4 and 12 come last). This script never
			// relies on insertion order being sorted.
			Jammer.JamElement newElement11 = new Jammer.JamElement("beat_1", (int)2, PolychromeLib.SoundCategory.Lead);
	newElement11.AddNode(0,(float)0);
	newElement11.AddNode(0,(float)6);
	newElement11.AddNode(0,(float)10);
	newElement11.AddNode(0,(float)11);
	newElement11.AddNode(0, (float)0, 2);
	newElement11.AddNode(0, (float)6, 2);
	newElement11.AddNode(0, (float)10, 2);
	newElement11.AddNode(0, (float)11, 2);
	newElement11.AddNode((int)2,(float)4);
	newElement11.AddNode((int)2,(float)12);
	newElement11.AddNode((int)2, (float)4, 2);
	newElement11.AddNode((int)2, (float)12, 2);
	newElement11.DetermineNodesRequired();	
	
	level.AddElement(newElement11);	
	
			// Shares "beat_1" as its second argument, as synth_1_section_2 does with synth_1. Its
			// nodes are beat_1's nodes without offsets 10 and 11, so a change to beat_1's pattern
			// may need to be repeated here.
			Jammer.JamElement newElement12 = new Jammer.JamElement("beat_1_section_2", "beat_1", (int)2, PolychromeLib.SoundCategory.Lead);
	newElement12.AddNode(0,(float)0);
	newElement12.AddNode(0,(float)6);
	newElement12.AddNode(0, (float)0, 2);
	newElement12.AddNode(0, (float)6, 2);
	newElement12.AddNode((int)2,(float)4);
	newElement12.AddNode((int)2,(float)12);
	newElement12.AddNode((int)2, (float)4, 2);
	newElement12.AddNode((int)2, (float)12, 2);
	newElement12.DetermineNodesRequired();	
	// Blocking fields are set after DetermineNodesRequired and before AddElement. "beatIntro" is
	// referred to by name, and that element is added after this one.
	newElement12.blocker = true;
	newElement12.blockedElements.Add("beatIntro");
	level.AddElement(newElement12);	
	
			Jammer.JamElement newElement13 = new Jammer.JamElement("beatIntro", (int)1, PolychromeLib.SoundCategory.Lead);
	newElement13.AddNode((int)1,(float)0);
	newElement13.DetermineNodesRequired();	
	
	level.AddElement(newElement13);	
	
			Jammer.JamElement newElement14 = new Jammer.JamElement("bass_1", (int)1, PolychromeLib.SoundCategory.Bass2);
	newElement14.AddNode((int)1,(float)0);
	newElement14.AddNode((int)1,(float)2);
	newElement14.AddNode((int)1,(float)3);
	newElement14.AddNode((int)1,(float)4);
	newElement14.AddNode((int)1,(float)5);
	newElement14.AddNode((int)1,(float)7);
	newElement14.DetermineNodesRequired();	
	
	level.AddElement(newElement14);	
	
			Jammer.JamElement newElement15 = new Jammer.JamElement("bass_2", (int)1, PolychromeLib.SoundCategory.Bass2);
	newElement15.AddNode((int)1,(float)0);
	newElement15.AddNode((int)1,(float)2);
	newElement15.AddNode((int)1,(float)4);
	newElement15.AddNode((int)1,(float)6);
	newElement15.AddNode((int)1,(float)8);
	newElement15.AddNode((int)1,(float)10);
	newElement15.AddNode((int)1,(float)12);
	newElement15.AddNode((int)1,(float)14);
	newElement15.DetermineNodesRequired();	
	
	level.AddElement(newElement15);	
	
			Jammer.JamElement newElement16 = new Jammer.JamElement("bass_3", (int)4, PolychromeLib.SoundCategory.Bass2);
	// The sequence list has four entries, matching the count of 4 given to the constructor. The
	// "Pad" comments below group nodes by the third AddNode argument, and the two-argument calls
	// form the first group.
	newElement16.BuildSequenceList("bass_3a", "x", "bass_3b", "x");
	newElement16.AddNode(3, (float)0);
	newElement16.AddNode(2,(float)3);
	newElement16.AddNode(1,(float)6);
	newElement16.AddNode(1,(float)10);
	newElement16.AddNode(1,(float)12);
	newElement16.AddNode(1,(float)14);
	//Second Pad
	newElement16.AddNode(3, (float)0, 2);
	newElement16.AddNode(2,(float)3, 2);
	newElement16.AddNode(1,(float)6, 2);
	newElement16.AddNode(1,(float)10, 2);
	newElement16.AddNode(1,(float)12, 2);
	newElement16.AddNode(1,(float)14, 2);
	//Third Pad
	newElement16.AddNode(1, (float)0, 3);
	newElement16.AddNode(2,(float)3, 3);
	newElement16.AddNode(3,(float)6, 3);
	newElement16.AddNode(3,(float)10, 3);
	newElement16.AddNode(3,(float)12, 3);
	newElement16.AddNode(3,(float)14, 3);
	//Fourth Pad
	newElement16.AddNode(1, (float)0, 4);
	newElement16.AddNode(2,(float)3, 4);
	newElement16.AddNode(3,(float)6, 4);
	newElement16.AddNode(3,(float)10, 4);
	newElement16.AddNode(3,(float)12, 4);
	newElement16.DetermineNodesRequired();	
	
	level.AddElement(newElement16);	
			// Same four-entry sequence layout as bass_3. Every node sits at offset 2, 3, 4, 6 or
			// 7, and the fourth group leaves out offset 3.
			Jammer.JamElement newElement17 = new Jammer.JamElement("bass_4", (int)4, PolychromeLib.SoundCategory.Bass2);
	newElement17.BuildSequenceList("bass_4a", "x", "bass_4b", "x");
	newElement17.AddNode(3, (float)2);
	newElement17.AddNode(3,(float)3);
	newElement17.AddNode(3,(float)4);
	newElement17.AddNode(3,(float)6);
	newElement17.AddNode(3,(float)7);
	//Second Pad
	newElement17.AddNode(2, (float)2, 2);
	newElement17.AddNode(2,(float)3, 2);
	newElement17.AddNode(2,(float)4, 2);
	newElement17.AddNode(2, (float)6, 2);
	newElement17.AddNode(2, (float)7, 2);
	//Third Pad
	newElement17.AddNode(3, (float)2, 3);
	newElement17.AddNode(3,(float)3, 3);
	newElement17.AddNode(3,(float)4, 3);
	newElement17.AddNode(3, (float)6, 3);
	newElement17.AddNode(3, (float)7, 3);
	//Fourth Pad
	newElement17.AddNode(2, (float)2, 4);
	newElement17.AddNode(2,(float)4, 4);
	newElement17.AddNode(2, (float)6, 4);
	newElement17.AddNode(2, (float)7, 4);
	// This is the only element that passes a value to DetermineNodesRequired. All the others use
	// the parameterless form.
	newElement17.DetermineNodesRequired(.5f);	
	
	level.AddElement(newElement17);	
	
			Jammer.JamElement newElement18 = new Jammer.JamElement("synth_1", (int)2, PolychromeLib.SoundCategory.FX1);
	// AddSustainNode takes the length and sustainBars 0 after AddNode's arguments: (a, offset, length, 0)
	// for the first group and (a, offset, group, length, 0) otherwise. Compare line 263 with line 258.
	newElement18.AddSustainNode(2, (float)0, 5, 0);
	newElement18.AddNode(1,(float)8);
	newElement18.AddNode(1,(float)10);
	newElement18.AddNode(1,(float)12);
	newElement18.AddNode(1,(float)14);
	newElement18.AddSustainNode(2, (float)0, 2, 5, 0);
	newElement18.AddNode(1, (float)8, 2);
	newElement18.AddNode(1, (float)9, 2);
	newElement18.AddNode(1, (float)11, 2);
	newElement18.AddNode(1, (float)13, 2);
	newElement18.AddNode(1, (float)14, 2);
	newElement18.DetermineNodesRequired();	
	
	level.AddElement(newElement18);	
	
			// The nodes are identical to synth_1's. This element differs only in its blocking and
			// extra-audio settings, so keep the two node lists in step.
			Jammer.JamElement newElement19 = new Jammer.JamElement("synth_1_section_2", "synth_1", (int)2, PolychromeLib.SoundCategory.FX1);
	newElement19.AddSustainNode(2, (float)0, 5, 0);
	newElement19.AddNode(1,(float)8);
	newElement19.AddNode(1,(float)10);
	newElement19.AddNode(1,(float)12);
	newElement19.AddNode(1,(float)14);
	newElement19.AddSustainNode(2, (float)0, 2, 5, 0);
	newElement19.AddNode(1, (float)8, 2);
	newElement19.AddNode(1, (float)9, 2);
	newElement19.AddNode(1, (float)11, 2);
	newElement19.AddNode(1, (float)13, 2);
	newElement19.AddNode(1, (float)14, 2);
	newElement19.DetermineNodesRequired();	
	// Section 2 schedules this element while beatIntro is that section's backing track. It blocks
	// both beatIntro and beat_1_section_2 and also lists beat_1_section_2 as extra audio.
	newElement19.blocker = true;
	newElement19.blockedElements.Add("beat_1_section_2");
    newElement19.blockedElements.Add("beatIntro");
	newElement19.extraAudioElements.Add("beat_1_section_2");
	level.AddElement(newElement19);	
	
			Jammer.JamElement newElement20 = new Jammer.JamElement("synth_2", (int)2, PolychromeLib.SoundCategory.FX1);
	newElement20.AddNode((int)1,(float)0);
	newElement20.AddNode(0,(float)3);
	newElement20.AddNode((int)2,(float)4);
	newElement20.AddNode(0,(float)5);
	newElement20.AddNode((int)1,(float)6);
	newElement20.AddNode(0,(float)7);
	newElement20.AddNode((int)1,(float)9);
	newElement20.AddNode((int)1,(float)11);
	newElement20.AddNode(0,(float)12);
	newElement20.AddNode((int)1, (float)0, 2);
	newElement20.AddNode(0, (float)3, 2);
	newElement20.AddNode((int)2, (float)4, 2);
	newElement20.AddNode(0, (float)5, 2);
	newElement20.AddNode((int)1, (float)6, 2);
	newElement20.AddNode(0, (float)7, 2);
	newElement20.AddNode((int)1, (float)9, 2);
	newElement20.AddNode((int)1, (float)11, 2);
	newElement20.DetermineNodesRequired();	
	
	level.AddElement(newElement20);	
	
			// Nodes come in pairs that share an offset with different first arguments. Each offset
			// therefore places two nodes, including the paired sustain nodes at offset 6.
			Jammer.JamElement newElement21 = new Jammer.JamElement("synth_3", (int)4, PolychromeLib.SoundCategory.FX1);
    	newElement21.AddNode((int)3,(float)0);
	newElement21.AddNode((int)2,(float)0);
	newElement21.AddNode((int)2,(float)3);
	newElement21.AddNode((int)1,(float)3);
	newElement21.AddSustainNode(1, (float)6, 2, 0);
	newElement21.AddSustainNode(0, (float)6, 2, 0);
	newElement21.AddNode((int)1,(float)10);
	newElement21.AddNode(0,(float)10);
	newElement21.AddNode((int)1,(float)12);
	newElement21.AddNode(0,(float)12);
	newElement21.AddNode((int)1,(float)14);
	newElement21.AddNode(0,(float)14);
	newElement21.AddNode((int)3, (float)0, 2);
	newElement21.AddNode((int)2, (float)0, 2);
	newElement21.AddNode((int)2, (float)3, 2);
	newElement21.AddNode((int)1, (float)3, 2);
	newElement21.AddSustainNode(1, (float)6, 2, 2, 0);
	newElement21.AddSustainNode(0, (float)6, 2, 2, 0);
	newElement21.AddNode((int)1, (float)10, 2);
	newElement21.AddNode(0, (float)10, 2);
	newElement21.AddNode((int)1, (float)12, 2);
	newElement21.AddNode(0, (float)12, 2);
	newElement21.AddNode((int)1, (float)14, 2);
	newElement21.AddNode(0, (float)14, 2);
	newElement21.AddNode(0, (float)0, 3);
	newElement21.AddNode((int)1,(float)0, 3);
	newElement21.AddNode((int)1,(float)3, 3);
	newElement21.AddNode((int)2,(float)3, 3);
	newElement21.AddSustainNode(2, (float)6, 3, 2, 0);
	newElement21.AddSustainNode(3, (float)6, 3, 2, 0);
	newElement21.AddNode((int)2,(float)10, 3);
	newElement21.AddNode((int)3,(float)10, 3);
	newElement21.AddNode((int)2,(float)12, 3);
	newElement21.AddNode((int)3,(float)12, 3);
	newElement21.AddNode((int)2,(float)14, 3);
	newElement21.AddNode((int)3,(float)14, 3);
	newElement21.AddNode(0, (float)0, 4);
	newElement21.AddNode((int)1,(float)0, 4);
	newElement21.AddNode((int)1,(float)3, 4);
	newElement21.AddNode((int)2,(float)3, 4);
	newElement21.AddSustainNode(2, (float)6, 4, 2, 0);
	newElement21.AddSustainNode(3, (float)6, 4, 2, 0);
	newElement21.AddNode((int)2,(float)10, 4);
	newElement21.AddNode((int)3,(float)10, 4);
	newElement21.AddNode((int)2,(float)12, 4);
	newElement21.AddNode((int)3,(float)12, 4);
	newElement21.DetermineNodesRequired();	
	
	level.AddElement(newElement21);	
	
			// Ten sequence entries match the count of 10. Groups 7 and 8 hold a single sustain
			// node each, with a final argument of 12.
			Jammer.JamElement newElement22 = new Jammer.JamElement("synth_4", (int)10, PolychromeLib.SoundCategory.FX1);
	newElement22.BuildSequenceList("synth_4a", "x", "x", "x", "synth_4b", "x", "x", "synth_4c", "x", "x" );
	newElement22.AddNode((int)1, (float)0);
	newElement22.AddNode((int)2, (float)3);
	newElement22.AddSustainNode((int)3,(float)6, 2, 0);
	newElement22.AddNode((int)3,(float)10);
        newElement22.AddNode((int)3,(float)12);
        newElement22.AddNode((int)3,(float)14);
        newElement22.AddNode((int)2,(float)15);
	//Second Pad
	newElement22.AddNode((int)1, (float)0, 2);
	newElement22.AddNode((int)0, (float)3, 2);
	newElement22.AddSustainNode((int)0,(float)6, 2 ,2, 0);
	newElement22.AddNode((int)0,(float)10, 2);
        newElement22.AddNode((int)0,(float)12, 2);
	//Third Pad
	newElement22.AddNode((int)1, (float)0, 3);
	newElement22.AddNode((int)2, (float)3, 3);
	newElement22.AddSustainNode((int)3,(float)6, 3 ,2, 0);
	newElement22.AddNode((int)3,(float)10, 3);
     	newElement22.AddNode((int)3,(float)12, 3);
	newElement22.AddNode((int)2,(float)14, 3);
	//Fourth Pad
	newElement22.AddNode((int)1, (float)0, 4);
	newElement22.AddNode((int)1, (float)3, 4);
	newElement22.AddSustainNode((int)0,(float)6, 4, 7, 0);
	//Fifth Pad
	newElement22.AddNode((int)1, (float)0, 5);
	newElement22.AddNode((int)2, (float)3, 5);
	newElement22.AddNode((int)1,(float)6, 5);
	newElement22.AddNode((int)1,(float)10, 5);
     	newElement22.AddNode((int)1,(float)12, 5);
	newElement22.AddNode((int)1,(float)14, 5);
	//Sixth Pad
	newElement22.AddNode((int)1, (float)0, 6);
	newElement22.AddNode((int)0, (float)3, 6);
	newElement22.AddNode((int)0,(float)6, 6);
	newElement22.AddNode((int)0,(float)10, 6);
     	newElement22.AddNode((int)0,(float)12, 6);  	
	//Seventh Pad
	newElement22.AddSustainNode((int)1,(float)0, 7, 12, 0);
	//8th Pad
	newElement22.AddSustainNode((int)0,(float)0, 8, 12, 0);

	newElement22.DetermineNodesRequired();	
	
	level.AddElement(newElement22);	
	
			Jammer.JamElement newElement23 = new Jammer.JamElement("loopy_1", (int)1, PolychromeLib.SoundCategory.FX1);
	newElement23.AddNode((int)1, (float)0);
	newElement23.DetermineNodesRequired();	
	
	level.AddElement(newElement23);	
	
			Jammer.JamElement newElement24 = new Jammer.JamElement("loopy_2", (int)1, PolychromeLib.SoundCategory.FX1);
	newElement24.AddNode((int)1, (float)0);
	newElement24.DetermineNodesRequired();	
	
	level.AddElement(newElement24);	
	
			Jammer.JamElement newElement25 = new Jammer.JamElement("fx_1", (int)1, PolychromeLib.SoundCategory.FX3);
	newElement25.AddNode((int)1, (float)0);
	newElement25.DetermineNodesRequired();	
	
	level.AddElement(newElement25);	
	
			Jammer.JamElement newElement26 = new Jammer.JamElement("fx_2", (int)1, PolychromeLib.SoundCategory.FX3);
	newElement26.AddNode((int)1, (float)0);
	newElement26.DetermineNodesRequired();	
	
	level.AddElement(newElement26);	
	
			Jammer.JamElement newElement27 = new Jammer.JamElement("fx_3", (int)1, PolychromeLib.SoundCategory.FX3);
	newElement27.AddNode((int)1, (float)0);
	newElement27.DetermineNodesRequired();	
	
	level.AddElement(newElement27);	
	
			Jammer.JamElement newElement28 = new Jammer.JamElement("fx_4", (int)1, PolychromeLib.SoundCategory.FX3);
	newElement28.AddNode((int)1, (float)0);
	newElement28.DetermineNodesRequired();	
	
	level.AddElement(newElement28);	
            
            // Two sections are created before the first one is configured. Index 0 is never named,
            // configured or put in the play list here. Each later sections[n] write assumes the
            // AddSection just before it created index n.
            level.AddSection();
            level.AddSection();
            level.sections[1]._name = "1 - Intro";
            // Section 1 advances on bars completed (1), not on activated elements. It spawns
            // nothing, so its empty lists are set explicitly.
            level.sections[1].requiresXNumberOfActivatedElements = false;
            level.sections[1].requiresXNumberOfBarsCompleted = true;
            level.sections[1].barsCompletedRequired = 1;
            level.sections[1].backingTracks = new List<string> {"beatIntro"};
            level.sections[1].initialSpawnElements = new List<string>();
            level.sections[1].spawnOrder = new List<string>();
            
            
            level.AddSection();
            level.sections[2]._name = "2 - A";
            level.sections[2].requiresXNumberOfActivatedElements = true;
            level.sections[2].activatedElementsRequired = 3;
            level.sections[2].backingTracks = new List<string> { "beatIntro" };
            //set initial spawns
            level.sections[2].initialSpawnElements = new List<string> {"bass_1"};
            level.sections[2].scheduledElements.Add(new ScheduledElement("beat_1_section_2", 4));
            level.sections[2].scheduledElements.Add(new ScheduledElement("synth_1_section_2", 4));
            //set order
            level.sections[2].spawnOrder = new List<string> {"blocks_1"};
            
            
            level.AddSection();
            level.sections[3]._name = "3 - B";
            level.sections[3].requiresXNumberOfActivatedElements = true;
            level.sections[3].activatedElementsRequired = 3;
            level.sections[3].backingTracks = new List<string> { "beat_1" };
            //set initial spawns
            level.sections[3].initialSpawnElements = new List<string> {"bass_2", "blocks_2", "synth_2"};
            //set sticky elements
            level.sections[3].AddStickyElement(newElement15);
            level.sections[3].AddStickyElement(newElement20);
            level.sections[3].spawnOrder = new List<string> {};
            
            
            level.AddSection();
            level.sections[4]._name = "4 - A v2";
            level.sections[4].requiresXNumberOfActivatedElements = true;
            level.sections[4].activatedElementsRequired = 1;
            // blocks_1 and bass_1 come back here as backing tracks after being played in section
            // 2.
            level.sections[4].backingTracks = new List<string> { "beat_1", "blocks_1", "bass_1"};
            //set initial spawns
            level.sections[4].initialSpawnElements = new List<string> {"synth_1"};
            level.sections[4].spawnOrder = new List<string> {};
            level.sections[4].AddStickyElement(newElement18);
            
            level.AddSection();
            level.sections[5]._name = "5 - C";
            level.sections[5].requiresXNumberOfActivatedElements = true;
            level.sections[5].activatedElementsRequired = 2;
            level.sections[5].backingTracks = new List<string> { "beat_1", "bass_3" };
            //set initial spawns
            level.sections[5].initialSpawnElements = new List<string> {"synth_3", "blocks_3"};
            level.sections[5].spawnOrder = new List<string> {};
            // Sticky objects newElement21 and newElement6 are synth_3 and blocks_3, matching this
            // section's initial spawns.
            level.sections[5].AddStickyElement(newElement21);
            level.sections[5].AddStickyElement(newElement6);
            // Cues alternate fx_1 and fx_2 at 2, 8, 12, 16 and 22.
            level.sections[5].AddScheduledCue("fx_1", 2);
            level.sections[5].AddScheduledCue("fx_2", 8);
            level.sections[5].AddScheduledCue("fx_1", 12);
            level.sections[5].AddScheduledCue("fx_2", 16);
            level.sections[5].AddScheduledCue("fx_1", 22);
            
            
            level.AddSection();
            level.sections[6]._name = "6 - D";
            level.sections[6].requiresXNumberOfActivatedElements = true;
            level.sections[6].activatedElementsRequired = 3;
            level.sections[6].backingTracks = new List<string> { "loopy_1","beat_1"};
            level.sections[6].initialSpawnElements = new List<string> {"blocks_4", "bass_4"};
            //scheduled spawns
            level.sections[6].scheduledElements.Add(new ScheduledElement("synth_4", 6));
            level.sections[6].spawnOrder = new List<string> {};
            // newElement17, newElement7 and newElement22 are bass_4, blocks_4 and synth_4. synth_4
            // is scheduled at 6, not spawned at start, but it is still sticky.
            level.sections[6].AddStickyElement(newElement17);
            level.sections[6].AddStickyElement(newElement7);
            level.sections[6].AddStickyElement(newElement22);
            
            level.sections[6].transitionInCues.Add("fx_3");
            
            level.AddSection();
            level.sections[7]._name = "7 - Outro";
            // requiresXNumberOfActivatedElements is not set for this section, unlike section 1,
            // which sets it to false explicitly.
            level.sections[7].requiresXNumberOfBarsCompleted = true;
            level.sections[7].barsCompletedRequired = 6;
            level.sections[7].backingTracks = new List<string> { "loopy_1","loopy_2"};
            level.sections[7].initialSpawnElements = new List<string> {};
            // fx_2 is both the transition-in cue and the scheduled cue at 0. All cue values (0, 2,
            // 5) are below the barsCompletedRequired of 6.
            level.sections[7].transitionInCues.Add("fx_2");
            level.sections[7].AddScheduledCue("fx_2", 0);
            level.sections[7].AddScheduledCue("fx_2", 2);
            level.sections[7].AddScheduledCue("fx_1", 5);
            level.sections[7].spawnOrder = new List<string> {};
            
            // The play list takes section indices, so it must stay in step with the AddSection
            // calls above. It plays 1 to 7 in order.
            level.AddSectionToPlayList(1);
            level.AddSectionToPlayList(2);
            level.AddSectionToPlayList(3);
            level.AddSectionToPlayList(4);
            level.AddSectionToPlayList(5);
            level.AddSectionToPlayList(6);
            // endSection is set on the section object. The play list itself receives only the
            // index 7.
            level.sections[7].endSection = true;
            level.AddSectionToPlayList(7);
               
            return level;
        }
    }
}
