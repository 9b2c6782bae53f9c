namespace PolychromeLib
{
    /// <summary>
    /// Represents the state of a PolychromeLib.Sound instance. New XACT tracking system has this built in so these aren't used anymore.
    /// </summary>
    public enum SoundState
    {
        /// <summary>
        /// Kept for existing references; the XACT cue tracking replaces it.
        /// </summary>
        queued,
        playing,
        playingLooping,
        dormant
    }
}
