/*
 * Builds one complete level for the Jammer game and returns it as a JamLevel. It first creates
 * each JamElement, gives it nodes through AddNode or AddSustainNode, calls DetermineNodesRequired,
 * and adds it to the level, reusing one scratch variable for every element. Elements that sections
 * need as objects are saved in their own locals before that variable moves on. It then builds
 * eight JamSection objects that refer to elements by name string, or by object for sticky
 * elements, and adds them in order. Last, it queues those sections into the play list by index and
 * marks the last one as the end section.
 */
using Microsoft.Xna.Framework;
using PolychromeLib;

namespace Jammer
{
    /// <summary>
    /// Holds no fields, so every RunScript call starts from a new JamLevel and nothing carries over
    /// between calls.
    /// </summary>
    public static class Script_Level_8
    {
        /// <summary>
        /// Runs top to bottom with no branches. Every element must be added before the sections
        /// that name it, and every section must be added before the play list refers to it by
        /// index.
        /// </summary>
        public static JamLevel RunScript()
        {
            // Every element, section and play-list entry below is registered on this one object,
            // which is the return value.
            JamLevel tempLevel = new JamLevel();

            // Scratch reference reassigned by each element block. Any element a section later
            // passes to AddStickyElement must be copied to its own local before the next new
            // JamElement call overwrites this variable.
            JamElement t = null;

            // Bass_1 //////////////////

            t = new JamElement("bass_1", 1, SoundCategory.Bass);

            //Don't need sequential elements because it only has one sequence.

            t.AddNode(1, 0);
            // Positions 0, 4, 8 and 12 space the four nodes evenly, four steps apart.
            t.AddNode(1, 4);
            t.AddNode(1, 8);
            t.AddNode(1, 12);

            // Each block calls this after its last node call and before AddElement, so it runs on
            // the element's finished node set.
            t.DetermineNodesRequired();
            tempLevel.AddElement(t); // Add element to level

            // bass_2 ////////////////////

            t = new JamElement("bass_2", 2, SoundCategory.Bass);

            //Don't need sequential elements because it only ever has two sequences.

            t.AddNode(0, 0);    t.AddNode(1, 2);    t.AddNode(2, 4);    t.AddNode(3, 8);    t.AddNode(2, 11);

            // The trailing 2 marks these seven calls as the second row. The five calls above carry
            // no trailing argument, and the constructor was given 2.
            t.AddNode(0, 0, 2); t.AddNode(1, 2, 2); t.AddNode(2, 4, 2); t.AddNode(3, 6, 2); t.AddNode(3, 8, 2);  t.AddNode(2, 10, 2); t.AddNode(2, 12, 2);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);
            // Saved because section 2 passes this object to AddStickyElement. Section 4 also names
            // it as a backing track.
            JamElement bass_2 = t;

            // Bass_3 ////////////////////////////

            t = new JamElement("bass_3", 4, SoundCategory.Bass);

            // The first row has no trailing argument. The next three lines pass 2, 3 and 4, which
            // matches the 4 given to the constructor. The first three rows share positions 0, 4,
            // 7, 8, 10 and 12.
            t.AddNode(0, 0);    t.AddNode(0, 4);    t.AddNode(0, 7);    t.AddNode(1, 8);    t.AddNode(2, 10);   t.AddNode(2, 12);   t.AddNode(3, 14); 

            t.AddNode(0, 0, 2); t.AddNode(0, 4, 2); t.AddNode(0, 7, 2); t.AddNode(1, 8, 2); t.AddNode(2, 10, 2); t.AddNode(2, 12, 2); t.AddNode(3, 14, 2);

            t.AddNode(0, 0, 3); t.AddNode(0, 4, 3); t.AddNode(0, 7, 3); t.AddNode(1, 8, 3); t.AddNode(2, 10, 3); t.AddNode(3, 12, 3); t.AddNode(2, 14, 3);

            t.AddNode(1, 0, 4); t.AddNode(2, 2, 4); t.AddNode(0, 4, 4); t.AddNode(1, 6, 4); t.AddNode(2, 8, 4); t.AddNode(2, 10, 4); t.AddNode(3, 11, 4);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);
            // Saved for AddStickyElement in sections 3 and 7, which share this single instance.
            JamElement bass_3 = t;


            // Bass_4 //////////////////////

            t = new JamElement("bass_4", 2, SoundCategory.Bass);

            // In the four-argument AddSustainNode form, the third value (3 here, 2 at position 12)
            // occupies the slot that AddNode uses for its row tag in later rows.
            t.AddNode(1, 0);        t.AddNode(1, 2);        t.AddNode(1, 4);        t.AddSustainNode(1, 6, 3, 0);   t.AddSustainNode(1, 12, 2, 0);  

            // The five-argument form inserts the row tag 2 as the third argument. So (1, 6, 2, 2,
            // 0) is the row-2 counterpart of (1, 6, 3, 0) above, with the following value lowered
            // from 3 to 2 and a plain node added at 10.
            t.AddNode(1, 0, 2);     t.AddNode(1, 2, 2);     t.AddNode(1, 4, 2);     t.AddSustainNode(1, 6, 2, 2, 0);    t.AddNode(1, 10, 2);    t.AddSustainNode(1, 12, 2, 2, 0);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // bass_5 ////////////////////////

            t = new JamElement("bass_5", 4, SoundCategory.Bass);

            // Four rows share positions 0, 2, 6 and 10. Row 4 adds position 8, so it has seven
            // calls where the others have six.
            t.AddNode(1, 0);    t.AddNode(1, 2);    t.AddNode(1, 6);    t.AddNode(1, 10);  t.AddNode(1, 12);    t.AddNode(0, 14);  

            t.AddNode(1, 0, 2); t.AddNode(1, 2, 2); t.AddNode(1, 6, 2); t.AddNode(1, 10, 2);    t.AddNode(2, 12, 2);    t.AddNode(3, 14, 2);   

            t.AddNode(1, 0, 3); t.AddNode(1, 2, 3); t.AddNode(1, 6, 3); t.AddNode(1, 10, 3);    t.AddNode(1, 12, 3);    t.AddNode(0, 14, 3);   

            t.AddNode(1, 0, 4); t.AddNode(1, 2, 4); t.AddNode(1, 6, 4); t.AddNode(2, 8, 4);     t.AddNode(2, 10, 4);    t.AddNode(3, 12, 4);    t.AddNode(2, 14, 4);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            
            // bass_6 ////////////////////////

            t = new JamElement("bass_6", 4, SoundCategory.Bass);

            t.AddNode(0, 0);    t.AddNode(0, 2);    t.AddNode(3, 4);     t.AddNode(0, 7);    t.AddNode(3, 8);    t.AddNode(0, 10);     t.AddNode(2, 11);      t.AddNode(0, 13);     t.AddNode(1, 14);   

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);


            // beat_1 ////////////////////////

            t = new JamElement("beat_1", 2, SoundCategory.Drums);

            // Nine nodes at 0, 2, 4, 6, 7, 8, 9, 10 and 12. The next line repeats them exactly
            // with the row tag 2.
            t.AddNode(0, 0);    t.AddNode(0, 2);    t.AddNode(1, 4);    t.AddNode(0, 6);    t.AddNode(0, 7);    t.AddNode(0, 8);    t.AddNode(0, 9);    t.AddNode(0, 10);  t.AddNode(1, 12);

            t.AddNode(0, 0, 2); t.AddNode(0, 2, 2); t.AddNode(1, 4, 2); t.AddNode(0, 6, 2); t.AddNode(0, 7, 2); t.AddNode(0, 8, 2); t.AddNode(0, 9, 2); t.AddNode(0, 10, 2); t.AddNode(1, 12, 2);                                                                          

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // beat_2 ////////////////////////

            t = new JamElement("beat_2", 1, SoundCategory.Drums);

            t.AddNode(1, 0);    t.AddNode(1, 2);    t.AddNode(2, 4);    t.AddNode(1, 8);    t.AddNode(1, 9);    t.AddNode(3, 12);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // Beat_3 ////////////////////////

            t = new JamElement("beat_3", 2, SoundCategory.Drums);

            // Position 4 takes two nodes, one with first argument 1 and one with 0, so a position
            // can carry more than one node.
            t.AddNode(0, 0);    t.AddNode(0, 2);    t.AddNode(1, 4);    t.AddNode(0, 4);    t.AddNode(0, 9);    t.AddNode(1, 12);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // kick_1 ////////////////////////

            t = new JamElement("kick_1", 1, SoundCategory.Kick);

            // Nodes come in pairs three and one steps apart: 0, then 3 and 4, then 8, then 11 and
            // 12.
            t.AddNode(1, 0);    t.AddNode(1, 3);    t.AddNode(1, 4);     t.AddNode(1, 8);     t.AddNode(1, 11);     t.AddNode(1, 12);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // hiHat_1 ////////////////////////

            t = new JamElement("hiHat_1", 1, SoundCategory.HiHat);

            // A four-step cell repeated four times across 0 to 15. First argument 1 on the
            // downbeat (0, 4, 8, 12), then first argument 0 two and three steps later.
            t.AddNode(1, 0);    t.AddNode(0, 2);    t.AddNode(0, 3);    t.AddNode(1, 4);     t.AddNode(0, 6);     t.AddNode(0, 7);       
            t.AddNode(1, 8);    t.AddNode(0, 10);   t.AddNode(0, 11);   t.AddNode(1, 12);    t.AddNode(0, 14);    t.AddNode(0, 15);     

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // bongos_1 ////////////////////////

            t = new JamElement("bongos_1", 1, SoundCategory.Percussion);

            t.AddNode(1, 0);    t.AddNode(1, 2);    t.AddNode(1, 3);    t.AddNode(1, 5);     t.AddNode(1, 6);    t.AddNode(1, 8);       t.AddNode(1, 10);    t.AddNode(1, 11);  t.AddNode(1, 13);    t.AddNode(1, 14);    t.AddNode(1, 15); 

            // Only this element and gtr_1 pass a value here (0.5f and 1.7f). All other blocks use
            // the parameterless call.
            t.DetermineNodesRequired(0.5f);
            tempLevel.AddElement(t);

            // bongos_2 ////////////////////////

            t = new JamElement("bongos_2", 1, SoundCategory.Percussion);

            // Thirteen nodes cover positions 0 to 15 except 1, 7 and 9.
            t.AddNode(1, 0);    t.AddNode(1, 2);    t.AddNode(1, 3);    t.AddNode(1, 4);    t.AddNode(1, 5);   t.AddNode(1, 6);    t.AddNode(1, 8);       t.AddNode(1, 10);    t.AddNode(1, 11);   t.AddNode(1, 12);   t.AddNode(1, 13);    t.AddNode(1, 14); t.AddNode(1, 15);
                                        


            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // perc_1 ////////////////////////

            t = new JamElement("perc_1", 2, SoundCategory.Percussion);

            // Positions 0 and 8 each hold two nodes, with first arguments 1 and 2.
            t.AddNode(1, 0);   t.AddNode(2, 0);     t.AddNode(1, 3);   t.AddNode(1, 5);    t.AddNode(1, 6);    t.AddNode(1, 8);    t.AddNode(2, 8);    t.AddNode(1, 10);   t.AddNode(1, 11);   t.AddNode(1, 12);   t.AddNode(1, 13);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);
            // Saved for AddStickyElement in section 3.
            JamElement perc_1 = t;

            // perc_2 ////////////////////////

            t = new JamElement("perc_2", 1, SoundCategory.Percussion);

            t.AddNode(1, 0);      t.AddNode(1, 2);     t.AddNode(1, 5);   t.AddNode(1,8);    t.AddNode(1, 11);    t.AddNode(1, 14);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // mtlPerc.1 ////////////////////////

            t = new JamElement("mtlPerc_1", 1, SoundCategory.Percussion);

            // The string passed here is the key that section 3's spawnOrder and section 8's
            // backingTracks use, so those strings must match it exactly.
            t.AddNode(1, 0);      t.AddNode(1, 2);    t.AddNode(1, 4);     t.AddNode(1, 5);   t.AddNode(1,7);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);


            // scraper_1 ////////////////////////

            t = new JamElement("scraper_1", 1, SoundCategory.Percussion);

            t.AddNode(1, 0);      t.AddNode(1, 4);      t.AddNode(1, 8);   t.AddNode(1,11);       t.AddNode(1, 13);     t.AddNode(1, 14);    

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);
            // Saved for AddStickyElement in sections 5 and 7.
            JamElement scraper_1 = t;


            // fxGtr ////////////////////////

            t = new JamElement("fxGtr", 1, SoundCategory.Guitar);

            // Named in section 2's spawnOrder by this exact string.
            t.AddNode(1, 0);    t.AddNode(1, 4);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);
            // gtr_1 ////////////////////////

            t = new JamElement("gtr_1", 8, SoundCategory.Guitar);

            /////// Because the sequences are non-linear, need to list them out 

            t.BuildSequenceList("gtr_1a", "x", "x", "x", "gtr_1b", "x", "x", "x");

            // BuildSequenceList gets eight strings, matching the 8 passed to the constructor, and
            // it is called before any node. This line is row 1 with no trailing argument, and the
            // next seven lines are rows 2 to 8.
            t.AddNode(1, 0);                        t.AddNode(1, 2);                t.AddNode(1, 4);                t.AddNode(1, 6);                t.AddNode(1, 8);                t.AddNode(1, 10);               t.AddNode(1, 12);                t.AddNode(2, 14);               t.AddNode(3, 15);              
            // Row 2 and row 6 use the same positions (4, 5, 7, 9, 11, 12, 13.5) with different
            // first arguments. The position argument accepts fractions such as 13.5f.
            t.AddNode(3, 4, 2);             t.AddNode(2, 5, 2);             t.AddNode(1, 7, 2);             t.AddNode(2, 9, 2);             t.AddNode(2, 11, 2);            t.AddNode(2, 12, 2);            t.AddNode(1, 13.5f, 2);         
            t.AddNode(0, 0, 3);             t.AddNode(1, 2, 3);             t.AddNode(1, 4, 3);             t.AddNode(0, 6, 3);             t.AddNode(1, 7, 3);             t.AddNode(1, 9, 3);             t.AddNode(1, 11, 3);            t.AddNode(1, 13, 3);            t.AddNode(1, 14, 3);          
            t.AddNode(1, 0, 4);             t.AddNode(3, 2, 4);             t.AddNode(2, 4, 4);             t.AddNode(1, 6, 4);             t.AddNode(1, 8, 4); 
            t.AddNode(2, 0, 5);             t.AddNode(2, 2, 5);             t.AddNode(2, 4, 5);             t.AddNode(2, 6, 5);             t.AddNode(2, 8, 5);             t.AddNode(2, 10, 5);            t.AddNode(2, 12, 5);            t.AddNode(1, 14, 5);            t.AddNode(0, 15, 5);          
            t.AddNode(0, 4, 6);             t.AddNode(1, 5, 6);             t.AddNode(2, 7, 6);             t.AddNode(3, 9, 6);             t.AddNode(3, 11, 6);            t.AddNode(2, 12, 6);             t.AddNode(1, 13.5f, 6);          
            t.AddNode(0, 0, 7);             t.AddNode(1, 2, 7);             t.AddNode(1, 4, 7);             t.AddNode(0, 7, 7);             t.AddNode(0, 9, 7);             t.AddNode(0, 11, 7);            t.AddNode(0, 13, 7);            t.AddNode(0, 14, 7);           
            t.AddNode(0, 0, 8);             t.AddNode(1, 2, 8);             t.AddNode(2, 4, 8);             t.AddNode(1, 6, 8);             t.AddNode(1, 8, 8);

            // The 1.7f differs from the 0.5f used by bongos_1 and from the parameterless call used
            // by gtr_2 and gtr_3.
            t.DetermineNodesRequired(1.7f);
            tempLevel.AddElement(t);
            // Saved for AddStickyElement in the solo_1 section.
            JamElement gtr_1 = t;

            // gtr_2 ////////////////////////

            t = new JamElement("gtr_2", 8, SoundCategory.Guitar);

            /////// Because the sequences are non-linear, need to list them out 

            t.BuildSequenceList("gtr_2a", "x", "x", "x", "gtr_2b", "x", "x", "x");

            // Rows vary in length, from nine calls here down to the single node at position 0 in
            // row 8.
            t.AddNode(1, 0);    t.AddNode(1, 2);    t.AddNode(1, 4);    t.AddNode(1, 6);    t.AddNode(1, 8);    t.AddNode(0, 9);    t.AddNode(1, 11);    t.AddNode(1, 13);    t.AddNode(1, 14);
            t.AddNode(2, 0, 2); t.AddNode(1, 2, 2); t.AddNode(0, 4, 2); t.AddNode(0, 6, 2); t.AddNode(0, 8, 2); 
            t.AddNode(1, 0, 3); t.AddNode(2, 1, 3); t.AddNode(2, 3, 3); t.AddNode(2, 5, 3); t.AddNode(2, 7, 3); t.AddNode(2, 8, 3);  t.AddNode(2, 10, 3); t.AddNode(2, 12, 3); 
            t.AddNode(1, 0, 4); t.AddNode(1, 2, 4); t.AddNode(1, 4, 4); t.AddNode(0, 5, 4); t.AddNode(1, 7, 4);
            t.AddNode(3, 0, 5); t.AddNode(2, 1, 5); t.AddNode(2, 3, 5); t.AddNode(1, 4, 5); t.AddNode(1, 6, 5); t.AddNode(2, 7, 5);  t.AddNode(2, 9, 5); t.AddNode(1, 10, 5); t.AddNode(2, 12, 5); t.AddNode(1, 14, 5);
            t.AddNode(2, 0, 6); t.AddNode(2, 2, 6); t.AddNode(1, 4, 6); t.AddNode(1, 6, 6); t.AddNode(1, 8, 6); t.AddNode(1, 10, 6); t.AddNode(1, 12, 6);t.AddNode(0, 13, 6);  t.AddNode(1, 15, 6); 
            t.AddNode(1, 1, 7); t.AddNode(1, 3, 7); t.AddNode(1, 5, 7); t.AddNode(1, 6, 7); t.AddNode(1, 8, 7);  t.AddNode(0, 10, 7);t.AddNode(0, 12, 7);t.AddNode(2, 14, 7);
            t.AddNode(1, 0, 8);
            

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);
            // Saved for AddStickyElement in the solo_2 section.
            JamElement gtr_2 = t;

            // gtr_3 ////////////////////////

            t = new JamElement("gtr_3", 8, SoundCategory.Guitar);

            /////// Because the sequences are non-linear, need to list them out 

            t.BuildSequenceList("gtr_3a", "x", "x", "x", "gtr_3b", "x", "x", "x");

            // Row 1 spans this line and the next, ten untagged calls in total.
            t.AddNode(0, 0);    t.AddNode(1, 1);    t.AddNode(2, 2);    t.AddNode(3, 3);    t.AddNode(0, 5);    t.AddNode(2, 7);
            t.AddNode(3, 9);    t.AddNode(3, 10);   t.AddNode(3, 12);   t.AddNode(2, 14);

            t.AddNode(1, 0, 2); t.AddNode(0, 2, 2); t.AddNode(1, 3, 2); t.AddNode(1, 5, 2);     t.AddNode(2, 6, 2);  

            t.AddNode(0, 0, 3); t.AddNode(1, 1, 3); t.AddNode(2, 2, 3); t.AddNode(1, 3, 3);    t.AddNode(2, 5, 3);    t.AddNode(1, 6, 3); t.AddNode(3, 8, 3); t.AddNode(2, 10, 3); t.AddNode(2, 12, 3); t.AddNode(1, 13, 3); t.AddNode(0, 14, 3); t.AddNode(1, 15, 3);
            t.AddNode(1, 1, 4); t.AddNode(0, 2, 4); t.AddNode(1, 3, 4); t.AddNode(1, 5, 4);    t.AddNode(0, 6, 4);    t.AddNode(1, 7, 4); t.AddNode(1, 9, 4); t.AddNode(0, 10, 4); t.AddNode(0, 12, 4); t.AddNode(1, 14, 4);
            t.AddNode(0, 0, 5); t.AddNode(1, 1, 5); t.AddNode(2, 2, 5); t.AddNode(1, 3, 5);    t.AddNode(2, 5, 5);    t.AddNode(0, 6, 5); t.AddNode(2, 8, 5); t.AddNode(2, 10, 5); t.AddNode(2, 12, 5); t.AddNode(2, 14, 5);
            t.AddNode(1, 0, 6); t.AddNode(0, 1, 6); t.AddNode(1, 3, 6); t.AddNode(1, 5, 6);    t.AddNode(0, 6, 6);    t.AddNode(2, 7, 6); t.AddNode(2, 9, 6); t.AddNode(2, 10, 6); t.AddNode(3, 12, 6); 
            // Row 7 alternates first arguments 3 and 1 on every position from 0 to 15, giving
            // sixteen calls. Row 8 below alternates 2 and 0 from 0 to 12, giving thirteen calls.
            t.AddNode(3, 0, 7); t.AddNode(1, 1, 7); t.AddNode(3, 2, 7); t.AddNode(1, 3, 7);    t.AddNode(3, 4, 7);    t.AddNode(1, 5, 7); t.AddNode(3, 6, 7); t.AddNode(1, 7, 7); t.AddNode(3, 8, 7); t.AddNode(1, 9, 7); t.AddNode(3, 10, 7); t.AddNode(1, 11, 7); t.AddNode(3, 12, 7); t.AddNode(1, 13, 7); t.AddNode(3, 14, 7); t.AddNode(1, 15, 7);
            t.AddNode(2, 0, 8); t.AddNode(0, 1, 8); t.AddNode(2, 2, 8); t.AddNode(0, 3, 8);    t.AddNode(2, 4, 8);    t.AddNode(0, 5, 8); t.AddNode(2, 6, 8); t.AddNode(0, 7, 8); t.AddNode(2, 8, 8); t.AddNode(0, 9, 8); t.AddNode(2, 10, 8); t.AddNode(0, 11, 8); t.AddNode(2, 12, 8);
            

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);
            // Organ_1 ////////////////////////

            t = new JamElement("organ_1", 4, SoundCategory.Bass);

            // Created with SoundCategory.Bass. Rows 1 and 2 are identical apart from the tag. Rows
            // 3 and 4 keep the same four positions (0, 2, 4, 14) but change first arguments.
            t.AddNode(1, 0);    t.AddNode(2, 2);    t.AddNode(2, 4);    t.AddNode(0, 14);

            t.AddNode(1, 0, 2); t.AddNode(2, 2, 2); t.AddNode(2, 4, 2); t.AddNode(0, 14, 2);   

            t.AddNode(1, 0, 3); t.AddNode(1, 2, 3); t.AddNode(1, 4, 3);                        t.AddNode(1, 14, 3);  

            t.AddNode(1, 0, 4); t.AddNode(2, 2, 4); t.AddNode(2, 4, 4);                        t.AddNode(1, 14, 4);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

             // organ_2 ////////////////////////

            t = new JamElement("organ_2", 4, SoundCategory.Bass);

            // This line holds nodes from two rows. The untagged sustain node belongs to row 1, and
            // the two AddNode calls pass 2. Grouping comes from the arguments, not from the line
            // layout.
            t.AddSustainNode(3, 0, 28, 0);          t.AddNode(2, 14, 2);    t.AddNode(1, 15, 2);

            // Five-argument sustain form with row tag 3 in third place, followed by 14 and 0.
            t.AddSustainNode(0, 0, 3, 14, 0);       

            // Row 4 has just two nodes, at positions 0 and 2.
            t.AddNode(1, 0, 4); t.AddNode(0, 2, 4);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // vox_1 ////////////////////////

            t = new JamElement("vox_1", 2, SoundCategory.Vocal);

            // A single node at 0. The Intro section names vox_1 in its transitionOutCues.
            t.AddNode(1, 0);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // vox_2 ////////////////////////

            t = new JamElement("vox_2", 2, SoundCategory.Vocal);

            t.AddNode(1, 0);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // vox_3 ////////////////////////

            t = new JamElement("vox_3", 2, SoundCategory.Vocal);

            t.AddNode(1, 0);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // fx_1 ////////////////////////

            t = new JamElement("fx_1", 1, SoundCategory.FxGuitar);

            t.AddNode(1, 0);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // fx_2 ////////////////////////

            t = new JamElement("fx_2", 2, SoundCategory.FxGuitar);

            // Named as a transition-out cue by the solo_2 section.
            t.AddNode(1, 0);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // fx_3 ////////////////////////

            t = new JamElement("fx_3", 2, SoundCategory.FxGuitar);

            // Named as a transition-out cue by the solo_1 section.
            t.AddNode(1, 0);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // fxLoopy ////////////////////////

            t = new JamElement("fxLoopy", 2, SoundCategory.FxGuitar);

            // Named as a backing track by the Outro section.
            t.AddNode(1, 0);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // voxFx // ///////////////////////

            t = new JamElement("voxFx_1", 4, SoundCategory.FxGuitar);

            t.AddNode(1, 0);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // rhodes 1  /////////////////////////////

            t = new JamElement("rhodes_1", 4, SoundCategory.Keyboard);

            // These calls are not in ascending position order. Nodes with first argument 0 are
            // listed first, and positions 0, 4 and 8 each get a second node with a different first
            // argument.
            t.AddNode(0, 0);    t.AddNode(0, 4);    t.AddNode(0, 8);    t.AddNode(0, 11);   t.AddNode(1, 0);    t.AddNode(2, 2);    t.AddNode(2, 4);    t.AddNode(3, 8);     t.AddNode(1, 9);    t.AddNode(1, 10);   t.AddNode(2, 13);  

            t.AddNode(0, 2, 2); t.AddNode(0, 5, 2); t.AddNode(0, 10, 2); t.AddNode(0, 13, 2); t.AddNode(1, 0, 2);    t.AddNode(1, 2, 2);    t.AddNode(2, 4, 2);    t.AddNode(3, 8, 2);     t.AddNode(2, 11, 2);    t.AddNode(1, 14, 2);  

            t.AddNode(0, 0, 3); t.AddNode(0, 4, 3); t.AddNode(0, 9, 3); t.AddNode(0, 14, 3); t.AddNode(1, 0, 3);    t.AddNode(2, 4, 3);    t.AddNode(3, 8, 3);    t.AddNode(2, 11, 3);     t.AddNode(1, 13, 3);      

            t.AddNode(0, 2, 4); t.AddNode(0, 6, 4); t.AddNode(0, 9, 4); t.AddNode(2, 0, 4); t.AddNode(3, 4, 4);    t.AddNode(2, 8, 4);    t.AddNode(1, 1, 4);    t.AddNode(1, 13, 4);    t.AddNode(2, 14, 4);

           
            t.DetermineNodesRequired();
            tempLevel.AddElement(t);
            // Saved for AddStickyElement in section 2, where rhodes_1 is also the second
            // spawnOrder entry.
            JamElement rhodes_1 = t;

            // rhodes_2 ////////////////////

            t = new JamElement("rhodes_2", 2, SoundCategory.Keyboard);

            // Positions 0, 1 and 3 each pair first arguments 1 and 3. The next line repeats all
            // seven nodes with row tag 2.
            t.AddNode(1, 0);    t.AddNode(3, 0);    t.AddNode(1, 1);    t.AddNode(3, 1);    t.AddNode(1, 3); t.AddNode(3, 3); t.AddNode(0, 6); 

            t.AddNode(1, 0, 2); t.AddNode(3, 0, 2); t.AddNode(1, 1, 2); t.AddNode(3, 1, 2); t.AddNode(1, 3, 2); t.AddNode(3, 3, 2); t.AddNode(0, 6, 2); 

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);
            // Saved for AddStickyElement in section 5.
            JamElement rhodes_2 = t;

            // riff_1 ///////////////////////

            t = new JamElement("riff_1", 2, SoundCategory.Riff);

            t.AddSustainNode(1, 0, 4, 0);           t.AddNode(0, 6);        t.AddNode(1, 7);        t.AddNode(2, 8);        t.AddNode(3, 10);

            // Row 2 keeps row 1's sustain start and the 4 that follows the tag. It shifts two
            // nodes by half a step (6 to 6.5, 7 to 7.5) and adds one at 12.
            t.AddSustainNode(1, 0, 2, 4, 0);        t.AddNode(0, 6.5f, 2);  t.AddNode(1, 7.5f, 2);  t.AddNode(2, 8, 2);     t.AddNode(3, 10, 2);    t.AddNode(3, 12, 2);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);
            // Saved for AddStickyElement in section 3. Section 7 later names the same element as a
            // backing track.
            JamElement riff_1 = t;

            // riff_2 ///////////////////////

            t = new JamElement("riff_2", 1, SoundCategory.Riff);

            // One row mixes plain nodes at 0 and 3 with a sustain node starting at 6.
            t.AddNode(1, 0);    t.AddNode(1, 3);    t.AddSustainNode(1, 6, 5, 0);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

            // riff_3 ///////////////////////
            t = new JamElement("riff_3", 4, SoundCategory.Riff);

            // Rows 1, 2 and 3 share this line: an untagged sustain, four AddNode calls with tag 2,
            // and a five-argument sustain with tag 3. Row 4 follows on the next line.
            t.AddSustainNode(1, 0, 14, 0);          t.AddNode(0, 0, 2);     t.AddNode(0, 6, 2);     t.AddNode(0, 10, 2);    t.AddNode(0, 12, 2);    t.AddSustainNode(1, 0, 3, 14, 0);
            t.AddNode(2, 0, 4); t.AddNode(2, 6, 4); t.AddNode(2, 10, 4);    t.AddNode(2, 12, 4);

            t.DetermineNodesRequired();
            tempLevel.AddElement(t);

           
            // ELEMENT LIST COMPLETE   ///////////////
            ///////////////////////////////////////


            ///
            /// Now onto the "Sections"
            /// 



            ///////// SECTION 1 /////////
            /////// INTRO  /////////////////

            JamSection section1 = new JamSection();

            // Display or lookup name for the section. The play list below refers to sections by
            // index, not by this name.
            section1._name = "Intro";

            // The Intro and Outro use a bar-count condition. Sections 2 to 7 use the
            // activated-element condition instead.
            section1.requiresXNumberOfBarsCompleted = true;
            section1.barsCompletedRequired = 1;

            // Strings in backingTracks, initialSpawnElements, spawnOrder and transitionOutCues
            // must equal the names given to the JamElement constructors above.
            section1.backingTracks.Add("bass_1");

            section1.transitionOutCues.Add("vox_1");


            // The position of this call sets the index used by AddSectionToPlayList. This is the
            // first section, so it is index 0 when AddSection appends.
            tempLevel.AddSection(section1);

            

            ///////// SECTION 2 ///////////////

            JamSection section2 = new JamSection();

            section2._name = "A";

            section2.requiresXNumberOfActivatedElements = true;
            // Section 2 names four elements across initialSpawnElements and spawnOrder, and three
            // of them must be activated.
            section2.activatedElementsRequired = 3;

            section2.backingTracks.Add("beat_1");

            section2.initialSpawnElements.Add("bass_2");
            section2.initialSpawnElements.Add("bongos_1");
            
            // Entries are added in this order, fxGtr first and rhodes_1 second.
            section2.spawnOrder.Add("fxGtr");
            section2.spawnOrder.Add("rhodes_1");

            // AddStickyElement takes the element object rather than a name string, which is why
            // the locals saved earlier are needed.
            section2.AddStickyElement(rhodes_1);
            section2.AddStickyElement(bass_2);
            
            tempLevel.AddSection(section2);


            ///////// SECTION 3 //////////////

            JamSection section3 = new JamSection();

            section3._name = "B";

            section3.requiresXNumberOfActivatedElements = true;
            // Two of the four named elements (bass_3, riff_1, mtlPerc_1, perc_1) must be
            // activated.
            section3.activatedElementsRequired = 2;

            section3.backingTracks.Add("beat_1");

            section3.initialSpawnElements.Add("bass_3");
            section3.initialSpawnElements.Add("riff_1");

            section3.spawnOrder.Add("mtlPerc_1");
            section3.spawnOrder.Add("perc_1");

            // Three sticky elements, covering both initial spawns and one spawnOrder entry. perc_1
            // is sticky here, and bass_3 is sticky again in section 7.
            section3.AddStickyElement(riff_1);
            section3.AddStickyElement(bass_3);
            section3.AddStickyElement(perc_1);
          

            tempLevel.AddSection(section3);

            

            ///////// SECTION 4 SOLO  /////////////////

            JamSection section4 = new JamSection();

            section4._name = "solo_1";

            section4.requiresXNumberOfActivatedElements = true;
            section4.activatedElementsRequired = 1;

            section4.backingTracks.Add("beat_1");
            // bass_2 is a backing track here but was sticky in section 2. Both refer to the same
            // element added earlier.
            section4.backingTracks.Add("bass_2");

            section4.initialSpawnElements.Add("gtr_1");

            section4.AddStickyElement(gtr_1);

            // fx_3 is listed as this section's only transition-out cue.
            section4.transitionOutCues.Add("fx_3");

            tempLevel.AddSection(section4);


            ///////// SECTION 5  ///////////////

            JamSection section5 = new JamSection();

            section5._name = "C";

            section5.requiresXNumberOfActivatedElements = true;
            // Four activations are required, and the section names exactly four elements: three
            // initial spawns plus rhodes_2.
            section5.activatedElementsRequired = 4;

            section5.backingTracks.Add("beat_3");
            // This is the only section that uses beat_3 and bass_4, both as backing tracks.
            section5.backingTracks.Add("bass_4");

            section5.initialSpawnElements.Add("beat_2");
            section5.initialSpawnElements.Add("scraper_1");
            section5.initialSpawnElements.Add("bongos_2");

            section5.spawnOrder.Add("rhodes_2");

            section5.AddStickyElement(rhodes_2);
            // Of the four named elements, rhodes_2 and scraper_1 are sticky. beat_2 and bongos_2
            // are not.
            section5.AddStickyElement(scraper_1);
          

            tempLevel.AddSection(section5);

            ///////// SECTION 6 SOLO  /////////////////

            JamSection section6 = new JamSection();

            section6._name = "solo_2";

            section6.requiresXNumberOfActivatedElements = true;
            section6.activatedElementsRequired = 1;

            section6.backingTracks.Add("beat_1");
            // Same backing tracks as solo_1, with gtr_2 as the spawned and sticky element and fx_2
            // as the cue.
            section6.backingTracks.Add("bass_2");

            section6.initialSpawnElements.Add("gtr_2");

            section6.AddStickyElement(gtr_2);

            section6.transitionOutCues.Add("fx_2");

            tempLevel.AddSection(section6);

            /////// SECTION 7  ///////////////

            JamSection section7 = new JamSection();

            section7._name = "B2";

            section7.requiresXNumberOfActivatedElements = true;
            section7.activatedElementsRequired = 2;

            section7.backingTracks.Add("beat_1");
            // riff_1 moves from sticky in section 3 to a backing track here, while bass_3 stays
            // sticky.
            section7.backingTracks.Add("riff_1");

            section7.initialSpawnElements.Add("bass_3");
            section7.initialSpawnElements.Add("scraper_1");

            section7.AddStickyElement(bass_3);
            section7.AddStickyElement(scraper_1);
           

            tempLevel.AddSection(section7);

            ///////// SECTION 8  /////////////////

            JamSection section8 = new JamSection();

            section8._name = "Outro";

            section8.requiresXNumberOfBarsCompleted = true;
            // The Outro waits for four completed bars, where the Intro waits for one.
            section8.barsCompletedRequired = 4;

            section8.backingTracks.Add("mtlPerc_1");
            // This section sets no spawn elements, spawn order or sticky elements, only two
            // backing tracks.
            section8.backingTracks.Add("fxLoopy");

            tempLevel.AddSection(section8);

            

            // Adding sections in order //
            tempLevel.AddSectionToPlayList(0);
            // Indices follow the AddSection calls: 0 Intro, 1 A, 2 B, 3 solo_1, 4 C, 5 solo_2, 6
            // B2, 7 Outro. Inserting a section above shifts every later index.
            tempLevel.AddSectionToPlayList(1);
            tempLevel.AddSectionToPlayList(2);
            tempLevel.AddSectionToPlayList(3);
            tempLevel.AddSectionToPlayList(4);
            tempLevel.AddSectionToPlayList(5);
            tempLevel.AddSectionToPlayList(6);
            tempLevel.AddSectionToPlayList(7);

            // Index 7 is the Outro, the eighth section added. If the number of sections changes,
            // this index must change with it.
            tempLevel.sections[7].endSection = true;

            // The caller receives the level with all elements, sections and the play list already
            // registered.
            return tempLevel;
        }
    }
}
