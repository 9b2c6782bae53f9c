/*
 * Base for objects held by a SceneGraph. Each constructor adds the new item to the graph's
 * sceneItems list. Update records the game time and, when both the renderer and the item enable
 * occlusion, sets onScreen from whether the item's current bounds intersect the graph's bounds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib
{
    public class SceneItem
    {
        #region Persistent properties

        public SceneGraph sceneGraph;
        public SceneItem parent;
        public int layer;

        #endregion

        #region Tranisent properties
        protected Rectangle boundsCurrent;

        public bool visible = true;
        public Rectangle boundingRect = new Rectangle(0, 0, 2, 2);
        public bool onScreen = true;
        protected bool usesOcclusion = false;

        private GameTime gametime;

        public SceneItem(SceneGraph thisSceneGraph, int thisLayer)
        {
            sceneGraph = thisSceneGraph;
            sceneGraph.sceneItems.Add(this);
            layer = thisLayer;
        }

        /// <summary>
        /// This constructor leaves layer at its default of 0.
        /// </summary>
        public SceneItem(SceneGraph thisSceneGraph)
        {
            sceneGraph = thisSceneGraph;
            sceneGraph.sceneItems.Add(this);
        }

        #endregion

        #region Methods

        public virtual void Update(GameTime thisGametime)
        {
            gametime = thisGametime;
            // When occlusion is off, onScreen keeps its last value, which is true by default. The
            // test uses boundsCurrent, not boundingRect.
            if (sceneGraph.renderer.useOcclusion && usesOcclusion)
            {
                if (OnScreen()) onScreen = true;
                else onScreen = false;
            }
        }

        private bool OnScreen()
        {
            if (boundsCurrent.Intersects(sceneGraph.bounds)) return true;
            return false;
        }

        #endregion
    }
}
