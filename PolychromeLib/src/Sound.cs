/*
 * Wraps one named sound played through AudioManager. PlayNow asks AudioManager for a cue named
 * _name and keeps the returned Cue in cuesPlaying. Each Update then disposes and removes every cue
 * that has stopped, so several overlapping plays can be tracked at once. The constructor that
 * takes a cue length instead builds an ordered list of numbered cue names and turns on sequence
 * mode.
 */
using Microsoft.Xna.Framework.Audio;
using System.Collections.Generic;

namespace PolychromeLib
{
    public class Sound
    {

        AudioManager audioManager;

        public string _name;
        public string cueName;

        /// <summary>
        /// length and cueLengthPerCue use one unit; their integer quotient sets how many sequence
        /// cues exist.
        /// </summary>
        public int length = 1;
        public int barCount = 0;

        SoundState state = SoundState.dormant;

        private bool queuedToStop = false;

        private float volume = 100.0f;
        private List<Cue> cuesPlaying = new List<Cue>();

        //cueSequence
        private bool useCueSequence = false;
        private List<string> cueSequence;
        private int cueLengthPerCue = 4;
        private int curSeqCueIndex;

        //volume fade
        private float fadeStartVol;
        private float fadeEndVol;

        private bool volIsChanging = false;

        private float fadeDuration;
        private double fadeTimePassed;

        public Sound(AudioManager thisAudioManager, string thisName)
        {
            cueName = thisName;
            _name = thisName;
            audioManager = thisAudioManager;
        }

        public Sound(AudioManager thisAudioManager, string thisName, int thisLength)
        {
            cueName = thisName;
            _name = thisName;
            length = thisLength;
            audioManager = thisAudioManager;
        }

        /// <summary>
        /// Names cues thisName_0, thisName_1 and so on, one for each whole cueLengthPerCue in
        /// length. Length 16 with cue length 4 gives _0 to _3, length 10 gives only _0 and _1, and
        /// a cue length of 0 throws DivideByZeroException. cueName stays null in this mode.
        /// </summary>
        public Sound(AudioManager thisAudioManager, string thisName, int thisLength, int thisCueLength)
        {
            audioManager = thisAudioManager;
            _name = thisName;

            //make sound based on cueSequence
            useCueSequence = true;
            length = thisLength;
            cueLengthPerCue = thisCueLength;

            cueSequence = new List<string>();

            for (int i = 0; i < length / cueLengthPerCue; i++)
                cueSequence.Add(thisName + "_" + i);


        }

        /// <summary>
        /// Ends by pruning finished cues, so it must be called regularly; otherwise stopped Cue
        /// objects stay undisposed in cuesPlaying.
        /// </summary>
        public void Update()
        {
            switch (state)
            {
                case SoundState.dormant:
                    break;
                case SoundState.queued:
                    if (MusicTimer.startOfBar)
                    {
                    }
                    break;
                case SoundState.playing:
                    break;
                case SoundState.playingLooping:
                    break;
            }


            UpdateCuesPlayingList();

        }

        /// <summary>
        /// The i-- after RemoveAt re-checks the index that the next cue has shifted into. Without
        /// it, a stopped cue directly after another stopped cue would be skipped until the next
        /// Update.
        /// </summary>
        private void UpdateCuesPlayingList()
        {
            if (cuesPlaying.Count > 0)
            {
                for (int i = 0; i < cuesPlaying.Count; i++)
                {
                    if (cuesPlaying[i].IsStopped)
                    {
                        cuesPlaying[i].Dispose();
                        cuesPlaying.RemoveAt(i);
                        i--;
                    }

                }

            }

        }

        public void PlayNow()
        {
			if (!useCueSequence)
			{
                cuesPlaying.Add(audioManager.PlayAndGetCue(_name));
			}

			else
			{
			}
        }

        public void PlayQueued()
        {
			
        }

        public void PlayLoopingNow()
        {
		}
		
        public void PlayLoopingQueued()
        {
		}

        public void StopNow()
        {
        }

        public void Stop()
        {
        }

        public void StopQueued()
        {
        }

        public void SetVolume(float thisVolume)
        {
            volume = thisVolume;
        }


        public void VolumeFade()
        {


        }


    }
}
