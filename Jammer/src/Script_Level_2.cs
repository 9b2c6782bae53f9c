/*
 * Builds one complete JamLevel in a single static call. It creates each JamElement with its notes
 * and registers it with the level, then appends the sections, configures them through the level's
 * sections list, and finally fixes the play order by section index. Sections reach elements in two
 * ways: by name string in backingTracks, initialSpawnElements, spawnOrder and the scheduled lists,
 * and by object reference through AddStickyElement, so a name and its element must stay in step.
 * Every element with notes follows one order: construct with name, bar count and SoundCategory,
 * set any sequence list or flags, add the notes, call DetermineNodesRequired, then hand it to
 * level.AddElement.
 */
using PolychromeLib;

namespace Jammer
{
    /// <summary>
    /// Holds no fields, so nothing is kept between calls, and each call to RunScript builds a new
    /// JamLevel with its own new JamElement instances.
    /// </summary>
    public static class Script_Level_2
    {
        /// <summary>
        /// All chart data here is literal: every note is one AddNode or AddSustainNode call, so
        /// changing a chart means editing, adding or removing those calls inside the block of the
        /// matching element.
        /// </summary>
        public static JamLevel RunScript()
        {
            // Every element is added to this level before the first section is created, so any
            // name that a section lists below refers to an element already added earlier in this
            // method.
            JamLevel level = new JamLevel();

            // The intro has no notes and no DetermineNodesRequired call. It is only ever used as a
            // backing track.
            JamElement element_intro = new JamElement("intro", 4, SoundCategory.ScDrums);
            // Unlike every other element, intro gets no AddNode call at all, and section 1 is the
            // only section that names it, as its single backing track.
            level.AddElement(element_intro);

            // ride_1 is one bar of eight evenly spaced notes, all in lane 2, at positions 0, 2, 4
            // and so on up to 14, a step of 2. Section 3 is the only section that names it, as a
            // backing track.
            JamElement element_ride_1 = new JamElement("ride_1", 1, SoundCategory.ScDrumsPercusion);
            // Each AddNode takes a lane from 0 to 3 and a position inside the bar. Calls without a
            // third argument form the first bar, and the third argument numbers the bars after it,
            // up to the bar count passed to the constructor.
            element_ride_1.AddNode(2, 0.0f);
            element_ride_1.AddNode(2, 2.0f);
            element_ride_1.AddNode(2, 4.0f);
            element_ride_1.AddNode(2, 6.0f);
            element_ride_1.AddNode(2, 8.0f);
            element_ride_1.AddNode(2, 10.0f);
            element_ride_1.AddNode(2, 12.0f);
            element_ride_1.AddNode(2, 14.0f);
            // Called only after the last AddNode, so that every note added above is counted.
            element_ride_1.DetermineNodesRequired();
            level.AddElement(element_ride_1);

            JamElement element_tomFill = new JamElement("tomFill", 1, SoundCategory.ScBass);
            // Here every note carries bar 2, so the first bar of this element has no notes.
            element_tomFill.AddNode(3, 6.0f, 2);
            // The lanes step down across the fill: lane 3 at position 6, lane 2 at 7, lane 1 at 8,
            // 10 and 12, and lane 0 at 14. Section 4 names tomFill as a backing track.
            element_tomFill.AddNode(2, 7.0f, 2);
            element_tomFill.AddNode(1, 8.0f, 2);
            element_tomFill.AddNode(1, 10.0f, 2);
            element_tomFill.AddNode(1, 12.0f, 2);
            element_tomFill.AddNode(0, 14.0f, 2);
            // Every element except intro runs DetermineNodesRequired directly before
            // level.AddElement, so a new element should keep both calls at the end of its block.
            element_tomFill.DetermineNodesRequired();
            level.AddElement(element_tomFill);

            // The SoundCategory argument is chosen separately from the name. Every bass element
            // here passes ScDrumsKick, and the beat elements pass ScBrass. Bar 1 of bass_1 spreads
            // five notes over lanes 1, 0, 1, 1 and 3 at positions 0, 4, 8, 10 and 12.
            JamElement element_bass_1 = new JamElement("bass_1", 2, SoundCategory.ScDrumsKick);
            element_bass_1.AddNode(1, 0.0f);
            element_bass_1.AddNode(0, 4.0f);
            element_bass_1.AddNode(1, 8.0f);
            element_bass_1.AddNode(1, 10.0f);
            element_bass_1.AddNode(3, 12.0f);
            // The notes with bar 2 begin here, so bar 1 holds five notes and bar 2 holds five.
            element_bass_1.AddNode(2, 0.0f, 2);
            element_bass_1.AddNode(2, 2.0f, 2);
            element_bass_1.AddNode(2, 4.0f, 2);
            element_bass_1.AddNode(2, 6.0f, 2);
            element_bass_1.AddNode(3, 7.0f, 2);
            element_bass_1.DetermineNodesRequired();
            // bass_1 appears in six sections. It spawns and is sticky in section 2, and it is a
            // backing track in sections 5, 8, 9, 10 and 12, so a change to its notes or its name
            // reaches all of them.
            level.AddElement(element_bass_1);

            // Twelve notes, six per bar, and both bars use the same positions 0, 2, 4, 6, 8 and
            // 12. The lanes climb across each bar: 0, 0, 1, 1, 2, 3 in bar 1 and 0, 1, 2, 2, 3, 3
            // in bar 2.
            JamElement element_bass_2 = new JamElement("bass_2", 2, SoundCategory.ScDrumsKick);
            element_bass_2.AddNode(0, 0.0f);
            element_bass_2.AddNode(0, 2.0f);
            element_bass_2.AddNode(1, 4.0f);
            element_bass_2.AddNode(1, 6.0f);
            element_bass_2.AddNode(2, 8.0f);
            element_bass_2.AddNode(3, 12.0f);
            element_bass_2.AddNode(0, 0.0f, 2);
            element_bass_2.AddNode(1, 2.0f, 2);
            element_bass_2.AddNode(2, 4.0f, 2);
            element_bass_2.AddNode(2, 6.0f, 2);
            element_bass_2.AddNode(3, 8.0f, 2);
            element_bass_2.AddNode(3, 12.0f, 2);
            element_bass_2.DetermineNodesRequired();
            level.AddElement(element_bass_2);

            // bass_3 walks down one lane at a time. Bar 1 has five lane-3 notes followed by five
            // lane-2 notes. Bar 2 has four lane-1 notes followed by three lane-0 notes, giving
            // seventeen notes in all.
            JamElement element_bass_3 = new JamElement("bass_3", 2, SoundCategory.ScDrumsKick);
            element_bass_3.AddNode(3, 0.0f);
            element_bass_3.AddNode(3, 1.0f);
            element_bass_3.AddNode(3, 3.0f);
            element_bass_3.AddNode(3, 4.0f);
            element_bass_3.AddNode(3, 6.0f);
            element_bass_3.AddNode(2, 7.0f);
            element_bass_3.AddNode(2, 11.0f);
            element_bass_3.AddNode(2, 12.0f);
            element_bass_3.AddNode(2, 14.0f);
            element_bass_3.AddNode(2, 16.0f);
            element_bass_3.AddNode(1, 0.0f, 2);
            element_bass_3.AddNode(1, 2.0f, 2);
            element_bass_3.AddNode(1, 4.0f, 2);
            element_bass_3.AddNode(1, 6.0f, 2);
            element_bass_3.AddNode(0, 8.0f, 2);
            element_bass_3.AddNode(0, 10.0f, 2);
            element_bass_3.AddNode(0, 12.0f, 2);
            element_bass_3.DetermineNodesRequired();
            level.AddElement(element_bass_3);

            // bass_4 places exactly one note in each of its eight bars, always lane 1 at position
            // 0. The first call omits the bar argument, and the calls for bars 2 to 8 pass it.
            JamElement element_bass_4 = new JamElement("bass_4", 8, SoundCategory.ScDrumsKick);
            // The sequence list has one entry per bar, giving 8 entries for an 8-bar element. Bars
            // marked "x" carry no named clip. bass_4a appears twice, so that clip is reused.
            element_bass_4.BuildSequenceList("bass_4a", "x", "bass_4a", "x", "bass_4c", "x", "bass_4d", "x");
            // The notes come only after BuildSequenceList. Every element here that has a sequence
            // list keeps that order, so a new sequence list belongs before the first AddNode call.
            element_bass_4.AddNode(1, 0.0f);
            element_bass_4.AddNode(1, 0.0f, 2);
            element_bass_4.AddNode(1, 0.0f, 3);
            element_bass_4.AddNode(1, 0.0f, 4);
            element_bass_4.AddNode(1, 0.0f, 5);
            element_bass_4.AddNode(1, 0.0f, 6);
            element_bass_4.AddNode(1, 0.0f, 7);
            element_bass_4.AddNode(1, 0.0f, 8);
            element_bass_4.DetermineNodesRequired();
            // bass_4 appears only once, as a backing track in section 6, together with beat_3 and
            // organ_4.
            level.AddElement(element_bass_4);

            // The beat elements hold a single note at the start of the first bar. They are used as
            // backing tracks in the sections below.
            JamElement element_beat_1 = new JamElement("beat_1", 1, SoundCategory.ScBrass);
            // The five beat elements all hold the same single note, lane 1 at 0. beat_1, beat_3
            // and beat_4 get 1 bar, and beat_2 and beat_5 get 2, so the name and the bar count are
            // the only differences between them.
            element_beat_1.AddNode(1, 0.0f);
            element_beat_1.DetermineNodesRequired();
            level.AddElement(element_beat_1);

            JamElement element_beat_2 = new JamElement("beat_2", 2, SoundCategory.ScBrass);
            element_beat_2.AddNode(1, 0.0f);
            element_beat_2.DetermineNodesRequired();
            level.AddElement(element_beat_2);

            // beat_3 is named only in section 6, as a backing track.
            JamElement element_beat_3 = new JamElement("beat_3", 1, SoundCategory.ScBrass);
            element_beat_3.AddNode(1, 0.0f);
            element_beat_3.DetermineNodesRequired();
            level.AddElement(element_beat_3);

            // beat_4 is the beat backing track shared by sections 8, 9 and 10.
            JamElement element_beat_4 = new JamElement("beat_4", 1, SoundCategory.ScBrass);
            element_beat_4.AddNode(1, 0.0f);
            element_beat_4.DetermineNodesRequired();
            level.AddElement(element_beat_4);

            // beat_5 is a two-bar single-note element and the only backing track of section 11.
            JamElement element_beat_5 = new JamElement("beat_5", 2, SoundCategory.ScBrass);
            element_beat_5.AddNode(1, 0.0f);
            element_beat_5.DetermineNodesRequired();
            level.AddElement(element_beat_5);

            // brass_1 has one note in bar 1, lane 0 at position 4, so that bar is empty before
            // position 4. Bar 2 holds lane 1 at 0, 1 and 2, then lane 2 at 6. Both s12 and s13 use
            // brass_1 as a backing track.
            JamElement element_brass_1 = new JamElement("brass_1", 2, SoundCategory.ScDrumsClosedHat);
            element_brass_1.AddNode(0, 4.0f);
            element_brass_1.AddNode(1, 0.0f, 2);
            element_brass_1.AddNode(1, 1.0f, 2);
            element_brass_1.AddNode(1, 2.0f, 2);
            element_brass_1.AddNode(2, 6.0f, 2);
            element_brass_1.DetermineNodesRequired();
            level.AddElement(element_brass_1);

            // brass_2 plays two chords per bar, at positions 0 and 6, which gives 32 nodes over
            // eight bars. Bar 1 is 1+2 then 2+3, and bar 2 reverses that. Bars 3 and 4 repeat bars
            // 1 and 2. Bar 5 is 1+2 then 0+1, bars 6 and 7 are 0+1 then 1+2, and bar 8 repeats bar
            // 1.
            JamElement element_brass_2 = new JamElement("brass_2", 8, SoundCategory.ScDrumsClosedHat);
            element_brass_2.BuildSequenceList("brass_2a", "x", "x", "x", "brass_2b", "x", "x", "x");
            element_brass_2.AddNode(1, 0.0f);
            // Two nodes at the same position in different lanes form a chord that is played
            // together. This pattern continues through the whole element.
            element_brass_2.AddNode(2, 0.0f);
            element_brass_2.AddNode(2, 6.0f);
            element_brass_2.AddNode(3, 6.0f);
            element_brass_2.AddNode(2, 0.0f, 2);
            element_brass_2.AddNode(3, 0.0f, 2);
            element_brass_2.AddNode(1, 6.0f, 2);
            element_brass_2.AddNode(2, 6.0f, 2);
            element_brass_2.AddNode(1, 0.0f, 3);
            element_brass_2.AddNode(2, 0.0f, 3);
            element_brass_2.AddNode(2, 6.0f, 3);
            element_brass_2.AddNode(3, 6.0f, 3);
            element_brass_2.AddNode(2, 0.0f, 4);
            element_brass_2.AddNode(3, 0.0f, 4);
            element_brass_2.AddNode(1, 6.0f, 4);
            element_brass_2.AddNode(2, 6.0f, 4);
            element_brass_2.AddNode(1, 0.0f, 5);
            element_brass_2.AddNode(2, 0.0f, 5);
            element_brass_2.AddNode(0, 6.0f, 5);
            element_brass_2.AddNode(1, 6.0f, 5);
            element_brass_2.AddNode(0, 0.0f, 6);
            element_brass_2.AddNode(1, 0.0f, 6);
            element_brass_2.AddNode(1, 6.0f, 6);
            element_brass_2.AddNode(2, 6.0f, 6);
            element_brass_2.AddNode(0, 0.0f, 7);
            element_brass_2.AddNode(1, 0.0f, 7);
            element_brass_2.AddNode(1, 6.0f, 7);
            element_brass_2.AddNode(2, 6.0f, 7);
            element_brass_2.AddNode(1, 0.0f, 8);
            element_brass_2.AddNode(2, 0.0f, 8);
            element_brass_2.AddNode(2, 6.0f, 8);
            element_brass_2.AddNode(3, 6.0f, 8);
            element_brass_2.DetermineNodesRequired();
            // Each brass_2 chord matches the organ_4 chord at the same bar and position. For
            // example, bar 5 of both is 1+2 at 0 and 0+1 at 6. Both appear in section 6, organ_4
            // as a backing track and brass_2 as a spawn, so editing one chart without the other
            // makes the two parts disagree.
            level.AddElement(element_brass_2);

            // The first six calls stay in lanes 0 and 1: lane 0 at 2, 4 and 6, lane 1 at 8, the
            // four-argument sustain call in lane 1 at 10, and lane 1 at 14. The remaining calls
            // pass bar 2: lane 2 at 0, 2, 4 and 6, then five-argument sustain calls in lane 3 at 8
            // and lane 2 at 12.
            JamElement element_flute_1 = new JamElement("flute_1", 2, SoundCategory.ScDrumPad);
            element_flute_1.AddNode(0, 2.0f);
            element_flute_1.AddNode(0, 4.0f);
            element_flute_1.AddNode(0, 6.0f);
            element_flute_1.AddNode(1, 8.0f);
            // Sustain nodes add a held note. The trailing integers are passed through as they
            // stand, and the calls with an extra final 0 use the five-argument overload.
            element_flute_1.AddSustainNode(1, 10.0f, 2, 0);
            element_flute_1.AddNode(1, 14.0f);
            element_flute_1.AddNode(2, 0.0f, 2);
            element_flute_1.AddNode(2, 2.0f, 2);
            element_flute_1.AddNode(2, 4.0f, 2);
            element_flute_1.AddNode(2, 6.0f, 2);
            element_flute_1.AddSustainNode(3, 8.0f, 2, 3, 0);
            element_flute_1.AddSustainNode(2, 12.0f, 2, 3, 0);
            element_flute_1.DetermineNodesRequired();
            level.AddElement(element_flute_1);

            // flute_2 is two bars with one note at lane 1, position 0, the same shape as beat_2,
            // beat_5, sitar_1, sitar_2 and sitar_4. Only the name and the SoundCategory tell these
            // elements apart.
            JamElement element_flute_2 = new JamElement("flute_2", 2, SoundCategory.ScDrumPad);
            element_flute_2.AddNode(1, 0.0f);
            element_flute_2.DetermineNodesRequired();
            level.AddElement(element_flute_2);

            // Five notes alternate between lanes 1 and 2 at positions 2, 3, 5, 6 and 8. The
            // element is built with two bars, and none of these calls passes a bar argument.
            JamElement element_gtr_1 = new JamElement("gtr_1", 2, SoundCategory.ScWinner);
            element_gtr_1.AddNode(1, 2.0f);
            element_gtr_1.AddNode(2, 3.0f);
            element_gtr_1.AddNode(1, 5.0f);
            element_gtr_1.AddNode(2, 6.0f);
            element_gtr_1.AddNode(2, 8.0f);
            element_gtr_1.DetermineNodesRequired();
            // Section 5 spawns gtr_1 at the start and holds it sticky, alongside organ_2.
            level.AddElement(element_gtr_1);

            // gtr_4 alternates two bar shapes. Odd bars hit positions 0 and 4 in one lane and 6 in
            // another, three notes each. Even bars hit 0, 2 and 4 in one lane and 6 in another,
            // four notes each. That gives 28 notes over eight bars.
            JamElement element_gtr_4 = new JamElement("gtr_4", 8, SoundCategory.ScWinner);
            element_gtr_4.BuildSequenceList("gtr_4a", "x", "x", "x", "gtr_4b", "x", "x", "x");
            element_gtr_4.AddNode(1, 0.0f);
            element_gtr_4.AddNode(1, 4.0f);
            element_gtr_4.AddNode(2, 6.0f);
            element_gtr_4.AddNode(2, 0.0f, 2);
            element_gtr_4.AddNode(2, 2.0f, 2);
            element_gtr_4.AddNode(2, 4.0f, 2);
            element_gtr_4.AddNode(1, 6.0f, 2);
            element_gtr_4.AddNode(1, 0.0f, 3);
            element_gtr_4.AddNode(1, 4.0f, 3);
            element_gtr_4.AddNode(2, 6.0f, 3);
            element_gtr_4.AddNode(2, 0.0f, 4);
            element_gtr_4.AddNode(2, 2.0f, 4);
            element_gtr_4.AddNode(2, 4.0f, 4);
            element_gtr_4.AddNode(1, 6.0f, 4);
            element_gtr_4.AddNode(1, 0.0f, 5);
            element_gtr_4.AddNode(1, 4.0f, 5);
            element_gtr_4.AddNode(0, 6.0f, 5);
            element_gtr_4.AddNode(0, 0.0f, 6);
            element_gtr_4.AddNode(0, 2.0f, 6);
            element_gtr_4.AddNode(0, 4.0f, 6);
            element_gtr_4.AddNode(1, 6.0f, 6);
            element_gtr_4.AddNode(0, 0.0f, 7);
            element_gtr_4.AddNode(0, 4.0f, 7);
            element_gtr_4.AddNode(1, 6.0f, 7);
            element_gtr_4.AddNode(1, 0.0f, 8);
            element_gtr_4.AddNode(1, 2.0f, 8);
            element_gtr_4.AddNode(1, 4.0f, 8);
            element_gtr_4.AddNode(2, 6.0f, 8);
            element_gtr_4.DetermineNodesRequired();
            // At positions 0 and 6, each gtr_4 note lies in the lower lane of the brass_2 chord at
            // the same spot. For example, in bar 5 lane 1 at 0 sits under the 1+2 chord and lane 0
            // at 6 sits under the 0+1 chord. Section 6 spawns the two elements together.
            level.AddElement(element_gtr_4);

            // gtrSolo_1 is the only element built with twelve bars.
            JamElement element_gtrSolo_1 = new JamElement("gtrSolo_1", 12, SoundCategory.ScWinner);
            // Twelve sequence entries match the 12 bars given to the constructor, with a named
            // clip at bars 1, 5 and 9.
            element_gtrSolo_1.BuildSequenceList("gtrSolo_1a", "x", "x", "x", "gtrSolo_1b", "x", "x", "x", "gtrSolo_1c", "x", "x", "x");
            // Bar 1 is a run of sixteen notes, one on every whole position from 0 to 15. It is the
            // densest bar of the solo.
            element_gtrSolo_1.AddNode(0, 0.0f);
            element_gtrSolo_1.AddNode(1, 1.0f);
            element_gtrSolo_1.AddNode(2, 2.0f);
            element_gtrSolo_1.AddNode(0, 3.0f);
            element_gtrSolo_1.AddNode(1, 4.0f);
            element_gtrSolo_1.AddNode(2, 5.0f);
            element_gtrSolo_1.AddNode(3, 6.0f);
            element_gtrSolo_1.AddNode(2, 7.0f);
            element_gtrSolo_1.AddNode(1, 8.0f);
            element_gtrSolo_1.AddNode(0, 9.0f);
            element_gtrSolo_1.AddNode(1, 10.0f);
            element_gtrSolo_1.AddNode(2, 11.0f);
            element_gtrSolo_1.AddNode(0, 12.0f);
            element_gtrSolo_1.AddNode(2, 13.0f);
            element_gtrSolo_1.AddNode(1, 14.0f);
            element_gtrSolo_1.AddNode(2, 15.0f);
            // Bar 2 holds a single note, lane 3 at 0, which gives a rest after the bar-1 run.
            element_gtrSolo_1.AddNode(3, 0.0f, 2);
            // Bar 3 has six notes, all between positions 0 and 7.
            element_gtrSolo_1.AddNode(3, 0.0f, 3);
            element_gtrSolo_1.AddNode(0, 1.0f, 3);
            element_gtrSolo_1.AddNode(1, 2.0f, 3);
            element_gtrSolo_1.AddNode(0, 3.0f, 3);
            element_gtrSolo_1.AddNode(2, 4.0f, 3);
            element_gtrSolo_1.AddNode(1, 7.0f, 3);
            // The five-argument sustain call is grouped with the bar-4 calls and is followed by
            // one plain bar-4 note at position 4.
            element_gtrSolo_1.AddSustainNode(1, 2.0f, 4, 2, 0);
            element_gtrSolo_1.AddNode(2, 4.0f, 4);
            // Bar 5 has twelve notes. Five fall on positions 0 to 4, then lane 1 plays at 10, then
            // lane 0 plays at 11, 12, 13, 14, 15 and 15.5.
            element_gtrSolo_1.AddNode(0, 0.0f, 5);
            element_gtrSolo_1.AddNode(3, 1.0f, 5);
            element_gtrSolo_1.AddNode(2, 2.0f, 5);
            element_gtrSolo_1.AddNode(0, 3.0f, 5);
            element_gtrSolo_1.AddNode(0, 4.0f, 5);
            element_gtrSolo_1.AddNode(1, 10.0f, 5);
            element_gtrSolo_1.AddNode(0, 11.0f, 5);
            element_gtrSolo_1.AddNode(0, 12.0f, 5);
            element_gtrSolo_1.AddNode(0, 13.0f, 5);
            element_gtrSolo_1.AddNode(0, 14.0f, 5);
            element_gtrSolo_1.AddNode(0, 15.0f, 5);
            // 15.5 is a half step between positions 15 and the end of the bar, and the solo also
            // uses 13.5 and 14.5 in bar 8. Positions are floats for this reason.
            element_gtrSolo_1.AddNode(0, 15.5f, 5);
            // Bar 6 holds three notes spaced four apart, at 4, 8 and 12.
            element_gtrSolo_1.AddNode(0, 4.0f, 6);
            element_gtrSolo_1.AddNode(2, 8.0f, 6);
            element_gtrSolo_1.AddNode(1, 12.0f, 6);
            // Bar 7 fills every whole position from 2 to 15, fourteen notes in all.
            element_gtrSolo_1.AddNode(3, 2.0f, 7);
            element_gtrSolo_1.AddNode(2, 3.0f, 7);
            element_gtrSolo_1.AddNode(1, 4.0f, 7);
            element_gtrSolo_1.AddNode(2, 5.0f, 7);
            element_gtrSolo_1.AddNode(1, 6.0f, 7);
            element_gtrSolo_1.AddNode(0, 7.0f, 7);
            element_gtrSolo_1.AddNode(2, 8.0f, 7);
            element_gtrSolo_1.AddNode(3, 9.0f, 7);
            element_gtrSolo_1.AddNode(0, 10.0f, 7);
            element_gtrSolo_1.AddNode(2, 11.0f, 7);
            element_gtrSolo_1.AddNode(1, 12.0f, 7);
            element_gtrSolo_1.AddNode(1, 13.0f, 7);
            element_gtrSolo_1.AddNode(2, 14.0f, 7);
            element_gtrSolo_1.AddNode(1, 15.0f, 7);
            // Bar 8 covers the whole positions from 0 to 8 with nine notes before the two
            // half-step notes that end it.
            element_gtrSolo_1.AddNode(0, 0.0f, 8);
            element_gtrSolo_1.AddNode(3, 1.0f, 8);
            element_gtrSolo_1.AddNode(2, 2.0f, 8);
            element_gtrSolo_1.AddNode(0, 3.0f, 8);
            element_gtrSolo_1.AddNode(2, 4.0f, 8);
            element_gtrSolo_1.AddNode(3, 5.0f, 8);
            element_gtrSolo_1.AddNode(0, 6.0f, 8);
            element_gtrSolo_1.AddNode(2, 7.0f, 8);
            element_gtrSolo_1.AddNode(1, 8.0f, 8);
            // Two off-step notes at 13.5 and 14.5 close bar 8 of the solo.
            element_gtrSolo_1.AddNode(0, 13.5f, 8);
            element_gtrSolo_1.AddNode(1, 14.5f, 8);
            // Bar 9 has three notes at 0, 1 and 2, and one more at 14.
            element_gtrSolo_1.AddNode(2, 0.0f, 9);
            element_gtrSolo_1.AddNode(1, 1.0f, 9);
            element_gtrSolo_1.AddNode(3, 2.0f, 9);
            element_gtrSolo_1.AddNode(0, 14.0f, 9);
            // Bar 10 stays in lane 1 except for a lane-2 note at 1. Lane 1 plays at 0, 2, 4, 6, 7,
            // 9, 10 and 12.
            element_gtrSolo_1.AddNode(1, 0.0f, 10);
            element_gtrSolo_1.AddNode(2, 1.0f, 10);
            element_gtrSolo_1.AddNode(1, 2.0f, 10);
            element_gtrSolo_1.AddNode(1, 4.0f, 10);
            element_gtrSolo_1.AddNode(1, 6.0f, 10);
            element_gtrSolo_1.AddNode(1, 7.0f, 10);
            element_gtrSolo_1.AddNode(1, 9.0f, 10);
            element_gtrSolo_1.AddNode(1, 10.0f, 10);
            element_gtrSolo_1.AddNode(1, 12.0f, 10);
            // Bar 11 has nine notes: three early ones at 0, 2 and 3, then every whole position
            // from 10 to 15.
            element_gtrSolo_1.AddNode(0, 0.0f, 11);
            element_gtrSolo_1.AddNode(1, 2.0f, 11);
            element_gtrSolo_1.AddNode(2, 3.0f, 11);
            element_gtrSolo_1.AddNode(0, 10.0f, 11);
            element_gtrSolo_1.AddNode(1, 11.0f, 11);
            element_gtrSolo_1.AddNode(0, 12.0f, 11);
            element_gtrSolo_1.AddNode(2, 13.0f, 11);
            element_gtrSolo_1.AddNode(0, 14.0f, 11);
            element_gtrSolo_1.AddNode(3, 15.0f, 11);
            // This five-argument sustain at position 0 is the only gtrSolo_1 call that passes bar
            // 12, and it closes the solo.
            element_gtrSolo_1.AddSustainNode(2, 0.0f, 12, 3, 0);
            element_gtrSolo_1.DetermineNodesRequired();
            level.AddElement(element_gtrSolo_1);

            // organ_2 runs four bars in two shapes. Bars 1 and 3 are identical, with nine lane 0+1
            // chords at 2, 3, 4, 6, 7, 9, 10, 12 and 14, or 18 nodes each. Bars 2 and 4 are
            // identical, with lane 1+2 chords at 2, 3, 4 and 6 and then a lane 2+3 chord at 7, or
            // 10 nodes each. That gives 56 nodes.
            JamElement element_organ_2 = new JamElement("organ_2", 4, SoundCategory.ScOrgan);
            // The organ parts pair lanes 0 and 1 (or 1 and 2, 2 and 3) at the same positions, so
            // every hit here is a two-lane chord.
            element_organ_2.AddNode(0, 2.0f);
            element_organ_2.AddNode(1, 2.0f);
            element_organ_2.AddNode(0, 3.0f);
            element_organ_2.AddNode(1, 3.0f);
            element_organ_2.AddNode(0, 4.0f);
            element_organ_2.AddNode(1, 4.0f);
            element_organ_2.AddNode(0, 6.0f);
            element_organ_2.AddNode(1, 6.0f);
            element_organ_2.AddNode(0, 7.0f);
            element_organ_2.AddNode(1, 7.0f);
            element_organ_2.AddNode(0, 9.0f);
            element_organ_2.AddNode(1, 9.0f);
            element_organ_2.AddNode(0, 10.0f);
            element_organ_2.AddNode(1, 10.0f);
            element_organ_2.AddNode(0, 12.0f);
            element_organ_2.AddNode(1, 12.0f);
            element_organ_2.AddNode(0, 14.0f);
            element_organ_2.AddNode(1, 14.0f);
            // Bar 2 starts here. An edit to this bar has to be copied to bar 4 to keep the two
            // bars identical.
            element_organ_2.AddNode(1, 2.0f, 2);
            element_organ_2.AddNode(2, 2.0f, 2);
            element_organ_2.AddNode(1, 3.0f, 2);
            element_organ_2.AddNode(2, 3.0f, 2);
            element_organ_2.AddNode(1, 4.0f, 2);
            element_organ_2.AddNode(2, 4.0f, 2);
            element_organ_2.AddNode(1, 6.0f, 2);
            element_organ_2.AddNode(2, 6.0f, 2);
            element_organ_2.AddNode(2, 7.0f, 2);
            element_organ_2.AddNode(3, 7.0f, 2);
            // Bar 3 repeats bar 1 call for call.
            element_organ_2.AddNode(0, 2.0f, 3);
            element_organ_2.AddNode(1, 2.0f, 3);
            element_organ_2.AddNode(0, 3.0f, 3);
            element_organ_2.AddNode(1, 3.0f, 3);
            element_organ_2.AddNode(0, 4.0f, 3);
            element_organ_2.AddNode(1, 4.0f, 3);
            element_organ_2.AddNode(0, 6.0f, 3);
            element_organ_2.AddNode(1, 6.0f, 3);
            element_organ_2.AddNode(0, 7.0f, 3);
            element_organ_2.AddNode(1, 7.0f, 3);
            element_organ_2.AddNode(0, 9.0f, 3);
            element_organ_2.AddNode(1, 9.0f, 3);
            element_organ_2.AddNode(0, 10.0f, 3);
            element_organ_2.AddNode(1, 10.0f, 3);
            element_organ_2.AddNode(0, 12.0f, 3);
            element_organ_2.AddNode(1, 12.0f, 3);
            element_organ_2.AddNode(0, 14.0f, 3);
            element_organ_2.AddNode(1, 14.0f, 3);
            // Bar 4 repeats bar 2 call for call.
            element_organ_2.AddNode(1, 2.0f, 4);
            element_organ_2.AddNode(2, 2.0f, 4);
            element_organ_2.AddNode(1, 3.0f, 4);
            element_organ_2.AddNode(2, 3.0f, 4);
            element_organ_2.AddNode(1, 4.0f, 4);
            element_organ_2.AddNode(2, 4.0f, 4);
            element_organ_2.AddNode(1, 6.0f, 4);
            element_organ_2.AddNode(2, 6.0f, 4);
            element_organ_2.AddNode(2, 7.0f, 4);
            element_organ_2.AddNode(3, 7.0f, 4);
            element_organ_2.DetermineNodesRequired();
            // organ_2 is spawned and made sticky in both section 2 and section 5, and both of
            // those sections are in the play list, so the same chart comes back twice.
            level.AddElement(element_organ_2);

            // organ_3 pairs lanes that are two apart. Bar 1 has six 0+2 chords at 0, 4, 8, 10, 11
            // and 14. Bar 2 has 1+2 chords at 0 and 4 and 1+3 chords at 8 and 12, giving 20 nodes
            // in all.
            JamElement element_organ_3 = new JamElement("organ_3", 2, SoundCategory.ScOrgan);
            element_organ_3.AddNode(0, 0.0f);
            element_organ_3.AddNode(2, 0.0f);
            element_organ_3.AddNode(0, 4.0f);
            element_organ_3.AddNode(2, 4.0f);
            element_organ_3.AddNode(0, 8.0f);
            element_organ_3.AddNode(2, 8.0f);
            element_organ_3.AddNode(0, 10.0f);
            element_organ_3.AddNode(2, 10.0f);
            element_organ_3.AddNode(0, 11.0f);
            element_organ_3.AddNode(2, 11.0f);
            element_organ_3.AddNode(0, 14.0f);
            element_organ_3.AddNode(2, 14.0f);
            element_organ_3.AddNode(1, 0.0f, 2);
            element_organ_3.AddNode(2, 0.0f, 2);
            element_organ_3.AddNode(1, 4.0f, 2);
            element_organ_3.AddNode(2, 4.0f, 2);
            element_organ_3.AddNode(1, 8.0f, 2);
            element_organ_3.AddNode(3, 8.0f, 2);
            element_organ_3.AddNode(1, 12.0f, 2);
            element_organ_3.AddNode(3, 12.0f, 2);
            element_organ_3.DetermineNodesRequired();
            level.AddElement(element_organ_3);

            // organ_4 has four two-lane chords in every bar, at positions 0, 2, 4 and 6, so each
            // bar holds eight nodes and the element holds 64.
            JamElement element_organ_4 = new JamElement("organ_4", 8, SoundCategory.ScOrgan);
            // organ_4 runs for 8 bars without a sequence list, unlike the other 8-bar elements.
            element_organ_4.AddNode(1, 0.0f);
            element_organ_4.AddNode(2, 0.0f);
            element_organ_4.AddNode(1, 2.0f);
            element_organ_4.AddNode(2, 2.0f);
            element_organ_4.AddNode(1, 4.0f);
            element_organ_4.AddNode(2, 4.0f);
            element_organ_4.AddNode(2, 6.0f);
            element_organ_4.AddNode(3, 6.0f);
            // Bar 2 swaps the shape of bar 1, with lanes 2+3 at 0, 2 and 4 and lanes 1+2 at 6. Bar
            // 3 then repeats bar 1, and bar 4 repeats bar 2.
            element_organ_4.AddNode(2, 0.0f, 2);
            element_organ_4.AddNode(3, 0.0f, 2);
            element_organ_4.AddNode(2, 2.0f, 2);
            element_organ_4.AddNode(3, 2.0f, 2);
            element_organ_4.AddNode(2, 4.0f, 2);
            element_organ_4.AddNode(3, 4.0f, 2);
            element_organ_4.AddNode(1, 6.0f, 2);
            element_organ_4.AddNode(2, 6.0f, 2);
            element_organ_4.AddNode(1, 0.0f, 3);
            element_organ_4.AddNode(2, 0.0f, 3);
            element_organ_4.AddNode(1, 2.0f, 3);
            element_organ_4.AddNode(2, 2.0f, 3);
            element_organ_4.AddNode(1, 4.0f, 3);
            element_organ_4.AddNode(2, 4.0f, 3);
            element_organ_4.AddNode(2, 6.0f, 3);
            element_organ_4.AddNode(3, 6.0f, 3);
            element_organ_4.AddNode(2, 0.0f, 4);
            element_organ_4.AddNode(3, 0.0f, 4);
            element_organ_4.AddNode(2, 2.0f, 4);
            element_organ_4.AddNode(3, 2.0f, 4);
            element_organ_4.AddNode(2, 4.0f, 4);
            element_organ_4.AddNode(3, 4.0f, 4);
            element_organ_4.AddNode(1, 6.0f, 4);
            element_organ_4.AddNode(2, 6.0f, 4);
            // Bars 5 to 7 move the chords down a lane. Bar 5 ends on 0+1 at 6, and bars 6 and 7
            // both use 0+1 at 0, 2 and 4 with 1+2 at 6.
            element_organ_4.AddNode(1, 0.0f, 5);
            element_organ_4.AddNode(2, 0.0f, 5);
            element_organ_4.AddNode(1, 2.0f, 5);
            element_organ_4.AddNode(2, 2.0f, 5);
            element_organ_4.AddNode(1, 4.0f, 5);
            element_organ_4.AddNode(2, 4.0f, 5);
            element_organ_4.AddNode(0, 6.0f, 5);
            element_organ_4.AddNode(1, 6.0f, 5);
            element_organ_4.AddNode(0, 0.0f, 6);
            element_organ_4.AddNode(1, 0.0f, 6);
            element_organ_4.AddNode(0, 2.0f, 6);
            element_organ_4.AddNode(1, 2.0f, 6);
            element_organ_4.AddNode(0, 4.0f, 6);
            element_organ_4.AddNode(1, 4.0f, 6);
            element_organ_4.AddNode(1, 6.0f, 6);
            element_organ_4.AddNode(2, 6.0f, 6);
            element_organ_4.AddNode(0, 0.0f, 7);
            element_organ_4.AddNode(1, 0.0f, 7);
            element_organ_4.AddNode(0, 2.0f, 7);
            element_organ_4.AddNode(1, 2.0f, 7);
            element_organ_4.AddNode(0, 4.0f, 7);
            element_organ_4.AddNode(1, 4.0f, 7);
            element_organ_4.AddNode(1, 6.0f, 7);
            element_organ_4.AddNode(2, 6.0f, 7);
            // Bar 8 returns to the bar-1 shape: 1+2 at 0, 2 and 4, then 2+3 at 6.
            element_organ_4.AddNode(1, 0.0f, 8);
            element_organ_4.AddNode(2, 0.0f, 8);
            element_organ_4.AddNode(1, 2.0f, 8);
            element_organ_4.AddNode(2, 2.0f, 8);
            element_organ_4.AddNode(1, 4.0f, 8);
            element_organ_4.AddNode(2, 4.0f, 8);
            element_organ_4.AddNode(2, 6.0f, 8);
            element_organ_4.AddNode(3, 6.0f, 8);
            element_organ_4.DetermineNodesRequired();
            // organ_4 appears only as a backing track, in section 6.
            level.AddElement(element_organ_4);

            // synA_1 is one bar of eight notes, one on every second position. Lanes 0 and 1
            // alternate for the first four notes, then lane 1 holds from 8 through 14.
            JamElement element_synA_1 = new JamElement("synA_1", 1, SoundCategory.ScBrass);
            element_synA_1.AddNode(0, 0.0f);
            element_synA_1.AddNode(1, 2.0f);
            element_synA_1.AddNode(0, 4.0f);
            element_synA_1.AddNode(1, 6.0f);
            element_synA_1.AddNode(1, 8.0f);
            element_synA_1.AddNode(1, 10.0f);
            element_synA_1.AddNode(1, 12.0f);
            element_synA_1.AddNode(1, 14.0f);
            element_synA_1.DetermineNodesRequired();
            // Section 8 spawns synA_1 without making it sticky, and sections 9 and 10 then use it
            // as a backing track.
            level.AddElement(element_synA_1);

            JamElement element_sitar_1 = new JamElement("sitar_1", 2, SoundCategory.ScWinner);
            element_sitar_1.AddNode(1, 0.0f);
            element_sitar_1.DetermineNodesRequired();
            level.AddElement(element_sitar_1);

            JamElement element_sitar_2 = new JamElement("sitar_2", 2, SoundCategory.ScWinner);
            element_sitar_2.AddNode(1, 0.0f);
            element_sitar_2.DetermineNodesRequired();
            level.AddElement(element_sitar_2);

            // The sitar_3 notes cover bars 1 to 8, which matches its 8-entry sequence list and its
            // bar count.
            JamElement element_sitar_3 = new JamElement("sitar_3", 8, SoundCategory.ScWinner);
            element_sitar_3.BuildSequenceList("sitar_3a", "x", "x", "x", "sitar_3b", "x", "x", "x");
            // Bar 1 has eight notes at 0, 2, 4, 6, 7, 10, 12 and 14 and uses all four lanes. The
            // bar totals run 8, 5, 9, 5, 7, 7, 6 and 6, which gives 53 notes.
            element_sitar_3.AddNode(3, 0.0f);
            element_sitar_3.AddNode(1, 2.0f);
            element_sitar_3.AddNode(3, 4.0f);
            element_sitar_3.AddNode(1, 6.0f);
            element_sitar_3.AddNode(2, 7.0f);
            element_sitar_3.AddNode(1, 10.0f);
            element_sitar_3.AddNode(0, 12.0f);
            element_sitar_3.AddNode(1, 14.0f);
            element_sitar_3.AddNode(2, 0.0f, 2);
            element_sitar_3.AddNode(0, 3.0f, 2);
            element_sitar_3.AddNode(1, 6.0f, 2);
            element_sitar_3.AddNode(2, 8.0f, 2);
            element_sitar_3.AddNode(3, 12.0f, 2);
            element_sitar_3.AddNode(3, 0.0f, 3);
            element_sitar_3.AddNode(0, 2.0f, 3);
            element_sitar_3.AddNode(2, 3.0f, 3);
            element_sitar_3.AddNode(1, 5.0f, 3);
            element_sitar_3.AddNode(2, 6.0f, 3);
            element_sitar_3.AddNode(0, 8.0f, 3);
            element_sitar_3.AddNode(1, 10.0f, 3);
            element_sitar_3.AddNode(2, 12.0f, 3);
            element_sitar_3.AddNode(3, 14.0f, 3);
            // Bar 4 stays in lane 3 for four notes at 0, 3, 6 and 8, then ends with lane 1 at 12.
            element_sitar_3.AddNode(3, 0.0f, 4);
            element_sitar_3.AddNode(3, 3.0f, 4);
            element_sitar_3.AddNode(3, 6.0f, 4);
            element_sitar_3.AddNode(3, 8.0f, 4);
            element_sitar_3.AddNode(1, 12.0f, 4);
            element_sitar_3.AddNode(2, 0.0f, 5);
            element_sitar_3.AddNode(0, 2.0f, 5);
            element_sitar_3.AddNode(1, 4.0f, 5);
            element_sitar_3.AddNode(0, 6.0f, 5);
            element_sitar_3.AddNode(3, 8.0f, 5);
            element_sitar_3.AddNode(2, 11.0f, 5);
            element_sitar_3.AddNode(1, 14.0f, 5);
            element_sitar_3.AddNode(0, 0.0f, 6);
            element_sitar_3.AddNode(1, 2.0f, 6);
            element_sitar_3.AddNode(2, 3.0f, 6);
            element_sitar_3.AddNode(3, 6.0f, 6);
            element_sitar_3.AddNode(2, 10.0f, 6);
            element_sitar_3.AddNode(1, 12.0f, 6);
            element_sitar_3.AddNode(0, 14.0f, 6);
            element_sitar_3.AddNode(2, 0.0f, 7);
            element_sitar_3.AddNode(1, 3.0f, 7);
            element_sitar_3.AddNode(2, 6.0f, 7);
            element_sitar_3.AddNode(3, 10.0f, 7);
            element_sitar_3.AddNode(1, 12.0f, 7);
            element_sitar_3.AddNode(2, 14.0f, 7);
            element_sitar_3.AddNode(0, 0.0f, 8);
            element_sitar_3.AddNode(1, 2.0f, 8);
            element_sitar_3.AddNode(1, 4.0f, 8);
            element_sitar_3.AddNode(2, 6.0f, 8);
            element_sitar_3.AddNode(2, 8.0f, 8);
            element_sitar_3.AddNode(3, 10.0f, 8);
            element_sitar_3.DetermineNodesRequired();
            level.AddElement(element_sitar_3);

            JamElement element_sitar_4 = new JamElement("sitar_4", 2, SoundCategory.ScWinner);
            element_sitar_4.AddNode(1, 0.0f);
            element_sitar_4.DetermineNodesRequired();
            level.AddElement(element_sitar_4);

            // sitar_5 is given four bars, and its single note is lane 1 at position 0.
            JamElement element_sitar_5 = new JamElement("sitar_5", 4, SoundCategory.ScWinner);
            element_sitar_5.AddNode(1, 0.0f);
            element_sitar_5.DetermineNodesRequired();
            level.AddElement(element_sitar_5);

            // str_1 is made sticky in section 8, alongside sitar_3.
            JamElement element_str_1 = new JamElement("str_1", 4, SoundCategory.ScZone);
            element_str_1.AddSustainNode(0, 0.0f, 12, 0);
            // Bar 2 is eight notes on every second position. The lanes rise 0, 1, 1, 2, 3 and fall
            // back 2, 1, 1.
            element_str_1.AddNode(0, 0.0f, 2);
            element_str_1.AddNode(1, 2.0f, 2);
            element_str_1.AddNode(1, 4.0f, 2);
            element_str_1.AddNode(2, 6.0f, 2);
            element_str_1.AddNode(3, 8.0f, 2);
            element_str_1.AddNode(2, 10.0f, 2);
            element_str_1.AddNode(1, 12.0f, 2);
            element_str_1.AddNode(1, 14.0f, 2);
            // Bar 3 opens on a five-argument sustain in lane 0 at position 0, followed by three
            // plain notes at 8, 12 and 14.
            element_str_1.AddSustainNode(0, 0.0f, 3, 3, 0);
            element_str_1.AddNode(1, 8.0f, 3);
            element_str_1.AddNode(1, 12.0f, 3);
            element_str_1.AddNode(2, 14.0f, 3);
            // Bar 4 has six notes. The lanes climb 0, 1, 2, 3 by position 6, then fall back to 2
            // at 8 and to 1 at 12.
            element_str_1.AddNode(0, 0.0f, 4);
            element_str_1.AddNode(1, 1.0f, 4);
            element_str_1.AddNode(2, 4.0f, 4);
            element_str_1.AddNode(3, 6.0f, 4);
            element_str_1.AddNode(2, 8.0f, 4);
            element_str_1.AddNode(1, 12.0f, 4);
            element_str_1.DetermineNodesRequired();
            level.AddElement(element_str_1);

            JamElement element_str_2 = new JamElement("str_2", 8, SoundCategory.ScZone);
            // When str_2 finishes, it names str_3 as its follow-up. With oneShot set, it is meant
            // to play once instead of looping, so a rename of str_3 must be made here as well.
            element_str_2.followUp = "str_3";
            element_str_2.oneShot = true;
            element_str_2.BuildSequenceList("str_2a", "x", "x", "x", "str_2b", "x", "x", "x");
            // Odd bars 1, 3, 5 and 7 share one rhythm of seven hits at 0, 2, 6, 8, 10, 12 and 14,
            // skipping position 4. Each of them opens with lane 1, 3, 3, 1. Even bars are short,
            // with two to four notes between positions 0 and 6.
            element_str_2.AddNode(1, 0.0f);
            element_str_2.AddNode(3, 2.0f);
            element_str_2.AddNode(3, 6.0f);
            element_str_2.AddNode(1, 8.0f);
            element_str_2.AddNode(3, 10.0f);
            element_str_2.AddNode(1, 12.0f);
            element_str_2.AddNode(3, 14.0f);
            element_str_2.AddNode(0, 0.0f, 2);
            element_str_2.AddNode(2, 2.0f, 2);
            element_str_2.AddNode(1, 0.0f, 3);
            element_str_2.AddNode(3, 2.0f, 3);
            element_str_2.AddNode(3, 6.0f, 3);
            element_str_2.AddNode(1, 8.0f, 3);
            element_str_2.AddNode(1, 10.0f, 3);
            element_str_2.AddNode(3, 12.0f, 3);
            element_str_2.AddNode(0, 14.0f, 3);
            element_str_2.AddNode(2, 0.0f, 4);
            element_str_2.AddNode(0, 2.0f, 4);
            element_str_2.AddNode(1, 0.0f, 5);
            element_str_2.AddNode(3, 2.0f, 5);
            element_str_2.AddNode(3, 6.0f, 5);
            element_str_2.AddNode(1, 8.0f, 5);
            element_str_2.AddNode(2, 10.0f, 5);
            element_str_2.AddNode(1, 12.0f, 5);
            element_str_2.AddNode(3, 14.0f, 5);
            element_str_2.AddNode(0, 0.0f, 6);
            element_str_2.AddNode(2, 2.0f, 6);
            element_str_2.AddNode(2, 4.0f, 6);
            element_str_2.AddNode(1, 0.0f, 7);
            element_str_2.AddNode(3, 2.0f, 7);
            element_str_2.AddNode(3, 6.0f, 7);
            element_str_2.AddNode(1, 8.0f, 7);
            element_str_2.AddNode(1, 10.0f, 7);
            element_str_2.AddNode(3, 12.0f, 7);
            element_str_2.AddNode(1, 14.0f, 7);
            element_str_2.AddNode(0, 0.0f, 8);
            element_str_2.AddNode(1, 2.0f, 8);
            element_str_2.AddNode(1, 4.0f, 8);
            element_str_2.AddNode(1, 6.0f, 8);
            element_str_2.DetermineNodesRequired();
            level.AddElement(element_str_2);

            // str_3 is the follow-up of str_2 and is also the starting spawn of section 10, where
            // it is made sticky.
            JamElement element_str_3 = new JamElement("str_3", 4, SoundCategory.ScZone);
            // Bar 1 reuses the seven-hit rhythm of the odd str_2 bars, but only in lanes 0 and 2.
            // Bar 3 also fills position 4, which gives eight hits on every second position.
            element_str_3.AddNode(0, 0.0f);
            element_str_3.AddNode(2, 2.0f);
            element_str_3.AddNode(2, 6.0f);
            element_str_3.AddNode(0, 8.0f);
            element_str_3.AddNode(0, 10.0f);
            element_str_3.AddNode(2, 12.0f);
            element_str_3.AddNode(0, 14.0f);
            element_str_3.AddNode(1, 0.0f, 2);
            element_str_3.AddNode(2, 2.0f, 2);
            element_str_3.AddNode(2, 4.0f, 2);
            element_str_3.AddNode(0, 0.0f, 3);
            element_str_3.AddNode(2, 2.0f, 3);
            element_str_3.AddNode(2, 4.0f, 3);
            element_str_3.AddNode(2, 6.0f, 3);
            element_str_3.AddNode(2, 8.0f, 3);
            element_str_3.AddNode(0, 10.0f, 3);
            element_str_3.AddNode(2, 12.0f, 3);
            element_str_3.AddNode(0, 14.0f, 3);
            // Bar 4 is lane 1 at 0, then lane 3 four times, at 2, 4, 6 and 8.
            element_str_3.AddNode(1, 0.0f, 4);
            element_str_3.AddNode(3, 2.0f, 4);
            element_str_3.AddNode(3, 4.0f, 4);
            element_str_3.AddNode(3, 6.0f, 4);
            element_str_3.AddNode(3, 8.0f, 4);
            element_str_3.DetermineNodesRequired();
            level.AddElement(element_str_3);

            // oneShot is set before the notes are added. This element is reached only through the
            // scheduled one-shot in section 11.
            JamElement element_str_4 = new JamElement("str_4", 2, SoundCategory.ScZone);
            element_str_4.oneShot = true;
            // Sixteen notes, eight per bar on every second position. Bar 1 descends 3, 2, 2, 1, 2,
            // 2, 1, 0, and bar 2 climbs 0, 1, 2, 3 and falls back to 0.
            element_str_4.AddNode(3, 0.0f);
            element_str_4.AddNode(2, 2.0f);
            element_str_4.AddNode(2, 4.0f);
            element_str_4.AddNode(1, 6.0f);
            element_str_4.AddNode(2, 8.0f);
            element_str_4.AddNode(2, 10.0f);
            element_str_4.AddNode(1, 12.0f);
            element_str_4.AddNode(0, 14.0f);
            element_str_4.AddNode(0, 0.0f, 2);
            element_str_4.AddNode(1, 2.0f, 2);
            element_str_4.AddNode(2, 4.0f, 2);
            element_str_4.AddNode(3, 6.0f, 2);
            element_str_4.AddNode(2, 8.0f, 2);
            element_str_4.AddNode(1, 10.0f, 2);
            element_str_4.AddNode(1, 12.0f, 2);
            element_str_4.AddNode(0, 14.0f, 2);
            element_str_4.DetermineNodesRequired();
            level.AddElement(element_str_4);

            // The first AddSection creates index 0, which is never configured, so the named
            // sections begin at index 1.
            level.AddSection();
            // This second call creates index 1, which the lines below set up as the intro.
            level.AddSection();
            // The intro ends after one completed bar, not on element activation, and spawns
            // nothing. Only the "intro" backing track plays.
            level.sections[1]._name = "1 - Intro";
            // Section 1 is the only section that sets requiresXNumberOfActivatedElements to false,
            // pairing it with the bar count of 1.
            level.sections[1].requiresXNumberOfActivatedElements = false;
            level.sections[1].requiresXNumberOfBarsCompleted = true;
            level.sections[1].barsCompletedRequired = 1;
            // Each of these assignments creates a new List, so sections configured this way never
            // share a list object, and a later Add on one section's list cannot reach another
            // section.
            level.sections[1].backingTracks = new System.Collections.Generic.List<string> { "intro" };
            // Assigning empty lists rather than skipping these fields replaces whatever a newly
            // added section starts with.
            level.sections[1].initialSpawnElements = new System.Collections.Generic.List<string> { };
            level.sections[1].spawnOrder = new System.Collections.Generic.List<string> { };
            level.AddSection();
            // From here on, sections end on activations. Sections 2, 3, 5 and 8 need two, and
            // sections 4, 6, 9, 10, 11 and s12 need one.
            level.sections[2]._name = "2 - A";
            level.sections[2].requiresXNumberOfActivatedElements = true;
            // The required count of 2 equals the number of initial spawns in this section, bass_1
            // and organ_2.
            level.sections[2].activatedElementsRequired = 2;
            level.sections[2].backingTracks = new System.Collections.Generic.List<string> { "beat_1" };
            level.sections[2].initialSpawnElements = new System.Collections.Generic.List<string> { "bass_1", "organ_2" };
            // Sticky elements take the instances created above, while the spawn lists refer to
            // elements by name. Both must point at the same element for the two to match.
            level.sections[2].AddStickyElement(element_bass_1);
            level.sections[2].AddStickyElement(element_organ_2);
            level.sections[2].spawnOrder = new System.Collections.Generic.List<string> { };
            level.AddSection();
            // Section 3 keeps beat_1 and adds ride_1 as a second backing track.
            level.sections[3]._name = "3 - B";
            level.sections[3].requiresXNumberOfActivatedElements = true;
            level.sections[3].activatedElementsRequired = 2;
            level.sections[3].backingTracks = new System.Collections.Generic.List<string> { "beat_1", "ride_1" };
            level.sections[3].initialSpawnElements = new System.Collections.Generic.List<string> { "bass_2" };
            // This section starts with bass_2 alone and has organ_3 in spawnOrder, while both are
            // made sticky. Two activations end it.
            level.sections[3].spawnOrder = new System.Collections.Generic.List<string> { "organ_3" };
            level.sections[3].AddStickyElement(element_bass_2);
            level.sections[3].AddStickyElement(element_organ_3);
            level.AddSection();
            level.sections[4]._name = "4 - BA transition";
            level.sections[4].requiresXNumberOfActivatedElements = true;
            level.sections[4].activatedElementsRequired = 1;
            // Section 4 ends on a single activation, with bass_3 as its only spawn.
            level.sections[4].backingTracks = new System.Collections.Generic.List<string> { "beat_1", "tomFill" };
            level.sections[4].initialSpawnElements = new System.Collections.Generic.List<string> { "bass_3" };
            level.sections[4].spawnOrder = new System.Collections.Generic.List<string> { };
            level.AddSection();
            // Section 5 moves bass_1 from spawn to backing track, and this time it pairs organ_2
            // with gtr_1 as the two sticky spawns.
            level.sections[5]._name = "5 - A_2nd";
            level.sections[5].requiresXNumberOfActivatedElements = true;
            level.sections[5].activatedElementsRequired = 2;
            level.sections[5].backingTracks = new System.Collections.Generic.List<string> { "beat_1", "bass_1" };
            level.sections[5].initialSpawnElements = new System.Collections.Generic.List<string> { "gtr_1", "organ_2" };
            level.sections[5].AddStickyElement(element_gtr_1);
            level.sections[5].AddStickyElement(element_organ_2);
            level.sections[5].spawnOrder = new System.Collections.Generic.List<string> { };
            level.AddSection();
            level.sections[6]._name = "6 - C/break";
            level.sections[6].requiresXNumberOfActivatedElements = true;
            level.sections[6].activatedElementsRequired = 1;
            // The break puts three parts in the backing tracks and spawns gtr_4 and brass_2, both
            // 8-bar elements. One activation ends it.
            level.sections[6].backingTracks = new System.Collections.Generic.List<string> { "beat_3", "bass_4", "organ_4" };
            level.sections[6].initialSpawnElements = new System.Collections.Generic.List<string> { "gtr_4", "brass_2" };
            level.sections[6].spawnOrder = new System.Collections.Generic.List<string> { };
            level.sections[6].AddStickyElement(element_gtr_4);
            level.sections[6].AddStickyElement(element_brass_2);
            // Index 7 has only a name and no other settings, so it keeps whatever defaults a new
            // section holds.
            level.AddSection();
            level.sections[7]._name = "7 - null";
            level.AddSection();
            // Section 8 switches the beat to beat_4 and keeps bass_1 underneath three new spawns.
            level.sections[8]._name = "8 - D1";
            level.sections[8].requiresXNumberOfActivatedElements = true;
            level.sections[8].activatedElementsRequired = 2;
            level.sections[8].backingTracks = new System.Collections.Generic.List<string> { "beat_4", "bass_1" };
            // Three elements spawn here, and two activations are required, so the player does not
            // have to clear all three.
            level.sections[8].initialSpawnElements = new System.Collections.Generic.List<string> { "synA_1", "str_1", "sitar_3" };
            level.sections[8].spawnOrder = new System.Collections.Generic.List<string> { };
            level.sections[8].AddStickyElement(element_str_1);
            level.sections[8].AddStickyElement(element_sitar_3);
            level.AddSection();
            // Sections 9 and 10 share the same three backing tracks, beat_4, bass_1 and synA_1,
            // and differ only in the string element they spawn and in whether it is made sticky.
            level.sections[9]._name = "9 - D2";
            level.sections[9].requiresXNumberOfActivatedElements = true;
            level.sections[9].activatedElementsRequired = 1;
            level.sections[9].backingTracks = new System.Collections.Generic.List<string> { "beat_4", "bass_1", "synA_1" };
            // str_2 is not made sticky here. Its follow-up str_3 gets its own section at index 10.
            level.sections[9].initialSpawnElements = new System.Collections.Generic.List<string> { "str_2" };
            level.sections[9].spawnOrder = new System.Collections.Generic.List<string> { };
            level.AddSection();
            level.sections[10]._name = "10 - D3";
            level.sections[10].requiresXNumberOfActivatedElements = true;
            level.sections[10].activatedElementsRequired = 1;
            level.sections[10].backingTracks = new System.Collections.Generic.List<string> { "beat_4", "bass_1", "synA_1" };
            level.sections[10].initialSpawnElements = new System.Collections.Generic.List<string> { "str_3" };
            level.sections[10].spawnOrder = new System.Collections.Generic.List<string> { };
            level.sections[10].AddStickyElement(element_str_3);
            level.AddSection();
            // Every section in this method is reached by index, so the repeated name does not
            // change which section the play list picks.
            level.sections[11]._name = "11 - D3";
            level.sections[11].requiresXNumberOfActivatedElements = true;
            level.sections[11].activatedElementsRequired = 1;
            // beat_5, a two-bar single-note element, is the only backing track here.
            level.sections[11].backingTracks = new System.Collections.Generic.List<string> { "beat_5" };
            // str_4 is set to oneShot further up and is scheduled here as a one-shot with the
            // number 0, so it is not in the initial spawn list.
            level.sections[11].scheduledOneShotElements.Add(new ScheduledOneShot("str_4", 0));
            // The one-shot above was added with Add rather than by assigning a list, so that list
            // must already exist on a section created by AddSection(). Only the two spawn lists
            // are replaced here.
            level.sections[11].initialSpawnElements = new System.Collections.Generic.List<string> { };
            level.sections[11].spawnOrder = new System.Collections.Generic.List<string> { };
            // This section is built as its own object and its list fields are filled with Add, so
            // a new JamSection must already hold non-null lists. The sections above instead
            // replace their lists with fresh ones.
            JamSection s12 = new JamSection();
            s12._name = "12 - gtrSolo";
            s12.requiresXNumberOfActivatedElements = true;
            s12.activatedElementsRequired = 1;
            // s12 sets neither initialSpawnElements nor spawnOrder, so it keeps those lists as a
            // new JamSection holds them. gtrSolo_1 is named only in scheduledElements, and it is
            // passed as the sticky object.
            s12.backingTracks.Add("bass_1");
            s12.backingTracks.Add("beat_1");
            s12.backingTracks.Add("brass_1");
            // The solo is scheduled with the number 4 rather than spawned at once, while bass,
            // beat and brass play underneath. One activated element, set on the line above,
            // completes the section.
            s12.scheduledElements.Add(new ScheduledElement("gtrSolo_1", 4));
            // The sticky element is passed as the same object that was added to the level, not
            // looked up by name. Building a second JamElement named "gtrSolo_1" would not link to
            // this one.
            s12.AddStickyElement(element_gtrSolo_1);
            // Sections 0 to 11 already exist at this point, so s12 lands at index 12 and s13 at
            // index 13. The playlist below depends on these exact positions.
            level.AddSection(s12);
            // s13 gets no sticky element, spawn or schedule. brass_1, also a backing track under
            // the solo in s12, is its only backing track.
            JamSection s13 = new JamSection();
            // Unlike the sections before it, this outro ends on four completed bars rather than on
            // activations.
            s13._name = "12 - outro";
            // requiresXNumberOfActivatedElements is not set on s13, so it keeps its default,
            // whereas section 1 set it to false next to the bar rule.
            s13.requiresXNumberOfBarsCompleted = true;
            s13.barsCompletedRequired = 4;
            s13.backingTracks.Add("brass_1");
            level.AddSection(s13);
            // Play order goes by section index, starting at 1 because index 0 is the untouched
            // first section added above. The list runs 1, 2, 3, 5, 6, 8, 9, 12, 13, and each
            // section must exist before its index is listed.
            level.AddSectionToPlayList(1);
            level.AddSectionToPlayList(2);
            level.AddSectionToPlayList(3);
            level.AddSectionToPlayList(5);
            level.AddSectionToPlayList(6);
            // Sections 8 and 9 each reach this list only through their index, so inserting an
            // AddSection call above would move every later index and change what plays here.
            level.AddSectionToPlayList(8);
            level.AddSectionToPlayList(9);
            level.AddSectionToPlayList(12);
            level.AddSectionToPlayList(13);
            // Index 13 is s13, the last section added. It is flagged after AddSection(s13) because
            // the flag is set through the level's list rather than on s13 directly.
            level.sections[13].endSection = true;

            // The returned level already holds every element, section and play-list entry, and
            // nothing in this method changes it after this point.
            return level;
        }
    }
}
