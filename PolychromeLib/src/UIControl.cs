/*
 * Base for UI controls that holds the position, draw origin, scale and optional parent window,
 * which subclasses such as UIButton read when drawing; its own Draw draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PolychromeLib
{
	public class UIControl : SceneItem
	{
        //controls are ui things like buttons, sliders.
       
        //animations and text are for parentwindows

        public Vector2 offsetPos = new Vector2(0,0);
        /// <summary>
        /// Draw position for a control that has no parentUI.
        /// </summary>
        public Vector2 pos;
        public Vector2 origin;

        public float scale = 1.0f;

        public UIWindow parentUI;



        public UIControl( SceneGraph thisSceneGraph, int thisLayer)
        : base (thisSceneGraph, thisLayer)
        {


        }

        /// <summary>
        /// Without a layer argument, the control goes on renderLayers.ui_foreground.
        /// </summary>
        public UIControl(SceneGraph thisSceneGraph)
        : base(thisSceneGraph)
        {
            layer = (int)renderLayers.ui_foreground;

        }


        public virtual void Draw( SpriteBatch spritebatch )
        {

        }

    }
}
