/*
 * Tracks one jam element of a music game: a Sequence to play, the JamNode targets the player must
 * hit, and the counters that decide when the element switches on. Setup code calls a constructor,
 * then AddNode or AddSustainNode for each node, each of which raises the required count by one.
 * DetermineNodesRequired then scales that count by bar length, and the AddSequenceNotes and
 * BuildSequenceList helpers fill in the Sequence. During play, NodeActivated and WrongNote move
 * the float nodesActivated up or down, and HandicapCheck, called once per bar, can grant
 * activation to a near miss. Activate resets the counters and reports to the JammerUI captured at
 * construction; Despawn resets them without reporting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PolychromeLib;

namespace Jammer
{
    /// <summary>
    /// All state is in public mutable fields that other game code reads and writes directly, and
    /// the methods here only adjust those fields. Each instance is a reference object, so every
    /// holder of an element sees the same counters.
    /// </summary>
    public class JamElement
    {
        // variables

        public SoundCategory soundCategory;

        /// <summary>
        /// The category constructors pass this as the Sequence name. The first constructor never
        /// sets it, so it stays null there.
        /// </summary>
        public String name;

        /// <summary>
        /// The first two constructors read this Sequence's category at once, so passing null to
        /// them fails during construction. AddSequenceNotes and BuildSequenceList write straight
        /// into this object.
        /// </summary>
        public Sequence sequence;

        /// <summary>
        /// Number of bars. DetermineNodesRequired picks its scaling from this: 1, 2 and 3 each get
        /// their own factor, and anything above 3 counts as long.
        /// </summary>
        public int length = 1;

        // an element needs a bunch of nodes, this is where we keep track of those
        public List<String> blockedElements = new List<String>();

        public List<String> extraAudioElements = new List<String>();

        /// <summary>
        /// Each AddNode and AddSustainNode overload appends here and bumps activatedNodesRequired
        /// by one, so before any scaling the count equals the number of nodes.
        /// </summary>
        public List<JamNode> nodes = new List<JamNode>();

        /// <summary>
        /// Hits needed before NodeActivated calls Activate. It starts at zero, grows by one per
        /// added node, and DetermineNodesRequired later multiplies it in place. Initialize does not
        /// reset it.
        /// </summary>
        public int activatedNodesRequired;

        /// <summary>
        /// Float rather than int so WrongNote can take fractional penalties off it. It is clamped
        /// at zero and reset to zero by Initialize, Activate and Despawn.
        /// </summary>
        public float nodesActivated;

        /// <summary>
        /// Bars counted by HandicapCheck since the last reset. The handicap test matches only the
        /// exact value 5, so it can fire at most once between resets.
        /// </summary>
        private int barsPlayed;

        // is this element currently jamming?
        public bool activated;

        // "Despawning" this was also taken ;)
        public bool finishing;

        // getting ready for activation
        public bool readyForActivation;

        public int channel;

        public bool oneShot;

        // Used for activating the player ("only one note"). Want to make sure they aren't able to jam out by adding all ten nodes and playing at the same time ;)"
        public bool blocker;

        /// <summary>
        /// While this is anything other than null, neither NodeActivated nor HandicapCheck calls
        /// Activate, however many nodes were hit.
        /// </summary>
        public String followUp;

        /// <summary>
        /// Copied from the static GameplayScreen.jammerUI inside each constructor. If that static
        /// is replaced later, this element still reports to the object it captured.
        /// </summary>
        private JammerUI jammer;

        // handicap ("I don't see the colour I want?") If players do the best they can but aren't quite there with 100% nodes, we want to stick them for on that one bar. Also NO score punishment. 
        private float wrongNotePenalty_easy = .1f;
        /// <summary>
        /// Penalties for difficulty 1 and 2; the easy value above is used for difficulty 0. At 0.3,
        /// four wrong notes cost 1.2 hits. At 0.7, two wrong notes cost 1.4 hits.
        /// </summary>
        private float wrongNotePenalty_medium = .3f;
        private float wrongNotePenalty_hard = .7f;
        /// <summary>
        /// Difficulty 3: subtracting 100 and then clamping at zero means a single wrong note wipes
        /// all progress on any element whose count is at or below 100.
        /// </summary>
        private float wrongNotePenalty_perfectionist = 100;
        /// <summary>
        /// Fraction of activatedNodesRequired that HandicapCheck accepts, truncated to an int. With
        /// 8 required, 8 × 0.9 = 7.2 becomes 7, so 7 hits pass. With small counts, truncation pulls
        /// the bar under 90%: 3 required gives 2.7, so 2 hits are enough.
        /// </summary>
        private float handicapAmount = .90f;
        public int reservedChannel;
        /// <summary>
        /// Marks that the latest activation came from HandicapCheck. Only Initialize clears it, so
        /// it stays true through later Activate or Despawn calls until the next Initialize.
        /// </summary>
        public bool handicapActivated;

        // out of how many bars are we evaluating the handicap
        private int barsPlayedUntilCheckedForActivation = 4;

        // constructor

        public JamElement(int numBars, Sequence thisSequence)
	    {
            // Wraps an existing Sequence. No name is set, and the sequence's category becomes this
            // element's category.
            length = numBars;

            sequence = thisSequence;

            // take the sequence category and set this object's sound category the same
            soundCategory = sequence.soundCategory;

            // The static UI reference is read now, not when Activate runs. GameplayScreen.jammerUI
            // must therefore already hold the intended object before elements are built.
            jammer = GameplayScreen.jammerUI;
	    }

        /// <summary>
        /// Same as the constructor above but also stores the name. The name is not passed into the
        /// supplied Sequence.
        /// </summary>
        public JamElement(String thisName, int numBars, Sequence thisSequence)
	    {
            name = thisName;

            length = numBars;

            sequence = thisSequence;

            // take the sequence category and set this object's sound category the same
            soundCategory = sequence.soundCategory;

            jammer = GameplayScreen.jammerUI;
	    }

        /// <summary>
        /// Builds its own Sequence, passing the name as both of the Sequence constructor's string
        /// arguments. A single bar uses the shorter Sequence constructor. Any other count,
        /// including zero or negative, also passes numBars on.
        /// </summary>
        public JamElement(String thisName, int numBars, SoundCategory thisCategory)
        {
            name = thisName;

            length = numBars;

            if (numBars == 1)
            {
                sequence = new Sequence(thisName, thisName, thisCategory);
            }
            else
            {
                sequence = new Sequence(thisName, thisName, thisCategory, numBars);
            }

            // Taken from the argument rather than read back from the Sequence just built, so both
            // hold the same category.
            soundCategory = thisCategory;


            jammer = GameplayScreen.jammerUI;
        }

        /// <summary>
        /// Like the constructor above, except the second Sequence argument comes from thisCueName
        /// instead of repeating the name.
        /// </summary>
        public JamElement(String thisName, String thisCueName, int numBars, SoundCategory thisCategory)
        {
            name = thisName;

            length = numBars;

            if (numBars == 1)
            {
                sequence = new Sequence(thisName, thisCueName, thisCategory);
            }
            else
            {
                sequence = new Sequence(thisName, thisCueName, thisCategory, numBars);
            }

            soundCategory = thisCategory;


            jammer = GameplayScreen.jammerUI;
        }

        /// <summary>
        /// Resets the play state for a new round. It leaves nodes, activatedNodesRequired and the
        /// sequence as they are, so a requirement already scaled by DetermineNodesRequired carries
        /// over. Scaling again would multiply it a second time.
        /// </summary>
        public void Initialize()
        {
            barsPlayed = 0;
            nodesActivated = 0;
            activated = false;
            readyForActivation = false;
            finishing = false;
            handicapActivated = false;
        }

        public void Update()
        {
            
        }

        // gets called once per bar of syrup, triggered on downbeat
        public void HandicapCheck()
        {
            // barsPlayed rises on every call, whether or not the option is on, and the test below
            // wants exactly 5. Once the count passes 5 without a reset, the handicap cannot fire
            // again until Initialize, Activate or Despawn sets it back to zero.
            barsPlayed++;

            // (can be turned off from the settings screen)
            if (Options.elementActivationHandicap)
            {
                // if we've been out for one bar + 1 measured bar, give 'em an uppercut!
                if (barsPlayed == barsPlayedUntilCheckedForActivation + 1)
                {
                    // if we only missed by a bit...
                    if (!finishing && nodesActivated >= (int)(activatedNodesRequired * handicapAmount))
                    {
                        // do one final check: if we aren't active or we are but we're about to be done
                        if (!activated || finishing)
                        {
                            // activate this guy!
                            if (followUp == null)
                            {
                                // Reaching this line needs finishing false at the outer test and
                                // then (!activated || finishing), which together admit only
                                // elements that are not active and have no followUp. Example: 10
                                // required, 9 hits, fifth bar after a reset, handicap on: 9 ≥ 9,
                                // so the element activates.
                                handicapActivated = true;
                                // Activate sets barsPlayed back to zero, so the five-bar count
                                // starts over from this bar.
                                Activate();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each overload builds a JamNode from its arguments and raises the requirement by one. A
        /// sustain node therefore counts the same as a single tap.
        /// </summary>
        public void AddNode(int initSlot, float initOffset)
        {
            nodes.Add(new JamNode(initSlot, initOffset));

            // The requirement counts nodes added, not distinct slots: two nodes on the same slot
            // and offset raise it by two.
            activatedNodesRequired++;
        }

        /// <summary>
        /// Same counting as the overload above, with the bar also handed to the JamNode.
        /// </summary>
        public void AddNode(int initSlot, float initOffset, int bar)
        {
            nodes.Add(new JamNode(initSlot, initOffset, bar));

            activatedNodesRequired++;
        }

        /// <summary>
        /// Sustain form: the length and bar span go to the JamNode, but the requirement still rises
        /// by exactly one.
        /// </summary>
        public void AddSustainNode(int initSlot, float initOffset, int sustainLength, int sustainBars)
        {
            nodes.Add(new JamNode(initSlot, initOffset, sustainLength, sustainBars));

            activatedNodesRequired++;
        }

        /// <summary>
        /// Sustain form with an explicit bar; it counts the same as the others.
        /// </summary>
        public void AddSustainNode(int initSlot, float initOffset, int bar, int sustainLength, int sustainBars)
        {
            nodes.Add(new JamNode(initSlot, initOffset, bar, sustainLength, sustainBars));

            activatedNodesRequired++;
        }

        /// <summary>
        /// Counts one correct hit and activates once the float total reaches the int requirement.
        /// It does not check activated, so hits on an active element count up toward another
        /// Activate call. Example: 4 required, with one easy wrong note among the first hits,
        /// leaves 3.9 after four hits, so a fifth hit is needed. With activatedNodesRequired at 0,
        /// the first hit activates.
        /// </summary>
        public void NodeActivated()
        {
            nodesActivated++;

            if (nodesActivated >= activatedNodesRequired && followUp == null)
            { 
                Activate();
            }
        }

        /// <summary>
        /// Subtracts the penalty for Options.difficultyLevel. Values other than 0 to 3 match no
        /// case and leave the total unchanged.
        /// </summary>
        public void WrongNote()
        {
            switch (Options.difficultyLevel)
            {
                case 0:
                    nodesActivated -= wrongNotePenalty_easy;
                    break;
                case 1:
                    nodesActivated -= wrongNotePenalty_medium;
                    break;
                case 2:
                    nodesActivated -= wrongNotePenalty_hard;
                    break;
                case 3:
                    nodesActivated -= wrongNotePenalty_perfectionist;
                    break;
            }

            // The clamp keeps a penalty from leaving debt that later hits must repay. On hard at
            // 0.2, 0.2 − 0.7 = −0.5 becomes 0.
            if (nodesActivated < 0)
            {
                nodesActivated = 0;
            }
        }

        /// <summary>
        /// Marks the element active, clears the hit and bar counts, and only then calls
        /// ElementActivated. The UI object therefore sees activated true and both counters at zero.
        /// finishing and readyForActivation are not touched.
        /// </summary>
        public void Activate()
        {
            activated = true;
            nodesActivated = 0;
            barsPlayed = 0;

            jammer.ElementActivated(this);
        }

        /// <summary>
        /// Same resets as Activate, but with activated cleared and no UI call. finishing,
        /// readyForActivation and handicapActivated keep their values.
        /// </summary>
        public void Despawn()
        {
            activated = false;
            nodesActivated = 0;
            barsPlayed = 0;
        }

        /// <summary>
        /// Scales the requirement in place and truncates toward zero, so call it once after all
        /// nodes are added. An AddNode afterwards adds an unscaled 1, and a second call multiplies
        /// the result again.
        /// </summary>
        public void DetermineNodesRequired(float multiplier)
        {
            // elements with more bars require more nodes, because they will be played for more time - therefore the player ought to be able to see the seq. data visually
            if (length > 3)
            {
                // Long elements get only the multiplier, e.g. 10 nodes × 0.5 = 5.
                activatedNodesRequired = (int)(activatedNodesRequired * multiplier);
            }
            else
            {
                // however... elements with less bars are much harder - because there is less time per each seq_data =. Therefore we much much much multiply depending on bars #
                if (length == 1)
                {
                    // Example: 3 nodes with multiplier 0.5 → 3 × 0.5 × 4 = 6.
                    activatedNodesRequired = (int)(activatedNodesRequired * multiplier * 4);
                }
                else if (length == 2)
                {
                    // Example: 3 nodes with multiplier 0.5 → 3 × 0.5 × 2 = 3.
                    activatedNodesRequired = (int)(activatedNodesRequired * multiplier * 2);
                } 
                else if (length == 3)
                {
                    // Example: 3 nodes with multiplier 0.5 → 3 × 0.5 × 1.5 = 2.25, truncated to 2.
                    activatedNodesRequired = (int)(activatedNodesRequired * multiplier * 1.5);
                }
                else
                {
                    // do nothing, this shouldnt happen @_@!  It means length must be <=0 which is CRAZY
                }
            }
        }

        /// <summary>
        /// Same bar-length scaling without a multiplier. A length above 3, or 0 and below, leaves
        /// the count as it is. Example: 5 nodes at length 3 → 7.5, truncated to 7. The same
        /// call-once rule applies.
        /// </summary>
        public void DetermineNodesRequired()
        {
            // however... elements with less bars are much harder - because there is less time per each seq_data =. Therefore we much much much multiply depending on bars #
            if (length == 1)
            {
                activatedNodesRequired *= 4;
            }
            else if (length == 2)
            {
                activatedNodesRequired *= 2;
            } 
            else if (length == 3)
            {
                activatedNodesRequired = (int)(activatedNodesRequired * 1.5);
            }
        }

        /// <summary>
        /// Each overload sets the given indices of sequence.note to true. The indices must lie
        /// within that array. No overload sets an entry back to false, so calls only add notes.
        /// </summary>
        public void AddSequenceNotes(int thisNote1)
        {
            sequence.note[thisNote1] = true;
        }

        /// <summary>
        /// Setting the same index twice is harmless; the entry simply stays true.
        /// </summary>
        public void AddSequenceNotes(int thisNote1, int thisNote2)
        {
            sequence.note[thisNote1] = true;
            sequence.note[thisNote2] = true;
        }

        public void AddSequenceNotes(int thisNote1, int thisNote2, int thisNote3)
        {
            sequence.note[thisNote1] = true;
            sequence.note[thisNote2] = true;
            sequence.note[thisNote3] = true;
        }

        public void AddSequenceNotes(int thisNote1, int thisNote2, int thisNote3, int thisNote4)
        {
            sequence.note[thisNote1] = true;
            sequence.note[thisNote2] = true;
            sequence.note[thisNote3] = true;
            sequence.note[thisNote4] = true;
        }

        /// <summary>
        /// Five-index form. For more notes, call several overloads in turn, since each only sets
        /// flags and leaves the rest alone.
        /// </summary>
        public void AddSequenceNotes(int thisNote1, int thisNote2, int thisNote3, int thisNote4, int thisNote5)
        {
            sequence.note[thisNote1] = true;
            sequence.note[thisNote2] = true;
            sequence.note[thisNote3] = true;
            sequence.note[thisNote4] = true;
            sequence.note[thisNote5] = true;
        }

        /// <summary>
        /// Unlike the other overloads, this one appends to the current sequenceList instead of
        /// replacing it, so sequenceList must already hold a list. A name of "x" is passed to the
        /// named Sequence constructor like any other string.
        /// </summary>
        public void BuildSequenceList(String thisName1)
        {
            sequence.useSequenceList = true;
            sequence.sequenceList.Add(new Sequence(thisName1, soundCategory));
        }

        /// <summary>
        /// Starts a fresh list, dropping earlier entries, then adds one Sequence per argument in
        /// order. The string "x" adds a Sequence built from the category alone; any other string,
        /// including null, goes to the named constructor. The == test is exact and case-sensitive,
        /// so "X" is treated as a name.
        /// </summary>
        public void BuildSequenceList(String thisName1, String thisName2)
        {
            sequence.useSequenceList = true;

            // Because the list is replaced, calling two of these overloads in a row keeps only the
            // second call's entries.
            sequence.sequenceList = new List<Sequence>();

            // An "x" still takes a list position, so later entries keep their indices: ("x", "b")
            // puts b at index 1.
            if (thisName1 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName1, soundCategory));
            }

            if (thisName2 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName2, soundCategory));
            }
        }

        /// <summary>
        /// Three-slot form; the resulting list always has exactly three entries, in argument order.
        /// </summary>
        public void BuildSequenceList(String thisName1, String thisName2, String thisName3)
        {
            sequence.useSequenceList = true;

            sequence.sequenceList = new List<Sequence>();

            if (thisName1 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName1, soundCategory));
            }

            if (thisName2 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName2, soundCategory));
            }

            if (thisName3 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName3, soundCategory));
            }
        }

        /// <summary>
        /// Four-slot form of the same pattern, always producing four entries.
        /// </summary>
        public void BuildSequenceList(String thisName1, String thisName2, String thisName3, String thisName4)
        {
            sequence.useSequenceList = true;

            sequence.sequenceList = new List<Sequence>();

            if (thisName1 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName1, soundCategory));
            }

            if (thisName2 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName2, soundCategory));
            }

            if (thisName3 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName3, soundCategory));
            }

            if (thisName4 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName4, soundCategory));
            }
        }

        /// <summary>
        /// Eight-slot form; list positions follow argument order, so index 0 comes from thisName1
        /// and index 7 from thisName8.
        /// </summary>
        public void BuildSequenceList(String thisName1, String thisName2, String thisName3, String thisName4, String thisName5, String thisName6, String thisName7, String thisName8)
        {
            sequence.useSequenceList = true;

            sequence.sequenceList = new List<Sequence>();

            if (thisName1 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName1, soundCategory));
            }

            if (thisName2 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName2, soundCategory));
            }

            if (thisName3 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName3, soundCategory));
            }

            if (thisName4 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName4, soundCategory));
            }

            if (thisName5 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName5, soundCategory));
            }

            if (thisName6 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName6, soundCategory));
            }

            if (thisName7 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName7, soundCategory));
            }

            if (thisName8 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName8, soundCategory));
            }
        }

        /// <summary>
        /// Ten-slot form, always producing ten entries in argument order.
        /// </summary>
        public void BuildSequenceList(String thisName1, String thisName2, String thisName3, String thisName4, String thisName5, String thisName6, String thisName7, String thisName8, String thisName9, String thisName10)
        {
            sequence.useSequenceList = true;

            sequence.sequenceList = new List<Sequence>();

            if (thisName1 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName1, soundCategory));
            }

            if (thisName2 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName2, soundCategory));
            }

            if (thisName3 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName3, soundCategory));
            }

            if (thisName4 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName4, soundCategory));
            }

            if (thisName5 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName5, soundCategory));
            }

            if (thisName6 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName6, soundCategory));
            }

            if (thisName7 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName7, soundCategory));
            }

            if (thisName8 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName8, soundCategory));
            }

            if (thisName9 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName9, soundCategory));
            }

            if (thisName10 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName10, soundCategory));
            }
        }


        /// <summary>
        /// Twelve-slot form, always producing twelve entries in argument order.
        /// </summary>
        public void BuildSequenceList(String thisName1, String thisName2, String thisName3, String thisName4, String thisName5, String thisName6, String thisName7, String thisName8, String thisName9, String thisName10, String thisName11, String thisName12)
        {
            sequence.useSequenceList = true;

            sequence.sequenceList = new List<Sequence>();

            if (thisName1 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName1, soundCategory));
            }

            if (thisName2 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName2, soundCategory));
            }

            if (thisName3 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName3, soundCategory));
            }

            if (thisName4 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName4, soundCategory));
            }

            if (thisName5 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName5, soundCategory));
            }

            if (thisName6 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName6, soundCategory));
            }

            if (thisName7 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName7, soundCategory));
            }

            if (thisName8 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName8, soundCategory));
            }

            if (thisName9 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName9, soundCategory));
            }

            if (thisName10 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName10, soundCategory));
            }

            if (thisName11 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName11, soundCategory));
            }

            if (thisName12 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName12, soundCategory));
            }
        }


        /// <summary>
        /// Sixteen-slot form, always producing sixteen entries in argument order.
        /// </summary>
        public void BuildSequenceList(String thisName1, String thisName2, String thisName3, String thisName4, String thisName5, String thisName6, String thisName7, String thisName8, String thisName9, String thisName10, String thisName11, String thisName12, String thisName13, String thisName14, String thisName15, String thisName16)
        {
            sequence.useSequenceList = true;

            sequence.sequenceList = new List<Sequence>();

            if (thisName1 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName1, soundCategory));
            }

            if (thisName2 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName2, soundCategory));
            }

            if (thisName3 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName3, soundCategory));
            }

            if (thisName4 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName4, soundCategory));
            }

            if (thisName5 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName5, soundCategory));
            }

            if (thisName6 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName6, soundCategory));
            }

            if (thisName7 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName7, soundCategory));
            }

            if (thisName8 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName8, soundCategory));
            }

            if (thisName9 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName9, soundCategory));
            }

            if (thisName10 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName10, soundCategory));
            }

            if (thisName11 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName11, soundCategory));
            }

            if (thisName12 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName12, soundCategory));
            }

            if (thisName13 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName13, soundCategory));
            }

            if (thisName14 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName14, soundCategory));
            }

            if (thisName15 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName15, soundCategory));
            }

            if (thisName16 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName16, soundCategory));
            }
        }

        /// <summary>
        /// Twenty-slot form, always producing twenty entries in argument order. For other counts,
        /// the array overload below follows the same rules.
        /// </summary>
        public void BuildSequenceList(String thisName1, String thisName2, String thisName3, String thisName4, String thisName5, String thisName6, String thisName7, String thisName8, String thisName9, String thisName10, String thisName11, String thisName12, String thisName13, String thisName14, String thisName15, String thisName16, String thisName17, String thisName18, String thisName19, String thisName20)
        {
            sequence.useSequenceList = true;

            sequence.sequenceList = new List<Sequence>();

            if (thisName1 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName1, soundCategory));
            }

            if (thisName2 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName2, soundCategory));
            }

            if (thisName3 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName3, soundCategory));
            }

            if (thisName4 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName4, soundCategory));
            }

            if (thisName5 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName5, soundCategory));
            }

            if (thisName6 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName6, soundCategory));
            }

            if (thisName7 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName7, soundCategory));
            }

            if (thisName8 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName8, soundCategory));
            }

            if (thisName9 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName9, soundCategory));
            }

            if (thisName10 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName10, soundCategory));
            }

            if (thisName11 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName11, soundCategory));
            }

            if (thisName12 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName12, soundCategory));
            }

            if (thisName13 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName13, soundCategory));
            }

            if (thisName14 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName14, soundCategory));
            }

            if (thisName15 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName15, soundCategory));
            }

            if (thisName16 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName16, soundCategory));
            }

            if (thisName17 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName17, soundCategory));
            }

            if (thisName18 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName18, soundCategory));
            }

            if (thisName19 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName19, soundCategory));
            }

            if (thisName20 == "x")
            {
                sequence.sequenceList.Add(new Sequence(soundCategory));
            }
            else
            {
                sequence.sequenceList.Add(new Sequence(thisName20, soundCategory));
            }
        }

        /// <summary>
        /// Any number of names, read as by the overloads above: replaces any earlier list, and an
        /// entry of "x" adds a Sequence built from the category alone.
        /// </summary>
        public void BuildSequenceList(String[] thisNames)
        {
            sequence.useSequenceList = true;

            sequence.sequenceList = new List<Sequence>();

            // An empty array leaves useSequenceList true with an empty list. A null array throws
            // at the foreach, after the flag and the fresh empty list have already been set.
            foreach (String thisName in thisNames)
            {
                // The same exact "x" test as the fixed-size overloads, so an array and the
                // matching fixed overload give equal lists.
                if (thisName == "x")
                {
                    sequence.sequenceList.Add(new Sequence(soundCategory));
                }
                else
                {
                    sequence.sequenceList.Add(new Sequence(thisName, soundCategory));
                }
            }
        }
    }
}
