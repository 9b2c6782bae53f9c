/*
 * Loads every texture, font, model and effect named here through the running game's Content
 * manager and checks that each is usable. It also runs every level script and checks that the
 * sound bank opened for that level resolves each cue the script names. All work runs inside
 * GameThread.Run, which supplies the Game and its Content.
 */
using System;
using System.Linq;
using Jammer;
using Microsoft.Xna.Framework.Graphics;
using PolychromeLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The blank placeholders of Jammer/Content, loaded and drawn as the game loads and draws them.
    /// </summary>
    public class ContentTests
    {
        /// <summary>
        /// Paths under "Textures/"; each must load with a positive width.
        /// </summary>
        static readonly string[] textures =
        {
            "blank", "background_2", "UI/controls", "UI/energyBar", "UI/energyBarFrame", "UI/progressTokenOff",
            "UI/progressTokenOn", "UI/progressToken_time", "UI/progressToken_time_inner", "UI/sectionTokenOn",
            "UI/sectionTokenOff", "Particles/sparkle_1", "Particles/spiral_1", "Particles/spiral_2",
            "Particles/flare_1", "Particles/flare_2", "Particles/circle_rim", "Particles/wavy_1", "Particles/wavy_2",
            "Particles/wavy_3", "Particles/diamonds_1", "Particles/squigleCoin_1", "Particles/tieDie_1",
        };

        /// <summary>
        /// Paths under "Models/UI/"; each model has to have exactly one mesh with exactly one
        /// effect, and that effect has to be a BasicEffect.
        /// </summary>
        static readonly string[] models =
        {
            "jammer", "jammerSlot0", "jammerSlot1", "jammerSlot2", "jammerGtr", "jammerGtrSlot0", "jammerGtrSlot1",
            "jammerGtrSlot2", "jammerGtrSlot3", "gem", "gemSustain", "sustainBar", "panel", "panelHead", "panelTail",
            "channelBack", "elementEnergyBar", "elementEnergyBarHolder",
        };

        /// <summary>
        /// Indexed by level − 1, so the tutorial, last in the list, is level 11.
        /// </summary>
        static readonly Func<JamLevel>[] scripts =
        {
            Script_Level_1.RunScript, Script_Level_2.RunScript, Script_Level_3.RunScript, Script_Level_4.RunScript,
            Script_Level_5.RunScript, Script_Level_6.RunScript, Script_Level_7.RunScript, Script_Level_8.RunScript,
            Script_Level_9.RunScript, Script_Level_10.RunScript, Script_Level_tutorial.RunScript,
        };

        [Fact]
        public void EveryTextureFontModelAndEffectLoads()
        {
            GameThread.Run(() =>
            {
                var content = GameThread.Game.Content;
                foreach (string name in textures)
                    Assert.True(content.Load<Texture2D>("Textures/" + name).Width > 0);
                // Each font has to give a positive width for a sample string with letters, digits,
                // a space, a hyphen and a tilde.
                foreach (string name in new[] { "menufont", "menufontSmall", "gamefont", "debugfont" })
                    Assert.True(content.Load<SpriteFont>("Fonts/" + name).MeasureString("Jammer 1-2 ~").X > 0);
                foreach (string name in models)
                    Assert.IsType<BasicEffect>(content.Load<Model>("Models/UI/" + name).Meshes.Single().Effects.Single());
                // Darken_1 only needs a first technique with a first pass.
                Assert.NotNull(content.Load<Effect>("Effects/Darken_1").Techniques[0].Passes[0]);
                Effect ambient = content.Load<Effect>("Effects/Ambient");
                // Ambient is looked up by name, so both the AmbientLight technique and the
                // matWorldViewProj parameter have to exist.
                Assert.NotNull(ambient.Techniques["AmbientLight"]);
                Assert.NotNull(ambient.Parameters["matWorldViewProj"]);
            });
        }

        /// <summary>
        /// Every cue a level can play - its elements' own cues and sequence lists, its sections'
        /// scheduled and transition cues - is in the sound bank the game opens for it (the tutorial,
        /// level 11, plays from Level_7's).
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        [InlineData(7)]
        [InlineData(8)]
        [InlineData(9)]
        [InlineData(10)]
        [InlineData(11)]
        public void EachLevelsSoundBankHoldsEveryCueItsScriptAsksFor(int level)
        {
            GameThread.Run(() =>
            {
                // Runs the level's script to build the JamLevel whose cue names are collected
                // below.
                JamLevel jam = scripts[level - 1]();
                // Level 11 opens the Level_7 bank; every other level opens its own.
                string bank = "Level_" + (level == 11 ? 7 : level);
                AudioManager audio = new AudioManager();
                // The folder and the bank name are both built from the bank string, e.g.
                // "Content/Audio/Level_3/" and "JammerAudio_Level_3".
                audio.Initialize(120f, "Content/Audio/" + bank + "/", "JammerAudio_" + bank);
                // Takes each element's sequence, expanded into its sequenceList when
                // useSequenceList is set, and adds each section's transition-in, transition-out
                // and one-shot cue names. Nulls are dropped and duplicates removed.
                var cues = jam.elements.Select(element => element.sequence)
                    .SelectMany(sequence => sequence.useSequenceList ? sequence.sequenceList.ToArray() : new[] { sequence })
                    .Select(sequence => sequence.cueName)
                    .Concat(jam.sections.SelectMany(section => section.transitionInCues.Concat(section.transitionOutCues)
                        .Concat(section.scheduledCuesOneShot.Select(cue => cue.name))))
                    .Where(name => name != null).Distinct().ToList();
                // Guards against an empty list, which would let the loop below pass without
                // checking anything.
                Assert.NotEmpty(cues);
                foreach (string name in cues)
                    Assert.Equal(name, audio.soundBank.GetCue(name).Name);
                // Shuts the audio down inside each case, so the next level opens its bank afresh.
                audio.ShutdownAudio();
            });
        }
    }
}
