/*
 * Tracks an energy value and draws it as a vertical bar whose height follows energy / energyMax.
 * Initialize creates the bar and frame sprites, sets the starting height and adjusts the drain and
 * boost rates from Options. It must run before Update, because Update writes to sprite, which is
 * null until then. Update subtracts the drain, clamps the value and rescales the bar; the three
 * activation methods only add their boost and leave the clamping to the next Update.
 */
using PolychromeLib;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Jammer
{
    public class JamEnergyBar
    {
        KSprite sprite;  
        KSprite frameSprite;

        public float energy = 50;
        public float energyMax = 100;
        Vector2 scale = new Vector2(1f, 1f);
        public float scaleY;

        /// <summary>
        /// Subtracted once per Update call. The Options checks below multiply it, so difficulty 0
        /// on track list 2 gives 0.02 * 0.5 * 0.6 = 0.006 per call.
        /// </summary>
        public float energyDrain = 0.02f;
        public float nodeActivationEnergyBoost = 0.6f;
        public float elementActivationEnergyBoost = 5f;      
        public float barWidgetActivationEnergyBoost = 2f;

        public void Initialize(ContentManager content, SceneGraph sceneGraph)
        {
            sprite = new KSprite(sceneGraph, 12);
            sprite.pos = new Vector2(1200, 630);

            frameSprite = new KSprite(sceneGraph, 11);
            frameSprite.pos = new Vector2(1200, 643);

            sprite.textures.diffuse = content.Load<Texture2D>("Textures/UI/energyBar");
            frameSprite.textures.diffuse = content.Load<Texture2D>("Textures/UI/energyBarFrame");

            sprite.origin = new Vector2(sprite.textures.diffuse.Width / 2, sprite.textures.diffuse.Height);
            frameSprite.origin = new Vector2(frameSprite.textures.diffuse.Width / 2, frameSprite.textures.diffuse.Height);

            // With the starting values, 50 / 100 * 0.98 gives a bar scale of 0.49.
            scaleY = energy / energyMax * 0.98f;
            sprite.scale.Y = scaleY;

            // These adjustments multiply the fields in place, so a second Initialize call scales
            // the rates again.
            if (Options.difficultyLevel == 0)
            {
                energyDrain *= 0.5f;
                nodeActivationEnergyBoost *= 1.2f;
            }

            if (Options.difficultyLevel == 2)
                energyDrain *= 1.32f;

            if (Options.trackList == 2)
                energyDrain *= 0.6f;

            if (Options.trackList == 5)
                energyDrain *= 0.7f;

            if (Options.trackList == 8)
                energyDrain *= 0.75f;

            // Hiding the sprites does not stop Update or the activation methods from changing
            // energy.
            if (Options.playmode == PlayMode.casual)
            {
                sprite.visible = false;
                frameSprite.visible = false;
            }

            if (Options.trackList == 0)
            {
                sprite.visible = false;
                frameSprite.visible = false;
            }
        }

        public void Update()
        {
            // Boosts can push energy above energyMax between calls; the clamp here pulls it back,
            // so the scale never exceeds 0.98.
            energy -= energyDrain;
            if (energy > energyMax)
                energy = energyMax;
            if (energy < 0)
                energy = 0;

            scaleY = energy / energyMax * 0.98f;
            sprite.scale.Y = scaleY;
        }

        public void NodeActivation()
        {
            energy += nodeActivationEnergyBoost;
        }

        public void ElementActivation()
        {
            energy += elementActivationEnergyBoost;
        }

        public void BarWidgetActivation()
        {
            energy += barWidgetActivationEnergyBoost;
        }
    }
}
