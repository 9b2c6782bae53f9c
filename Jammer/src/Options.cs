/*
 * Holds game-wide settings as static fields with default values, readable and writable by any code
 * in the program, and maps the chosen track list entry to the level number it plays.
 */
namespace Jammer
{
    /// <summary>
    /// All options are set from within the menu system.
    /// </summary>
    public static class Options
    {
        /// <summary>
        /// Starts at 0 until AssignLevelBasedOnTrackList or other code sets it.
        /// </summary>
        public static int level;
        public static int numberOfLevels = 11;
        public static int trackList = 1;
        public static bool tintNodesPerSoundCategory = true;
        public static float musicVolume = 1.0f;
        public static float soundFxVolume = 1.0f;
        public static bool guitarMode = false;
        public static int difficultyLevel = 0;
        public static bool useStickyElements = false;
        public static bool showSectionTokens = true;
        public static bool elementActivationHandicap = true;
        public static PlayMode playmode = PlayMode.challenge;



        /// <summary>
        /// Call after changing trackList so level follows it; entries 0 to 10 map to levels 1 to
        /// 11, each level used once, so the default trackList of 1 gives level 6.
        /// </summary>
        public static void AssignLevelBasedOnTrackList()
        {
            switch (trackList)
            {
                case 0:
                    Options.level = 11;
                    break;
                case 1:
                    Options.level = 6;
                    break;
                case 2:
                    Options.level = 9;
                    break;
                case 3:
                    Options.level = 4;
                    break;
                case 4:
                    Options.level = 5;
                    break;
                case 5:
                    Options.level = 2;
                    break;
                case 6:
                    Options.level = 3;
                    break;
                case 7:
                    Options.level = 1;
                    break;
                case 8:
                    Options.level = 10;
                    break;
                case 9:
                    Options.level = 7;
                    break;
                case 10:
                    Options.level = 8;
                    break;
                // Any trackList outside 0 to 10 leaves level unchanged.
                default:
                    break;


            }
        }

    }
}
