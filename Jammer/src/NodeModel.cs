/*
 * Places a gem model at a slot and beat offset relative to a parent bar widget and keeps it
 * following that widget every frame. Each Initialize overload works out a fixed offset from
 * noteOrigin, a slot spacing chosen by Options.guitarMode and noteSpacing, tints the gem from the
 * bar panel's colour, and marks it in use. Update then adds that offset to the parent's current
 * position. Sustain gems also own a second model, the sustain bar, which is placed next to the gem
 * and stretched by the sustain length. Activate hides the models and clears the parent, so
 * Initialize must run again before the gem is reused.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using PolychromeLib;

namespace Jammer
{
    public class NodeModel:KModel
    {
        /// <summary>
        /// Beat position within the bar, scaled by noteSpacing to give the gem's Y relative to
        /// noteOrigin.
        /// </summary>
        public float offset;
        /// <summary>
        /// Lane index, scaled by slotSpacing to give the gem's X relative to noteOrigin.
        /// </summary>
        public int slot;
        
        public BarWidget parentBarWidget;
        /// <summary>
        /// Computed once in Initialize and added again in Update, so the gem follows the bar as the
        /// bar moves.
        /// </summary>
        private Vector3 offsetPos;

        /// <summary>
        /// Copied from one of the two fields below on each Initialize, so a change to
        /// Options.guitarMode only takes effect on the next Initialize.
        /// </summary>
        private float slotSpacing;
        private float slotSpacing4Slots;//2.4
        private float slotSpacing3Slots;//3.2

        public float noteSpacing;

        public Vector3 noteOrigin;

        /// <summary>
        /// Set by Initialize and cleared by Activate; while false, Update skips everything,
        /// including reading parentBarWidget after Activate has nulled it.
        /// </summary>
        public bool inUse;
        

        public bool sustainNode;
        public int sustainLength;
        public int sustainBars;
        /// <summary>
        /// Only created by the sustain constructor, so the sustain Initialize overload needs a gem
        /// built that way.
        /// </summary>
        public KModel sustainBarModel;

        //Colors
        private float diffuseColorMultiplier = 1.3f;
        private Vector3 diffuseColorAdditiveBoost = new Vector3(.2f, .2f, .2f);

        public NodeModel(SceneGraph thisSceneGraph, ContentManager content)
            :
            base(thisSceneGraph, 9)
        {
            slotSpacing4Slots = (1.00f * 2.4f);
            slotSpacing3Slots = (1.00f * 3.2f);
            noteSpacing = (1.00f * 2.25f);
            noteOrigin = new Vector3((1.00f * -3.5f), 0, (1.00f * 1.5f));

            layer = 9;
            model = content.Load<Model>("Models/UI/gem");
            customDiffuseColor = true;
            visible = false;
            customAlpha = true;
        }

        public NodeModel(SceneGraph thisSceneGraph, ContentManager content, bool sustainNode)
            :
            base(thisSceneGraph, 9)
        {
            slotSpacing4Slots = (1.00f * 2.4f);
            slotSpacing3Slots = (1.00f * 3.2f);
            noteSpacing = (1.00f * 2.25f);
            noteOrigin = new Vector3((1.00f * -3.5f), 0, (1.00f * 1.5f));

            layer = 9;
            sustainNode = true;
            model = content.Load<Model>("Models/UI/gemSustain");
            customDiffuseColor = true;
            visible = false;
            customAlpha = true;

            // Created on the same layer as the gem and kept fully transparent and hidden until a
            // caller shows it.
            sustainBarModel = new KModel(sceneGraph, 9);
            sustainBarModel.model = content.Load<Model>("Models/UI/sustainBar");
            sustainBarModel.visible = false;
            sustainBarModel.customDiffuseColor = true;
            sustainBarModel.customAlpha = true;
            sustainBarModel.alpha = 0f;
        }

        public void Initialize(float thisOffset, int thisSlot, BarWidget thisParentBarWidget)
        {
            offset = thisOffset;
            slot = thisSlot;
            parentBarWidget = thisParentBarWidget;


            if (Options.guitarMode)
            {
                slotSpacing = slotSpacing4Slots;
            }
            else
            {
                slotSpacing = slotSpacing3Slots;
            }
            

            // Example in guitar mode with slot 2 and offset 1: (-3.5 + 2*2.4, 1*2.25, 1.5) = (1.3,
            // 2.25, 1.5).
            offsetPos = noteOrigin + new Vector3(slot * slotSpacing, offset * noteSpacing, 0);
            position = parentBarWidget.position + offsetPos;
            visible = false;
            inUse = true;

            sustainNode = false;
            sustainLength = 0;
            sustainBars = 0;

            // Must come after parentBarWidget is set, because the colour is read from that
            // widget's panel.
            AssignColor();
        }

        public void Initialize(float thisOffset, int thisSlot, BarWidget thisParentBarWidget, int thisSustainLength)
        {
            offset = thisOffset;
            slot = thisSlot;
            parentBarWidget = thisParentBarWidget;

            if (Options.guitarMode)
            {
                slotSpacing = slotSpacing4Slots;
            }
            else
            {
                slotSpacing = slotSpacing3Slots;
            }

            offsetPos = noteOrigin + new Vector3(slot * slotSpacing, offset * noteSpacing, 0);
            position = parentBarWidget.position + offsetPos;
            visible = false;
            inUse = true;

            // Must run before the sustain bar copies diffuseColor below.
            AssignColor();

            sustainNode = true;
            sustainLength = thisSustainLength;
            position = parentBarWidget.position + offsetPos;
            sustainBarModel.position.Y = position.Y - noteSpacing;
            sustainBarModel.visible = false;
            sustainBarModel.alpha = 0f;
            sustainBarModel.diffuseColor = diffuseColor;
            // Example: a sustain length of 4 gives a Y scale of 3, and a length of 1 gives 0.
            sustainBarModel.scale.Y = thisSustainLength - 1;
        }

        private void AssignColor()
        {
            // Example: a panel colour of (0.5, 0.2, 0.8) becomes (0.65, 0.26, 1.04) + 0.2 = (0.85,
            // 0.46, 1.24), which the clamp turns into (0.85, 0.46, 1).
            diffuseColor = parentBarWidget.panelModel.diffuseColor * diffuseColorMultiplier + diffuseColorAdditiveBoost;
            diffuseColor = Vector3.Clamp(diffuseColor, new Vector3(0,0,0), new Vector3(1, 1, 1));
        }

        public override void Update(GameTime thisGametime)
        {
            if (inUse)
            {
                position = parentBarWidget.position + offsetPos;

                if (sustainNode)
                {
                    // The bar first copies the gem's full position and then has only its Y moved
                    // by one noteSpacing.
                    sustainBarModel.position = position;
                    sustainBarModel.position.Y = position.Y + noteSpacing;
                }


                if(fadeInProgress)
                    UpdateFade(thisGametime);
            }
        }

        public void Activate()
        {
            visible = false;
            if(sustainBarModel != null)
                sustainBarModel.visible = false;
            inUse = false;
            // Clearing the parent is safe for Update only because inUse is set to false just
            // above.
            parentBarWidget = null;
        }
    }
}
