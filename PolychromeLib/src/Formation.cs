/*
 * Scene item that adds nothing beyond SceneItem's scene graph and layer constructor.
 */
namespace PolychromeLib
{
    public class Formation : SceneItem
    {
        public Formation( SceneGraph thisSceneGraph, int thisLayer )
            : base (thisSceneGraph, thisLayer)
        {

        }



    }
}
