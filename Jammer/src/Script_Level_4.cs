/*
 * Assembles one level as data in a single call. Each loop becomes a JamElement that is filled with
 * nodes, closed with DetermineNodesRequired and added to the level. Nine JamSection objects then
 * name the loops each section uses as backing tracks, initial spawns, spawn order, sticky or
 * one-shot elements, and the bar or activation count that section waits for. Section lists mostly
 * refer to loops by name string, so every string below must match a name given to a JamElement
 * above. AddStickyElement takes the element object instead, which is why some elements are kept in
 * locals.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using PolychromeLib;

namespace Jammer
{
    public static class Script_Level_4
    {
        
        /// <summary>
        /// Every call builds a new JamLevel with new element and section objects, so changing one
        /// result does not touch a later one.
        /// </summary>
        public static JamLevel RunScript()
        {

            JamLevel level = new JamLevel();

            // In every call in this file, AddNode's first argument is 0 to 3 and its float is 0 to
            // 15; the float takes half steps only in piano_3. The integer after the name matches
            // the highest third AddNode argument for acid_1, the bass lines, mellotron_1 and the
            // sequenced elements.
            JamElement jam_element = new JamElement("acid_1", 2, SoundCategory.EffectsSustain);
            jam_element.AddNode(3, 0.0f);
            jam_element.AddNode(1, 2.0f);
            jam_element.AddNode(1, 3.0f);
            jam_element.AddNode(3, 5.0f);
            jam_element.AddNode(2, 7.0f);
            jam_element.AddNode(1, 8.0f);
            jam_element.AddNode(1, 9.0f);
            jam_element.AddNode(1, 10.0f);
            jam_element.AddNode(3, 11.0f);
            jam_element.AddNode(2, 14.0f);
            jam_element.AddNode(2, 15.0f);
            // From here the eleven offsets and first arguments repeat the ones above exactly, each
            // with a third argument of 2, while the calls above omit that argument.
            jam_element.AddNode(3, 0.0f, 2);
            jam_element.AddNode(1, 2.0f, 2);
            jam_element.AddNode(1, 3.0f, 2);
            jam_element.AddNode(3, 5.0f, 2);
            jam_element.AddNode(2, 7.0f, 2);
            jam_element.AddNode(1, 8.0f, 2);
            jam_element.AddNode(1, 9.0f, 2);
            jam_element.AddNode(1, 10.0f, 2);
            jam_element.AddNode(3, 11.0f, 2);
            jam_element.AddNode(2, 14.0f, 2);
            jam_element.AddNode(2, 15.0f, 2);
            // Each element calls this once its last node is added and before AddElement. hiHat_1
            // reads activatedNodesRequired straight after this call, so that element depends on
            // the order.
            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            // acid_2 is given 4, but its nodes use only the omitted third argument and 2, with one
            // node at offset 0.0 in each.
            jam_element = new JamElement("acid_2", 4, SoundCategory.EffectsSustain);
            jam_element.AddNode(1, 0.0f);
            jam_element.AddNode(1, 0.0f, 2);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            jam_element = new JamElement("acid_3", 1, SoundCategory.EffectsSustain);
            jam_element.AddNode(1, 0.0f);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            // bass_1 has four nodes without a third argument and a single third-argument-2 node at
            // offset 15.0 whose first argument is 0.
            jam_element = new JamElement("bass_1", 2, SoundCategory.BassLines);
            jam_element.AddNode(1, 0.0f);
            jam_element.AddNode(2, 1.0f);
            jam_element.AddNode(2, 3.0f);
            jam_element.AddNode(1, 5.0f);
            jam_element.AddNode(0, 15.0f, 2);
            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            jam_element = new JamElement("bass_2", 2, SoundCategory.BassLines);
            jam_element.AddNode(1, 0.0f);
            jam_element.AddNode(0, 2.0f);
            jam_element.AddNode(1, 4.0f);
            jam_element.AddNode(1, 7.0f);
            jam_element.AddNode(1, 0.0f, 2);
            jam_element.AddNode(0, 2.0f, 2);
            jam_element.AddNode(1, 4.0f, 2);
            jam_element.AddNode(1, 7.0f, 2);
            jam_element.AddNode(1, 10.0f, 2);
            jam_element.AddNode(1, 12.0f, 2);
            jam_element.AddNode(1, 14.0f, 2);
            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);
            // jam_element is reassigned for the next loop, so this local keeps the bass_2 object
            // for section B's AddStickyElement call.
            JamElement bass2Element = jam_element;

            jam_element = new JamElement("bass_3", 2, SoundCategory.BassLines);
            jam_element.AddNode(1, 0.0f);
            jam_element.AddNode(1, 2.0f);
            jam_element.AddNode(1, 5.0f);
            jam_element.AddNode(1, 7.0f);
            jam_element.AddNode(0, 14.0f);
            jam_element.AddNode(1, 0.0f, 2);

            jam_element.AddNode(1, 1.0f, 2);

            jam_element.AddNode(1, 3.0f, 2);

            jam_element.AddNode(1, 5.0f, 2);

            jam_element.AddNode(1, 6.0f, 2);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);
            // Kept for section C's sticky list.
            JamElement bass3Element = jam_element;

            jam_element = new JamElement("beat_1", 1, SoundCategory.Beats);
            jam_element.AddNode(1, 0.0f);
            jam_element.AddNode(1, 2.0f);
            jam_element.AddNode(2, 4.0f);
            jam_element.AddNode(1, 8.0f);
            jam_element.AddNode(1, 9.0f);
            jam_element.AddNode(1, 11.0f);
            jam_element.AddNode(2, 12.0f);
            jam_element.AddNode(1, 14.0f);
            jam_element.DetermineNodesRequired();
            // The block link is the plain string beat1LoFi, stored before the element with that
            // name is created below. It has to stay identical to the name passed at 178.
            jam_element.blocker = true;
            jam_element.blockedElements.Add("beat1LoFi");
            level.AddElement(jam_element);
            // Kept because both A sections add beat_1 as a sticky element.
            JamElement beat1Element = jam_element;

            // This single-node loop is Intro's only backing track and a backing track of the first
            // A section, where beat_1, which names it in blockedElements, sits in spawnOrder.
            jam_element = new JamElement("beat1LoFi", 1, SoundCategory.Beats);
            jam_element.AddNode(1, 0.0f);
            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            jam_element = new JamElement("beat_2", 1, SoundCategory.Beats);
            jam_element.AddNode(1, 0.0f);
            jam_element.AddNode(2, 4.0f);
            jam_element.AddNode(1, 8.0f);
            jam_element.AddNode(1, 9.0f);
            jam_element.AddNode(2, 12.0f);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            jam_element = new JamElement("beat_3", 1, SoundCategory.Beats);
            jam_element.AddNode(1, 0.0f);
            jam_element.AddNode(1, 2.0f);
            jam_element.AddNode(2, 4.0f);
            jam_element.AddNode(1, 8.0f);
            jam_element.AddNode(1, 10.0f);
            jam_element.AddNode(2, 12.0f);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);
            
            // The 16 here matches both the 16 strings passed to BuildSequenceList and the highest
            // third AddNode argument used below.
            jam_element = new JamElement("clavSolo", 16, SoundCategory.Solo);
            // A name sits at slots 0, 4, 8 and 12, with x filling the other slots. Four names
            // times four slots gives the 16 entries.
            jam_element.BuildSequenceList(new string[] { "clavSolo_a", "x", "x", "x", "clavSolo_b", "x", "x", "x", "clavSolo_c", "x", "x", "x", "clavSolo_d", "x", "x", "x" });
            // Nodes are written in ascending third argument, first with it omitted and then 2 to
            // 16. Within a group, several nodes share an offset with different first arguments,
            // such as 2 and 3 at 0.0, and every offset stays within 0 to 15.
            jam_element.AddNode(2, 0.0f); 
            jam_element.AddNode(3, 0.0f); 
            jam_element.AddNode(0, 1.0f); 
            jam_element.AddNode(2, 2.0f);  
            jam_element.AddNode(1, 3.0f);  
            jam_element.AddNode(2, 4.0f);  
            jam_element.AddNode(1, 5.0f);  
            jam_element.AddNode(1, 5.0f);  
            jam_element.AddNode(3, 7.0f);  
            jam_element.AddNode(3, 0.0f, 2); 
            jam_element.AddNode(0, 1.0f, 2); 
            jam_element.AddNode(2, 3.0f, 2);  
            jam_element.AddNode(1, 5.0f, 2);  
            jam_element.AddNode(2, 6.0f, 2);  
            jam_element.AddNode(0, 8.0f, 2);  
            jam_element.AddNode(1, 10.0f, 2);  
            jam_element.AddNode(2, 12.0f, 2);  
            jam_element.AddNode(2, 0.0f, 3); 
            jam_element.AddNode(3, 0.0f, 3); 
            jam_element.AddNode(0, 1.0f, 3); 
            jam_element.AddNode(2, 2.0f, 3);  
            jam_element.AddNode(1, 3.0f, 3);  
            jam_element.AddNode(2, 4.0f, 3);  
            jam_element.AddNode(1, 5.0f, 3);  
            jam_element.AddNode(2, 7.0f, 3);  
            jam_element.AddNode(3, 7.0f, 3); 
            jam_element.AddNode(3, 2.0f, 4); 
            jam_element.AddNode(0, 3.0f, 4); 
            jam_element.AddNode(2, 4.0f, 4);  
            jam_element.AddNode(1, 5.0f, 4);  
            jam_element.AddNode(2, 7.0f, 4);  
            jam_element.AddNode(3, 7.0f, 4);  
            jam_element.AddNode(3, 0.0f, 5); 
            jam_element.AddNode(0, 1.0f, 5); 
            jam_element.AddNode(2, 2.0f, 5);  
            jam_element.AddNode(1, 3.0f, 5);  
            jam_element.AddNode(2, 4.0f, 5);  
            jam_element.AddNode(1, 5.0f, 5);  
            jam_element.AddNode(2, 6.0f, 5);  
            jam_element.AddNode(3, 8.0f, 5);  
            jam_element.AddNode(0, 10.0f, 5);  
            jam_element.AddNode(2, 11.0f, 5);  
            jam_element.AddNode(2, 13.0f, 5);  
            jam_element.AddNode(3, 2.0f, 6); 
            jam_element.AddNode(2, 4.0f, 6);  
            jam_element.AddNode(0, 5.0f, 6);  
            jam_element.AddNode(2, 7.0f, 6);  
            jam_element.AddNode(1, 9.0f, 6);  
            jam_element.AddNode(2, 10.0f, 6);  
            jam_element.AddNode(0, 12.0f, 6);  
            jam_element.AddNode(2, 14.0f, 6);  
            jam_element.AddNode(2, 0.0f, 7); 
            jam_element.AddNode(3, 0.0f, 7); 
            jam_element.AddNode(0, 1.0f, 7); 
            jam_element.AddNode(2, 2.0f, 7);  
            jam_element.AddNode(3, 2.0f, 7); 
            jam_element.AddNode(1, 3.0f, 7);  
            jam_element.AddNode(2, 4.0f, 7);  
            jam_element.AddNode(3, 4.0f, 7); 
            jam_element.AddNode(1, 5.0f, 7);  
            jam_element.AddNode(1, 7.0f, 7);  
            jam_element.AddNode(2, 7.0f, 7);  
            jam_element.AddNode(1, 9.0f, 7);  
            jam_element.AddNode(1, 11.0f, 7);  
            jam_element.AddNode(2, 0.0f, 8); 
            jam_element.AddNode(3, 0.0f, 8); 
            jam_element.AddNode(0, 1.0f, 8); 
            jam_element.AddNode(2, 3.0f, 8); 
            jam_element.AddNode(3, 3.0f, 8); 
            jam_element.AddNode(1, 4.0f, 8);  
            jam_element.AddNode(1, 6.0f, 8);  
            jam_element.AddNode(2, 6.0f, 8);  
            jam_element.AddNode(1, 10.0f, 8);  
            jam_element.AddNode(2, 10.0f, 8);  
            jam_element.AddNode(1, 12.0f, 8);  
            jam_element.AddNode(2, 12.0f, 8);  
            jam_element.AddNode(1, 13.0f, 8);  
            jam_element.AddNode(2, 13.0f, 8);  
            jam_element.AddNode(1, 14.0f, 8);  
            jam_element.AddNode(2, 14.0f, 8);  
            jam_element.AddNode(1, 15.0f, 8);  
            jam_element.AddNode(2, 15.0f, 8);  
            jam_element.AddNode(1, 0.0f, 9); 
            jam_element.AddNode(3, 0.0f, 9); 
            jam_element.AddNode(0, 4.0f, 9);  
            jam_element.AddNode(1, 8.0f, 9);  
            jam_element.AddNode(3, 8.0f, 9); 
            jam_element.AddNode(0, 12.0f, 9);  
            // Group 10 has 14 nodes: first arguments 1 and 2 paired at each of offsets 0, 2, 4, 5,
            // 6, 7 and 8.
            jam_element.AddNode(1, 0.0f, 10); 
            jam_element.AddNode(2, 0.0f, 10); 
            jam_element.AddNode(1, 2.0f, 10); 
            jam_element.AddNode(2, 2.0f, 10);  
            jam_element.AddNode(1, 4.0f, 10); 
            jam_element.AddNode(2, 4.0f, 10); 
            jam_element.AddNode(1, 5.0f, 10); 
            jam_element.AddNode(2, 5.0f, 10);  
            jam_element.AddNode(1, 6.0f, 10); 
            jam_element.AddNode(2, 6.0f, 10);  
            jam_element.AddNode(1, 7.0f, 10); 
            jam_element.AddNode(2, 7.0f, 10); 
            jam_element.AddNode(1, 8.0f, 10); 
            jam_element.AddNode(2, 8.0f, 10);  
            jam_element.AddNode(2, 0.0f, 11); 
            jam_element.AddNode(3, 0.0f, 11); 
            jam_element.AddNode(0, 2.0f, 11); 
            jam_element.AddNode(2, 4.0f, 11);  
            jam_element.AddNode(3, 4.0f, 11);  
            jam_element.AddNode(1, 6.0f, 11);  
            jam_element.AddNode(2, 7.0f, 11); 
            jam_element.AddNode(3, 7.0f, 11);  
            jam_element.AddNode(0, 9.0f, 11);  
            jam_element.AddNode(1, 10.0f, 11);  
            jam_element.AddNode(2, 10.0f, 11); 
            jam_element.AddNode(0, 12.0f, 11);  
            jam_element.AddNode(1, 14.0f, 11);  
            jam_element.AddNode(2, 14.0f, 11); 
            jam_element.AddNode(1, 0.0f, 12); 
            jam_element.AddNode(2, 0.0f, 12); 
            jam_element.AddNode(1, 2.0f, 12); 
            jam_element.AddNode(2, 2.0f, 12);  
            jam_element.AddNode(1, 3.0f, 12); 
            jam_element.AddNode(2, 3.0f, 12); 
            jam_element.AddNode(1, 4.0f, 12); 
            jam_element.AddNode(2, 4.0f, 12); 
            jam_element.AddNode(1, 5.0f, 12); 
            jam_element.AddNode(2, 5.0f, 12); 
            jam_element.AddNode(1, 6.0f, 12); 
            jam_element.AddNode(2, 6.0f, 12);  
            jam_element.AddNode(1, 7.0f, 12); 
            jam_element.AddNode(2, 7.0f, 12); 
            jam_element.AddNode(0, 8.0f, 12);  
            jam_element.AddNode(1, 8.0f, 12);  
            jam_element.AddNode(0, 0.0f, 13); 
            jam_element.AddNode(1, 1.0f, 13); 
            jam_element.AddNode(2, 1.0f, 13); 
            jam_element.AddNode(1, 3.0f, 13);  
            jam_element.AddNode(1, 4.0f, 13); 
            jam_element.AddNode(2, 4.0f, 13);  
            jam_element.AddNode(0, 6.0f, 13);  
            jam_element.AddNode(2, 7.0f, 13); 
            jam_element.AddNode(3, 7.0f, 13); 
            jam_element.AddNode(1, 9.0f, 13); 
            jam_element.AddNode(2, 10.0f, 13); 
            jam_element.AddNode(3, 10.0f, 13); 
            jam_element.AddNode(0, 12.0f, 13);  
            jam_element.AddNode(1, 14.0f, 13); 
            jam_element.AddNode(1, 0.0f, 14); 
            jam_element.AddNode(2, 0.0f, 14); 
            jam_element.AddNode(1, 2.0f, 14); 
            jam_element.AddNode(3, 2.0f, 14); 
            jam_element.AddNode(1, 4.0f, 14); 
            jam_element.AddNode(3, 4.0f, 14); 
            jam_element.AddNode(3, 5.0f, 14); 
            jam_element.AddNode(3, 6.0f, 14); 
            jam_element.AddNode(3, 7.0f, 14); 
            jam_element.AddNode(3, 0.0f, 15); 
            jam_element.AddNode(2, 1.0f, 15); 
            jam_element.AddNode(0, 2.0f, 15);  
            jam_element.AddNode(1, 3.0f, 15);  
            jam_element.AddNode(2, 8.0f, 15);  
            jam_element.AddNode(1, 0.0f, 16); 
            jam_element.AddNode(0, 2.0f, 16);  
            jam_element.AddNode(1, 4.0f, 16);  
            jam_element.AddNode(1, 6.0f, 16); 
            // This is the only AddSustainNode call in the level. It closes group 16 at offset 7.0
            // with the same first three arguments AddNode takes, plus two more.
            jam_element.AddSustainNode(1, 7.0f, 16, 4, 0); 


            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);
            // Kept for the solo section's sticky list; that section also adds clavSolo by name as
            // a one-shot.
            JamElement clavSoloElement = jam_element;

            // fx_1, fx_2 and fx_3 each hold one node at offset 0.0 and differ only in name and
            // count.
            jam_element = new JamElement("fx_1", 2, SoundCategory.Effects);
            jam_element.AddNode(1, 0.0f);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            jam_element = new JamElement("fx_2", 4, SoundCategory.Effects);
            jam_element.AddNode(1, 0.0f);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            jam_element = new JamElement("fx_3", 4, SoundCategory.Effects);
            jam_element.AddNode(1, 0.0f);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            // noiseLoop is a backing track in C, PianoStarts, PianoSolo and Outro.
            jam_element = new JamElement("noiseLoop", 2, SoundCategory.Effects);
            jam_element.AddNode(1, 0.0f);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            // mellotron_1 is heard only as an Outro backing track. Its second group has first
            // arguments 3 and 2 at offsets 0 and 8.
            jam_element = new JamElement("mellotron_1", 2, SoundCategory.Piano);
            jam_element.AddNode(1, 0.0f);
            jam_element.AddNode(3, 0.0f, 2);
            jam_element.AddNode(2, 8.0f, 2);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            // Eight nodes, one on every even offset. hiHat_1 is a backing track in every section
            // except Intro and Outro.
            jam_element = new JamElement("hiHat_1", 1, SoundCategory.Hats);
            jam_element.AddNode(1, 0.0f);
            jam_element.AddNode(1, 2.0f);
            jam_element.AddNode(1, 4.0f);
            jam_element.AddNode(1, 6.0f);
            jam_element.AddNode(1, 8.0f);
            jam_element.AddNode(1, 10.0f);
            jam_element.AddNode(1, 12.0f);
            jam_element.AddNode(1, 14.0f);
            jam_element.DetermineNodesRequired();
            // Halves the value DetermineNodesRequired left, so this line must stay after that
            // call. No other element changes activatedNodesRequired afterwards.
            jam_element.activatedNodesRequired = jam_element.activatedNodesRequired / 2;
            level.AddElement(jam_element);

            // perc_1, perc_2 and perc_3 each hold eight to ten nodes with no third argument and
            // first argument 1. They differ only in their offsets.
            jam_element = new JamElement("perc_1", 1, SoundCategory.Hats);
            jam_element.AddNode(1, 0.0f);
            jam_element.AddNode(1, 2.0f);
            jam_element.AddNode(1, 4.0f);
            jam_element.AddNode(1, 5.0f);
            jam_element.AddNode(1, 7.0f);
            jam_element.AddNode(1, 8.0f);
            jam_element.AddNode(1, 10.0f);
            jam_element.AddNode(1, 11.0f);
            jam_element.AddNode(1, 13.0f);
            jam_element.AddNode(1, 14.0f);
            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);
            // Kept for the sticky lists of section B and the second A.
            JamElement perc1Element = jam_element;

            jam_element = new JamElement("perc_2", 1, SoundCategory.Hats);
            jam_element.AddNode(1, 2.0f);
            jam_element.AddNode(1, 5.0f);
            jam_element.AddNode(1, 6.0f);
            jam_element.AddNode(1, 9.0f);
            jam_element.AddNode(1, 10.0f);
            jam_element.AddNode(1, 13.0f);
            jam_element.AddNode(1, 14.0f);
            jam_element.AddNode(1, 15.0f);
            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);
            // Kept for the first A section's sticky list.
            JamElement perc2Element = jam_element;

            jam_element = new JamElement("perc_3", 1, SoundCategory.Hats);
            jam_element.AddNode(1, 2.0f);
            jam_element.AddNode(1, 3.0f);
            jam_element.AddNode(1, 6.0f);
            jam_element.AddNode(1, 7.0f);
            jam_element.AddNode(1, 10.0f);
            jam_element.AddNode(1, 11.0f);
            jam_element.AddNode(1, 14.0f);
            jam_element.AddNode(1, 15.0f);
            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);
            // Kept for section C's sticky list.
            JamElement perc3Element = jam_element;

            jam_element = new JamElement("piano_1", 1, SoundCategory.Solo);
            jam_element.AddNode(0, 0.0f);
            jam_element.AddNode(1, 1.0f);
            jam_element.AddNode(1, 4.0f);
            jam_element.AddNode(2, 4.0f);
            jam_element.AddNode(2, 8.0f);
            jam_element.AddNode(3, 8.0f);
            jam_element.AddNode(0, 11.0f);
            jam_element.AddNode(3, 11.0f);

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);

            // The count of 8 matches the eight sequence entries, which have names at slots 0 and
            // 4, and the third arguments, which run up to 8.
            jam_element = new JamElement("piano_2", 8, SoundCategory.Solo);
            jam_element.BuildSequenceList(new string[] { "piano_2a", "x", "x", "x", "piano_2b", "x", "x", "x" });
            // Each of the eight groups has four nodes at offsets 0.0, 0.0, 12.0 and 13.0; only the
            // first arguments change. Groups one to three use 1, 2, 0, 2; group four uses 1, 2, 1,
            // 3; groups five to seven use 2, 3, 1, 3; group eight uses 2, 3, 0, 2.
            jam_element.AddNode(1, 0.0f);  
            jam_element.AddNode(2, 0.0f);  
            jam_element.AddNode(0, 12.0f);  
            jam_element.AddNode(2, 13.0f);  
            jam_element.AddNode(1, 0.0f, 2); 
            jam_element.AddNode(2, 0.0f, 2);  
            jam_element.AddNode(0, 12.0f, 2);  
            jam_element.AddNode(2, 13.0f, 2);  
            jam_element.AddNode(1, 0.0f, 3); 
            jam_element.AddNode(2, 0.0f, 3);  
            jam_element.AddNode(0, 12.0f, 3);  
            jam_element.AddNode(2, 13.0f, 3);  
            jam_element.AddNode(1, 0.0f, 4); 
            jam_element.AddNode(2, 0.0f, 4);  
            jam_element.AddNode(1, 12.0f, 4);  
            jam_element.AddNode(3, 13.0f, 4);  
            jam_element.AddNode(2, 0.0f, 5); 
            jam_element.AddNode(3, 0.0f, 5);  
            jam_element.AddNode(1, 12.0f, 5);  
            jam_element.AddNode(3, 13.0f, 5);  
            jam_element.AddNode(2, 0.0f, 6); 
            jam_element.AddNode(3, 0.0f, 6);  
            jam_element.AddNode(1, 12.0f, 6);  
            jam_element.AddNode(3, 13.0f, 6);  
            jam_element.AddNode(2, 0.0f, 7); 
            jam_element.AddNode(3, 0.0f, 7);  
            jam_element.AddNode(1, 12.0f, 7);  
            jam_element.AddNode(3, 13.0f, 7);  
            jam_element.AddNode(2, 0.0f, 8); 
            jam_element.AddNode(3, 0.0f, 8);  
            jam_element.AddNode(0, 12.0f, 8);  
            jam_element.AddNode(2, 13.0f, 8);  

            jam_element.DetermineNodesRequired();
            level.AddElement(jam_element);
            // Kept for PianoStarts' sticky list.
            JamElement piano2Element = jam_element;

            // The count of 20 matches the 20 sequence entries, which have five names at slots 0,
            // 4, 8, 12 and 16, and it matches the highest third argument.
            jam_element = new JamElement("piano_3", 20, SoundCategory.Solo);
            jam_element.BuildSequenceList(new string[] { "piano_3a", "x", "x", "x", "piano_3b", "x", "x", "x", "piano_3c", "x", "x", "x", "piano_3d", "x", "x", "x", "piano_3e", "x", "x", "x" });
            // Unlike the other sequenced elements, no call here omits the third argument. Groups
            // start at 2, none uses 14, and half-step offsets such as 12.5 and 8.5 appear only in
            // this element.
            jam_element.AddNode(3, 12.5f, 2);  
            jam_element.AddNode(1, 13.5f, 2);  
            jam_element.AddNode(0, 0.0f, 3); 
            jam_element.AddNode(3, 12.0f, 3);  
            jam_element.AddNode(1, 13.0f, 3);  
            jam_element.AddNode(0, 0.0f, 4); 
            jam_element.AddNode(3, 12.5f, 4);  
            jam_element.AddNode(2, 13.5f, 4);  
            jam_element.AddNode(3, 0.0f, 5);  
            jam_element.AddNode(2, 1.0f, 5);  
            jam_element.AddNode(3, 4.0f, 5);  
            jam_element.AddNode(2, 5.0f, 5);  
            jam_element.AddNode(3, 8.0f, 5);  
            jam_element.AddNode(2, 9.0f, 5);  
            jam_element.AddNode(3, 12.0f, 5);  
            jam_element.AddNode(2, 13.0f, 5);  
            jam_element.AddNode(0, 0.0f, 6); 
            jam_element.AddNode(0, 4.0f, 6);  
            jam_element.AddNode(2, 5.0f, 6);  
            jam_element.AddNode(2, 7.5f, 6);  
            jam_element.AddNode(2, 10.0f, 6);  
            jam_element.AddNode(2, 12.0f, 6);  
            jam_element.AddNode(2, 14.0f, 6);  
            jam_element.AddNode(1, 0.0f, 7);  
            jam_element.AddNode(0, 2.0f, 7);  
            jam_element.AddNode(1, 4.0f, 7);  
            jam_element.AddNode(3, 0.0f, 8);  
            jam_element.AddNode(2, 2.0f, 8);  
            jam_element.AddNode(1, 4.0f, 8);  
            jam_element.AddNode(1, 8.0f, 8);  
            jam_element.AddNode(1, 10.0f, 8);  
            jam_element.AddNode(1, 12.0f, 8);  
            jam_element.AddNode(1, 14.0f, 8);  
            jam_element.AddNode(0, 0.0f, 9); 
            jam_element.AddNode(1, 1.0f, 9);  
            jam_element.AddNode(2, 4.0f, 9);  
            jam_element.AddNode(0, 12.0f, 9);  
            jam_element.AddNode(1, 13.0f, 9);  
            jam_element.AddNode(2, 0.0f, 10); 
            jam_element.AddNode(0, 12.0f, 10);  
            jam_element.AddNode(1, 13.0f, 10);  
            jam_element.AddNode(2, 0.0f, 11); 
            jam_element.AddNode(1, 8.5f, 11);  
            jam_element.AddNode(2, 9.0f, 11);  
            jam_element.AddNode(3, 12.5f, 11);  
            jam_element.AddNode(3, 0.5f, 12); 
            jam_element.AddNode(3, 8.5f, 12);  
            jam_element.AddNode(2, 9.5f, 12);  
            jam_element.AddNode(1, 12.5f, 12);  
            jam_element.AddNode(1, 0.0f, 13); 
            jam_element.AddNode(1, 2.0f, 13);  
            jam_element.AddNode(1, 4.0f, 13);  
            jam_element.AddNode(1, 6.0f, 13);  
            jam_element.AddNode(1, 8.0f, 13);  
            jam_element.AddNode(1, 10.0f, 13);  
            jam_element.AddNode(1, 12.0f, 13);  
            jam_element.AddNode(0, 14.0f, 13);  
            jam_element.AddNode(2, 15.0f, 13);  
            jam_element.AddNode(0, 0.0f, 15); 
            jam_element.AddNode(1, 2.0f, 15);  
            jam_element.AddNode(1, 4.0f, 15);  
            jam_element.AddNode(2, 6.0f, 15);  
            jam_element.AddNode(2, 8.0f, 15);  
            jam_element.AddNode(3, 10.0f, 15);  
            jam_element.AddNode(3, 12.0f, 15);  
            jam_element.AddNode(1, 13.0f, 15);  
            jam_element.AddNode(2, 15.0f, 15);  
            jam_element.AddNode(2, 1.0f, 16); 
            jam_element.AddNode(1, 2.0f, 16);  
            jam_element.AddNode(0, 4.0f, 16);  
            jam_element.AddNode(3, 6.0f, 16);  
            jam_element.AddNode(3, 8.0f, 16);  
            jam_element.AddNode(2, 10.0f, 16);  
            jam_element.AddNode(3, 12.0f, 16);  
            jam_element.AddNode(2, 14.0f, 16);  
            jam_element.AddNode(1, 0.0f, 17); 
            jam_element.AddNode(3, 2.0f, 17);  
            jam_element.AddNode(2, 4.0f, 17);  
            jam_element.AddNode(2, 6.0f, 17);  
            jam_element.AddNode(1, 8.0f, 17);  
            jam_element.AddNode(1, 10.0f, 17);  
            jam_element.AddNode(0, 12.0f, 17);  
            jam_element.AddNode(1, 14.0f, 17);  
            jam_element.AddNode(3, 0.0f, 18); 
            jam_element.AddNode(2, 2.0f, 18);  
            jam_element.AddNode(1, 4.0f, 18);  
            jam_element.AddNode(0, 6.0f, 18);  
            jam_element.AddNode(1, 8.0f, 18);  
            jam_element.AddNode(2, 10.0f, 18);  
            jam_element.AddNode(3, 12.0f, 18);  
            // Groups 19 and 20 hold a single node each: first argument 3 at offset 0.0.
            jam_element.AddNode(3, 0.0f, 19); 
            jam_element.AddNode(3, 0.0f, 20); 

            // This is the only DetermineNodesRequired call given an argument; every other call
            // passes none.
            jam_element.DetermineNodesRequired(0.8f);
            level.AddElement(jam_element);
            // Kept for PianoSolo's sticky list.
            JamElement piano3Element = jam_element;

            // Nine sections follow, added in this order: Intro, A, B, C, solo, PianoStarts,
            // PianoSolo, A, Outro. The numbers used with AddSectionToPlayList and sections at the
            // end are positions 0 to 8 in that order.
            JamSection section = new JamSection();
            section._name = "Intro";
            // Intro and Outro are the only sections that wait on bars completed: Intro needs 1 and
            // Outro 8. Every other section sets requiresXNumberOfActivatedElements instead.
            section.requiresXNumberOfBarsCompleted = true;
            section.barsCompletedRequired = 1;
            section.backingTracks.Add("beat1LoFi");
            level.AddSection(section);

            section = new JamSection();
            section._name = "A";
            section.requiresXNumberOfActivatedElements = true;
            // The 4 required is one less than the five elements this section lists to spawn:
            // bass_1 at the start, plus perc_1, beat_1, perc_2 and acid_1 in spawnOrder.
            section.activatedElementsRequired = 4;
            section.backingTracks.Add("hiHat_1");
            // beat1LoFi plays as backing here, while beat_1, whose blockedElements names it, waits
            // in spawnOrder.
            section.backingTracks.Add("beat1LoFi");
            section.initialSpawnElements.Add("bass_1");
            section.spawnOrder.Add("perc_1");
            section.spawnOrder.Add("beat_1");
            section.spawnOrder.Add("perc_2");
            section.spawnOrder.Add("acid_1");
            // Each sticky element is passed as an object and also appears by name in the same
            // section's spawn lists; here, beat_1 and perc_2 are both in spawnOrder.
            section.AddStickyElement(beat1Element);
            section.AddStickyElement(perc2Element);

            level.AddSection(section);

            section = new JamSection();
            section._name = "B";
            section.requiresXNumberOfActivatedElements = true;
            // Requires 2, exactly the two initial spawns. Nothing is added to spawnOrder, and both
            // initial spawns are also sticky.
            section.activatedElementsRequired = 2;
            section.backingTracks.Add("beat_2");
            section.backingTracks.Add("hiHat_1");
            section.backingTracks.Add("acid_2");
            section.initialSpawnElements.Add("bass_2");
            section.initialSpawnElements.Add("perc_1");
            section.AddStickyElement(bass2Element);
            section.AddStickyElement(perc1Element);
            level.AddSection(section);

            section = new JamSection();
            section._name = "C";
            section.requiresXNumberOfActivatedElements = true;
            // Requires 2 of the three listed: beat_3 and bass_3 at the start, and perc_3 in
            // spawnOrder.
            section.activatedElementsRequired = 2;
            section.backingTracks.Add("hiHat_1");
            section.backingTracks.Add("noiseLoop");
            section.initialSpawnElements.Add("beat_3");
            section.initialSpawnElements.Add("bass_3");
            section.spawnOrder.Add("perc_3");
            section.AddStickyElement(bass3Element);
            section.AddStickyElement(perc3Element);
            level.AddSection(section);

            section = new JamSection();
            section._name = "solo";
            section.requiresXNumberOfActivatedElements = true;
            // Requires 1 and lists no spawns; clavSolo enters only through the sticky and one-shot
            // calls below.
            section.activatedElementsRequired = 1;
            section.backingTracks.Add("hiHat_1");
            section.backingTracks.Add("beat_1");
            section.backingTracks.Add("bass_1");
            section.AddStickyElement(clavSoloElement);
            // Unlike the other section lists, a one-shot element takes an integer along with the
            // name, 2 here. The name must match the clavSolo element built above.
            section.AddOneShotElement("clavSolo", 2);
            level.AddSection(section);

            section = new JamSection();
            section._name = "PianoStarts";
            section.requiresXNumberOfActivatedElements = true;
            // Requires 2: bass_2 at the start and piano_2 from spawnOrder, the latter also sticky.
            section.activatedElementsRequired = 2;
            section.backingTracks.Add("hiHat_1");
            section.backingTracks.Add("beat_2");
            section.backingTracks.Add("noiseLoop");
            section.initialSpawnElements.Add("bass_2");
            section.spawnOrder.Add("piano_2");
            section.AddStickyElement(piano2Element);
            level.AddSection(section);

            section = new JamSection();
            section._name = "PianoSolo";
            section.requiresXNumberOfActivatedElements = true;
            // Requires 1, matching the single initial spawn piano_3, which is also sticky.
            section.activatedElementsRequired = 1;
            section.backingTracks.Add("hiHat_1");
            section.backingTracks.Add("beat_2");
            section.backingTracks.Add("bass_1");
            section.backingTracks.Add("noiseLoop");
            section.initialSpawnElements.Add("piano_3");
            section.AddStickyElement(piano3Element);
            level.AddSection(section);

            section = new JamSection();
            // This second A reuses the name of the first A but differs from it. bass_1 moves to
            // backing, beat_1 becomes the initial spawn, perc_2 is dropped, and 3 elements are
            // required, all three listed.
            section._name = "A";
            section.requiresXNumberOfActivatedElements = true;
            section.activatedElementsRequired = 3;
            section.backingTracks.Add("bass_1");
            section.backingTracks.Add("hiHat_1");
            section.initialSpawnElements.Add("beat_1");
            section.spawnOrder.Add("perc_1");
            section.spawnOrder.Add("acid_1");
            section.AddStickyElement(perc1Element);
            section.AddStickyElement(beat1Element);
            level.AddSection(section);

            section = new JamSection();
            section._name = "Outro";
            section.requiresXNumberOfBarsCompleted = true;
            // Outro waits on 8 bars and spawns nothing; noiseLoop and mellotron_1 are its only
            // tracks.
            section.barsCompletedRequired = 8;
            section.backingTracks.Add("noiseLoop");
            section.backingTracks.Add("mellotron_1");
            level.AddSection(section);
            
            // Queues every section once, in the order they were created.
            level.AddSectionToPlayList(0);
            level.AddSectionToPlayList(1);
            level.AddSectionToPlayList(2);
            level.AddSectionToPlayList(3);
            level.AddSectionToPlayList(4);
            level.AddSectionToPlayList(5);
            level.AddSectionToPlayList(6);
            level.AddSectionToPlayList(7);
            level.AddSectionToPlayList(8);
            // Flags Outro, the ninth section added, as the end section. The literal 8 has to
            // change if sections are added or removed.
            level.sections[8].endSection = true;

            return level;
        }
    }
}
