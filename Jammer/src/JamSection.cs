/*
 * Holds one section of a level's music plan: what elements and cues enter and leave, what is
 * scheduled by bar, and what the player must achieve before the section can progress. Scheduled
 * one-shot elements and scheduled elements are stored two bars earlier than the bar they are
 * given, clamped at bar 0. Scheduled cues keep their bar as given.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

using PolychromeLib;

namespace Jammer
{
    public class JamSection
    {
        public void AddOneShotElement(string thisName, int thisBar)
        {
            scheduledOneShotElements.Add(new ScheduledOneShot(thisName, thisBar));
        }

        /// <summary>
        /// Goes into the one-shot cue list, never into scheduledCuesLooping.
        /// </summary>
        public void AddScheduledCue(string thisName, int thisBar)
        {
            scheduledCuesOneShot.Add(new ScheduledCue(thisName, thisBar));
        }
        public void AddStickyElement(JamElement thisElement)
        {
           stickyElements.Add(thisElement);
        }

        /// <summary>
        /// Compares by reference against every sticky element and returns true if any one matches.
        /// </summary>
        public bool IsStickyElement(JamElement thisElement)
        {
            bool result = false;
            foreach (JamElement element in stickyElements)
            {
                if (element == thisElement)
                {
                    result = true;
                }
            }
            return result;
        }
       
        /// <summary>
        /// Starts at true and only an enabled, unmet requirement makes it false. With neither
        /// requirement flag set, a section counts as completed at once. For example, a required
        /// count of 3 with 2 activated gives false.
        /// </summary>
        public bool ProgressCompleted()
        {
            bool result = true;
            if (requiresXNumberOfActivatedElements)
            {
                if (activatedElements < activatedElementsRequired)
                {
                    result = false;
                }
            }
            if (requiresXNumberOfBarsCompleted)
            {
                if (barCount < barsCompletedRequired)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Counts every call regardless of which element is passed, so the same element activated
        /// twice counts twice.
        /// </summary>
        public void ElementActivated(JamElement thisElement)
        {
            activatedElements++;
        }

        public string _name;
        public int barCount; //make sure section always starts on bar 0 and goes from 0 to x
        public bool endSection;

        public bool requiresXNumberOfActivatedElements; //true if the player must activate a curtain number of elements for progression to continue
        public int activatedElementsRequired;
        public int activatedElements; //will equal activatedElementsRequired when met

        public bool requiresXNumberOfBarsCompleted; //true if the player must complete a certain number of bars for progression to continue
        public int barsCompletedRequired;

        public List<String> transitionInElements = new List<String>();
        public List<String> transitionOutElements = new List<String>();
        public List<String> transitionInCues = new List<String>();
        public List<String> transitionOutCues = new List<String>();
        public List<ScheduledOneShot> scheduledOneShotElements = new List<ScheduledOneShot>();
        public List<ScheduledElement> scheduledElements = new List<ScheduledElement>();
        public List<ScheduledCue> scheduledCuesOneShot = new List<ScheduledCue>();
        public List<ScheduledCue> scheduledCuesLooping = new List<ScheduledCue>();
        public List<JamElement> stickyElements = new List<JamElement>();
        public List<String> initialSpawnElements = new List<String>();
        public List<String> backingTracks = new List<string>();
        public List<String> spawnOrder = new List<string>();
        /// <summary>
        /// Five flags, one per channel index 0 to 4.
        /// </summary>
        public bool[] reservedChannel = new bool[5];
    }
    public class ScheduledOneShot
    {
        public string name;
        public int bar;

        public ScheduledOneShot(string thisName, int thisBar)
        {
            name = thisName;
            // Stored two bars early: bar 5 becomes 3, and bar 1 becomes -1 and is clamped to 0.
            bar = thisBar - 2;
            if (bar < 0)
            {
                bar = 0;
            }
            
        }
    }
    public class ScheduledElement
    {
        public string name;
        public int bar;
        public ScheduledElement(string thisName, int thisBar)
        {
            name = thisName;
            // Same two-bar shift and clamp as ScheduledOneShot, so bar 2 becomes 0.
            bar = thisBar - 2;
            if (bar < 0)
            {
                bar = 0;
            }
        }
    }
    public class ScheduledCue
    {
        public string name;
        public int bar;
        public ScheduledCue(string thisName, int thisBar)
        {
            name = thisName;
            // Cues keep their bar unshifted, unlike the scheduled elements above.
            bar = thisBar;
        }
    }
}
