/*
 * Stores a 2D camera position that is set at construction and can be changed directly.
 */
using Microsoft.Xna.Framework;

namespace PolychromeLib
{
    public class kCamera2d
    {
        public Vector2 position;

        public kCamera2d(Vector2 thisPosition)
        {
            position = thisPosition;
        }

    }
}
