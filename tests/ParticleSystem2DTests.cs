using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PolychromeLib;
using Xunit;

namespace Tests
{
    public class ParticleSystem2DTests
    {
        /// <summary>Set up as Visualizer and VisPatch do: Initialize, then a texture, then Activate.</summary>
        static T Ready<T>(Func<SceneGraph, T> make) where T : ParticleSystem2D
        {
            T ps = make(new SceneGraph(new Renderer(GameThread.Device)));
            ps.Initialize();
            ps.texture = new Texture2D(GameThread.Device, 1, 1);
            ps.active = true;
            return ps;
        }

        /// <summary>A patch whose colours were never set leaves its systems their own colour.</summary>
        [Fact]
        public void PatchWithoutColoursKeepsTheSystemsColour()
        {
            GameThread.Run(() =>
            {
                VisPatch patch = new VisPatch("plain");
                patch.AddPartSys2D(new PsFullScreen_1(new SceneGraph(new Renderer(GameThread.Device)), 2));
                patch.Initialize();
                Assert.Equal(Color.White, patch.partSys2Ds[0].color);
            });
        }

        static GameTime Step(double seconds) => new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(seconds));

        static int Alive(ParticleSystem2D ps) => ps.particles.Length - ps.FreeParticleCount;

        static void Pulse(ParticleSystem2D ps, bool bar, bool sixteenth, double seconds = 0)
        {
            MusicTimer.startOfBar = bar;
            MusicTimer.startOf16Note = sixteenth;
            ps.Update(Step(seconds));
        }

        /// <summary>A pulsar emits only on its pulse (1: bar start, 16: sixteenth start, others never) and only while active.</summary>
        [Theory]
        [InlineData(1, true, true, false, 1)]
        [InlineData(1, true, false, true, 0)]
        [InlineData(16, true, false, true, 1)]
        [InlineData(16, true, true, false, 0)]
        [InlineData(4, true, true, true, 0)]
        [InlineData(1, false, true, true, 0)]
        public void OneSpotPulsesOnItsBeat(int pulseTime, bool active, bool bar, bool sixteenth, int emitted)
        {
            GameThread.Run(() =>
            {
                PsOneSpot_1 ps = Ready(g => new PsOneSpot_1(g, 2));
                ps.pulseTime = pulseTime;
                ps.active = active;
                Pulse(ps, bar, sixteenth);
                Assert.Equal(emitted, Alive(ps));
                if (emitted == 1) Assert.Contains(ps.particles, p => p.Active && p.Position == ps.emitPosition);
            });
        }

        /// <summary>One particle per bar at the emit point; the 32-particle pool caps the count.</summary>
        [Fact]
        public void OneSpotFillsItsPoolOfThirtyTwo()
        {
            GameThread.Run(() =>
            {
                PsOneSpot_1 ps = Ready(g => new PsOneSpot_1(g, 2));
                for (int bar = 0; bar < 40; bar++) Pulse(ps, true, false);
                Assert.Equal(32, Alive(ps));
            });
        }

        /// <summary>Each bar start adds 3-15 particles over the screen; they live 9-17 s, then return to the pool.</summary>
        [Fact]
        public void FullScreenFillsAtBarStartAndParticlesLiveNineToSeventeenSeconds()
        {
            GameThread.Run(() =>
            {
                PsFullScreen_1 ps = Ready(g => new PsFullScreen_1(g, 2));
                Pulse(ps, true, false);
                int count = Alive(ps);
                Assert.InRange(count, 3, 15);
                Assert.All(Array.FindAll(ps.particles, p => p.Active), p =>
                {
                    Assert.InRange(p.Position.X, 0f, 1280f);
                    Assert.InRange(p.Position.Y, 0f, 720f);
                });
                Pulse(ps, false, true, 8.9);
                Assert.Equal(count, Alive(ps));
                Pulse(ps, false, true, 8.2);
                Assert.Equal(0, Alive(ps));
            });
        }

        /// <summary>The accent does not pulse; AddParticles adds 1-5 that are gone within 0.15 s.</summary>
        [Fact]
        public void AccentBurstsOnlyWhenAskedAndDiesAtOnce()
        {
            GameThread.Run(() =>
            {
                PsAccent_1 ps = Ready(g => new PsAccent_1(g, 2));
                Pulse(ps, true, true);
                Assert.Equal(0, Alive(ps));
                ps.AddParticles(new Vector2(100, 100));
                Assert.InRange(Alive(ps), 1, 5);
                Pulse(ps, false, false, 0.16);
                Assert.Equal(0, Alive(ps));
            });
        }
    }
}
