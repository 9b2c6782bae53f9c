using PolychromeLib;
using Xunit;

namespace Tests
{
    public class MusicTimerTests
    {
        /// <summary>
        /// A bar is 240000 / bpm - 10 ms; with 10 ms frames and the caller's bar clock counting from
        /// each reported bar start, bars start every barDuration / 10 frames, each with 16 sixteenth
        /// starts, and the 2/4/8-bar counters run bar % 2, % 4 and % 8.
        /// </summary>
        [Theory]
        [InlineData(120f, 1990)]
        [InlineData(60f, 3990)]
        public void CountsBarsSixteenthsAndBarGroups(float bpm, int barMs)
        {
            MusicTimer timer = new MusicTimer();
            timer.Initialize(bpm);
            Assert.Equal(barMs, MusicTimer.barDuration, 3);

            double sinceBar = 0;
            int bars = 0, lastBarFrame = 0, sixteenths = 0;
            for (int frame = 0; MusicTimer.bar < 9 && frame < barMs; frame++)
            {
                timer.Update(10, (float)sinceBar);
                if (MusicTimer.startOf16Note) sixteenths++;
                if (MusicTimer.startOfBar && frame > 0)
                {
                    Assert.Equal(++bars, MusicTimer.bar);
                    Assert.Equal(barMs / 10, frame - lastBarFrame);
                    Assert.Equal(16, sixteenths - 1);
                    Assert.Equal(MusicTimer.bar % 2, MusicTimer.barCounter_2);
                    Assert.Equal(MusicTimer.bar % 4, MusicTimer.barCounter_4);
                    Assert.Equal(MusicTimer.bar % 8, MusicTimer.barCounter_8);
                    lastBarFrame = frame;
                    sixteenths = 1;
                }
                if (MusicTimer.startOfBar) sinceBar = 0;
                sinceBar += 10;
            }
            Assert.Equal(9, bars);
        }

        /// <summary>A sequence list played once from mid-bar waits for the next bar start.</summary>
        [Fact]
        public void SequenceListPlayedOnceMidBarWaitsForTheBar()
        {
            Sequence sequence = new Sequence("solo", "solo", SoundCategory.Bass, 2);
            sequence.PlayOnce();
            MusicTimer.startOfBar = false;
            MusicTimer.startOf16Note = true;
            sequence.Update(null);
            Assert.Equal(-1, sequence.sListcounter);
            Assert.True(sequence.playingOnce);
        }
    }
}
