/*
 * Declares an empty class whose only constructor takes no arguments and does nothing.
 */
namespace PolychromeLib
{
    public class Volume
    {
        #region Constructors

        public Volume()
        {
        }

        #endregion
    }
}
