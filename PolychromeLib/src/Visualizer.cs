/*
 * Builds eleven particle presets at construction, keeps one of them active, and fades the screen's
 * clear colour toward that preset's background colour. The constructor fills the patches array,
 * then calls ChangePatch to pick a random starting patch. Each Update may switch patch when
 * MusicTimer reports the start of a bar, and advances any running fade. ChangePatch and Update
 * share the fade state: ChangePatch records the colour on screen and resets the timer, and Update
 * blends from that colour to the new patch's colors[0]. The Accent methods and HueShift act on
 * whichever patch currentPatch selects, and Draw clears the device to the blended colour.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace PolychromeLib
{
    /// <summary>
    /// Owns a fixed set of preset patches, keeps exactly one active, and fades the clear colour
    /// toward the active patch's background colour.
    /// </summary>
    public class Visualizer
    {
        private SceneGraph sceneGraph;
        private ContentManager content;
        private AudioManager audioManager;
        /// <summary>
        /// Filled by Initpatches; every slot must hold a patch, because ChangePatch picks any index
        /// below patches.Length and calls Activate on it.
        /// </summary>
        private VisPatch[] patches;
        private Vector2 screenSize = new Vector2(1280, 720);
        public List<ParticleSystem2D> fx2D = new List<ParticleSystem2D>();
        /// <summary>
        /// Colour that Draw clears to; it starts black and changes only while a fade is running.
        /// </summary>
        private Color bkColor = Color.Black;
        /// <summary>
        /// Set by ChangePatch and cleared by Update once transitionTime reaches transitionDuration.
        /// </summary>
        private bool transitionInProgress = false;
        private float transitionCompleted = 0.0f;
        /// <summary>
        /// Fade length, in whatever unit the caller passes to Update; 3000 suits milliseconds,
        /// giving a three-second fade.
        /// </summary>
        private float transitionDuration = 3000;
        private float transitionTime = 0.0f;
        /// <summary>
        /// Start colour of the current fade, taken from bkColor when the patch changes.
        /// </summary>
        private Color oldColor;
        private GraphicsDevice graphicsDevice;
        /// <summary>
        /// Index of the active patch; it starts at 0, so Initpatches activates patches[0] before
        /// the first ChangePatch.
        /// </summary>
        private int currentPatch = 0;
        
        /// <summary>
        /// The content manager and graphics device are stored first because Clear and Initpatches
        /// use them right away.
        /// </summary>
        public Visualizer(SceneGraph thisSceneGraph, 
            AudioManager thisAudioManager, 
            ContentManager thisContent,
            GraphicsDevice thisGraphicsDevice)
        {
            sceneGraph = thisSceneGraph;
            audioManager = thisAudioManager;
            content = thisContent;
            graphicsDevice = thisGraphicsDevice;
            // Clears once so the first frame is black before any fade runs.
            graphicsDevice.Clear(Color.Black);
            // Must run before ChangePatch, which reads and deactivates patches[currentPatch].
            Initpatches();
            // Picks a random first patch and starts a fade from black, since bkColor is still
            // Color.Black at this point.
            ChangePatch();
        }

        private void Initpatches()
        {
            // Eleven slots, indices 0 to 10, each filled below; adding a preset means growing this
            // size and filling the new index.
            patches = new VisPatch[11];
            // One accent system shared by every patch through accent2, so secondary accents keep
            // their particles across patch changes.
            PsAccent_1 psAccentParticle = new PsAccent_1(sceneGraph, 10);
            // The shared system is initialized here, because VisPatch.Initialize only initializes
            // a patch's main and accent systems, never accent2.
            psAccentParticle.Initialize();
            psAccentParticle.minLifetime = 0.5f;
            psAccentParticle.maxLifetime = 1.2f;
            psAccentParticle.minRotationSpeed = 0.0f;
            psAccentParticle.maxRotationSpeed = 0.5f;
            psAccentParticle.minScale = 1.5f;
            psAccentParticle.maxScale = 2.5f;
            psAccentParticle.useCurveAlpha_1 = false;
            // Loaded after Initialize, so the texture is on the system before any particle is
            // added through AccentSecondary.
            psAccentParticle.texture = content.Load<Texture2D>("Textures/Particles/sparkle_1");

            VisPatch vp_spiral_2 = new VisPatch("spiral_2");
            // Each patch gets its own PsFullScreen_1 instance, so settings made on one patch's
            // system leave the others unchanged.
            vp_spiral_2.AddPartSys2D(new PsFullScreen_1(sceneGraph, 2));
            vp_spiral_2.colors[0] = new Color(25, 0, 13);
            vp_spiral_2.colors[1] = Color.Red;
            // partSys2Ds[0] exists only because AddPartSys2D ran on the line above.
            vp_spiral_2.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/spiral_2");
            vp_spiral_2.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_spiral_2.colors[2] = Color.Orange;
            vp_spiral_2.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_spiral_2.accent2 = psAccentParticle;
            // Orange and Red are not black, so Initialize applies colors[1] to the main system and
            // colors[2] to the accent system.
            vp_spiral_2.Initialize();
            // Per-patch ranges for the main system; these tuning values are set after Initialize.
            vp_spiral_2.partSys2Ds[0].minScale = 1.8f;
            vp_spiral_2.partSys2Ds[0].maxScale = 2.5f;
            vp_spiral_2.partSys2Ds[0].minNumParticles = 1;
            vp_spiral_2.partSys2Ds[0].maxNumParticles = 1;
            patches[0] = vp_spiral_2;

            VisPatch vp_psFullScreen_1_test = new VisPatch("PsFullScreen_1_test");
            vp_psFullScreen_1_test.AddPartSys2D(new PsFullScreen_1(sceneGraph, 2));
            vp_psFullScreen_1_test.colors[0] = new Color(25, 0, 8);
            vp_psFullScreen_1_test.colors[1] = Color.DarkBlue;
            vp_psFullScreen_1_test.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/circle_rim");
            vp_psFullScreen_1_test.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_psFullScreen_1_test.colors[2] = Color.LightBlue;
            vp_psFullScreen_1_test.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_psFullScreen_1_test.accent2 = psAccentParticle;
            vp_psFullScreen_1_test.Initialize();
            vp_psFullScreen_1_test.partSys2Ds[0].minNumParticles = 2;
            vp_psFullScreen_1_test.partSys2Ds[0].maxNumParticles = 5;
            vp_psFullScreen_1_test.partSys2Ds[0].minScale = 0.2f;
            vp_psFullScreen_1_test.partSys2Ds[0].maxScale = 0.3f;
            patches[1] = vp_psFullScreen_1_test;

            VisPatch vp_wavy_1 = new VisPatch("wavy_1");
            vp_wavy_1.AddPartSys2D(new PsFullScreen_1(sceneGraph, 2));
            vp_wavy_1.colors[0] = new Color(25, 0, 13);
            vp_wavy_1.colors[1] = Color.DarkRed;
            vp_wavy_1.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/wavy_1");
            vp_wavy_1.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_wavy_1.colors[2] = Color.Orange;
            vp_wavy_1.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_wavy_1.accent2 = psAccentParticle;
            vp_wavy_1.Initialize();
            vp_wavy_1.partSys2Ds[0].minScale = 1.0f;
            vp_wavy_1.partSys2Ds[0].maxScale = 1.7f;
            vp_wavy_1.partSys2Ds[0].minNumParticles = 1;
            vp_wavy_1.partSys2Ds[0].maxNumParticles = 1;
            patches[2] = vp_wavy_1;

            VisPatch vp_spiral_1 = new VisPatch("spiraly_1");
            vp_spiral_1.AddPartSys2D(new PsFullScreen_1(sceneGraph, 2));
            vp_spiral_1.colors[0] = new Color(7, 16, 0);
            // A dark non-black colour still counts as set, so Initialize applies it to the main
            // system.
            vp_spiral_1.colors[1] = new Color(50, 30, 0);
            vp_spiral_1.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/spiral_1");
            vp_spiral_1.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_spiral_1.colors[2] = Color.Yellow;
            vp_spiral_1.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_spiral_1.accent2 = psAccentParticle;
            vp_spiral_1.Initialize();
            vp_spiral_1.partSys2Ds[0].minNumParticles = 1;
            vp_spiral_1.partSys2Ds[0].maxNumParticles = 1;
            vp_spiral_1.partSys2Ds[0].minRotationSpeed = -0.2f;
            vp_spiral_1.partSys2Ds[0].maxRotationSpeed = 0.2f;
            vp_spiral_1.partSys2Ds[0].minScale = 0.5f;
            vp_spiral_1.partSys2Ds[0].maxScale = 1.0f;
            patches[3] = vp_spiral_1;

            VisPatch vp_flareCentral_1 = new VisPatch("flareCentral_1");
            // The only preset built on PsOneSpot_1 rather than PsFullScreen_1.
            vp_flareCentral_1.AddPartSys2D(new PsOneSpot_1(sceneGraph, 2));
            vp_flareCentral_1.colors[0] = new Color(20, 0, 36);
            vp_flareCentral_1.colors[1] = new Color(70, 60, 80);
            vp_flareCentral_1.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/flare_1");
            vp_flareCentral_1.accent2 = psAccentParticle;
            vp_flareCentral_1.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_flareCentral_1.colors[2] = Color.LightBlue;
            vp_flareCentral_1.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_flareCentral_1.Initialize();
            vp_flareCentral_1.partSys2Ds[0].minRotationSpeed = -0.15f;
            vp_flareCentral_1.partSys2Ds[0].maxRotationSpeed = 0.15f;
            // startingScale is set only for this preset; the others keep the system's own value.
            vp_flareCentral_1.partSys2Ds[0].startingScale = 1.5f;
            vp_flareCentral_1.partSys2Ds[0].minScale = 1.5f;
            vp_flareCentral_1.partSys2Ds[0].maxScale = 1.7f;
            patches[4] = vp_flareCentral_1;

            VisPatch vp_wavy_2 = new VisPatch("wavy_2");
            vp_wavy_2.AddPartSys2D(new PsFullScreen_1(sceneGraph, 2));
            vp_wavy_2.colors[0] = new Color(25, 0, 13);
            vp_wavy_2.colors[1] = Color.Red;
            vp_wavy_2.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/wavy_2");
            vp_wavy_2.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_wavy_2.colors[2] = Color.Orange;
            vp_wavy_2.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_wavy_2.accent2 = psAccentParticle;
            vp_wavy_2.Initialize();
            vp_wavy_2.partSys2Ds[0].minScale = 1.8f;
            vp_wavy_2.partSys2Ds[0].maxScale = 2.5f;
            vp_wavy_2.partSys2Ds[0].minNumParticles = 1;
            vp_wavy_2.partSys2Ds[0].maxNumParticles = 1;
            patches[5] = vp_wavy_2;

            VisPatch vp_wavy_3 = new VisPatch("wavy_3");
            vp_wavy_3.AddPartSys2D(new PsFullScreen_1(sceneGraph, 2));
            vp_wavy_3.colors[0] = new Color(25, 0, 13);
            vp_wavy_3.colors[1] = Color.Blue;
            vp_wavy_3.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/wavy_3");
            vp_wavy_3.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_wavy_3.colors[2] = Color.Orange;
            vp_wavy_3.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_wavy_3.accent2 = psAccentParticle;
            vp_wavy_3.Initialize();
            vp_wavy_3.partSys2Ds[0].minRotationSpeed = -0.02f;
            vp_wavy_3.partSys2Ds[0].maxRotationSpeed = 0.02f;
            vp_wavy_3.partSys2Ds[0].minScale = 1.8f;
            vp_wavy_3.partSys2Ds[0].maxScale = 2.8f;
            vp_wavy_3.partSys2Ds[0].minNumParticles = 1;
            vp_wavy_3.partSys2Ds[0].maxNumParticles = 1;
            patches[6] = vp_wavy_3;

            VisPatch vp_diamonds_1 = new VisPatch("diamonds_1");
            vp_diamonds_1.AddPartSys2D(new PsFullScreen_1(sceneGraph, 2));
            vp_diamonds_1.colors[0] = new Color(25, 0, 13);
            vp_diamonds_1.colors[1] = Color.Blue;
            vp_diamonds_1.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/diamonds_1");
            vp_diamonds_1.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_diamonds_1.colors[2] = Color.Orange;
            vp_diamonds_1.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_diamonds_1.accent2 = psAccentParticle;
            vp_diamonds_1.Initialize();
            vp_diamonds_1.partSys2Ds[0].minRotationSpeed = -0.12f;
            vp_diamonds_1.partSys2Ds[0].maxRotationSpeed = 0.12f;
            vp_diamonds_1.partSys2Ds[0].minScale = 1.0f;
            vp_diamonds_1.partSys2Ds[0].maxScale = 1.3f;
            vp_diamonds_1.partSys2Ds[0].minNumParticles = 2;
            vp_diamonds_1.partSys2Ds[0].maxNumParticles = 4;
            patches[7] = vp_diamonds_1;

            VisPatch vp_squigleCoin_1 = new VisPatch("squigleCoin_1");
            vp_squigleCoin_1.AddPartSys2D(new PsFullScreen_1(sceneGraph, 2));
            vp_squigleCoin_1.colors[0] = new Color(25, 0, 13);
            vp_squigleCoin_1.colors[1] = Color.Blue;
            vp_squigleCoin_1.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/squigleCoin_1");
            vp_squigleCoin_1.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_squigleCoin_1.colors[2] = Color.Orange;
            vp_squigleCoin_1.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_squigleCoin_1.accent2 = psAccentParticle;
            vp_squigleCoin_1.Initialize();
            vp_squigleCoin_1.partSys2Ds[0].minRotationSpeed = -0.12f;
            vp_squigleCoin_1.partSys2Ds[0].maxRotationSpeed = 0.12f;
            vp_squigleCoin_1.partSys2Ds[0].minScale = 1.0f;
            vp_squigleCoin_1.partSys2Ds[0].maxScale = 1.0f;
            vp_squigleCoin_1.partSys2Ds[0].minNumParticles = 1;
            vp_squigleCoin_1.partSys2Ds[0].maxNumParticles = 1;
            patches[8] = vp_squigleCoin_1;

            VisPatch vp_tieDie_1 = new VisPatch("tieDie_1");
            vp_tieDie_1.AddPartSys2D(new PsFullScreen_1(sceneGraph, 2));
            vp_tieDie_1.colors[0] = new Color(25, 0, 13);
            vp_tieDie_1.colors[1] = Color.Blue;
            vp_tieDie_1.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/tieDie_1");
            vp_tieDie_1.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_tieDie_1.colors[2] = Color.Orange;
            vp_tieDie_1.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_tieDie_1.accent2 = psAccentParticle;
            vp_tieDie_1.Initialize();
            vp_tieDie_1.partSys2Ds[0].minRotationSpeed = -0.12f;
            vp_tieDie_1.partSys2Ds[0].maxRotationSpeed = 0.12f;
            vp_tieDie_1.partSys2Ds[0].minScale = 1.0f;
            vp_tieDie_1.partSys2Ds[0].maxScale = 1.5f;
            vp_tieDie_1.partSys2Ds[0].minNumParticles = 1;
            vp_tieDie_1.partSys2Ds[0].maxNumParticles = 2;
            patches[9] = vp_tieDie_1;

            VisPatch vp_diamonds_1b = new VisPatch("diamonds_1b");
            vp_diamonds_1b.AddPartSys2D(new PsFullScreen_1(sceneGraph, 2));
            vp_diamonds_1b.colors[0] = new Color(25, 0, 13);
            vp_diamonds_1b.colors[1] = Color.Blue;
            // Reuses the diamonds_1 asset; ContentManager returns the already loaded texture for a
            // path it has loaded before.
            vp_diamonds_1b.partSys2Ds[0].texture = content.Load<Texture2D>("Textures/Particles/diamonds_1");
            vp_diamonds_1b.partSys2DAccent = new PsAccent_1(sceneGraph, 2);
            vp_diamonds_1b.colors[2] = Color.Orange;
            vp_diamonds_1b.partSys2DAccent.texture = content.Load<Texture2D>("Textures/Particles/flare_2");
            vp_diamonds_1b.accent2 = psAccentParticle;
            vp_diamonds_1b.Initialize();
            // Differs from diamonds_1 only in faster rotation and a larger scale range.
            vp_diamonds_1b.partSys2Ds[0].minRotationSpeed = -0.32f;
            vp_diamonds_1b.partSys2Ds[0].maxRotationSpeed = 0.32f;
            vp_diamonds_1b.partSys2Ds[0].minScale = 1.4f;
            vp_diamonds_1b.partSys2Ds[0].maxScale = 1.9f;
            vp_diamonds_1b.partSys2Ds[0].minNumParticles = 2;
            vp_diamonds_1b.partSys2Ds[0].maxNumParticles = 4;
            patches[10] = vp_diamonds_1b;

            // Activates patch 0 so ChangePatch has an active patch to turn off.
            patches[currentPatch].Activate();
        }

        /// <summary>
        /// Meant to be called once per frame; elapsedTimeLastFrame drives only the background fade.
        /// </summary>
        public void Update(double elapsedTimeLastFrame)
        {
            // Bar changes are handled first, so a fade begun this frame starts advancing in the
            // same update.
            if (MusicTimer.startOfBar) ProcessStartOfBar();
            // When no fade is running, bkColor stays at its last value.
            if(transitionInProgress)
            {
                // elapsedTimeLastFrame must be in the same unit as transitionDuration.
                transitionTime += (float)elapsedTimeLastFrame;
                // Worked through: after frames of 1000, 1000 and 1000, transitionTime reaches 3000
                // and the ratio is 1.0. On the final frame it can pass 1 by the overshoot, e.g.
                // 3023 / 3000.
                transitionCompleted = transitionTime / transitionDuration;
                // Fraction of the fade done; at 1500 of 3000 the colour is halfway between the old
                // and new background.
                bkColor = Color.Lerp(oldColor, patches[currentPatch].colors[0], transitionCompleted);
                // Resetting here lets the next ChangePatch start its fade from zero.
                if(transitionTime >= transitionDuration)
                {
                    // Once the fade ends, bkColor keeps the last blended value until the next
                    // ChangePatch.
                    transitionInProgress = false;
                    transitionTime = 0.0f;
                    transitionCompleted = 0.0f;
                }
            }
        }

        /// <summary>
        /// Reached only on frames where MusicTimer.startOfBar is set, so patch switching follows
        /// the music's bar timing.
        /// </summary>
        private void ProcessStartOfBar()
        {
            // About a 12% chance per bar to switch patch.
            if (RandomNumber.PercentChance(12)) ChangePatch();
        }

        /// <summary>
        /// Public as well as used internally, so callers can force a switch at any time, including
        /// in the middle of a fade.
        /// </summary>
        public void ChangePatch()
        {
            // Captured before switching so the fade starts from the background on screen.
            oldColor = bkColor;
            // A change in the middle of a fade restarts the timer. For example, halfway through a
            // red-to-blue fade, the new fade starts from the purple blend now on screen.
            transitionTime = 0.0f;
            // Deactivates the outgoing patch's main and accent systems; the shared accent2 keeps
            // running.
            patches[currentPatch].DeActivate();
            // The draw can return the current patch; it is then deactivated and reactivated with
            // new colours.
            currentPatch = RandomNumber.RandomBetween(0, patches.Length);
            // Only the chosen patch's systems are active afterwards, so at most one preset's main
            // and accent systems run at a time.
            patches[currentPatch].Activate();
            // Runs after Activate and replaces colors[0], which is the fade target read in Update.
            patches[currentPatch].RandomizeColors();
            // Update carries the fade from here on, starting on the next Update call.
            transitionInProgress = true;

        }

        /// <summary>
        /// Does nothing when the active patch has no accent system.
        /// </summary>
        public void Accent()
        {
            // Adds one particle at a position chosen by the accent system, keeping its current
            // colour.
            if (patches[currentPatch].partSys2DAccent != null)
                patches[currentPatch].partSys2DAccent.AddParticleRandom();
        }

        /// <summary>
        /// The colour set here stays on the accent system for later accents.
        /// </summary>
        public void Accent(Color thisColor)
        {
            if (patches[currentPatch].partSys2DAccent != null)
            {
                // The colour is set before the particle is added, so the new particle takes it.
                patches[currentPatch].partSys2DAccent.color = thisColor;
                patches[currentPatch].partSys2DAccent.AddParticleRandom();
            }
        }

        /// <summary>
        /// Uses the shared accent2 system, so the colour persists across patch changes.
        /// </summary>
        public void AccentSecondary(Color thisColor, Vector2 thisPosition)
        {
            // Every preset built in Initpatches shares the same accent2 object, so this check only
            // matters for patches built without one.
            if (patches[currentPatch].accent2 != null)
            {
                patches[currentPatch].accent2.color = thisColor;
                // Places the particle at the caller's position instead of a random one.
                patches[currentPatch].accent2.AddParticle(thisPosition);
            }
        }

        /// <summary>
        /// Like the colour-only overload, but the caller picks the position.
        /// </summary>
        public void Accent(Color thisColor, Vector2 thisPosition)
        {
            if(patches[currentPatch].partSys2DAccent != null)
            {
                // As in the overload above, this colour stays on the accent system for later calls
                // that pass no colour.
                patches[currentPatch].partSys2DAccent.color = thisColor;
                patches[currentPatch].partSys2DAccent.AddParticle(thisPosition);
            }
        }  

        /// <summary>
        /// Each call changes colors[2] for good, so repeated calls add up their hue shifts.
        /// </summary>
        public void HueShift(float shiftAmount)
        {
            // Shifts the accent colour's hue and applies the result to the patch's first particle
            // system too.
            Vector3 hlsColor = KColorMath.RGBtoHLS(patches[currentPatch].colors[2]);
            // The cast applies to shiftAmount before the multiply, so 2.9 becomes 2 and 30 is
            // passed; -1.5 becomes -1 and -15 is passed; anything between -1 and 1 passes 0.
            hlsColor = KColorMath.ModifyHue(hlsColor, (int)shiftAmount * 15);
            patches[currentPatch].colors[2] = KColorMath.HLStoRGB(hlsColor);
            // Needs at least one main system; every preset built here has exactly one.
            patches[currentPatch].partSys2Ds[0].color = KColorMath.HLStoRGB(hlsColor);
        }

        /// <summary>
        /// Call after Update, so the clear uses the colour blended this frame.
        /// </summary>
        public void Draw()
        {
            // Only clears to the fading background colour; particle systems are drawn elsewhere.
            graphicsDevice.Clear(bkColor);
        }
    }

    /// <summary>
    /// Holds no state; its constructor does nothing.
    /// </summary>
    public class KInput
    {
        public KInput()
        {
        }
    }
}
