/*
 * Drives a level's music and the spawning of playable elements bar by bar. The constructor builds
 * the level from a script chosen by Options.level and thins its nodes for the lower difficulties.
 * On each frame, Update checks at each 16th note whether the current section is complete, then
 * either ends the level or starts a transition to the next section. At each bar start,
 * ProcessStartOfBar plays the sequences players trigger and spawns queued, scheduled and repeating
 * elements onto channels. Channel state is kept in parallel arrays indexed by channel number, and
 * a transition counts down barsUntilTransition bars before the incoming section replaces the
 * current one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using PolychromeLib;

namespace Jammer
{
    public class MusicAI
    {
        JammerUI jammer;
        GameplayScreen game;
        AudioManager audioManager;

        /// <summary>
        /// This array is replaced by the caller's array in the constructor, and every entry is read
        /// for its currentBarWidget, so no entry may be null.
        /// </summary>
        Player[] players = new Player[4];

        public JamSection currentSection;
        public JamLevel currentLevel;
        /// <summary>
        /// Index into currentLevel.sectionPlayList for the section now playing; it starts at 0 and
        /// rises by one with each transition set up.
        /// </summary>
        public int playListCounter;
        /// <summary>
        /// Holds the next section only while a transition is in progress; TransitionToNextSection
        /// sets it back to null once the new section takes over.
        /// </summary>
        private JamSection incomingSection;
        public bool transitionInProgress;
        /// <summary>
        /// Counted down by one each bar in ProcessTransitionInProgress; incoming elements spawn
        /// when it reaches 2, and the sections swap when it reaches 0.
        /// </summary>
        private int barsUntilTransition;
        public JamElement[] channelElements;
        /// <summary>
        /// Elements spawned for the incoming section during a transition are kept here, per
        /// channel, until TransitionToNextSection moves them into channelElements.
        /// </summary>
        JamElement[] incomingChannelElements;

        /// <summary>
        /// Elements waiting for a bar that suits their length and for a free channel;
        /// SpawnQueuedElements drains it, and a new transition empties it.
        /// </summary>
        List<JamElement> queuedElements = new List<JamElement>();

        /// <summary>
        /// Bar position of each channel's element within its loop, used by RespawnChannelElements;
        /// -1 means no count has started yet. Spawning sets it to -2 or -3 so that the element's
        /// widget is spawned again exactly one loop length later.
        /// </summary>
        private int[] channelCounters;

        /// <summary>
        /// True until bar 3 of the music timer, during which backing tracks are started (bar 0) and
        /// the first section's initial elements are spawned (bar 3).
        /// </summary>
        private bool countIn = true;

        /// <summary>
        /// One sequence per level element, in the same order as currentLevel.elements.
        /// </summary>
        public List<Sequence> sequences;

        /// <summary>
        /// Part of the channel availability test in ChannelAvailable and RandomAvailableChannel.
        /// </summary>
        bool[] reservedChannel;

        public MusicAI(JammerUI thisJammerUI, AudioManager thisAudioManager, Player[] thesePlayers, GameplayScreen thisGame)
        {
            jammer = thisJammerUI;
            audioManager = thisAudioManager;
            // Resetting the timer makes bar 0 and bar 3, which the count-in in ProcessStartOfBar
            // waits for, come from this level's start.
            audioManager.musicTimer.Reset();
            countIn = true;

            players = thesePlayers;

            channelElements = new JamElement[jammer.numChannels];
            incomingChannelElements = new JamElement[jammer.numChannels];
            game = thisGame;

            channelCounters = new int[jammer.numChannels];
            for (int i = 0; i < jammer.numChannels; i++)
            {
                // -1 marks each channel as not yet counting.
                channelCounters[i] = -1;
            }

            sequences = new List<Sequence>();

            // Values 1 to 10 pick the numbered level scripts and 11 picks the tutorial, which also
            // forces difficulty 1 so that the lighter node removal below applies to it.
            switch (Options.level)
            {
                case 1:
                    currentLevel = Script_Level_1.RunScript();
                    break;
                case 2:
                    currentLevel = Script_Level_2.RunScript();
                    break;
                case 3:
                    currentLevel = Script_Level_3.RunScript();
                    break;
                case 4:
                    currentLevel = Script_Level_4.RunScript();
                    break;
                case 5:
                    currentLevel = Script_Level_5.RunScript();
                    break;
                case 6:
                    currentLevel = Script_Level_6.RunScript();
                    break;
                case 7:
                    currentLevel = Script_Level_7.RunScript();
                    break;
                case 8:
                    currentLevel = Script_Level_8.RunScript();
                    break;
                case 9:
                    currentLevel = Script_Level_9.RunScript();
                    break;
                case 10:
                    currentLevel = Script_Level_10.RunScript();
                    break;
                case 11:
                    currentLevel = Script_Level_tutorial.RunScript();
                    Options.difficultyLevel = 1;
                    break;
            }

            audioManager.SetMusicVolume(Options.musicVolume);

            for (int i = 0; i < currentLevel.elements.Count; i++)
            {
                sequences.Add(currentLevel.elements[i].sequence);
            }

            // The first section comes from play list entry 0, matching playListCounter's starting
            // value.
            currentSection = currentLevel.sections[currentLevel.sectionPlayList[0]];

            if (!Options.guitarMode) jammer.AdjustSlotsForGamePadMode(currentLevel.elements);

            // Difficulty 0 removes chords and some nodes, difficulty 1 removes chords and applies
            // the lighter removal, and any other value keeps every node.
            if (Options.difficultyLevel == 0)
            {
                jammer.RemoveChords(currentLevel.elements);
                jammer.RemoveSomeNodes(currentLevel.elements);
            }

            if (Options.difficultyLevel == 1)
            {
                jammer.RemoveChords(currentLevel.elements);
                jammer.RemoveSomeNodes_lite(currentLevel.elements);
            }

            reservedChannel = new bool[jammer.numChannels];

            if (Options.showSectionTokens) jammer.InitializeSectionTokens(currentLevel);
        }

        public void Update()
        {
            // Section completion is checked only on the first frame of a 16th note.
            if (MusicTimer.startOf16Note)
            {
                // The transitionInProgress guard stops a completed section from setting up a
                // second transition while the first is still counting down.
                if (currentSection.ProgressCompleted() && !transitionInProgress)
                {
                    if (currentSection.endSection)
                    {
                        game.audioManager.ShutdownAudio();
                        game.ScreenManager.AddScreen(new EndOfLevelScreen());
                    }

                    // Ending and transitioning exclude each other: an end section stops the audio
                    // and opens the end screen, while any other section sets up the next one.
                    if (!currentSection.endSection) SetUpTransitionToNextSection();

                    jammer.TokenSparkleFx(currentSection);

                    // The audio is shut down: nothing more is played this frame.
                    if (currentSection.endSection) return;
                }
            }

            // When a bar starts in the same frame that a transition is set up, this call already
            // counts down the first transition bar, which DetermineTransitionTime allows for.
            if (MusicTimer.startOfBar) ProcessStartOfBar();
           
                       
            // Every sequence is updated on every frame, whether or not it is playing.
            for (int i = 0; i < sequences.Count; i++)
            {
                sequences[i].Update(audioManager);
            }
        }

        public void ProcessStartOfBar()
        {
            // barCount is the section's bar index and drives the queue alignment and schedules
            // below; it is reset to 0 whenever the music timer's bar is 0.
            currentSection.barCount++;
            if (MusicTimer.bar == 0) currentSection.barCount = 0;

            // The transition countdown runs before the spawning steps, so on the bar where the
            // sections swap, every spawn below already works on the new section.
            if (transitionInProgress) ProcessTransitionInProgress();

            ProcessAudio();


            // Order matters for channelCounters: queued spawns set -3 and then
            // RespawnChannelElements raises that to -2 in the same bar, while the later scheduled
            // spawns set -2 after it has run. Either way, the next respawn falls one loop length
            // later.
            SpawnQueuedElements();

            RespawnChannelElements();
            SpawnScheduledOneShotElements();

            SpawnScheduledElements();
            PlayScheduledCues();

            // In sandbox mode, a random element of the section is spawned on every bar while more
            // than one channel is empty.
            if (Options.playmode == PlayMode.sandBox && NumberOfAvailableChannels() > 1) SpawnRandomElement(currentSection);
            
            if (MusicTimer.bar == 0 && countIn == true)
            {
                if (currentSection.backingTracks != null)
                {
                    for (int i = 0; i < currentSection.backingTracks.Count; i++)
                    {
                        LoopSequenceByName(currentSection.backingTracks[i]);
                    }
                }                
            }

            // At bar 3 of the count-in, the first section's initial elements spawn and its UI is
            // set up; clearing countIn makes this run only once.
            if (MusicTimer.bar == 3 && countIn == true)
            {
                SpawnInitialElements(currentSection);
                jammer.InitializeSection(currentSection);
                countIn = false;
            }        
        }


        /// <summary>
        /// For each player holding a bar widget, plays that widget's sequence once and carries out
        /// any blocking and extra activations of its element.
        /// </summary>
        private void ProcessAudio()
        {
            for (int i = 0; i < players.Length; i++)
            {
                if (players[i].currentBarWidget != null)
                {
                    // A sequence without a sequenceList is played once every bar, while one with a
                    // list is played only on the widget's first bar (barNumber 0).
                    if (players[i].currentBarWidget.element.sequence.sequenceList == null) players[i].currentBarWidget.element.sequence.PlayOnce();
                    else if (players[i].currentBarWidget.barNumber == 0) players[i].currentBarWidget.element.sequence.PlayOnce();

                    // An active blocker widget removes each element it blocks, by name: it clears
                    // the element from its channels and despawns its widgets, stops its sequence
                    // from looping and drops it from the section's backing tracks.
                    if (players[i].currentBarWidget.element.blocker && !players[i].currentBarWidget.dormant)
                    {
                        for (int j = 0; j < players[i].currentBarWidget.element.blockedElements.Count; j++)
                        {
                            for (int k = 0; k < channelElements.Length; k++)
                            {
                                if (channelElements[k] != null)
                                {
                                    if (channelElements[k].name == players[i].currentBarWidget.element.blockedElements[j])
                                    {
                                        jammer.DespawnBarWidgetsByElement(channelElements[k]);
                                        channelElements[k] = null;
                                    }
                                }                                
                            }

                            DespawnElementByName(players[i].currentBarWidget.element.blockedElements[j]);

                            for (int k = 0; k < sequences.Count; k++)
                            {
                                if (sequences[k].name == players[i].currentBarWidget.element.blockedElements[j])
                                {
                                    sequences[k].playingLooping = false;
                                }
                            }

                            if (currentSection.backingTracks.Count > 0)
                            {
                                for (int k = 0; k < currentSection.backingTracks.Count; k++)
                                {
                                    if (currentSection.backingTracks[k] == players[i].currentBarWidget.element.blockedElements[j])
                                    {
                                        currentSection.backingTracks.RemoveAt(k);
                                    }
                                }
                            }
                        }
                    }

                    // Extra sequences are started only by widgets that are not dormant.
                    if (!players[i].currentBarWidget.dormant) CheckForExtraSequenceActivation(players[i].currentBarWidget.element);                   
                }
            }
        }

        /// <summary>
        /// Every level element with the given name is spawned while a channel is free. It is
        /// recorded in the current or incoming channel array according to the section passed, and
        /// its follow-up is scheduled in that same section.
        /// </summary>
        private void SpawnElementByName(string thisName, JamSection thisSection)
        {
            for (int i = 0; i < currentLevel.elements.Count; i++)
            {
                if (currentLevel.elements[i].name == thisName && ChannelAvailable())
                {
                    currentLevel.elements[i].Initialize();
                    int channel = RandomAvailableChannel();
                    jammer.SpawnElement(currentLevel.elements[i], channel, thisSection);

                    if (thisSection == currentSection) channelElements[channel] = currentLevel.elements[i];
                    else if (thisSection == incomingSection) incomingChannelElements[channel] = currentLevel.elements[i];

                    // -2 is set after this bar's RespawnChannelElements has run, so for a length-4
                    // element it becomes -1, 0, 1 and then 2 over the next four bars, and the
                    // element is spawned again on the fourth.
                    channelCounters[channel] = -2;

                    if (currentLevel.elements[i].followUp != null) ScheduleFollowUp(currentLevel.elements[i], thisSection);
                }
            }
        }

        private void SpawnRandomElement(JamSection thisSection)
        {
            // RandomBetween is called with Count as the upper bound, so an empty spawnOrder spawns
            // nothing.
            if (thisSection.spawnOrder.Count == 0) return;
            SpawnElementByName(thisSection.spawnOrder[RandomNumber.RandomBetween(0, thisSection.spawnOrder.Count)], thisSection);
        }

        private void DespawnElementByName(string thisName)
        {
            for (int i = 0; i < currentLevel.elements.Count; i++)
            {
                // Every element with a matching name is despawned, not only the first.
                if (currentLevel.elements[i].name == thisName) currentLevel.elements[i].Despawn();
            }
        }

        private void LoopSequenceByName(string name)
        {
            for (int i = 0; i < sequences.Count; i++)
            {
                if (sequences[i].name == name) sequences[i].playingLooping = true;
            }
        }

        /// <summary>
        /// Spawns the next widget for each repeating element on the channels: length-1 elements
        /// every bar, and longer ones when their counter reaches length minus 2. One-shot and
        /// finishing elements are skipped.
        /// </summary>
        private void RespawnChannelElements()
        {
            for (int i = 0; i < channelElements.Length; i++)
            {
                if (channelElements[i] != null)
                {
                    if (channelElements[i].oneShot == false && channelElements[i].finishing == false)
                    {
                        if (channelElements[i].length == 1)
                        {
                            jammer.SpawnElement(channelElements[i], i, currentSection);
                        }
                        else
                        {
                            channelCounters[i]++;
                            // The counter wraps from length to 0; for length 4 it runs 0, 1, 2, 3
                            // and then 0, so the spawn at 2 repeats every 4 bars.
                            if (channelCounters[i] == channelElements[i].length) channelCounters[i] = 0;

                            // No long element is respawned while a transition is in progress,
                            // though length-1 elements still are.
                            if (channelCounters[i] == channelElements[i].length - 2 && transitionInProgress == false)
                            {
                                jammer.SpawnElement(channelElements[i], i, currentSection);
                            }
                        }
                    } 
                }
            }
        }

        /// <summary>
        /// Clears every channel holding the element, as ElementFinished does, but leaves its
        /// finishing flag as it is.
        /// </summary>
        public void ClearElementFromChannel(JamElement thisElement)
        {
            for (int i = 0; i < channelElements.Length; i++)
            {
                if (channelElements[i] == thisElement) channelElements[i] = null;
            }
        }

        /// <summary>
        /// Takes up to howMany names from the front of the section's spawnOrder, removing them for
        /// good, and queues every level element with each name. It queues fewer when the list runs
        /// out.
        /// </summary>
        private void QueueElementFromSpawnOrderList(int howMany)
        {
            for (int i = 0; i < howMany; i++)
            {
                if (currentSection.spawnOrder.Count > 0)
                {
                    string name = currentSection.spawnOrder[0];
                    currentSection.spawnOrder.RemoveAt(0);
                    for (int j = 0; j < currentLevel.elements.Count; j++)
                    {
                        if (currentLevel.elements[j].name == name) queuedElements.Add(currentLevel.elements[j]);
                    }
                }
            }
        }

        private void SpawnQueuedElements()
        {
            if (queuedElements.Count > 0)
            {
                for (int i = 0; i < queuedElements.Count; i++)
                {
                    JamElement thisElement = queuedElements[i];

                    bool spawnNow = false;

                    // Queued elements start only on bars aligned with their length. Lengths 1 and
                    // 2 start on even bars, length 4 on bars 2, 6, 10 and so on, and length 8 on
                    // bars 6, 14 and so on. Any other length never sets spawnNow and stays queued.
                    if (thisElement.length == 1 && currentSection.barCount % 2 == 0) spawnNow = true;
                    if (thisElement.length == 2 && currentSection.barCount % 2 == 0) spawnNow = true;
                    if (thisElement.length == 4 && currentSection.barCount % 4 == 2) spawnNow = true;
                    if (thisElement.length == 8 && currentSection.barCount % 8 == 6) spawnNow = true;

                    if (spawnNow == true)
                    {
                        // An aligned element with no free channel stays in the queue and is tried
                        // again on later bars.
                        if (ChannelAvailable())
                        {
                            thisElement.Initialize();
                            int channel = RandomAvailableChannel();

                            // In the tutorial (level 11), these named elements go to fixed
                            // channels instead of the randomly picked one.
                            if (Options.level == 11)
                            {
                                if (thisElement.name == "bass_1") channel = 1;
                                if (thisElement.name == "beat_1") channel = 2;
                                if (thisElement.name == "bass_3") channel = 0;
                                if (thisElement.name == "ep_7") channel = 1;
                                if (thisElement.name == "flute_3") channel = 2;
                            }

                            channelElements[channel] = thisElement;
                            jammer.SpawnElement(thisElement, channel, currentSection);
                            // -3 becomes -2 when RespawnChannelElements runs later in this same
                            // bar, giving the same respawn timing as SpawnElementByName.
                            channelCounters[channel] = -3;

                            if (thisElement.followUp != null) ScheduleFollowUp(thisElement, currentSection);

                            queuedElements.RemoveAt(i);
                            // Stepping i back after the removal keeps the element that moves into
                            // slot i from being skipped.
                            i--;
                        }
                    }
                }
            }
        }

        private void ScheduleFollowUp(JamElement thisElement, JamSection thisSection)
        {
            // The follow-up is due one loop after the spawn; an element of length 4 spawned at
            // barCount 6 schedules its follow-up for bar 10 of the section passed in.
            ScheduledOneShot thisScheduledOneShot = new ScheduledOneShot(thisElement.followUp, thisSection.barCount + thisElement.length);
            thisSection.scheduledOneShotElements.Add(thisScheduledOneShot);
        }

        private void SpawnScheduledOneShotElements()
        {
            // Entries are matched against barCount and are not removed when they fire.
            for (int i = 0; i < currentSection.scheduledOneShotElements.Count; i++)
            {
                if (currentSection.barCount == currentSection.scheduledOneShotElements[i].bar)
                {
                    SpawnElementByName(currentSection.scheduledOneShotElements[i].name, currentSection);
                }
            }
        }

        private void SpawnScheduledElements()
        {            
            for (int i = 0; i < currentSection.scheduledElements.Count; i++)
            {                
                if (currentSection.barCount == currentSection.scheduledElements[i].bar)
                {                    
                    SpawnElementByName(currentSection.scheduledElements[i].name, currentSection);
                }
            }
        }

        private void PlayScheduledCues()
        {
            for (int i = 0; i < currentSection.scheduledCuesOneShot.Count; i++)
            {
                if (currentSection.barCount == currentSection.scheduledCuesOneShot[i].bar)
                {
                    audioManager.PlayOnce(currentSection.scheduledCuesOneShot[i].name);
                }
            }
        }

        /// <summary>
        /// Called when an element is activated: the section records it, and its sequence switches
        /// from single plays to looping. While the section is still incomplete, two more names are
        /// queued from its spawnOrder.
        /// </summary>
        public void ElementActivated(JamElement jamElement)
        {
            currentSection.ElementActivated(jamElement);
                       
            jamElement.sequence.playingLooping = true;
            jamElement.sequence.playingOnce = false;

            //level progress incrementation is handled in currentSection
            if (!currentSection.ProgressCompleted()) QueueElementFromSpawnOrderList(2);
        }

        /// <summary>
        /// Frees every channel holding the element and clears its finishing flag, which lets
        /// RespawnChannelElements handle it again if it is respawned later.
        /// </summary>
        public void ElementFinished(JamElement element)
        {
            for (int i = 0; i < channelElements.Length; i++)
            {
                if (channelElements[i] == element) channelElements[i] = null;
            }
            element.finishing = false;
        }

        /// <summary>
        /// Starts looping the sequence of each level element named in extraAudioElements.
        /// </summary>
        private void CheckForExtraSequenceActivation(JamElement jamElement)
        {
            if (jamElement.extraAudioElements != null)
            {
                for (int i = 0; i < jamElement.extraAudioElements.Count; i++)
                {
                    for (int j = 0; j < currentLevel.elements.Count; j++)
                    {
                        if (jamElement.extraAudioElements[i] == currentLevel.elements[j].name)
                        {
                            if (!currentLevel.elements[j].sequence.playingLooping) currentLevel.elements[j].sequence.playingLooping = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A channel counts as available only when it is empty, not taken by the incoming section
        /// and not reserved, the same test RandomAvailableChannel makes.
        /// </summary>
        private bool ChannelAvailable()
        {
            bool available = false;
            for (int i = 0; i < channelElements.Length; i++)
            {
                if (channelElements[i] == null && incomingChannelElements[i] == null && !reservedChannel[i])
                {
                    available = true;
                }
            }

            return available;
        }

        /// <summary>
        /// Picks channels at random until one is free in both the current and incoming arrays, so
        /// ChannelAvailable must be true first.
        /// </summary>
        private int RandomAvailableChannel()
        {
            int result = -1;

            while (result == -1)
            {
                int chan = RandomNumber.RandomBetween(0, jammer.numChannels);
                if (channelElements[chan] == null && incomingChannelElements[chan] == null && !reservedChannel[chan])
                {
                    result = chan;
                }
            }

            return result;
        }

        /// <summary>
        /// Counts only empty slots of channelElements, ignoring the incoming and reserved checks
        /// that ChannelAvailable makes; sandbox spawning uses it.
        /// </summary>
        private int NumberOfAvailableChannels()
        {
            int result = 0;
            for (int i = 0; i < channelElements.Length; i++)
            {
                if (channelElements[i] == null) result++;
            }

            return result;
        }

        private void SetUpTransitionToNextSection()
        {
            transitionInProgress = true;
            // Moves to the next play list entry; the next entry must exist, which the endSection
            // check in Update relies on.
            playListCounter++;

            incomingSection = currentLevel.sections[currentLevel.sectionPlayList[playListCounter]];
            // A section token is activated on every transition except the first.
            if (Options.showSectionTokens && playListCounter != 1) jammer.ActivateSectionToken();

            // The transition length is measured before the steps below despawn elements and change
            // looping flags, since it reads which sequences are looping.
            DetermineTransitionTime();

            for (int i = 0; i < channelElements.Length; i++)
            {
                if (channelElements[i] != null)
                {
                    // Every element on a channel is despawned and cleared unless it is sticky for
                    // this section and sticky elements are enabled.
                    if (currentSection.IsStickyElement(channelElements[i]) == false || Options.useStickyElements == false)
                    {
                        channelElements[i].Despawn();
                        channelElements[i] = null;
                    }
                }
            }

            for (int i = 0; i < sequences.Count; i++)
            {
                // Looping sequences whose list is longer than the transition are switched to a
                // single play, so they do not start another full pass before the swap.
                if (sequences[i].playingLooping && sequences[i].useSequenceList && sequences[i].sequenceList.Count > barsUntilTransition)
                {
                    sequences[i].playingLooping = false;
                    sequences[i].playingOnce = true;
                }
            }

            // Queued elements belong to the ending section and are dropped.
            queuedElements = new List<JamElement>();

            if (game.visualizer != null) game.visualizer.ChangePatch();
        }

        /// <summary>
        /// Runs once per bar during a transition. With barsUntilTransition at 4 it counts 3, then 2
        /// (incoming elements spawn and cues play), then 1 (length-1 incoming elements are spawned
        /// again), then 0 (the sections swap).
        /// </summary>
        private void ProcessTransitionInProgress()
        {
            barsUntilTransition--;

            if (barsUntilTransition == 2)
            {
                SpawnInitialElements(incomingSection);
                PlayTransitionCues();
            }

            if (barsUntilTransition == 1)
            {
                for (int i = 0; i < incomingChannelElements.Length; i++)
                {
                    if (incomingChannelElements[i] != null)
                    {
                        if (incomingChannelElements[i].length == 1)
                        {
                            // Uses the channel stored on the element, not the loop index.
                            jammer.SpawnElement(incomingChannelElements[i], incomingChannelElements[i].channel, incomingSection);
                        }
                    }
                }
            }

            if (barsUntilTransition == 0)
            {
                transitionInProgress = false;
                TransitionToNextSection();
            }
        }

        private void TransitionToNextSection()
        {
            // With sticky elements enabled, channels still holding the section's sticky elements
            // are cleared before the incoming elements are moved in.
            if (Options.useStickyElements) 
            {
                for (int i = 0; i < channelElements.Length; i++)
                {
                    if (currentSection.IsStickyElement(channelElements[i]) == true)
                    {
                        channelElements[i] = null;
                    }
                }
            }

            for (int i = 0; i < currentSection.stickyElements.Count; i++)
            {
                // The section's sticky elements are despawned whether or not the sticky option is
                // on.
                currentSection.stickyElements[i].Despawn();
            }

            for (int i = 0; i < jammer.numChannels; i++)
            {
                if (incomingChannelElements[i] != null)
                {
                    // Incoming elements take over their channels; channels without an incoming
                    // element keep what they held.
                    channelElements[i] = incomingChannelElements[i];
                    incomingChannelElements[i] = null;
                }
            }

            jammer.EndSection(currentSection);

            currentSection = incomingSection;
            incomingSection = null;

            jammer.InitializeSection(currentSection);

            // Every counter restarts at -1 for the new section.
            for (int i = 0; i < channelCounters.Length; i++)
            {
                channelCounters[i] = -1;
            }

            // All sequences stop, and only the new section's backing tracks are started again
            // below.
            for (int i = 0; i < sequences.Count; i++)
            {
                sequences[i].playingLooping = false;
                sequences[i].playingOnce = false;
            }

            if (currentSection.backingTracks != null)
            {
                for (int i = 0; i < currentSection.backingTracks.Count; i++)
                {
                    LoopSequenceByName(currentSection.backingTracks[i]);
                }
            }
        }

        private void SpawnInitialElements(JamSection section)
        {
            if (section.initialSpawnElements != null)
            {
                for (int i = 0; i < section.initialSpawnElements.Count; i++)
                {
                    SpawnElementByName(section.initialSpawnElements[i], section);
                }
            }

            // Clearing the list makes a section's initial elements spawn only once, even if the
            // section is entered again.
            section.initialSpawnElements = null;
        }

        private void LaunchTransitionElements()
        {
            if (currentSection.transitionOutElements != null)
            {
                for (int i = 0; i < currentSection.transitionOutElements.Count; i++)
                {
                }
            }
            if (incomingSection.transitionInElements != null)
            {
                foreach (string s in incomingSection.transitionInElements)
                {
                }
            }
        }

        /// <summary>
        /// Sets barsUntilTransition to the larger of a 3- or 4-bar base and the bars left in the
        /// longest looping sequence list plus one.
        /// </summary>
        private void DetermineTransitionTime()
        {
            //iterate through all sequences in play, see how long the longest loop is
            int longestTransitionOutSequence = 0;

            for (int i = 0; i < currentLevel.elements.Count; i++)
            {
                if (currentLevel.elements[i].sequence.playingLooping && currentLevel.elements[i].sequence.useSequenceList)
                {
                    int barsUntil;
                    // For a length-4 element, sListcounter 1 leaves 4 - 1 - 1 = 2 bars, while
                    // sListcounter 3, the last index, counts as a full 4 bars.
                    if (currentLevel.elements[i].sequence.sListcounter == currentLevel.elements[i].length - 1)
                    {
                        barsUntil = currentLevel.elements[i].length;
                    }
                    else
                    {
                        barsUntil = currentLevel.elements[i].length - (currentLevel.elements[i].sequence.sListcounter) - 1;
                    }
                    if (barsUntil > longestTransitionOutSequence)
                    {
                        longestTransitionOutSequence = barsUntil;
                    }
                }
            }
            longestTransitionOutSequence++;
            //choose the higher of the two, the longest transition length or the round number of bars

            if (MusicTimer.startOfBar)
            {
                if (MusicTimer.barCounter_2 == 0)
                {
                    barsUntilTransition = 3;
                }
                else barsUntilTransition = 4;
            }
            else
            {
                if (MusicTimer.barCounter_2 == 0)
                {
                    barsUntilTransition = 4;
                }
                else barsUntilTransition = 3;
            }

            // For example, a longest loop of 2 bars becomes 3, so with a base of 4 the transition
            // takes 4 bars; a longest loop of 4 bars becomes 5 and wins.
            if (longestTransitionOutSequence > barsUntilTransition) barsUntilTransition = longestTransitionOutSequence;
        }

        /// <summary>
        /// Plays the outgoing section's transition-out cues and then the incoming section's
        /// transition-in cues, each once, two bars before the swap.
        /// </summary>
        private void PlayTransitionCues()
        {
            if (currentSection.transitionOutCues != null)
            {
                foreach (string s in currentSection.transitionOutCues)
                {
                    audioManager.PlayOnce(s);
                }
            }

            if (incomingSection.transitionInCues != null)
            {
                foreach (string s in incomingSection.transitionInCues)
                {
                    audioManager.PlayOnce(s);
                }
            }
        }

        /// <summary>
        /// At the start of each element's loop (counter 0), its readyForActivation flag is cleared.
        /// The flag is set again if any player currently holds a bar widget of that element.
        /// </summary>
        public void CheckForElementActivationPossibilityEnding()
        {
            for (int i = 0; i < channelElements.Length; i++)
            {
                if (channelElements[i] != null)
                {
                    if (channelElements[i].readyForActivation && channelCounters[i] == 0)
                    {
                        channelElements[i].readyForActivation = false;

                        for (int j = 0; j < players.Length; j++)
                        {
                            if (players[j].currentBarWidget != null)
                            {
                                if (players[j].currentBarWidget.element == channelElements[i])
                                {
                                    channelElements[i].readyForActivation = true;
                                } 
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queues every level element with the given name; SpawnQueuedElements then places it on a
        /// bar suited to its length, using the tutorial's fixed channels.
        /// </summary>
        public void TutorialSpawn(string name)
        {
            foreach (JamElement e in currentLevel.elements)
            {
                if (e.name == name)
                {
                    queuedElements.Add(e);
                }
            }
        }
    }
}
