/*
 * Pairs a sustain gem with a player ID and stores the gem's sustain length in world units.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using PolychromeLib;

namespace Jammer
{
    public class SustainingNodeModel
    {
        public NodeModel nodeModel;
        public int playerID;
        public float lengthOfNode;
        public SustainingNodeModel(NodeModel thisNodeModel, int thisID)
        {
            nodeModel = thisNodeModel;
            playerID = thisID;

            // Computed once here, e.g. 4 * 2.25 = 9, so a later change to sustainLength is not
            // reflected.
            lengthOfNode = nodeModel.sustainLength * nodeModel.noteSpacing;
        }
    }
}
