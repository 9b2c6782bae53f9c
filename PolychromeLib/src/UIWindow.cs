/*
 * Scene item for a UI window drawn through a background KSprite. SetPos moves the window and its
 * background together, and SetVisibility shows or hides the background. Derived windows such as
 * UIPieMenu override both methods to carry their extra sprites along.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib
{
    public class UIWindow : SceneItem
    {
        #region Layout properties

        public Vector2 pos;

        public KSprite background;

        #endregion

        #region Transforms

        public float scale = 1f;
        public Color tint = Color.White;
        public Vector2 origin = new Vector2(0f, 0f);

        #endregion

        #region Constructor

        public UIWindow(SceneGraph thisSceneGraph, int thisLayer) : base(thisSceneGraph, thisLayer)
        {
            background = new KSprite(thisSceneGraph, thisLayer);
        }

        public UIWindow(SceneGraph thisSceneGraph) : base(thisSceneGraph)
        {
            // Without a layer argument, both the window and its background go on layer 12.
            layer = 12;
            background = new KSprite(thisSceneGraph, 12);
        }

        #endregion

        #region Methods

        /// <summary>
        /// This parameterless overload sits beside SceneItem.Update(GameTime), and calling it does
        /// not run the occlusion test.
        /// </summary>
        public virtual void Update()
        {
            
        }

        public virtual void SetPos(Vector2 thisPos)
        {
            pos = thisPos;
            background.pos = thisPos;
        }

        public virtual void SetVisibility(bool visible)
        {
            if (visible) background.visible = true;
            else background.visible = false;
        }

        #endregion
    }
}
