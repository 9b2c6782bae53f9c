/*
 * Moves a cursor scene item with the right thumbstick and keeps its position inside a bounding
 * rectangle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace PolychromeLib
{
    public class Cursor : SceneItem
    {
        
        public Vector2 pos;
        public Vector2 origin;
        public Rectangle bounds;
        public float maxSpeed = 16.0f;
        public KTexture textures = new KTexture();

        public Cursor(SceneGraph thisSceneGraph,
            Vector2 thisPos, 
            Rectangle theseBounds, 
            Texture2D thisDiffuseTexure) : base(thisSceneGraph)
        {
            pos = thisPos;
            textures.diffuse = thisDiffuseTexure;

            // The origin is the centre of the texture, using integer division. The constructor
            // reads the texture size, so the diffuse texture must not be null.
            origin = new Vector2(textures.diffuse.Width / 2, textures.diffuse.Height / 2);
            bounds = theseBounds;
            layer = 14;
        }

        public void UpdateInput(GamePadState gamePadState)
        {
            pos.X += (gamePadState.ThumbSticks.Right.X * maxSpeed);
            // Y is subtracted because stick-up is positive while screen Y grows downward; full
            // deflection moves maxSpeed pixels (16 by default) per call.
            pos.Y -= (gamePadState.ThumbSticks.Right.Y * maxSpeed);

            // Both clamps include the far edge, bounds.X + Width and bounds.Y + Height.
            pos.X = MathHelper.Clamp(pos.X, (float)bounds.X, (float)bounds.X + bounds.Width);
            pos.Y = MathHelper.Clamp(pos.Y, (float)bounds.Y, (float)bounds.Y + bounds.Height);
        }
    }
}
