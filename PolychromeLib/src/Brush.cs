/*
 * Scene item that adds nothing beyond SceneItem's scene graph and layer constructor.
 */
namespace PolychromeLib
{
    public class Brush : SceneItem
    {
        public Brush( SceneGraph thisSceneGraph, int thisLayer )
            : base (thisSceneGraph, thisLayer)
        {

        }



    }
}
