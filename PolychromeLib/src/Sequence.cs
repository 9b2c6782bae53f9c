/*
 * Plays a sound cue on a 16-step pattern driven by the static MusicTimer, or chains child
 * sequences one per bar. On each sixteenth-note tick a plain sequence plays its cue wherever note
 * is set. A list sequence instead advances sListcounter at each bar start, starts that child with
 * PlayOnce and forwards Update to it. PlayLooping and PlayOnce start playback, while Stop ends
 * looping only.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PolychromeLib
{
    public class Sequence
    {
        #region Properties

        public string name;
        public Sound sound;
        public string cueName;

        public SoundCategory soundCategory;

        /// <summary>
        /// Holds one flag per sixteenth step of a bar; Update indexes it with
        /// MusicTimer.note16Counter, which must therefore stay within 0–15.
        /// </summary>
        public bool[] note = new bool[16];

        public bool playingLooping = false;

        public bool useSequenceList = false;
        public List<Sequence> sequenceList;
        public int sListcounter = -1; //tracks the position in the list. Advances on each startOfBar timerCue (when set to looping sequenceList).

        public bool useSequenceSiblings = false;
        public List<Sequence> sequenceSiblings;

        public bool playingOnce = false; //now plays sequences in sequencelist exactly one time, then stops again.

        public bool volumeIsChanging = false; //for note volumes changing over time
        public float volume = 100f;
        public float startVolume; //fade in/out or  continual change
        public float endVolume;
        public float fadeDuration; //in seconds
        public double fadeTimePassed;

        #endregion

        #region Constructors

        public Sequence()
        {
            for (int i = 0; i < 16; i++)
                note[i] = false;
            note[0] = true; //first note on beat
        }
        

        public Sequence(string thisName, SoundCategory thisSoundCategory)
        {
            for (int i = 0; i < 16; i++)
                note[i] = false;
            note[0] = true;
            cueName = thisName;
            soundCategory = thisSoundCategory;
        }

        public Sequence(string sequenceName, string thisCueName, SoundCategory thisSoundCategory)
        {
            for (int i = 0; i < 16; i++)
                note[i] = false;
            note[0] = true;
            name = sequenceName;
            cueName = thisCueName;
            soundCategory = thisSoundCategory;
        }

        /// <summary>
        /// Builds thisLength children that share the cue, and only the first keeps its step-0 note.
        /// With length 3, only step 0 of bar one sounds until more notes are set.
        /// </summary>
        public Sequence(string sequenceName, string thisCueName, SoundCategory thisSoundCategory, int thisLength)
        {
            name = sequenceName;
            useSequenceList = true;
            sequenceList = new List<Sequence>();
            soundCategory = thisSoundCategory;

            for (int i = 0; i < thisLength; i++)
            {
                Sequence thisSequence = new Sequence(sequenceName, thisCueName, thisSoundCategory);
                if (i > 0) thisSequence.note[0] = false;
                sequenceList.Add(thisSequence);
            }
        }

        /// <summary>
        /// Starts with an empty list for the caller to fill, and sets no notes or cue on the
        /// parent.
        /// </summary>
        public Sequence(string sequenceName, SoundCategory thisSoundCategory, int thisLength)
        {
            useSequenceList = true;
            sequenceList = new List<Sequence>();
            name = sequenceName;
            soundCategory = thisSoundCategory;
        }


        /// <summary>
        /// Unlike the other constructors, this one leaves every step off, including step 0.
        /// </summary>
        public Sequence(SoundCategory thisSoundCategory)
        {
            for (int i = 0; i < 16; i++)
                note[i] = false;
            soundCategory = thisSoundCategory;
        }

        #endregion

        #region Methods

        public void Update(AudioManager audio)
        {
            if (!playingLooping && !playingOnce) return;
            if (MusicTimer.startOf16Note)
            {
                if (!useSequenceList)
                {
                    if (note[MusicTimer.note16Counter])
                        audio.PlayOnce(cueName);
                    // A one-shot plain sequence ends at the next step 15, so it plays at most one
                    // bar.
                    if (MusicTimer.note16Counter == 15)
                    {
                        if (playingOnce)
                        {
                            playingOnce = false;
                        }
                    }
                }
                else
                {
                    // Looping takes precedence when both flags are set.
                    if (playingLooping) PlaySequenceListLooping(audio);
                    else if (playingOnce) PlaySequenceListOnce(audio);
                }
            }
        }

        /// <summary>
        /// Use when you want to trigger a sequence once.
        /// </summary>
        public void PlayOnce()
        {
            // For a list, the first child is armed and the counter is reset to −1, so the next bar
            // start moves it to 0. An empty list makes the index throw.
            playingOnce = true;
            if (sequenceList != null)
            {
                sequenceList[0].PlayOnce();
                sListcounter = -1;
            }
        }

        /// <summary>
        /// Use when you want to start a sequence.
        /// </summary>
        public void PlayLooping()
        {
            playingLooping = true;
        }

        public void PlaySequenceListLooping(AudioManager audio)
        {
            if (sequenceList != null)
            {
                if (MusicTimer.startOfBar)
                {
                    // With three children, the counter goes −1, 0, 1, 2, 0, … one step per bar
                    // start.
                    sListcounter++;
                    if (sListcounter >= sequenceList.Count)
                    {
                        sListcounter = 0;
                    }
                    sequenceList[sListcounter].PlayOnce();
                }
                if (sListcounter != -1) sequenceList[sListcounter].Update(audio);
            }
        }

        public void PlaySequenceListOnce(AudioManager audio)
        {
            if (sequenceList != null)
            {
                if (MusicTimer.startOfBar)
                {
                    sListcounter++;
                    if (sListcounter >= sequenceList.Count)
                    {
                        sListcounter = 0;
                        // Past the last child, playback ends without replaying child 0; with two
                        // children, bar starts move the counter to 0, then 1, then stop.
                        playingOnce = false;
                    }
                    if(playingOnce) sequenceList[sListcounter].PlayOnce();
                }
                // As in looping, nothing plays before the first bar start.
                if (playingOnce && sListcounter != -1) sequenceList[sListcounter].Update(audio);
            }
        }


        /// <summary>
        /// Use when you want to stop a looping sequence.
        /// </summary>
        public void Stop()
        {
            // Only playingLooping is cleared, so a sequence started with PlayOnce runs on to its
            // end.
            playingLooping = false;
        }
        #endregion
    }
}
