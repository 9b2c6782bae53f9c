/*
 * Tracks musical position from a tempo set by Initialize, which must run before Update because the
 * note durations start at zero. Update is called once per frame with the frame time and the
 * caller's time into the current bar, and raises one-frame flags at bar, 16th and 32nd starts.
 * Most fields are static, so every instance shares them.
 */
namespace PolychromeLib
{
	/// <summary>
	/// Maintains musical timing by breaking song up into bars, beats, 16th and 32nd notes.
	/// </summary>
	public class MusicTimer
	{

		public static bool startOf16Note = false;
		public static bool startOfBar = false;
		public static bool startOf32Note = false;
		public static int bar = 0;
		public static int beat = 0;
		public static int note16Counter = 0;

		public static int barCounter_2;
		public static int barCounter_4;
		public static int barCounter_8;
		public static float barPosition;

		bool firstBar = true;

		double musicTimeSpan = 0;
		double beatTimeSpan = 0;
		double note16TimeSpan = 0;
		double note32TimeSpan = 0;
		double elapsedTime = 0;

		public static double barDuration;
		double note16Duration;
		double beatDuration;
		double note32Duration;

		public float bpm;

		public void Initialize( float thisBpm )
		{
			bpm = thisBpm;
			// At 180 bpm: bar 1333.3 − 10 = 1323.3 ms, beat 333.3, 16th 83.3, 32nd 41.7 ms.
			barDuration = ( 240000.0f / bpm ) - 10;
			beatDuration = ( 60000.0f / bpm );
			note16Duration = ( 60000.0f / bpm ) / 4;
			note32Duration = ( 60000.0f / bpm ) / 8;

			note16Counter = 0;
			barPosition = 0;
			barCounter_2 = 0;
			barCounter_4 = 0;
			barCounter_8 = 0;
			firstBar = true;
			bar = 0;
		}

		public void Update( double elapsedTimeLastFrame, float elapsedTimeThisBar )
		{
			// Cleared on every call, so each flag stays true for one frame only.
			startOf16Note = false;
			startOfBar = false;
			startOf32Note = false;

			// Taken from the caller each frame rather than accumulated, so subtracting barDuration
			// below only shifts this frame's barPosition.
			musicTimeSpan = elapsedTimeThisBar;	
			beatTimeSpan += elapsedTimeLastFrame;
			note16TimeSpan += elapsedTimeLastFrame;
			note32TimeSpan += elapsedTimeLastFrame;
			elapsedTime += elapsedTimeLastFrame;
			if ( firstBar )
			{
				startOfBar = true;
				startOf16Note = true;
				startOf32Note = true;
				firstBar = false;
			}
			// Fires when the remaining bar time is within three quarters of a frame: with 16 ms
			// frames at 180 bpm, once musicTimeSpan reaches 1311.3.
			if ( barDuration - musicTimeSpan <= elapsedTimeLastFrame * 0.75 )
			{
				startOfBar = true;
				bar++;
				if ( bar % 2 == 0 ) barCounter_2 = 0; else barCounter_2 = 1;
				// Bars 1, 2, 3, 4 give barCounter_4 values 1, 2, 3, 0; barCounter_2 alternates 1
				// and 0.
				if ( bar % 4 == 0 ) barCounter_4 = 0; else barCounter_4++;
				if ( bar % 8 == 0 ) barCounter_8 = 0; else barCounter_8++;
				musicTimeSpan -= barDuration;
				note16Counter = 0;
				startOf16Note = true;
				note16TimeSpan = 0;
				beatTimeSpan = 0;
			}
			if ( beatTimeSpan >= beatDuration )
			{
				beat++;
				beatTimeSpan = 0;
				if ( beat == 4 ) beat = 0;
			}
			if( note16Duration - note16TimeSpan <= elapsedTimeLastFrame * 0.7f )
			{
				startOf16Note = true;
				note16TimeSpan -= note16Duration;
				note16Counter++;
				// The sixteenth 16th wraps to zero and drops its flag, since the bar start already
				// raised it.
				if ( note16Counter == 16 ) 
				{ 
					note16Counter = 0; 
					startOf16Note = false; // because it was already set at the beginning of the bar
				}
				
			}
			if ( note32TimeSpan >= note32Duration )
			{
				startOf32Note = true;
				note32TimeSpan = 0;
			}

			// Can be slightly negative just after a bar rollover.
			barPosition = (float)( musicTimeSpan / barDuration );

		}

		/// <summary>
		/// Leaves the durations and barPosition unchanged and raises all three start flags.
		/// </summary>
		public void Reset()
		{
			startOf16Note = true;
			startOfBar = true;
			startOf32Note = true;
			bar = 0;
			beat = 0;
			musicTimeSpan = 0;
			beatTimeSpan = 0;
			note16TimeSpan = 0;
			note16Counter = 0;
			elapsedTime =0;
			note32TimeSpan = 0;
			barCounter_2 = 0;
			barCounter_4 = 0;
			barCounter_8 = 0;
			firstBar = true;
		}

	}
}
