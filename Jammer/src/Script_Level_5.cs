/*
 * Builds one level as a JamLevel. It first creates each playable element, gives it its node
 * pattern and registers it with the level. It then sets up seven sections and queues them in
 * order. Elements come first because the sections refer to them: mostly by their name strings in
 * the backing, spawn, schedule, cue and blocking lists, and by object reference for sticky
 * elements. Each element is constructed, given its nodes, has DetermineNodesRequired called after
 * its last node, and only then is passed to AddElement. A section's exit rule is either a count of
 * activated elements or a count of completed bars, and the last section is flagged as the end
 * before it is queued.
 */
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
    /// Static and stateless: the whole level lives in local variables of RunScript.
    /// </summary>
    public static class Script_Level_5
    {
        /// <summary>
        /// Nothing is cached, so each call returns a new JamLevel holding new element instances.
        /// </summary>
        public static Jammer.JamLevel RunScript()
        {
            Jammer.JamLevel level = new Jammer.JamLevel();            
			// The single-node pattern here (constructor number 1, one node with arguments 1 and 0)
			// is repeated for snare_1, shaker_1, beatIntro, both loopy elements and all four fx
			// elements.
			Jammer.JamElement kick_1 = new Jammer.JamElement("kick_1", 1, PolychromeLib.SoundCategory.Kick);
	kick_1.AddNode(1,0);
	// Called only after the element's last AddNode, the same order every element in this script
	// keeps.
	kick_1.DetermineNodesRequired();	
	
	// Once added, the element's name string is what the section lists further down use to refer to
	// it.
	level.AddElement(kick_1);	
	
			Jammer.JamElement snare_1 = new Jammer.JamElement("snare_1", 1, PolychromeLib.SoundCategory.Snare);
	snare_1.AddNode(1,0);
	snare_1.DetermineNodesRequired();	
	
	level.AddElement(snare_1);	
	
			// This passes 2 to the constructor and fills two groups. Calls with two arguments use
			// the first group. The same offsets are repeated with a trailing 2 for the second
			// group, which also adds offsets 13 and 14.
			Jammer.JamElement cymbals_1 = new Jammer.JamElement("cymbals_1", 2, PolychromeLib.SoundCategory.Synth2);
	cymbals_1.AddNode(2, 0);
	cymbals_1.AddNode(1, 6);
	cymbals_1.AddNode(1, 8);
	cymbals_1.AddNode(1, 9);
	cymbals_1.AddNode(1, 10);
	cymbals_1.AddNode(1, 11);
	cymbals_1.AddNode(1, 12);
	cymbals_1.AddNode(2, 0, 2);
	cymbals_1.AddNode(1, 6, 2);
	cymbals_1.AddNode(1, 8, 2);
	cymbals_1.AddNode(1, 9, 2);
	cymbals_1.AddNode(1, 10, 2);
	cymbals_1.AddNode(1, 11, 2);
	cymbals_1.AddNode(1, 12, 2);
	cymbals_1.AddNode(1, 13, 2);
	cymbals_1.AddNode(1, 14, 2);
	cymbals_1.DetermineNodesRequired();	
	
	level.AddElement(cymbals_1);	
	
			Jammer.JamElement shaker_1 = new Jammer.JamElement("shaker_1", 1, PolychromeLib.SoundCategory.Snare);
	shaker_1.AddNode(1,0);
	shaker_1.DetermineNodesRequired();	
	
	level.AddElement(shaker_1);	
	
			Jammer.JamElement blocks_1 = new Jammer.JamElement("blocks_1", 1, PolychromeLib.SoundCategory.Snare);
	// Only two nodes, at offsets 2 and 3. Section 2 uses this element in its spawn order, and
	// section 4 later lists it as a backing track.
	blocks_1.AddNode(2,2);
	blocks_1.AddNode(2,3);
	blocks_1.DetermineNodesRequired();	
	
	level.AddElement(blocks_1);	
	
			// Twelve nodes. The first argument is 2 for offsets 0 to 5 and for offset 15, and 1
			// for offsets 7 to 13.
			Jammer.JamElement blocks_2 = new Jammer.JamElement("blocks_2", 1, PolychromeLib.SoundCategory.Snare);
	blocks_2.AddNode(2,0);
	blocks_2.AddNode(2,1);
	blocks_2.AddNode(2,3);
	blocks_2.AddNode(2,4);
	blocks_2.AddNode(2,5);
	blocks_2.AddNode(1,7);
	blocks_2.AddNode(1,8);
	blocks_2.AddNode(1,9);
	blocks_2.AddNode(1,11);
	blocks_2.AddNode(1,12);
	blocks_2.AddNode(1,13);
	blocks_2.AddNode(2,15);
	blocks_2.DetermineNodesRequired();	
	
	level.AddElement(blocks_2);	
	
			Jammer.JamElement blocks_3 = new Jammer.JamElement("blocks_3", 1, PolychromeLib.SoundCategory.Snare);
	blocks_3.AddNode(2,2);
	blocks_3.AddNode(2,4);
	blocks_3.AddNode(2,5);
	blocks_3.DetermineNodesRequired();	
	
	level.AddElement(blocks_3);	
	
			// This reuses blocks_3's three nodes (2, 4 and 5 with first argument 2) and adds five
			// more, at offsets 7 to 12.
			Jammer.JamElement blocks_4 = new Jammer.JamElement("blocks_4", 2, PolychromeLib.SoundCategory.Snare);
	blocks_4.AddNode(2,2);
	blocks_4.AddNode(2,4);
	blocks_4.AddNode(2,5);
	blocks_4.AddNode(1,7);
	blocks_4.AddNode(1,8);
	blocks_4.AddNode(1,9);
	blocks_4.AddNode(1,11);
	blocks_4.AddNode(1,12);
	blocks_4.DetermineNodesRequired();	
	
	level.AddElement(blocks_4);	
	
			Jammer.JamElement bellRide = new Jammer.JamElement("bellRide", 1, PolychromeLib.SoundCategory.Snare);
	bellRide.AddNode(1,0);
	bellRide.AddNode(1,2);
	bellRide.AddNode(1,4);
	bellRide.AddNode(1,6);
	bellRide.AddNode(1,8);
	bellRide.AddNode(1,11);
	bellRide.AddNode(1,13);
	bellRide.AddNode(1,14);
	bellRide.DetermineNodesRequired();	
	
	level.AddElement(bellRide);	
	
			Jammer.JamElement bellish_1 = new Jammer.JamElement("bellish_1", 1, PolychromeLib.SoundCategory.Snare);
	bellish_1.AddNode(1,2);
	bellish_1.AddNode(1,6);
	bellish_1.AddNode(1,10);
	bellish_1.AddNode(1,12);
	bellish_1.AddNode(1,13);
	bellish_1.DetermineNodesRequired();	
	
	level.AddElement(bellish_1);	
	
			Jammer.JamElement bellish_2 = new Jammer.JamElement("bellish_2", 1, PolychromeLib.SoundCategory.Snare);
	bellish_2.AddNode(1,2);
	bellish_2.AddNode(1,6);
	bellish_2.AddNode(1,10);
	bellish_2.AddNode(1,14);
	bellish_2.DetermineNodesRequired();	
	
	level.AddElement(bellish_2);	
	
			// Two first-argument values are interleaved: 0 at offsets 0, 6, 10 and 11, and 2 at
			// offsets 4 and 12. Both sets repeat with a trailing 2 for the second group.
			Jammer.JamElement beat_1 = new Jammer.JamElement("beat_1", 2, PolychromeLib.SoundCategory.Lead);
	beat_1.AddNode(0,0);
	beat_1.AddNode(0,6);
	beat_1.AddNode(0,10);
	beat_1.AddNode(0,11);
	beat_1.AddNode(0, 0, 2);
	beat_1.AddNode(0, 6, 2);
	beat_1.AddNode(0, 10, 2);
	beat_1.AddNode(0, 11, 2);
	beat_1.AddNode(2,4);
	beat_1.AddNode(2,12);
	beat_1.AddNode(2, 4, 2);
	beat_1.AddNode(2, 12, 2);
	beat_1.DetermineNodesRequired();	
	
	level.AddElement(beat_1);	
	
			// The constructor takes an extra second string, here naming beat_1, which is built
			// just above. The nodes are beat_1's pattern without offsets 10 and 11.
			Jammer.JamElement beat_1_section_2 = new Jammer.JamElement("beat_1_section_2", "beat_1", 2, PolychromeLib.SoundCategory.Lead);
	beat_1_section_2.AddNode(0,0);
	beat_1_section_2.AddNode(0,6);
	beat_1_section_2.AddNode(0, 0, 2);
	beat_1_section_2.AddNode(0, 6, 2);
	beat_1_section_2.AddNode(2,4);
	beat_1_section_2.AddNode(2,12);
	beat_1_section_2.AddNode(2, 4, 2);
	beat_1_section_2.AddNode(2, 12, 2);
	beat_1_section_2.DetermineNodesRequired();	
	// The blocked name is only a string here. The element called beatIntro is constructed further
	// down, so the name must match its constructor name exactly.
	beat_1_section_2.blocker = true;
	beat_1_section_2.blockedElements.Add("beatIntro");
	level.AddElement(beat_1_section_2);	
	
			// beatIntro is the sole backing track of sections 1 and 2, and both section-2 variant
			// elements list it as blocked.
			Jammer.JamElement beatIntro = new Jammer.JamElement("beatIntro", 1, PolychromeLib.SoundCategory.Lead);
	beatIntro.AddNode(1,0);
	beatIntro.DetermineNodesRequired();	
	
	level.AddElement(beatIntro);	
	
			// Section 2 spawns this element at the start, and section 4 keeps it as a backing
			// track.
			Jammer.JamElement bass_1 = new Jammer.JamElement("bass_1", 1, PolychromeLib.SoundCategory.Bass2);
	bass_1.AddNode(1,0);
	bass_1.AddNode(1,2);
	bass_1.AddNode(1,3);
	bass_1.AddNode(1,4);
	bass_1.AddNode(1,5);
	bass_1.AddNode(1,7);
	bass_1.DetermineNodesRequired();	
	
	level.AddElement(bass_1);	
	
			// Eight nodes on every even offset from 0 to 14, all with first argument 1.
			Jammer.JamElement bass_2 = new Jammer.JamElement("bass_2", 1, PolychromeLib.SoundCategory.Bass2);
	bass_2.AddNode(1,0);
	bass_2.AddNode(1,2);
	bass_2.AddNode(1,4);
	bass_2.AddNode(1,6);
	bass_2.AddNode(1,8);
	bass_2.AddNode(1,10);
	bass_2.AddNode(1,12);
	bass_2.AddNode(1,14);
	bass_2.DetermineNodesRequired();	
	
	level.AddElement(bass_2);	
	
			// The four entries in BuildSequenceList match the constructor's 4, with "x" in the
			// second and fourth places.
			Jammer.JamElement bass_3 = new Jammer.JamElement("bass_3", 4, PolychromeLib.SoundCategory.Bass2);
	bass_3.BuildSequenceList("bass_3a", "x", "bass_3b", "x");
	// In groups 1 and 2 the first argument falls from 3 to 2 to 1 across the offsets. Groups 3 and
	// 4 reverse this, rising to 3 from offset 6 on, and group 4 leaves out offset 14.
	bass_3.AddNode(3, 0);
	bass_3.AddNode(2,3);
	bass_3.AddNode(1,6);
	bass_3.AddNode(1,10);
	bass_3.AddNode(1,12);
	bass_3.AddNode(1,14);
	//Second Pad
	bass_3.AddNode(3, 0, 2);
	bass_3.AddNode(2,3, 2);
	bass_3.AddNode(1,6, 2);
	bass_3.AddNode(1,10, 2);
	bass_3.AddNode(1,12, 2);
	bass_3.AddNode(1,14, 2);
	//Third Pad
	bass_3.AddNode(1, 0, 3);
	bass_3.AddNode(2,3, 3);
	bass_3.AddNode(3,6, 3);
	bass_3.AddNode(3,10, 3);
	bass_3.AddNode(3,12, 3);
	bass_3.AddNode(3,14, 3);
	//Fourth Pad
	bass_3.AddNode(1, 0, 4);
	bass_3.AddNode(2,3, 4);
	bass_3.AddNode(3,6, 4);
	bass_3.AddNode(3,10, 4);
	bass_3.AddNode(3,12, 4);
	bass_3.DetermineNodesRequired();	
	
	level.AddElement(bass_3);	
			// Like bass_3, this has a four-entry sequence list, but every node sits at an offset
			// from 2 to 7. Group 4 leaves out offset 3.
			Jammer.JamElement bass_4 = new Jammer.JamElement("bass_4", 4, PolychromeLib.SoundCategory.Bass2);
	bass_4.BuildSequenceList("bass_4a", "x", "bass_4b", "x");
	bass_4.AddNode(3, 2);
	bass_4.AddNode(3,3);
	bass_4.AddNode(3,4);
	bass_4.AddNode(3,6);
	bass_4.AddNode(3,7);
	//Second Pad
	bass_4.AddNode(2, 2, 2);
	bass_4.AddNode(2,3, 2);
	bass_4.AddNode(2,4, 2);
	bass_4.AddNode(2, 6, 2);
	bass_4.AddNode(2, 7, 2);
	//Third Pad
	bass_4.AddNode(3, 2, 3);
	bass_4.AddNode(3,3, 3);
	bass_4.AddNode(3,4, 3);
	bass_4.AddNode(3, 6, 3);
	bass_4.AddNode(3, 7, 3);
	//Fourth Pad
	bass_4.AddNode(2, 2, 4);
	bass_4.AddNode(2,4, 4);
	bass_4.AddNode(2, 6, 4);
	bass_4.AddNode(2, 7, 4);
	// This is the only element that passes a value (.5f) to DetermineNodesRequired. Every other
	// element uses the call without arguments.
	bass_4.DetermineNodesRequired(.5f);	
	
	level.AddElement(bass_4);	
	
			Jammer.JamElement synth_1 = new Jammer.JamElement("synth_1", 2, PolychromeLib.SoundCategory.FX1);
	// AddSustainNode takes the length and sustainBars 0 after AddNode's arguments: (a, offset, length, 0)
	// for the first group and (a, offset, group, length, 0) otherwise.
	synth_1.AddSustainNode(2, 0, 5, 0);
	// By the argument layout described above, the sustained node starts at offset 0 with length 5.
	// The plain nodes then begin at offset 8, beyond 0 plus 5.
	synth_1.AddNode(1,8);
	synth_1.AddNode(1,10);
	synth_1.AddNode(1,12);
	synth_1.AddNode(1,14);
	synth_1.AddSustainNode(2, 0, 2, 5, 0);
	synth_1.AddNode(1, 8, 2);
	synth_1.AddNode(1, 9, 2);
	synth_1.AddNode(1, 11, 2);
	synth_1.AddNode(1, 13, 2);
	synth_1.AddNode(1, 14, 2);
	synth_1.DetermineNodesRequired();	
	
	level.AddElement(synth_1);	
	
			// The extra name is synth_1, and the nodes match synth_1's node for node.
			Jammer.JamElement synth_1_section_2 = new Jammer.JamElement("synth_1_section_2", "synth_1", 2, PolychromeLib.SoundCategory.FX1);
	synth_1_section_2.AddSustainNode(2, 0, 5, 0);
	synth_1_section_2.AddNode(1,8);
	synth_1_section_2.AddNode(1,10);
	synth_1_section_2.AddNode(1,12);
	synth_1_section_2.AddNode(1,14);
	synth_1_section_2.AddSustainNode(2, 0, 2, 5, 0);
	synth_1_section_2.AddNode(1, 8, 2);
	synth_1_section_2.AddNode(1, 9, 2);
	synth_1_section_2.AddNode(1, 11, 2);
	synth_1_section_2.AddNode(1, 13, 2);
	synth_1_section_2.AddNode(1, 14, 2);
	synth_1_section_2.DetermineNodesRequired();	
	// Both blocked names are given as strings. beat_1_section_2 is also added to
	// extraAudioElements, so it appears in two lists of this element. Section 2 schedules both of
	// these section-2 elements at the same value, 4.
	synth_1_section_2.blocker = true;
	synth_1_section_2.blockedElements.Add("beat_1_section_2");
    synth_1_section_2.blockedElements.Add("beatIntro");
	synth_1_section_2.extraAudioElements.Add("beat_1_section_2");
	level.AddElement(synth_1_section_2);	
	
			// Nine nodes in the first group and eight in the second. The second group has no node
			// at offset 12.
			Jammer.JamElement synth_2 = new Jammer.JamElement("synth_2", 2, PolychromeLib.SoundCategory.FX1);
	synth_2.AddNode(1,0);
	synth_2.AddNode(0,3);
	synth_2.AddNode(2,4);
	synth_2.AddNode(0,5);
	synth_2.AddNode(1,6);
	synth_2.AddNode(0,7);
	synth_2.AddNode(1,9);
	synth_2.AddNode(1,11);
	synth_2.AddNode(0,12);
	synth_2.AddNode(1, 0, 2);
	synth_2.AddNode(0, 3, 2);
	synth_2.AddNode(2, 4, 2);
	synth_2.AddNode(0, 5, 2);
	synth_2.AddNode(1, 6, 2);
	synth_2.AddNode(0, 7, 2);
	synth_2.AddNode(1, 9, 2);
	synth_2.AddNode(1, 11, 2);
	synth_2.DetermineNodesRequired();	
	
	level.AddElement(synth_2);	
	
			// Nodes come in pairs on one offset with different first arguments: 3 and 2 at offset
			// 0, 1 and 0 at offset 6. Groups 3 and 4 swap in other values; for example, offset 10
			// holds 1 and 0 in group 1 but 2 and 3 in group 3.
			Jammer.JamElement synth_3 = new Jammer.JamElement("synth_3", 4, PolychromeLib.SoundCategory.FX1);
    	synth_3.AddNode(3,0);
	synth_3.AddNode(2,0);
	synth_3.AddNode(2,3);
	synth_3.AddNode(1,3);
	// This is the four-argument sustain form: offset 6, length 2. The pair at offset 6 is
	// sustained, and the next plain nodes are at offset 10.
	synth_3.AddSustainNode(1, 6, 2, 0);
	synth_3.AddSustainNode(0, 6, 2, 0);
	synth_3.AddNode(1,10);
	synth_3.AddNode(0,10);
	synth_3.AddNode(1,12);
	synth_3.AddNode(0,12);
	synth_3.AddNode(1,14);
	synth_3.AddNode(0,14);
	synth_3.AddNode(3, 0, 2);
	synth_3.AddNode(2, 0, 2);
	synth_3.AddNode(2, 3, 2);
	synth_3.AddNode(1, 3, 2);
	synth_3.AddSustainNode(1, 6, 2, 2, 0);
	synth_3.AddSustainNode(0, 6, 2, 2, 0);
	synth_3.AddNode(1, 10, 2);
	synth_3.AddNode(0, 10, 2);
	synth_3.AddNode(1, 12, 2);
	synth_3.AddNode(0, 12, 2);
	synth_3.AddNode(1, 14, 2);
	synth_3.AddNode(0, 14, 2);
	synth_3.AddNode(0, 0, 3);
	synth_3.AddNode(1,0, 3);
	synth_3.AddNode(1,3, 3);
	synth_3.AddNode(2,3, 3);
	// This is the five-argument form, with group 3 inserted before the length of 2.
	synth_3.AddSustainNode(2, 6, 3, 2, 0);
	synth_3.AddSustainNode(3, 6, 3, 2, 0);
	synth_3.AddNode(2,10, 3);
	synth_3.AddNode(3,10, 3);
	synth_3.AddNode(2,12, 3);
	synth_3.AddNode(3,12, 3);
	synth_3.AddNode(2,14, 3);
	synth_3.AddNode(3,14, 3);
	synth_3.AddNode(0, 0, 4);
	synth_3.AddNode(1,0, 4);
	synth_3.AddNode(1,3, 4);
	synth_3.AddNode(2,3, 4);
	synth_3.AddSustainNode(2, 6, 4, 2, 0);
	synth_3.AddSustainNode(3, 6, 4, 2, 0);
	synth_3.AddNode(2,10, 4);
	synth_3.AddNode(3,10, 4);
	synth_3.AddNode(2,12, 4);
	synth_3.AddNode(3,12, 4);
	synth_3.DetermineNodesRequired();	
	
	level.AddElement(synth_3);	
	
			// The ten entries in the sequence list match the constructor's 10. Names sit in the
			// first, fifth and eighth places, and every other place is "x". The nodes use groups 1
			// to 8.
			Jammer.JamElement synth_4 = new Jammer.JamElement("synth_4", 10, PolychromeLib.SoundCategory.FX1);
	synth_4.BuildSequenceList("synth_4a", "x", "x", "x", "synth_4b", "x", "x", "synth_4c", "x", "x" );
	synth_4.AddNode(1, 0);
	synth_4.AddNode(2, 3);
	synth_4.AddSustainNode(3,6, 2, 0);
	synth_4.AddNode(3,10);
        synth_4.AddNode(3,12);
        synth_4.AddNode(3,14);
        synth_4.AddNode(2,15);
	//Second Pad
	synth_4.AddNode(1, 0, 2);
	synth_4.AddNode(0, 3, 2);
	synth_4.AddSustainNode(0,6, 2 ,2, 0);
	synth_4.AddNode(0,10, 2);
        synth_4.AddNode(0,12, 2);
	//Third Pad
	synth_4.AddNode(1, 0, 3);
	synth_4.AddNode(2, 3, 3);
	synth_4.AddSustainNode(3,6, 3 ,2, 0);
	synth_4.AddNode(3,10, 3);
     	synth_4.AddNode(3,12, 3);
	synth_4.AddNode(2,14, 3);
	//Fourth Pad
	synth_4.AddNode(1, 0, 4);
	synth_4.AddNode(1, 3, 4);
	// Group 4 has two plain nodes and then one sustained node at offset 6 with length 7.
	synth_4.AddSustainNode(0,6, 4, 7, 0);
	//Fifth Pad
	synth_4.AddNode(1, 0, 5);
	synth_4.AddNode(2, 3, 5);
	synth_4.AddNode(1,6, 5);
	synth_4.AddNode(1,10, 5);
     	synth_4.AddNode(1,12, 5);
	synth_4.AddNode(1,14, 5);
	//Sixth Pad
	synth_4.AddNode(1, 0, 6);
	synth_4.AddNode(0, 3, 6);
	synth_4.AddNode(0,6, 6);
	synth_4.AddNode(0,10, 6);
     	synth_4.AddNode(0,12, 6);  	
	//Seventh Pad
	synth_4.AddSustainNode(1,0, 7, 12, 0);
	//8th Pad
	synth_4.AddSustainNode(0,0, 8, 12, 0);

	// Groups 7 and 8 hold only a single sustained node each, at offset 0 with length 12. Group 7
	// uses first argument 1 and group 8 uses 0.
	synth_4.DetermineNodesRequired();	
	
	level.AddElement(synth_4);	
	
			// Sections 6 and 7 use this element as a backing track.
			Jammer.JamElement loopy_1 = new Jammer.JamElement("loopy_1", 1, PolychromeLib.SoundCategory.FX1);
	loopy_1.AddNode(1, 0);
	loopy_1.DetermineNodesRequired();	
	
	level.AddElement(loopy_1);	
	
			Jammer.JamElement loopy_2 = new Jammer.JamElement("loopy_2", 1, PolychromeLib.SoundCategory.FX1);
	loopy_2.AddNode(1, 0);
	loopy_2.DetermineNodesRequired();	
	
	level.AddElement(loopy_2);	
	
			// Sections refer to fx_1, fx_2 and fx_3 by name, through AddScheduledCue and
			// transitionInCues, rather than spawning them.
			Jammer.JamElement fx_1 = new Jammer.JamElement("fx_1", 1, PolychromeLib.SoundCategory.FX3);
	fx_1.AddNode(1, 0);
	fx_1.DetermineNodesRequired();	
	
	level.AddElement(fx_1);	
	
			Jammer.JamElement fx_2 = new Jammer.JamElement("fx_2", 1, PolychromeLib.SoundCategory.FX3);
	fx_2.AddNode(1, 0);
	fx_2.DetermineNodesRequired();	
	
	level.AddElement(fx_2);	
	
			Jammer.JamElement fx_3 = new Jammer.JamElement("fx_3", 1, PolychromeLib.SoundCategory.FX3);
	fx_3.AddNode(1, 0);
	fx_3.DetermineNodesRequired();	
	
	level.AddElement(fx_3);	
	
			Jammer.JamElement fx_4 = new Jammer.JamElement("fx_4", 1, PolychromeLib.SoundCategory.FX3);
	fx_4.AddNode(1, 0);
	fx_4.DetermineNodesRequired();	
	
	level.AddElement(fx_4);	
            
            // The script configures sections from index 1 onward, so the entry at index 0 from the
            // first call is left as created and never queued.
            level.AddSection();
            level.AddSection();
            level.sections[1]._name = "1 - Intro";
            // Section 1 exits on bars rather than on activations, after 1 completed bar. Its only
            // sound is the beatIntro backing track, and it has no spawns.
            level.sections[1].requiresXNumberOfActivatedElements = false;
            level.sections[1].requiresXNumberOfBarsCompleted = true;
            level.sections[1].barsCompletedRequired = 1;
            // Empty lists are assigned rather than left unset, in the same way as the other
            // sections' spawn lists.
            level.sections[1].backingTracks = new List<string> {"beatIntro"};
            level.sections[1].initialSpawnElements = new List<string>();
            level.sections[1].spawnOrder = new List<string>();
            
            
            level.AddSection();
            level.sections[2]._name = "2 - A";
            // Three activations are needed. Candidates come from one initial spawn (bass_1), one
            // name in the spawn order (blocks_1) and two scheduled elements.
            level.sections[2].requiresXNumberOfActivatedElements = true;
            level.sections[2].activatedElementsRequired = 3;
            level.sections[2].backingTracks = new List<string> { "beatIntro" };
            //set initial spawns
            level.sections[2].initialSpawnElements = new List<string> {"bass_1"};
            // Both scheduled elements use the same value, 4. synth_1_section_2 blocks
            // beat_1_section_2, so the two interact through that blocking list.
            level.sections[2].scheduledElements.Add(new ScheduledElement("beat_1_section_2", 4));
            level.sections[2].scheduledElements.Add(new ScheduledElement("synth_1_section_2", 4));
            //set order
            level.sections[2].spawnOrder = new List<string> {"blocks_1"};
            
            
            level.AddSection();
            // The three initial spawns equal activatedElementsRequired of 3, and the spawn order
            // is empty.
            level.sections[3]._name = "3 - B";
            level.sections[3].requiresXNumberOfActivatedElements = true;
            level.sections[3].activatedElementsRequired = 3;
            level.sections[3].backingTracks = new List<string> { "beat_1" };
            //set initial spawns
            level.sections[3].initialSpawnElements = new List<string> {"bass_2", "blocks_2", "synth_2"};
            //set sticky elements
            level.sections[3].AddStickyElement(bass_2);
            // Sticky elements are passed as JamElement objects, not names, so they must be the
            // same local instances that were added to the level. bass_2 and synth_2 are sticky,
            // but blocks_2 is not.
            level.sections[3].AddStickyElement(synth_2);
            level.sections[3].spawnOrder = new List<string> {};
            
            
            level.AddSection();
            level.sections[4]._name = "4 - A v2";
            level.sections[4].requiresXNumberOfActivatedElements = true;
            level.sections[4].activatedElementsRequired = 1;
            // bass_1 and blocks_1, which section 2 spawned, now play as backing tracks alongside
            // beat_1.
            level.sections[4].backingTracks = new List<string> { "beat_1", "blocks_1", "bass_1"};
            //set initial spawns
            level.sections[4].initialSpawnElements = new List<string> {"synth_1"};
            level.sections[4].spawnOrder = new List<string> {};
            // synth_1 is both the single initial spawn and sticky, and one activation is enough to
            // complete this section.
            level.sections[4].AddStickyElement(synth_1);
            
            level.AddSection();
            level.sections[5]._name = "5 - C";
            level.sections[5].requiresXNumberOfActivatedElements = true;
            level.sections[5].activatedElementsRequired = 2;
            // bass_3 joins beat_1 as backing. Sections 3 and 4 used this element only for its
            // nodes as a playable element.
            level.sections[5].backingTracks = new List<string> { "beat_1", "bass_3" };
            //set initial spawns
            level.sections[5].initialSpawnElements = new List<string> {"synth_3", "blocks_3"};
            level.sections[5].spawnOrder = new List<string> {};
            // The sticky objects synth_3 and blocks_3 match this section's initial spawns.
            level.sections[5].AddStickyElement(synth_3);
            level.sections[5].AddStickyElement(blocks_3);
            // The cues alternate on an ascending value: fx_1 at 2, fx_2 at 8, fx_1 at 12, fx_2 at
            // 16, fx_1 at 22.
            level.sections[5].AddScheduledCue("fx_1", 2);
            level.sections[5].AddScheduledCue("fx_2", 8);
            level.sections[5].AddScheduledCue("fx_1", 12);
            level.sections[5].AddScheduledCue("fx_2", 16);
            level.sections[5].AddScheduledCue("fx_1", 22);
            
            
            level.AddSection();
            level.sections[6]._name = "6 - D";
            level.sections[6].requiresXNumberOfActivatedElements = true;
            level.sections[6].activatedElementsRequired = 3;
            // Three activations are needed, but only two elements spawn at the start and the spawn
            // order is empty. synth_4, scheduled at 6, is the other listed element.
            level.sections[6].backingTracks = new List<string> { "loopy_1","beat_1"};
            level.sections[6].initialSpawnElements = new List<string> {"blocks_4", "bass_4"};
            //scheduled spawns
            level.sections[6].scheduledElements.Add(new ScheduledElement("synth_4", 6));
            level.sections[6].spawnOrder = new List<string> {};
            // synth_4 is scheduled at 6, not spawned at start, but it is still sticky.
            level.sections[6].AddStickyElement(bass_4);
            level.sections[6].AddStickyElement(blocks_4);
            level.sections[6].AddStickyElement(synth_4);
            
            // fx_3 is cued only here, on entry to section 6.
            level.sections[6].transitionInCues.Add("fx_3");
            
            level.AddSection();
            // Section 7 exits after 6 completed bars. Unlike section 1, it does not assign
            // requiresXNumberOfActivatedElements, so that flag keeps whatever value the section
            // starts with.
            level.sections[7]._name = "7 - Outro";
            level.sections[7].requiresXNumberOfBarsCompleted = true;
            level.sections[7].barsCompletedRequired = 6;
            level.sections[7].backingTracks = new List<string> { "loopy_1","loopy_2"};
            level.sections[7].initialSpawnElements = new List<string> {};
            // fx_2 is used three times here: as the transition-in cue, and as scheduled cues at 0
            // and 2.
            level.sections[7].transitionInCues.Add("fx_2");
            level.sections[7].AddScheduledCue("fx_2", 0);
            level.sections[7].AddScheduledCue("fx_2", 2);
            level.sections[7].AddScheduledCue("fx_1", 5);
            level.sections[7].spawnOrder = new List<string> {};
            
            // The play list runs through indices 1 to 7 in order, and index 0 is never queued.
            level.AddSectionToPlayList(1);
            level.AddSectionToPlayList(2);
            level.AddSectionToPlayList(3);
            level.AddSectionToPlayList(4);
            level.AddSectionToPlayList(5);
            level.AddSectionToPlayList(6);
            // The flag is set before the section is queued. Section 7 is the only section given
            // endSection.
            level.sections[7].endSection = true;
            level.AddSectionToPlayList(7);
               
            // The caller receives the fully built level, with all elements registered and all
            // seven sections queued.
            return level;
        }
    }
}
