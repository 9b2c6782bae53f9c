using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PolychromeLib
{
    /// <summary>
    /// Eight-slice radial menu: background on layer 12, slices on 13 and the pointer on 14, so the
    /// pointer draws over slices and slices over the background.
    /// </summary>
    public class UIPieMenu : UIWindow
    {
        #region Properties

        KSprite pointer;
        KSprite[] slices = new KSprite[8];
        Vector2 sliceScale = Vector2.One;
        public int curSlice = 0;

        #region Pulse properties

        bool scalePulsing = false;
        bool scalePulseEnding = false;
        float scalePulseMax = 1.06f;
        float scalePulseChangeRate = 0.01f;

        #endregion

        #endregion

        #region Constructors

        public UIPieMenu(SceneGraph thisSceneGraph, ContentManager content, string texturesLoc) : base(thisSceneGraph)
        {
           background.textures.diffuse = content.Load<Texture2D>(texturesLoc);
            for (int i = 0; i < 8; i++)
            {
                slices[i] = new KSprite(sceneGraph, 13);
                // All eight slices share one texture, named after the base texture with "_slice"
                // appended; rotation alone sets them apart.
                slices[i].textures.diffuse = content.Load<Texture2D>(texturesLoc + "_slice");
            }
            pointer = new KSprite(sceneGraph, 14);
            pointer.textures.diffuse = content.Load<Texture2D>(texturesLoc + "_pointer");

            background.CenterOrigin();
            
            foreach(KSprite slice in slices)
                slice.origin = new Vector2(slice.textures.diffuse.Width / 2, slice.textures.diffuse.Height);
            for (int i = 0; i < 8; i++)
                slices[i].rotation = MathHelper.PiOver4 * -1f * i;
            pointer.origin = new Vector2(pointer.textures.diffuse.Width / 2, pointer.textures.diffuse.Height);
        }

        #endregion

        #region Methods

        public override void Update()
        {
            if (scalePulsing) UpdateScalePulse();
        }

        /// <summary>
        /// Grows the current slice by 0.01 per update until it passes 1.06, then shrinks it back
        /// and snaps it to sliceScale.
        /// </summary>
        private void UpdateScalePulse()
        {
            if (!scalePulseEnding)
            {
                slices[curSlice].scale.X += scalePulseChangeRate;
                slices[curSlice].scale.Y += scalePulseChangeRate;
                if (slices[curSlice].scale.X > scalePulseMax)
                {
                    // The shrink branch runs in the same call right after the flag is set, so the
                    // peak frame immediately steps back down.
                    scalePulseEnding = true; //since ending is conditional on overflow
                }
            }
            if (scalePulseEnding)
            {
                slices[curSlice].scale.X -= scalePulseChangeRate;
                slices[curSlice].scale.Y -= scalePulseChangeRate;
                if (slices[curSlice].scale.X <= sliceScale.X)
                {
                    // Snapping removes float drift, leaving the rest scale exactly at sliceScale.
                    slices[curSlice].scale = sliceScale;
                    scalePulsing = false;
                    scalePulseEnding = false;
                }
            }
        }

        public override void SetPos(Vector2 thisPos)
        {
            base.SetPos(thisPos);
            foreach (KSprite slice in slices)
                slice.pos = thisPos;
            pointer.pos = thisPos;
        }

        public override void SetVisibility(bool visible)
        {
            if (visible)
            {
                background.visible = true;
                pointer.visible = true;
                foreach (KSprite slice in slices)
                    slice.visible = true;
            }
            else
            {
                background.visible = false;
                pointer.visible = false;
                foreach (KSprite slice in slices)
                    slice.visible = false;
            }
        }

        public void HilightSlice(int thisSlice)
        {
        }

        public void UnHilightSlice(int thisSlice)
        {
        }

        public void AimPointer(int thisSlice)
        {
            // The pointer shares the slice's rotation and bottom-centre origin, so it lines up
            // with that slice.
            pointer.rotation = slices[thisSlice].rotation;
        }

        public void SelectSlice(int thisSlice)
        {
            // curSlice changes between unhighlight and highlight, so the old slice has to be
            // released first, back at its rest scale should a pulse be running.
            UnHilightSlice(curSlice);
            slices[curSlice].scale = sliceScale;
            curSlice = thisSlice;
            HilightSlice(thisSlice);
            AimPointer(thisSlice);
        }

        /// <summary>
        /// Returns the index of the slice that the player input points at, or -1 if it points at none.
        /// </summary>
        /// Vector2 vec: The player input is a vector of x- and y-components. Usually this will be the state of a controller joystick or keboard wasd or dpad input.
        public int SliceFromVector(Vector2 vec)
        {
            // Components inside ±0.2 count as zero, so small stick drift returns -1; e.g. (0.1,
            // -0.15) gives -1 and (0.5, 0.1) gives 6.
            if (vec == Vector2.Zero) return -1;
            int index = -1; //default indicates no slice was hilighted
            if (vec.X > 0.2f)
            {
                if (vec.Y > 0.2f) index = 7; //northeast
                else if (vec.Y < -0.2f) index = 5; // southeast
                else index = 6; // east
            }
            else if (vec.X < -0.2f)
            {
                if (vec.Y > 0.2f) index = 1; // northwest
                else if (vec.Y < -0.2f) index = 3; // southwest
                else index = 2; // west
            }
            else
            {
                if (vec.Y > 0.2f) index = 0; // north
                else if (vec.Y < -0.2f) index = 4; // south
            }
            return index;
        }

        public virtual void OnAPress()
        {
            // The pulse acts on whatever curSlice holds when it runs; SelectSlice puts the old
            // slice back at its rest scale.
            scalePulsing = true;
        }

        public virtual void OnBPress()
        {

        }

        public virtual void OnXPress()
        {

        }

        public virtual void OnYPress()
        {

        }

        #endregion
    }
}
