/*
 * Control whose Draw draws nothing and whose layer-less constructor moves it to
 * renderLayers.ui_ramge.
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
    public class UISlider : UIControl
    {
        public UISlider(SceneGraph thisSceneGraph, int thisLayer)
            : base(thisSceneGraph, thisLayer)
        {

        }

        public UISlider(SceneGraph thisSceneGraph)
        : base(thisSceneGraph)
        {
            // Replaces the ui_foreground layer that the UIControl constructor has just set.
            layer = (int)renderLayers.ui_ramge;

        }



        public override void Draw( SpriteBatch spritebatch )
        {
        }

    }
}
