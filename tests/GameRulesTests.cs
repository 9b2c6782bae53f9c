using System.Linq;
using Jammer;
using Microsoft.Xna.Framework.Input;
using PolychromeLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules play rests on: note thinning by difficulty, the wrong-note penalty, the handicap,
    /// the energy bar, section completion and the lanes' wrap-around.
    /// </summary>
    public class GameRulesTests
    {
        static JamElement Element(params (int slot, float offset, int bar)[] nodes)
        {
            JamElement element = new JamElement("test", 2, SoundCategory.Bass);
            foreach (var node in nodes)
                element.AddNode(node.slot, node.offset, node.bar);
            return element;
        }

        /// <summary>
        /// A chord (same offset, same bar) keeps its lowest slot, whatever order its notes came in;
        /// the same offset in another bar is no chord. Twice as many hits as notes stay required.
        /// </summary>
        [Fact]
        public void RemoveChordsKeepsTheLowestSlotOfEachChord()
        {
            GameplayTests.Play(1, PlayMode.challenge, screen =>
            {
                JamElement element = Element((2, 0, 1), (0, 0, 1), (1, 0, 1), (1, 4, 1), (2, 0, 2));
                element.activatedNodesRequired = 10;
                GameplayScreen.jammerUI.RemoveChords(new System.Collections.Generic.List<JamElement> { element });

                Assert.Equal(new[] { (0, 0f, 0), (1, 4f, 0), (2, 0f, 1) }, element.nodes.Select(n => (n.slot, n.offset, n.offsetInBars)));
                Assert.Equal(6, element.activatedNodesRequired);
            });
        }

        /// <summary>
        /// Easy (RemoveSomeNodes) drops the two notes after each kept one in a bar, normal
        /// (RemoveSomeNodes_lite) the one after; a note in the next bar is left alone.
        /// </summary>
        [Theory]
        [InlineData(false, new[] { 0f, 3, 6 })]
        [InlineData(true, new[] { 0f, 2, 4, 6 })]
        public void RunsAreThinnedWithinABar(bool lite, float[] kept)
        {
            GameplayTests.Play(1, PlayMode.challenge, screen =>
            {
                JamElement element = Element((0, 0, 1), (1, 1, 1), (2, 2, 1), (0, 3, 1), (1, 4, 1), (2, 5, 1), (0, 6, 1), (1, 1, 2));
                var elements = new System.Collections.Generic.List<JamElement> { element };
                if (lite)
                    GameplayScreen.jammerUI.RemoveSomeNodes_lite(elements);
                else
                    GameplayScreen.jammerUI.RemoveSomeNodes(elements);

                Assert.Equal(kept.Append(1), element.nodes.Select(n => n.offset));
                Assert.Equal(1, element.nodes.Last().offsetInBars);
                Assert.Equal(element.nodes.Count, element.activatedNodesRequired);
            });
        }

        /// <summary>
        /// A wrong note costs 0.1 of a hit on easy, 0.3 on normal, 0.7 on hard and everything on
        /// perfectionist, never going below zero; other levels cost nothing.
        /// </summary>
        [Theory]
        [InlineData(0, 1f, 0.9f)]
        [InlineData(1, 1f, 0.7f)]
        [InlineData(2, 1f, 0.3f)]
        [InlineData(2, 0.5f, 0f)]
        [InlineData(3, 50f, 0f)]
        [InlineData(4, 1f, 1f)]
        public void WrongNoteCostsMoreOnHarderLevels(int difficulty, float before, float after)
        {
            int saved = Options.difficultyLevel;
            try
            {
                Options.difficultyLevel = difficulty;
                JamElement element = Element();
                element.nodesActivated = before;
                element.WrongNote();
                Assert.Equal(after, element.nodesActivated, 5);
            }
            finally
            {
                Options.difficultyLevel = saved;
            }
        }

        /// <summary>
        /// With the handicap on, an element that got 90% of its hits is activated on the fifth bar
        /// it is played (one bar plus four measured), and not before, and counts for the section.
        /// </summary>
        [Theory]
        [InlineData(9, 5, true)]
        [InlineData(8, 5, false)]
        [InlineData(9, 4, false)]
        public void HandicapActivatesANearMissOnTheFifthBar(float hits, int bars, bool activated)
        {
            GameplayTests.Play(1, PlayMode.challenge, screen =>
            {
                JamElement element = Element(Enumerable.Range(0, 10).Select(i => (0, (float)i, 1)).ToArray());
                element.nodesActivated = hits;
                for (int bar = 0; bar < bars; bar++)
                    element.HandicapCheck();

                Assert.Equal(activated, element.activated);
                Assert.Equal(activated ? 1 : 0, screen.musicAI.currentSection.activatedElements);
            });
        }

        /// <summary>
        /// Switched off (as the options screen switches it), the handicap activates no near miss.
        /// </summary>
        [Fact]
        public void HandicapSwitchedOffActivatesNothing()
        {
            GameplayTests.Play(1, PlayMode.challenge, screen =>
            {
                try
                {
                    Options.elementActivationHandicap = false;
                    JamElement element = Element(Enumerable.Range(0, 10).Select(i => (0, (float)i, 1)).ToArray());
                    element.nodesActivated = 9;
                    for (int bar = 0; bar < 5; bar++)
                        element.HandicapCheck();

                    Assert.False(element.activated);
                }
                finally
                {
                    Options.elementActivationHandicap = true;
                }
            });
        }

        /// <summary>
        /// The bar loses 0.02 an update, halved on easy, times 1.32 on hard and times 0.6, 0.7 and
        /// 0.75 on tracks 2, 5 and 8; a hit gives 0.6, a fifth more on easy.
        /// </summary>
        [Theory]
        [InlineData(1, 1, 0.02f, 0.6f)]
        [InlineData(0, 2, 0.006f, 0.72f)]
        [InlineData(1, 5, 0.014f, 0.6f)]
        [InlineData(2, 8, 0.0198f, 0.6f)]
        public void EnergyDrainsByDifficultyAndTrackAndHitsRefillIt(int difficulty, int track, float drain, float hit)
        {
            GameplayTests.Play(track, PlayMode.challenge, screen =>
            {
                JamEnergyBar bar = screen.energyBar;
                bar.Update();
                Assert.Equal(50 - drain, bar.energy, 5);
                bar.NodeActivation();
                Assert.Equal(50 - drain + hit, bar.energy, 5);
            }, difficulty);
        }

        /// <summary>
        /// An element gives 5 and a bar 2, unclamped until the next update caps the energy at 100;
        /// the energy never drops below 0.
        /// </summary>
        [Fact]
        public void EnergyGainsAreCappedAtTheNextUpdateAndEnergyStopsAtZero()
        {
            GameplayTests.Play(1, PlayMode.challenge, screen =>
            {
                JamEnergyBar bar = screen.energyBar;
                bar.energy = 99;
                bar.ElementActivation();
                bar.BarWidgetActivation();
                Assert.Equal(106, bar.energy, 5);
                bar.Update();
                Assert.Equal(100, bar.energy);

                bar.energy = 0.001f;
                bar.Update();
                Assert.Equal(0, bar.energy);
                Assert.Equal(0, bar.scaleY);
            });
        }

        /// <summary>
        /// Every rule a section sets must be met; with none set it is complete at once.
        /// </summary>
        [Theory]
        [InlineData(false, 0, false, 0, true)]
        [InlineData(true, 1, false, 0, false)]
        [InlineData(true, 2, false, 0, true)]
        [InlineData(false, 0, true, 3, false)]
        [InlineData(false, 0, true, 4, true)]
        [InlineData(true, 2, true, 3, false)]
        public void SectionCompletesWhenEveryRuleIsMet(bool byElements, int activations, bool byBars, int bars, bool complete)
        {
            JamSection section = new JamSection();
            section.requiresXNumberOfActivatedElements = byElements;
            section.activatedElementsRequired = 2;
            section.requiresXNumberOfBarsCompleted = byBars;
            section.barsCompletedRequired = 4;
            for (int i = 0; i < activations; i++)
                section.ElementActivated(null);
            section.barCount = bars;
            Assert.Equal(complete, section.ProgressCompleted());
        }

        /// <summary>
        /// Right from the last lane goes to the first and left from the first to the last; a
        /// sustain held in the old lane ends.
        /// </summary>
        [Theory]
        [InlineData(4, Buttons.DPadRight, 0)]
        [InlineData(0, Buttons.DPadLeft, 4)]
        public void LanesWrapAround(int from, Buttons move, int to)
        {
            GameplayTests.Play(1, PlayMode.challenge, screen =>
            {
                Player p = screen.players[GameplayTests.player];
                p.currentChannel = from;
                p.sustainingNodes[1] = true;
                InputHandler.ProcessInput(GameplayTests.player, GameplayTests.Pad(move), GameplayTests.Pad());
                Assert.Equal(to, p.currentChannel);
                Assert.False(p.sustainingNodes[1]);
            });
        }
    }
}
