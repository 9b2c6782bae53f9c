/*
 * Runs a scripted tutorial as an ordered series of text panels, showing one at a time and moving
 * to the next when the shown panel's completion condition holds. Some panels wait for the tutorial
 * confirm press from InputHandler, and others wait for musicAI to report element activations in
 * the current section. Completing certain panels raises a one-shot flag, and Update turns that
 * flag into TutorialSpawn calls, with a second flag so each spawn happens once. Update is meant to
 * run each frame, and Draw renders whichever boxes are active.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using PolychromeLib;

namespace Jammer
{
    class Tutorial
    {
        /// <summary>
        /// Panels in the order they are shown; a panel's index here is its position in the
        /// sequence, and currentTextBox indexes into this list.
        /// </summary>
        List<TextBox> textBoxes;
        MusicAI musicAI;
        
        SpriteBatch spriteBatch;
        SpriteFont spriteFont;

        /// <summary>
        /// Index of the panel now shown; it starts at 0 and only grows, stopping at Count - 1, so
        /// textBoxes[currentTextBox] stays in range.
        /// </summary>
        int currentTextBox;

        ContentManager content;

        /// <summary>
        /// Each "JustFinished" flag is set by TextBoxCompleted when its panel completes and cleared
        /// by Update once the matching spawn runs; the paired "spawned" flag stops that spawn from
        /// ever repeating.
        /// </summary>
        bool buttonsJustFinished;
        bool spawnedBass_1;

        bool activateElement2JustFinished;
        bool spawnedBeat_1;

        bool lagJustFinished;
        
        /// <summary>
        /// Guards the three-element spawn that follows the challenge panel.
        /// </summary>
        bool spawned3Spawn;
        bool challengeJustFinished;

        /// <summary>
        /// CreateTextBoxes must run before textBoxes[0] is read, because the list starts empty and
        /// indexing it would throw; the difficulty level is set on the shared Options class and
        /// stays at 0 after the tutorial.
        /// </summary>
        public Tutorial(ContentManager thisContentManager, MusicAI thisMusicAI,
            SpriteBatch thisSpriteBatch, SpriteFont thisSpriteFont)
        {
            content = thisContentManager;
            musicAI = thisMusicAI;

            spriteBatch = thisSpriteBatch;
            spriteFont = thisSpriteFont;

            textBoxes = new List<TextBox>();

            CreateTextBoxes();
            textBoxes[0].active = true;

            Options.difficultyLevel = 0;
        }

        /// <summary>
        /// The order of the Add calls sets the order of the panels, and each name passed to TextBox
        /// must match a case in TextBoxCompleted; a name with no case never completes, and the
        /// tutorial would stay on that panel.
        /// </summary>
        private void CreateTextBoxes()
        {

            TextBox basics = new TextBox("basics", content);
            basics.text =
                "              Welcome to the Jammer tutorial!\n  \n" +
                "In Jammer, you progress through a piece of music\n" +
                "by playing the notes of musical elements.";
            textBoxes.Add(basics);

            TextBox test = new TextBox("test", content);
            test.text = "test";


            TextBox elements = new TextBox("elements", content);
            elements.text =
                "Music in Jammer is made up of elements.  \n" +
                "Elements are often a bar or two of music \nplayed by a single instrument.\n" +
                "Some Elements are longer, such as solos,\nand some Elements consist of multiple sounds,\n" +
                "such as a drum beat with several drums playing.\n \n" +
                "Elements are color coded. Bass instruments are \n" +
                "always red, drums are blue, etc.\n";
            elements.AddGraphic("tut_element");
            textBoxes.Add(elements);

            TextBox jammer = new TextBox("jammer", content);
            jammer.text =
                "This is the Jammer. It has several buttons\n" +
                "that correspond to buttons on your \n" +
                "gamepad/guitar controller. Press the buttons \n" +
                "when musical notes line up with the Jammer \n" +
                "to play the notes of musical elements.\n" +
                "If using a gamepad, the Jammer has 3 buttons.\n" +
                "In guitar mode, there are 4 buttons. \n" +
                "The Jammer moves left and right to line up with " +
                    "musical elements.\n  \n" +
                "In gamepad mode, move left and right using the D-Pad\n" +
                "or Left Thumbstick.\n" +
                "  \nIn guitar mode, hold down the Orange Button and strum up or\n" +
                "down to move the Jammer.";
            jammer.AddGraphic("tut_jammer");
            textBoxes.Add(jammer);

            TextBox buttons = new TextBox("buttons", content);
            buttons.text =
                "Using a gamepad, you trigger notes using\neither" +
                " the 'X', 'A' and 'B' buttons, or\n" +
                "using the shoulder buttons and the right trigger.\n" +
                "The Left Shoulder Button is the same as 'X', \n" +
                "the Right Should Button is the same as 'A', and\n" +
                "the Right Trigger is the same as 'B'.\n \n" +
                "In guitar mode, you need to hold down the\n" +
                "appropriate fretboard button and strum.\n";
            textBoxes.Add(buttons);

            // First panel that waits on play instead of a press; the bass_1 element it needs is
            // spawned by Update after the buttons panel completes.
            TextBox activateElement = new TextBox("activateElement", content, 2);
            activateElement.text =
                "Play the notes of this element.\n" +
                "As you sucessfully play notes,  \n" +
                "an Energy Bar fills up beneath  \n" +
                "the Jammer. Once an Element's  \n" +
                "Energy Bar is full, it is  \n" +
                "Activated. It will fade away, \n" +
                "and often it's associated  \n" +
                "audio will keep looping.\n\n";
            textBoxes.Add(activateElement);

            // Completing this panel with a press sets activateElement2JustFinished, which makes
            // Update spawn beat_1 for the next panel to use.
            TextBox activateElement2 = new TextBox(
                "activateElement2", content);
            activateElement2.text =
                "When an Element is Activated, a Progress\n" +
                "Token lights up. Once all Progress Tokens are \n" +
                "lit the music progresses to the next section.  \n" +
                "As sections are completed the progress is shown \n" +
                "at the left side of the screen. Once all the \n" +
                "Section Progress Tokens are lit, you have \n" +
                "reached the end of the music track.   \n \n\n";
            activateElement2.AddGraphic("tut_progress");
            textBoxes.Add(activateElement2);

            // Completes only when activatedElements in the current section exceeds 1, so a second
            // activation is needed beyond the one that completed activateElement.
            TextBox activateElement2b = new TextBox(
                "activateElement2b", content, 2);
            activateElement2b.text =
                "Activate another Element  \n" +
                "to progress to the next \n" +
                "section.\n";


            textBoxes.Add(activateElement2b);

            TextBox lag = new TextBox("lag", content);
            lag.text =
                "If it seems like the on-screen notes have already\n" +
                "passed the Jammer when you hear their audio, you\n" +
                "can increase the Video Lag Adjustment in the Options menu.\n\n\n \n\n\n";
            textBoxes.Add(lag);

            TextBox sustain = new TextBox("sustain", content);
            sustain.text =
                "Some notes have 'tails' that stretch beyond the\n" +
                "normal note. These are Sustain Notes. To play a\n" +
                "Sustain Note, press and hold the correct button\nuntil the note has finished.\n";
            sustain.AddGraphic("tut_sustain");
            textBoxes.Add(sustain);

            // Completing this panel spawns bass_3, ep_7 and flute_3, which give the
            // finalActivating panel elements to activate.
            TextBox challenge = new TextBox("challenge", content);
            challenge.text =
                "There are two gameplay modes in Jammer. In\n" +
                "Casual Mode, there is no way to 'fail'.\n" +
                "In Challenge Mode, there is an energy bar at\n" +
                "the right of the screen. The energy level\n" +
                "continuously goes down, but playing notes and\n" +
                "activating Elements makes it go up.\n" +
                "If the Energy Bar goes down to zero, the\ntrack has been failed\n";
            textBoxes.Add(challenge);

            TextBox finalActivating = new TextBox("finalActivating", content, 2);
            finalActivating.text =
                "Activate enough Elements to\ncomplete this section, and to\n" +
                "reach the end of the track.\n";
            textBoxes.Add(finalActivating);

            TextBox moreInfo = new TextBox("moreInfo", content);
            moreInfo.text =
                "For more information, feedback, etc. go to \n" +
                "www.playalong.example\n";
            textBoxes.Add(moreInfo);
        }

        /// <summary>
        /// Completion is checked before the spawns, so a panel finished in this call gets its spawn
        /// in the same call; for example, a confirm press on "buttons" while playListCounter is 1
        /// moves to activateElement and spawns bass_1 on one frame.
        /// </summary>
        public void Update()
        {
            // Only the shown panel is tested, so at most one panel advances per call.
            if (TextBoxCompleted(textBoxes[currentTextBox].name))
            {
                textBoxes[currentTextBox].active = false;
                
                // On the last panel, completion hides it and calls EndTutorial instead of
                // advancing, so currentTextBox stays at the last valid index.
                if (currentTextBox < textBoxes.Count - 1)
                {
                    currentTextBox++;
                    textBoxes[currentTextBox].active = true;
                }

                else
                {
                    EndTutorial();
                }
            }

            // The bass_1 spawn needs playListCounter to equal exactly 1; if it does not,
            // buttonsJustFinished stays set and the check repeats on each call until the counter
            // matches.
            if (buttonsJustFinished && !spawnedBass_1 &&
                musicAI.playListCounter == 1)
            {
                musicAI.TutorialSpawn("bass_1");
                spawnedBass_1 = true;
                buttonsJustFinished = false;
            }

            // Unlike bass_1, beat_1 has no playlist condition, so it spawns in the same call that
            // finishes activateElement2.
            if (activateElement2JustFinished && !spawnedBeat_1)
            {
                musicAI.TutorialSpawn("beat_1");
                spawnedBeat_1 = true;
                activateElement2JustFinished = false;
            }

            // All three elements spawn together in one call, and one flag guards the group.
            if (challengeJustFinished && !spawned3Spawn)
            {
                musicAI.TutorialSpawn("bass_3");
                musicAI.TutorialSpawn("ep_7");
                musicAI.TutorialSpawn("flute_3");
                spawned3Spawn = true;
                challengeJustFinished = false;
            }
        }

        /// <summary>
        /// Returns true if we are ready to move on to the next textBox
        /// </summary>
        private bool TextBoxCompleted(string name)
        {
            // Each press-driven case clears tutorialAPressed when it completes; if it stayed set,
            // the same press would complete the next press-driven panel on the following frame.
            // Gameplay-driven cases clear it as well, so a press made before they complete cannot
            // skip the panel after them.
            switch (name)
            {
                case "basics":
                    if (InputHandler.tutorialAPressed)
                    {
                        InputHandler.tutorialAPressed = false;
                        return true;
                    }
                    break;

                case "elements":
                    if (InputHandler.tutorialAPressed)
                    {
                        InputHandler.tutorialAPressed = false;
                        return true;
                    }
                    break;

                case "jammer":
                    if (InputHandler.tutorialAPressed)
                    {
                        InputHandler.tutorialAPressed = false;
                        return true;
                    }
                    break;

                case "buttons":
                    if (InputHandler.tutorialAPressed)
                    {
                        InputHandler.tutorialAPressed = false;
                        // Only sets the flag; the bass_1 spawn waits in Update for the playlist
                        // counter.
                        buttonsJustFinished = true;
                        return true;
                    }
                    break;

                case "activateElement":
                    // Completes as soon as one element in the current section is activated. A
                    // press made while playing is discarded, so that it cannot complete the next
                    // panel.
                    if (musicAI.currentSection.activatedElements > 0)
                    {
                        InputHandler.tutorialAPressed = false;
                        return true;
                    }
                    break;

                case "activateElement2":
                    if (InputHandler.tutorialAPressed)
                    {
                        // Raising this flag is what triggers the beat_1 spawn in Update.
                        activateElement2JustFinished = true;
                        InputHandler.tutorialAPressed = false;
                        return true;
                    }
                    break;

                case "activateElement2b":
                    // Greater than 1 means at least two activations are counted in musicAI's
                    // current section.
                    if (musicAI.currentSection.activatedElements > 1)
                    {
                        InputHandler.tutorialAPressed = false;
                        return true;
                    }
                    break;

                case "lag":
                    if (InputHandler.tutorialAPressed)
                    {
                        InputHandler.tutorialAPressed = false;
                        lagJustFinished = true;
                        return true;
                    }
                    break;

                case "sustain":
                    if (InputHandler.tutorialAPressed)
                    {
                        InputHandler.tutorialAPressed = false;
                        return true;
                    }
                    break;

                case "challenge":
                    if (InputHandler.tutorialAPressed)
                    {
                        InputHandler.tutorialAPressed = false;
                        // Raising this flag triggers the three spawns in Update.
                        challengeJustFinished = true;
                        return true;
                    }
                    break;

                case "finalActivating":
                    // Both conditions must hold: at least two activations in the current section,
                    // and a playlist counter of 1 or more; by this panel section A is often done
                    // and the counter already past 1.
                    if (musicAI.currentSection.activatedElements > 1 &&
                        musicAI.playListCounter >= 1)
                    {
                        InputHandler.tutorialAPressed = false;
                        return true;
                    }
                    break;

                // Last panel in the list, so its completion leads to EndTutorial in Update.
                case "moreInfo":
                    if (InputHandler.tutorialAPressed)
                    {
                        InputHandler.tutorialAPressed = false;
                        return true;
                    }
                    break;
            }

            // Reached when the panel's condition is not met yet, or when the name matches no case.
            return false;
        }

        private void EndTutorial()
        {

        }

        /// <summary>
        /// All active boxes are drawn within one Begin/End pair. Update switches off the finished
        /// box before it turns on the next one, so normally one box shows. After the last panel
        /// completes, none is active and nothing is drawn.
        /// </summary>
        public void Draw()
        {
            spriteBatch.Begin();
            foreach (TextBox t in textBoxes)
            {
                if (t.active)
                {
                    t.Draw(spriteBatch, spriteFont);
                }
            }
            spriteBatch.End();
        }

    }
}
