/*
 * A drawable scene item with occlusion turned on. It holds a texture, position, rotation, scale,
 * tint and origin, and can be linked to an Agent. CenterOrigin or OriginCenterBottom set the
 * origin from the diffuse texture. CenterOrigin or InitBounds build a local bounding rectangle
 * around the origin, enlarged by 1.5 and then by scale. Each Update moves that rectangle to pos
 * and stores the result in boundsCurrent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace PolychromeLib
{
    public class KSprite : SceneItem
    {
        public Agent agent;
        public KTexture textures = new KTexture();
        public Vector2 pos = new Vector2(200, 200);  // position of sprite in world.
        public float rotation = 0.0f;   // rotation of the sprite in radians.
        public Vector2 scale = new Vector2(1, 1);   // scale of the sprite.
        public Color tint = Color.White; // tint color.
        public Vector2 origin = new Vector2(0, 0); // origin of rotation and scale transforms.

        public KSprite(SceneGraph thisSceneGraph,
            int thisLayer) : base(thisSceneGraph, thisLayer)
        {
            usesOcclusion = true;
        }

        public void CenterOrigin()
        {
            if (textures.diffuse != null)
            {
                // Origin is measured in unscaled texture pixels, as in OriginCenterBottom.
                origin.X = textures.diffuse.Width / 2f;
                origin.Y = textures.diffuse.Height / 2f;
                // For example, a 64x32 texture at scale (1,1) gets origin (32,16) and rect
                // (-48,-24,96,48), which adds a 50% margin centred on the origin.
                boundingRect = new Rectangle(
                    -(int)(origin.X *1.5),
                    -(int)(origin.Y * 1.5),
                    (int)(textures.diffuse.Width * 1.5),
                    (int)(textures.diffuse.Height * 1.5));
                // Scale is applied to the whole rectangle, origin offset included.
                boundingRect.X = (int)(boundingRect.X * scale.X);
                boundingRect.Y = (int)(boundingRect.Y * scale.Y);
                boundingRect.Width = (int)(boundingRect.Width * scale.X);
                boundingRect.Height = (int)(boundingRect.Height * scale.Y);
                boundsCurrent = boundingRect;
            }
        }

        public void OriginCenterBottom()
        {
            if(textures.diffuse != null)
            {
                // Integer division rounds odd widths down. This method does not rebuild the
                // bounds, so call InitBounds after it.
                origin.X = textures.diffuse.Width / 2;
                origin.Y = textures.diffuse.Height;
            }
        }

        public void InitBounds()
        {
            // There is no null check here, so the diffuse texture must be set. The rectangle uses
            // the current origin and scale, so set both before calling.
            boundingRect = new Rectangle(
                    -(int)(origin.X * 1.5),
                    -(int)(origin.Y * 1.5),
                    (int)(textures.diffuse.Width * 1.5),
                    (int)(textures.diffuse.Height * 1.5));
            boundingRect.X = (int)(boundingRect.X * scale.X);
            boundingRect.Y = (int)(boundingRect.Y * scale.Y);
            boundingRect.Width = (int)(boundingRect.Width * scale.X);
            boundingRect.Height = (int)(boundingRect.Height * scale.Y);
            boundsCurrent = boundingRect;
        }

        public override void Update(GameTime thisGameTime)
        {
            base.Update(thisGameTime);
            if(usesOcclusion)
            {
                // Only X and Y follow pos. Width and height stay as they were last built, so a new
                // scale only takes effect after the bounds are rebuilt.
                boundsCurrent.X = boundingRect.X + (int)pos.X;
                boundsCurrent.Y = boundingRect.Y + (int)pos.Y;
            }
        }
    }



}
