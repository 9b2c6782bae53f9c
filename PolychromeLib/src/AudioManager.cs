using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Audio;

namespace PolychromeLib
{   
    /// <summary>
    /// Wraps PolychromeLib.MusicTimer and provides functions to load XACT projects and play sounds.
    /// </summary>
    public class AudioManager
    {

        public AudioEngine audioEngine;
        public WaveBank waveBank;
        public SoundBank soundBank;

        private AudioCategory musicCategory;

        public MusicTimer musicTimer = new MusicTimer();
        public float bpm = 180;

        public Sound testElementSound;

        /// <summary>
        /// Fifteen entries, while SoundCategory has ninety-seven values.
        /// </summary>
        public Microsoft.Xna.Framework.Color[] audioColors = new Microsoft.Xna.Framework.Color[ 15 ];
        
        private bool useStreamingWaveBank = false;


        /// <summary>
        /// Loads the XACT project defined by xgsName and initializes PolychromeLib.MusicTimer
        /// </summary>
        /// <param name="bpm"></param>
        /// <param name="audioLocation"></param>
        /// <param name="xgsName"></param>
        public void Initialize( float bpm, string audioLocation, string xgsName )
        {
            // Calling Initialize again releases the earlier project before loading a new one.
            if ( waveBank != null ) waveBank.Dispose();
            if ( soundBank != null ) soundBank.Dispose();
            if ( audioEngine != null ) audioEngine.Dispose();
            
            waveBank = null;
            soundBank = null;
            audioEngine = null;

            // The wave and sound bank files must sit in audioLocation under these fixed names.
            audioEngine = new AudioEngine( audioLocation + xgsName + ".xgs" );
            waveBank = new WaveBank( audioEngine, audioLocation + @"Wave Bank.xwb" );
            soundBank = new SoundBank( audioEngine, audioLocation + @"Sound Bank.xsb" );

            // The XACT project must define a category named "Music" for SetMusicVolume.
            musicCategory = audioEngine.GetCategory("Music" );
            musicTimer.Initialize( bpm );
        }

        /// <summary>
        /// Loads XACT project using a streaming wave bank.
        /// </summary>
        /// <param name="bpm"></param>
        /// <param name="audioLocation"></param>
        /// <param name="xgsName"></param>
        /// <param name="streaming"></param>
        public void Initialize( float bpm, string audioLocation, string xgsName, bool streaming )
        {
            if ( waveBank != null ) waveBank.Dispose();
            if ( soundBank != null ) soundBank.Dispose();
            if ( audioEngine != null ) audioEngine.Dispose();

            waveBank = null;
            soundBank = null;
            audioEngine = null;

            audioEngine = new AudioEngine( audioLocation + xgsName + ".xgs" );
            // Opens the wave bank as streaming with a packet size of 16 and offset 0.
            waveBank = new WaveBank( audioEngine, audioLocation + @"Wave Bank.xwb", 0, 16 );
            soundBank = new SoundBank( audioEngine, audioLocation + @"Sound Bank.xsb" );

            musicCategory = audioEngine.GetCategory( "Music" );
            musicTimer.Initialize( bpm );
            // XACT needs an engine update before a streaming wave bank can be used.
            audioEngine.Update();
        }

        /// <summary>
        /// Update XNA's AudioEngine instance.
        /// </summary>
        /// <param name="ellapsedTimeLastFrame"></param>
        public void Update( double ellapsedTimeLastFrame )
        {
            // Must be called every frame while sounds play; the elapsed time is not used.
            if ( audioEngine != null ) audioEngine.Update();
        }

        /// <summary>
        /// Play a sound in XACT by name.
        /// </summary>
        /// <param name="cueName"></param>
        public void PlayOnce( string cueName )
        {
            // A new cue is created on every call; soundBank must be loaded first.
            Cue cue = soundBank.GetCue( cueName );
            cue.Play();
        }

        /// <summary>
        /// Play a sound that's already been loaded.
        /// </summary>
        /// <param name="thisSound"></param>
        public void PlayOnce( Sound thisSound )
        {
            Cue cue = soundBank.GetCue( thisSound.cueName );
            cue.Play();
        }

        /// <summary>
        /// Play a sound by its name and get used to get the XACT cue for further manipulation.
        /// </summary>
        /// <param name="cueName"></param>
        /// <returns></returns>
        public Cue PlayAndGetCue( string cueName )
        {
            Cue cue = soundBank.GetCue( cueName );
            cue.Play();
            return cue;
        }
        
        /// <summary>
        /// Play a sound as a loop.
        /// </summary>
        /// <param name="thisSound"></param>
        public void PlayLoop( Sound thisSound )
        {
            // Expected to be called once per bar; the cue plays only on the first bar of each
            // cycle of the sound's length.
            if ( thisSound.barCount == 1 )
            {
                Cue cue = soundBank.GetCue( thisSound.cueName );
                cue.Play();
            }
            thisSound.barCount++;
            // Wraps to 1 after length bars, e.g. a length of 4 plays on bars 1, 5 and 9.
            if ( thisSound.barCount == thisSound.length + 1 ) thisSound.barCount = 1;         
        }

        /// <summary>
        /// Play one from the specified collection of sound effects.
        /// </summary>
        /// <param name="randomCues"></param>
        /// <param name="percentChance"></param>
        public void PlayRandom( List<string> randomCues, int percentChance )
        {
            if ( RandomNumber.PercentChance( percentChance ) )
            {
                // An empty list cannot be used here, because no index can be picked from it.
                int r = RandomNumber.random.Next( randomCues.Count );
                Cue cue = soundBank.GetCue( randomCues[ r ] );
                cue.Play();
            }
        }

        /// <summary>
        /// Play one from the specified collection of sound effects.
        /// </summary>
        /// <param name="randomCues"></param>
        /// <param name="percentChance"></param>
        public void PlayRandom( List<string> randomCues, float percentChance )
        {
            if ( RandomNumber.PercentChance( percentChance ) )
            {
                int r = RandomNumber.random.Next( randomCues.Count );
                Cue cue = soundBank.GetCue( randomCues[ r ] );
                cue.Play();
            }
        }

        /// <summary>
        /// Intended to fade a sequence in or out over a specified amount of time; currently does nothing.
        /// </summary>
        /// <param name="thisSequence"></param>
        /// <param name="startVolume"></param>
        /// <param name="endVolume"></param>
        /// <param name="time"></param>
        public void ChangeVolume( Sequence thisSequence, float startVolume, float endVolume, float time )
        {

        }

        /// <summary>
        /// Updates the volume of a sequence whose volume is changing.
        /// </summary>
        /// <param name="thisSequence"></param>
        /// <param name="elapsedTimeLastFrame"></param>
        public void UpdateVolume( Sequence thisSequence, double elapsedTimeLastFrame )
        {
            if ( thisSequence.volumeIsChanging )
            {
                thisSequence.fadeTimePassed += elapsedTimeLastFrame;
                float fadeChangeAmount = thisSequence.endVolume - thisSequence.startVolume;
                // Volume rises or falls linearly from startVolume to endVolume over fadeDuration.
                float timeRatio = (float)thisSequence.fadeTimePassed / thisSequence.fadeDuration;

                thisSequence.volume = thisSequence.startVolume + ( fadeChangeAmount * timeRatio );

                // Once the fade ends the volume keeps the last computed value, which may slightly
                // overshoot endVolume.
                if ( thisSequence.fadeTimePassed >= thisSequence.fadeDuration ) thisSequence.volumeIsChanging = false;
            }
        }

        /// <summary>
        /// Disposes of all sounds and the sound engine.
        /// </summary>
        public void ShutdownAudio()
        {
            // Banks are freed before the engine they were created on.
            if ( soundBank != null ) soundBank.Dispose();
            soundBank = null;
            
            if ( waveBank != null ) waveBank.Dispose();
            waveBank = null;

            if ( audioEngine != null ) audioEngine.Dispose();
            audioEngine = null;
        }

        /// <summary>
        /// Sets the current overall music volume - does not include sound effects
        /// </summary>
        /// <param name="musicVolume"></param>
        public void SetMusicVolume( float musicVolume )
        {
            // Does nothing before Initialize or after ShutdownAudio.
            if ( audioEngine != null ) musicCategory.SetVolume( musicVolume );
        }
    }
}
