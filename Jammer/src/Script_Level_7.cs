/*
 * Builds the data for one level: a set of named JamElement parts, nine JamSection stages that
 * refer to them, and a play list of section indexes. Each element is constructed, given nodes
 * through AddNode and AddSustainNode, finalised with DetermineNodesRequired and then registered
 * with AddElement. Sections mostly refer to elements by the name string given to the JamElement
 * constructor. AddStickyElement takes the element object itself, which is why a few elements are
 * kept in local variables. Sections are added in order, so their positions in level.sections are
 * the indexes used by the play list and by the endSection flag.
 */
using PolychromeLib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;


namespace Jammer
{
    public static class Script_Level_7
    {
        /// <summary>
        /// Returns a newly built JamLevel on each call; every element and section is created inside
        /// this method, so nothing is shared between calls.
        /// </summary>
        public static JamLevel RunScript()
        {
            JamLevel level = new JamLevel();

            //BASS1
                JamElement element = new JamElement("bass_1", 1, SoundCategory.bass);
                // The trailing //1, //2 and //3 notes repeat the first argument of their call.
                element.AddNode(1, 0);//1                
                element.AddNode(1, 3);
                element.AddNode(1, 6);
                element.AddNode(2, 8);//2
                element.AddNode(3, 10);//3
                element.AddNode(2, 12);//2 (on bar 4)
                element.AddNode(0, 14);
                // Called after the element's last AddNode and before AddElement; every element in
                // this script keeps that order.
                element.DetermineNodesRequired();
                level.AddElement(element);
                // Kept because AddStickyElement takes the element object rather than its name;
                // section2 and section8 pass bass_1 this way.
                JamElement bass_1 = element;

            //BASS2
                element = new JamElement("bass_2", 2, SoundCategory.bass);
                element.AddNode(1, 0);
                element.AddNode(1, 3);  
                element.AddNode(0, 10);
                element.AddNode(1, 11);
                element.AddNode(2, 13);
                // The calls with a third argument of 2 reuse some first/second pairs from the
                // two-argument group above, such as (1, 0) and (1, 3).
                element.AddNode(1, 0, 2);
                element.AddNode(1, 3, 2);
                element.AddNode(0, 6, 2);   
                element.AddNode(1, 7, 2);
                element.AddNode(2, 9, 2);
                element.AddNode(3, 12, 2);
                element.DetermineNodesRequired();
                level.AddElement(element);

            //BASS3
                element = new JamElement("bass_3", 2, SoundCategory.bass);
                element.AddNode(1, 0);
                element.AddNode(1, 4);
                element.AddNode(1, 8);
                element.AddNode(1, 12);
                element.AddNode(0, 14);
            
                // The second group repeats the first group with a third argument of 2 and adds one
                // extra node at second value 10.
                element.AddNode(1, 0, 2);
                element.AddNode(1, 4, 2);                
                element.AddNode(1, 8, 2);
                element.AddNode(1, 10, 2);
                element.AddNode(1, 12, 2);
                element.AddNode(0, 14, 2);
                element.DetermineNodesRequired();
                level.AddElement(element);
                // Kept for the AddStickyElement calls in section3 and section5; section4,
                // section5, section6 and section7 also list "bass_3" as a backing track by name.
                JamElement bass_3 = element;

            //BASS4
                element = new JamElement("bass_4", 2, SoundCategory.bass);
                element.AddNode(1, 0);
                element.AddNode(1, 2);
                element.AddNode(0, 3);
                element.AddNode(1, 4);
                element.AddNode(1, 6);
                element.AddNode(0, 7);
                element.AddNode(1, 8);
                element.AddNode(1, 10);
                element.AddNode(0, 11);
                // Four-argument sustain form. The five-argument call at the end of this element
                // adds an extra 2 in third place, the same slot the three-argument AddNode calls
                // use.
                element.AddSustainNode(1, 12, 3, 0);
                element.AddNode(1, 0, 2);
                element.AddNode(1, 2, 2);
                element.AddNode(0, 3, 2);
                element.AddNode(1, 4, 2);
                element.AddNode(1, 6, 2);
                element.AddNode(0, 7, 2);
                element.AddNode(1, 8, 2);
                element.AddNode(1, 10, 2);
                element.AddNode(0, 11, 2);
                element.AddSustainNode(1, 12, 2, 3, 0);
                element.DetermineNodesRequired();
                level.AddElement(element);

            //BEAT1
                element = new JamElement("beat_1", 2, SoundCategory.beats);
                element.AddNode(1, 0);
                element.AddNode(1, 2);
                element.AddNode(1, 4);
                element.AddNode(2, 4);
                element.AddNode(1, 6);
                element.AddNode(1, 8);
                element.AddNode(1, 10);
                element.AddNode(1, 12);
                element.AddNode(2, 12);
                element.AddNode(1, 14);

                element.AddNode(1, 0, 2);
                element.AddNode(1, 2, 2);
                element.AddNode(1, 4, 2);
                element.AddNode(2, 4, 2);
                element.AddNode(1, 6, 2);
                element.AddNode(1, 8, 2);
                element.AddNode(1, 10, 2);
                element.AddNode(1, 12, 2);
                element.AddNode(2, 12, 2);
                element.AddNode(1, 14, 2);
                element.DetermineNodesRequired();
                level.AddElement(element);

            //DRUMS
                element = new JamElement("drums_1", 1, SoundCategory.drumhits);
                // Nodes are not added in order of their second argument: the run with first
                // argument 2 comes first, and the two first-argument-0 nodes at 0 and 8 are
                // appended after it.
                element.AddNode(2, 0);
                element.AddNode(2, 2);
                element.AddNode(2, 4);
                element.AddNode(2, 5);
                element.AddNode(2, 6);
                element.AddNode(2, 8);
                element.AddNode(2, 10);
                element.AddNode(2, 12);
                element.AddNode(2, 14);
                element.AddNode(2, 15);

                element.AddNode(0, 0);
                element.AddNode(0, 8);

                element.DetermineNodesRequired();
                level.AddElement(element);
            //DRUM2
            {
                // The block gives the local e a scope that ends at the closing brace, which lets
                // the next block declare e again.
                JamElement e = new JamElement("drums_2", 1, SoundCategory.drumhits);
                e.AddNode(1, 0);
                e.AddNode(1, 1);
                e.AddNode(1, 2);
                // The second argument accepts a float; 2.5f is the only fractional value in this
                // script.
                e.AddNode(1, 2.5f);
                e.AddNode(1, 3);

                e.AddNode(1, 6);
                e.AddNode(1, 7);
                e.AddNode(1, 8);
                e.AddNode(1, 10);
                e.AddNode(1, 11);
                e.AddNode(1, 12);
                e.DetermineNodesRequired();
                level.AddElement(e);
            }
            //DRUM3
            {
                // Same block scoping as drums_2, reusing the local name e.
                JamElement e = new JamElement("drums_3", 1, SoundCategory.drumhits);
                e.AddNode(2, 0);
                e.AddNode(2, 3);
                e.AddNode(2, 8);
                e.AddNode(2, 10);
                e.AddNode(2, 11);
                e.AddNode(2, 12);
                e.AddNode(2, 14);

                e.AddNode(0, 0);
                e.AddNode(0, 3);
                e.AddNode(0, 4);
                e.DetermineNodesRequired();
                level.AddElement(e);                
            }

            //PERC1
                element = new JamElement("perc_1", 1, SoundCategory.drumhits);
                element.AddNode(1, 0);
                element.AddNode(1, 2);
                element.AddNode(1, 3);
                element.AddNode(1, 4);
                element.AddNode(1, 6);
                element.AddNode(1, 7);
                element.AddNode(1, 8);
                element.AddNode(1, 10);
                element.AddNode(1, 11);
                element.AddNode(1, 12);
                element.AddNode(1, 14);
                element.AddNode(1, 15);

                // Uses the overload with a float argument, as do hits_1 (0.5f), flute_1 (1.5f) and
                // synSolo (1.95f); every other element calls it with no argument.
                element.DetermineNodesRequired(0.5f);
                element.blocker = true; //it cannot be active at the same time as this element (it will be activated first)
                // Blocked elements are stored by name, so "piano_1" can be listed here even though
                // that element is only created further down the script.
                element.blockedElements.Add("piano_1");         //array of blocking elements names
                level.AddElement(element);



            //EP1a
                element = new JamElement("ep_1", 1, SoundCategory.keyboards);
                // Only the two-argument AddNode form is used, matching the 1 passed to the
                // constructor.
                element.AddNode(0, 0);
                element.AddNode(2, 1);
                element.AddNode(1, 2);
                element.AddNode(2, 3);
                element.AddNode(3, 5);
                element.AddNode(2, 7);

                element.AddNode(0, 8);
                element.AddNode(2, 9);
                element.AddNode(1, 10);
                element.AddNode(2, 12);
                element.AddNode(3, 14);
                                
                element.DetermineNodesRequired();
                level.AddElement(element); 
                

            //EP2
                element = new JamElement("ep_2", 2, SoundCategory.keyboards);

                element.AddNode(0, 0);
                element.AddNode(1, 1);
                element.AddNode(1, 2);
                element.AddNode(2, 3);
                element.AddNode(3, 4);
                element.AddNode(2, 5);
                element.AddNode(1, 6);
                element.AddNode(1, 7);
                // A second node at second value 7, beside the (1, 7) node above; only the first
                // argument differs.
                element.AddNode(2, 7);//bar3

                element.AddNode(0, 9);
                element.AddNode(3, 10);
                element.AddNode(1, 11);
                element.AddNode(2, 12);
                element.AddNode(3, 14);

                element.AddNode(0, 0, 2);
                element.AddNode(1, 1, 2);
                element.AddNode(1, 2, 2);
                element.AddNode(2, 3, 2);
                element.AddNode(3, 4, 2);
                element.AddNode(2, 5, 2);
                element.AddNode(1, 6, 2);
                element.AddNode(2, 7, 2);

                element.DetermineNodesRequired();
                level.AddElement(element);
                // Kept for section3's AddStickyElement. By name, "ep_2" is also an initial spawn
                // in section3 and section6, a backing track in section5, and the element that ep_4
                // blocks.
                JamElement ep_2 = element;




            //EP3
                element = new JamElement("ep_3", 4, SoundCategory.keyboards);

                // Groups with third values 2, 3 and 4 follow the group without a third argument.
                // The groups for 3 and 4 repeat the group for 2, except that the group for 4 stops
                // after (1, 12).
                element.AddNode(0, 0);
                element.AddNode(2, 0);
                element.AddNode(0, 1);
                element.AddNode(2, 1);
                element.AddNode(0, 3);
                element.AddNode(2, 3);
                element.AddNode(0, 5);
                element.AddNode(2, 5);
                element.AddNode(0, 7);
                element.AddNode(2, 7);

                element.AddNode(0, 7);
                element.AddNode(2, 7);
                element.AddNode(1, 10);
                element.AddNode(0, 12);
                element.AddNode(1, 12);  
                
                element.AddNode(1, 0, 2);
                element.AddNode(0, 1, 2);
                element.AddNode(2, 1, 2);
                element.AddNode(0, 3, 2);
                element.AddNode(2, 3, 2);
                element.AddNode(0, 5, 2);
                element.AddNode(2, 5, 2);
                element.AddNode(2, 7, 2);

                element.AddNode(0, 8, 2);
                element.AddNode(2, 8, 2);
                element.AddNode(0, 10, 2);
                element.AddNode(2, 10, 2);
                element.AddNode(0, 12, 2);
                element.AddNode(1, 12, 2);
                element.AddNode(0, 14, 2);
                element.AddNode(1, 14, 2);

                element.AddNode(1, 0, 3);
                element.AddNode(0, 1, 3);
                element.AddNode(2, 1, 3);
                element.AddNode(0, 3, 3);
                element.AddNode(2, 3, 3);
                element.AddNode(0, 5, 3);
                element.AddNode(2, 5, 3);
                element.AddNode(2, 7, 3);

                element.AddNode(0, 8, 3);
                element.AddNode(2, 8, 3);
                element.AddNode(0, 10, 3);
                element.AddNode(2, 10, 3);
                element.AddNode(0, 12, 3);
                element.AddNode(1, 12, 3);
                element.AddNode(0, 14, 3);
                element.AddNode(1, 14, 3);

                element.AddNode(1, 0, 4);
                element.AddNode(0, 1, 4);
                element.AddNode(2, 1, 4);
                element.AddNode(0, 3, 4);
                element.AddNode(2, 3, 4);
                element.AddNode(0, 5, 4);
                element.AddNode(2, 5, 4);
                element.AddNode(2, 7, 4);

                element.AddNode(0, 8, 4);
                element.AddNode(2, 8, 4);
                element.AddNode(0, 10, 4);
                element.AddNode(2, 10, 4);
                element.AddNode(0, 12, 4);
                element.AddNode(1, 12, 4);

                element.DetermineNodesRequired();
                level.AddElement(element);   
                
            //EP4
                element = new JamElement("ep_4", 4, SoundCategory.keyboards);

                element.AddNode(0, 0);
                element.AddNode(0, 2);
                element.AddNode(1, 4);
                element.AddNode(2, 8);
                element.AddNode(2, 9);
                element.AddNode(3, 11);

                element.AddNode(0, 0, 2);
                element.AddNode(0, 2, 2);
                element.AddNode(1, 4, 2);
                element.AddNode(1, 6, 2);
                element.AddNode(2, 8, 2);
                element.AddNode(2, 9, 2);
                element.AddNode(3, 11, 2);

                element.AddNode(0, 0, 3);
                element.AddNode(1, 2, 3);
                element.AddNode(2, 4, 3);
                element.AddNode(0, 8, 3);
                element.AddNode(1, 9, 3);

                element.AddNode(2, 10, 3);
                element.AddNode(3, 11, 3);

                element.AddNode(0, 0, 4);
                element.AddNode(0, 1, 4);
                element.AddNode(1, 3, 4);
                element.AddNode(1, 5, 4);
                element.AddNode(2, 6, 4);
                element.AddNode(2, 8, 4);
                element.AddNode(3, 10, 4);
                element.AddNode(3, 12, 4);

                // As with the other elements that set blocker, the blocked list is filled after
                // DetermineNodesRequired and before AddElement.
                element.DetermineNodesRequired();
                element.blocker = true; //it cannot be active at the same time as this element (it will be activated first)
                element.blockedElements.Add("ep_2");        //array of blocking elements names

                level.AddElement(element);

                //EP5
                element = new JamElement("ep_5", 4, SoundCategory.keyboards);

                element.AddNode(1, 0);
                element.AddNode(3, 0);
                element.AddNode(2, 2);
                element.AddNode(1, 4);
                element.AddNode(2, 4);
                element.AddNode(0, 8);
                element.AddNode(1, 8);

                element.AddNode(0, 2, 2);
                element.AddNode(1, 2, 2);
                element.AddNode(0, 4, 2);
                element.AddNode(1, 4, 2);
                element.AddNode(0, 6, 2);
                element.AddNode(1, 6, 2);
                element.AddNode(0, 8, 2);
                element.AddNode(1, 8, 2);   

                element.AddNode(1, 9, 2);
                element.AddNode(1, 11, 2);
                element.AddNode(2, 11, 2);

                element.AddNode(1, 4, 3);
                element.AddNode(3, 4, 3);
                element.AddNode(2, 5, 3);
                element.AddNode(1, 7, 3);
                element.AddNode(2, 7, 3);
                element.AddNode(1, 10, 3);
                element.AddNode(2, 10, 3);
                element.AddNode(1, 12, 3);
                element.AddNode(2, 12, 3);
                element.AddNode(1, 14, 3);
                element.AddNode(2, 14, 3);

                element.AddNode(0, 0, 4);
                element.AddNode(1, 0, 4);
                element.AddNode(0, 4, 4);
                element.AddNode(1, 4, 4);        
                element.AddNode(1, 10, 4);
                element.AddNode(2, 10, 4);
                element.AddNode(2, 12, 4);
                element.AddNode(3, 12, 4);
                element.AddNode(3, 14, 4);

                element.DetermineNodesRequired();
                element.blocker = true; //it cannot be active at the same time as this element (it will be activated first)
                // This makes a chain: ep_4 blocks "ep_2" and ep_5 blocks "ep_4". section5 brings
                // all three together, with ep_2 as a backing track, ep_4 as the initial spawn and
                // ep_5 in the spawn order.
                element.blockedElements.Add("ep_4");        //array of blocking elements names

                level.AddElement(element);
                // Kept for section5's AddStickyElement.
                JamElement ep_5 = element;

                //EP6a
                element = new JamElement("ep_6", 8, SoundCategory.keyboards);
                // The sequence list has eight entries, the same count as the 8 passed to the
                // constructor; synSolo below uses the same eight-entry shape.
                element.BuildSequenceList("ep_6a", "x", "x", "x", "ep_6b", "x", "x", "x");

                

                element.AddNode(1, 0);
                element.AddNode(2, 2);
                element.AddNode(2, 4);
                element.AddNode(1, 6);
                                
                element.AddNode(1, 8);
                element.AddNode(0, 9);
                element.AddNode(1, 11);
                element.AddNode(1, 14);

                element.AddNode(1, 0, 2);
                element.AddNode(0, 2, 2);
                element.AddNode(0, 4, 2);
                element.AddNode(1, 6, 2);
                element.AddNode(2, 8, 2);
                element.AddNode(1, 9, 2);
                element.AddNode(0, 11, 2);

                element.AddNode(0, 0, 3);               
                element.AddNode(0, 2, 3);
                element.AddNode(1, 4, 3);
                element.AddNode(1, 6, 3);
                element.AddNode(2, 8, 3);

                element.AddNode(2, 9, 3);
                element.AddNode(3, 10, 3);

                // Added after the node at second value 10 even though its own second value is 1,
                // so insertion order here does not follow position order.
                element.AddNode(3, 1, 3);
                element.AddNode(2, 12, 3);
                element.AddNode(1, 13, 3);
                element.AddNode(2, 14, 3);
                element.AddNode(1, 15, 3);

                element.AddNode(1, 0, 4);
                element.AddNode(0, 2, 4);
                element.AddNode(2, 4, 4);
                element.AddNode(2, 6, 4);
                element.AddNode(0, 7, 4);

                element.AddNode(0, 0, 5);
                element.AddNode(1, 2, 5);
                element.AddNode(1, 3, 5);
                element.AddNode(1, 4, 5);
                element.AddNode(2, 6, 5);
                element.AddNode(2, 7, 5);
                element.AddNode(2, 8, 5);

                element.AddNode(3, 10, 5);
                element.AddNode(3, 11, 5);
                element.AddNode(3, 12, 5);
                element.AddNode(3, 14, 5);

                element.AddNode(3, 0, 6);               
                element.AddNode(2, 2, 6);
                element.AddNode(1, 4, 6);
                element.AddNode(1, 6, 6);
                element.AddNode(0, 7, 6);

                element.AddNode(0, 0, 7);               
                element.AddNode(1, 1, 7);
                element.AddNode(2, 2, 7);
                element.AddNode(3, 4, 7);
                element.AddNode(2, 6, 7);

                element.AddNode(1, 7, 7);
                element.AddNode(1, 9, 7);
                element.AddNode(0, 11, 7);
                element.AddNode(1, 12, 7);
                element.AddNode(2, 14, 7);

                element.AddNode(2, 0, 8);
                element.AddNode(1, 2, 8);
                element.AddNode(0, 4, 8);
                element.AddNode(1, 6, 8);
                element.AddNode(1, 8, 8);

                element.DetermineNodesRequired();
                level.AddElement(element);

            //EP7
                element = new JamElement("ep_7", 1, SoundCategory.keyboards);
                // Only the two-argument form is used, matching the 1 passed to the constructor;
                // section7 brings this element in through scheduledElements.
                element.AddNode(2, 0);
                element.AddNode(0, 2);
                element.AddNode(2, 6);
                element.AddNode(2, 10);
                element.AddNode(0, 11);
                element.DetermineNodesRequired();
                level.AddElement(element);   

            //FLUTE1
                element = new JamElement("flute_1", 4, SoundCategory.flutelike);

                element.AddNode(1, 0);
                element.AddNode(3, 2);
                element.AddNode(3, 4);
                element.AddNode(2, 6);

                element.AddNode(1, 8);
                element.AddNode(2, 12);
                element.AddNode(3, 14);

                element.AddNode(2, 0, 2);
                element.AddNode(1, 4, 2);
                element.AddNode(0, 6, 2);
                // Five-argument sustain form; its third argument 2 matches the three-argument
                // calls around it.
                element.AddSustainNode(2, 7, 2, 6, 0);

                element.AddNode(2, 0, 3);
                element.AddNode(1, 2, 3);
                element.AddNode(0, 4, 3);

                element.AddNode(1, 6, 3);
                element.AddNode(3, 7, 3);
                element.AddNode(2, 10, 3);
                element.AddNode(1, 12, 3);
                element.AddNode(2, 14, 3);
                element.AddNode(2, 15, 3);

                element.AddNode(1, 4, 4);
                element.AddNode(0, 6, 4);
                element.AddNode(1, 7, 4);

                element.AddNode(0, 10, 4);
                element.AddNode(1, 12, 4);

                // flute_1 and synSolo are the only elements that pass a value above 1 here.
                element.DetermineNodesRequired(1.5f);
                level.AddElement(element);
                // Kept for the AddStickyElement calls in section2 and section8. "flute_1" also
                // appears by name in both of those sections' spawn orders and as a cue in
                // section9.
                JamElement flute_1 = element;

            //FLUTESOLO2
                element = new JamElement("flute_2", 2, SoundCategory.flutelike);

                // Every flute_2 node uses a third argument of 2; none is added with only two
                // arguments.
                element.AddNode(0, 4, 2);
                element.AddNode(1, 5, 2);
                element.AddNode(2, 6, 2);
                element.AddNode(3, 7, 2);
                element.AddNode(3, 8, 2);
                element.AddNode(3, 9, 2);
                element.AddNode(3, 10, 2);
                element.AddNode(3, 11, 2);       
                element.AddNode(3, 12, 2);
                element.AddNode(3, 13, 2);
                element.DetermineNodesRequired();
                level.AddElement(element);

                //FLUTE3
                element = new JamElement("flute_3", 4, SoundCategory.flutelike);

                element.AddNode(1, 2);
                element.AddNode(2, 4);
                element.AddNode(2, 6);
                element.AddNode(3, 8);
                element.AddNode(1, 12);
                element.AddNode(0, 14);
                // Four-argument sustain form, so the 2 here sits where bass_4's four-argument call
                // has 3, not in the group slot of the five-argument calls that follow.
                element.AddSustainNode(0, 15, 2, 0);

                element.AddSustainNode(2, 4, 2, 3, 0);
                element.AddNode(1, 8, 2);
                element.AddNode(1, 10, 2);
                element.AddNode(1, 11, 2);
                element.AddNode(0, 14, 2);
                element.AddSustainNode(1, 0, 3, 3, 0);
                element.AddNode(2, 4, 3);
                element.AddNode(2, 6, 3);
                element.AddSustainNode(3, 7, 3, 3, 0);
                element.AddNode(2, 12, 3);
                element.AddNode(2, 14, 3);
                element.AddSustainNode(1, 0, 4, 3, 0);
                element.AddNode(0, 4, 4);
                element.AddNode(0, 6, 4);
                element.AddNode(0, 7, 4);
                element.AddNode(0, 10, 4);
                element.AddSustainNode(0, 11, 4, 3, 0);
                element.DetermineNodesRequired();
                level.AddElement(element);
                // Kept for section4's AddStickyElement, where "flute_3" is also the initial spawn.
                JamElement flute_3 = element;

            //FX
                element = new JamElement("fx_1", 2, SoundCategory.fxandvox);
                // The three fx elements have one node each and are used by name only: fx_1 as a
                // scheduled cue in section3, section6 and section9, fx_2 as section5's
                // transition-out cue and a section9 cue, and fx_3 as a backing track in section4.
                element.AddNode(1, 0);
                element.DetermineNodesRequired();
                level.AddElement(element); 
     
                element = new JamElement("fx_2", 2, SoundCategory.fxandvox);
                element.AddNode(1, 0);
                element.DetermineNodesRequired();
                level.AddElement(element); 

                element = new JamElement("fx_3", 2, SoundCategory.fxandvox);
                element.AddNode(1, 0);
                element.DetermineNodesRequired();
                level.AddElement(element); 
            
            //HITS1
                element = new JamElement("hits_1", 1, SoundCategory.washes);
                element.AddNode(1, 0);
                element.AddNode(1, 3);
                element.DetermineNodesRequired(0.5f);
                level.AddElement(element);
    
            //HITS2
                element = new JamElement("hits_2", 1, SoundCategory.washes);
                element.AddNode(1, 0);
                element.AddNode(1, 3);
                element.AddNode(1, 4);
                element.DetermineNodesRequired();
                element.blocker = true; //it cannot be active at the same time as this element (it will be activated first)
                // hits_2 blocks hits_1 by name, in the same way as perc_1 and the ep_4/ep_5 chain.
                element.blockedElements.Add("hits_1");        //array of blocking elements names
                level.AddElement(element);

            //PIANO
                element = new JamElement("piano_1", 1, SoundCategory.keyboards);

                // Several second values carry two nodes, one with first argument 0 and one with 3;
                // the pairs are added side by side.
                element.AddNode(0, 0);
                element.AddNode(3, 0);

                element.AddNode(0, 2);
                element.AddNode(3, 2);

                element.AddNode(1, 4);
                element.AddNode(1, 5);

                element.AddNode(0, 7);
                element.AddNode(3, 7);

                element.AddNode(0, 8);
                element.AddNode(0, 9);
                element.AddNode(3, 9);

                element.AddNode(0, 11);
                element.AddNode(3, 11);

                element.AddNode(1, 12);      
            
                element.AddNode(1, 14);

                element.DetermineNodesRequired();

                level.AddElement(element);

                // Kept in its own variable instead of element. section1 plays it by the name
                // "intro" as that section's only backing track.
                JamElement intro = new JamElement("intro", 8, SoundCategory.washes);

                intro.AddNode(1, 0);

                intro.DetermineNodesRequired();

                level.AddElement(intro);

            //SYNSOLO
              element = new JamElement("synSolo", 8, SoundCategory.keyboards);

              // Same eight-entry shape as ep_6's sequence list, matching the 8 passed to the
              // constructor.
              element.BuildSequenceList("synSolo_a", "x", "x", "x", "synSolo_b", "x", "x", "x");

              element.AddNode(0, 0);
              element.AddNode(1, 2);
              element.AddNode(2, 4);
              element.AddNode(3, 6);

              element.AddNode(0, 0, 2);
              element.AddNode(1, 1, 2);

              element.AddNode(1, 2, 2);
              element.AddNode(2, 6, 2);
              element.AddNode(3, 12, 2);

              element.AddNode(2, 0, 3);
              element.AddNode(1, 6, 3);

              element.AddNode(2, 10, 4);
              element.AddNode(1, 12, 4);
              element.AddNode(0, 14, 4);

              element.AddNode(2, 0, 5);
              element.AddNode(1, 6, 5);

              element.AddNode(0, 0, 6);
              element.AddNode(0, 2, 6);
              element.AddNode(1, 6, 6);
              element.AddNode(1, 14, 6);

              element.AddNode(2, 0, 7);
              element.AddNode(3, 3, 7);
              element.AddNode(2, 6, 7);
              element.AddNode(0, 14, 7);

              element.AddNode(1, 0, 8);

              element.DetermineNodesRequired(1.95f);

              level.AddElement(element);
              // Kept for section7's AddStickyElement; "synSolo" is also the only name in that
              // section's spawn order.
              JamElement synSolo = element;
            
            //START SECTION 1
            JamSection section1 = new JamSection();
            {
                // Each section is filled inside its own brace block but declared outside it, so
                // section1 to section9 stay in scope. Each is registered with AddSection at the
                // end of its block, and that order sets its index in level.sections.
                section1._name = "Intro";

                // section1 and section9 set the bars-completed flag with a bar count; section2 to
                // section8 set the activated-elements flag with an element count instead. No
                // section sets both.
                section1.requiresXNumberOfBarsCompleted = true;
                section1.barsCompletedRequired = 1;
                // Names in backingTracks and the other name lists must match the strings given to
                // the JamElement constructors exactly; "intro" matches the element built just
                // before the sections.
                section1.backingTracks.Add("intro");
                level.AddSection(section1);
            }
            //START SECTION 2
            JamSection section2 = new JamSection();
            {
                section2._name = "A";

                section2.requiresXNumberOfActivatedElements = true;
                // The 4*8 = 32 in the trailing comment multiplies the requirement by 8. Nothing in
                // the code supplies that factor.
                section2.activatedElementsRequired = 4;//4*8 = 32

                section2.backingTracks.Add("piano_1");
                section2.backingTracks.Add("beat_1");

                // bass_1 is named here as the initial spawn and also passed below as a sticky
                // element object, so it enters this section both ways.
                section2.initialSpawnElements.Add("bass_1");

                section2.spawnOrder.Add("perc_1");
                section2.spawnOrder.Add("flute_1");

                // ScheduledElement pairs an element name with a number; section7 and section8 use
                // the same form with 2.
                section2.scheduledElements.Add(new ScheduledElement("drums_1", 2));
                section2.AddStickyElement(flute_1);
                section2.AddStickyElement(bass_1);

                level.AddSection(section2);                
            }
            //START SECTION 3
            JamSection section3 = new JamSection();
            {
                // section3 and section4 share the name "C"; the play list below selects sections
                // by index, not by _name.
                section3._name = "C";

                section3.requiresXNumberOfActivatedElements = true;
                section3.activatedElementsRequired = 2;//2

                section3.backingTracks.Add("beat_1");

                section3.initialSpawnElements.Add("bass_3");
                section3.initialSpawnElements.Add("ep_2");
                // fx_1 is cued twice here, with second values 0 and 4; section6 cues it only with
                // 4 and section9 only with 0.
                section3.AddScheduledCue("fx_1", 0);
                section3.AddScheduledCue("fx_1", 4);

                section3.AddStickyElement(bass_3);
                section3.AddStickyElement(ep_2);

                level.AddSection(section3);                
            }
            //START SECTION 4
            JamSection section4 = new JamSection();
            {
                section4._name = "C";

                section4.requiresXNumberOfActivatedElements = true;
                section4.activatedElementsRequired = 1;//1*8=8

                section4.backingTracks.Add("beat_1");
                // bass_3 is an initial spawn and sticky element in section3 but a backing track
                // here; section5 lists it as both a backing track and a sticky element.
                section4.backingTracks.Add("bass_3");
                section4.backingTracks.Add("fx_3");

                section4.initialSpawnElements.Add("flute_3");
                
                section4.AddStickyElement(flute_3);

                level.AddSection(section4);
            }
            //START SECTION 5
            JamSection section5 = new JamSection();
            {
                section5._name = "BmoreEP";

                section5.requiresXNumberOfActivatedElements = true;
                section5.activatedElementsRequired = 2;//2*8 = 16

                section5.backingTracks.Add("beat_1");
                section5.backingTracks.Add("bass_3");
                section5.backingTracks.Add("ep_2");
                section5.initialSpawnElements.Add("ep_4");
                section5.spawnOrder.Add("ep_5");
                // transitionOutCues is filled only in this section.
                section5.transitionOutCues.Add("fx_2");

                section5.AddStickyElement(ep_5);
                section5.AddStickyElement(bass_3);

                level.AddSection(section5);                
            }
            //START SECTION 6
            JamSection section6 = new JamSection(); //short version
            {
                // Keeps section3's beat_1 backing track, ep_2 spawn and fx_1 cue at 4. It adds
                // bass_3 as a backing track, sets no sticky elements and requires one activated
                // element instead of two.
                section6._name = "CShort";

                section6.requiresXNumberOfActivatedElements = true;
                section6.activatedElementsRequired = 1;//1*8 =8

                section6.backingTracks.Add("beat_1");
                section6.backingTracks.Add("bass_3");

                section6.initialSpawnElements.Add("ep_2");
                section6.AddScheduledCue("fx_1", 4);
                level.AddSection(section6);                
            }
            //START SECTION 7 Synth Solo
            JamSection section7 = new JamSection();
            {
                section7._name = "Solo";

                section7.requiresXNumberOfActivatedElements = true;
                section7.activatedElementsRequired = 2;//2*8 = 16

                section7.backingTracks.Add("beat_1");
                section7.backingTracks.Add("bass_3");

                // ep_7 is brought in through scheduledElements, while synSolo is the single name
                // in the spawn order.
                section7.scheduledElements.Add(new ScheduledElement("ep_7", 2));

                section7.spawnOrder.Add("synSolo");

                section7.AddStickyElement(synSolo);
                level.AddSection(section7);                
            }
            //START SECTION 8
            JamSection section8 = new JamSection();
            {
                section8._name = "PostSolo";

                section8.requiresXNumberOfActivatedElements = true;
                section8.activatedElementsRequired = 3;

                // perc_1, which lists "piano_1" as blocked, is a backing track here while piano_1
                // is a scheduled element.
                section8.backingTracks.Add("perc_1");

                section8.scheduledElements.Add(new ScheduledElement("piano_1", 2));

                // beat_1 is spawned here rather than used as a backing track; bass_1 and flute_1
                // are also this section's sticky elements, as in section2.
                section8.spawnOrder.Add("bass_1");
                section8.spawnOrder.Add("beat_1");
                section8.spawnOrder.Add("flute_1");

                section8.AddStickyElement(bass_1);
                section8.AddStickyElement(flute_1);
                level.AddSection(section8);
            }
            //OUTRO SECTION
            JamSection section9 = new JamSection();
            {
                section9._name = "Outro";
                section9.requiresXNumberOfBarsCompleted = true;
                // Ends after six completed bars rather than an element count; endSection is set on
                // this section below.
                section9.barsCompletedRequired = 6;   

                section9.AddScheduledCue("fx_1", 0);
                section9.AddScheduledCue("fx_2", 4);
                section9.AddScheduledCue("flute_1", 0);

                level.AddSection(section9);               
            }

            // Indexes refer to sections in AddSection order: 0 Intro, 1 A, 2 and 3 the two "C"
            // sections, 4 BmoreEP, 5 CShort, 6 Solo, 7 PostSolo and 8 Outro. Inserting or moving
            // an AddSection call shifts these indexes.
            level.AddSectionToPlayList(0);
            level.AddSectionToPlayList(1);
            level.AddSectionToPlayList(2);
            level.AddSectionToPlayList(3);
            level.AddSectionToPlayList(4);

            level.AddSectionToPlayList(5);
            level.AddSectionToPlayList(6);
            level.AddSectionToPlayList(7);
            level.AddSectionToPlayList(8);

            // sections[8] is section9, the Outro, because it was the ninth section added; it is
            // the only section marked as the end.
            level.sections[8].endSection = true;
            
            return level;
        }//end script

    }
}
