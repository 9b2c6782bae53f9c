/*
 * Drives the on-screen playfield of a rhythm game. It pre-builds pools of bar widgets and node
 * models, per-channel widget lists, energy bars, progress and section tokens, and activation
 * effects. SpawnElement takes widgets from the free queue and files them in the channel list in
 * bar order. Update runs every frame and acts on MusicTimer's note and bar flags. Player input
 * comes in through SlotActivated and the channel shifters, and hits are passed to the element, the
 * player and musicAI. The public musicAI field must be set and InitializeSectionTokens called
 * before the first Update, since Update reads both.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using PolychromeLib;

namespace Jammer
{
	public class JammerUI : UIWindow
	{
		/// <summary>
		/// Sizes every per-channel array in the constructor. Changing it afterwards does not resize
		/// those arrays.
		/// </summary>
		public int numChannels = 5;
		/// <summary>
		/// Channel n sits at channel0Pos.X + n*channelSpacingX. For example, channel 2 is at -24 +
		/// 2*12 = 0.
		/// </summary>
		public Vector2 channel0Pos = new Vector2(-24, 76.1f);
		public float channelSpacingX = 12.0f;
		/// <summary>
		/// Negative spacing, so the travel distance computed from it is negative too: 4 bars * -37
		/// = -148.
		/// </summary>
		public float barSpacingY = -37.0f;
		
		
		// PLAYFIELD
		private float slotSpacing;
		/// <summary>
		/// One of these two spacings is copied into slotSpacing in the constructor, the 4-slot
		/// value when Options.guitarMode is set.
		/// </summary>
		private float slotSpacing4Slots = 2.4f;
		private float slotSpacing3Slots = 3.2f;
		public float barWidgetTravelDistance;

		
		// TRIGGER INDICATORS
		private Vector2 triggerFxPos2d = new Vector2(300, 558F);
		/// <summary>
		/// A trigger burst is drawn at X = 300 + slot*30 + channel*152. For slot 2 on channel 1
		/// that gives 300 + 60 + 152 = 512.
		/// </summary>
		private int triggerFxSlotSpacing = 30;
		private int triggerFxChannelSpacing = 152;

		
		// TUNING
		public float alphaLow = 0.75f;
		public float alphaHigh = 1.0f;
		public float alphaDormant = 0.2f;
		public float alphaSticky = 0.5f;
		public float alphaFinishing = 0.5f;
		
		/// <summary>
		/// Half-width of the hit window around Y = 0, after lagAdjustment is added to a node's Y.
		/// The sustain-end test also uses it.
		/// </summary>
		private float triggerThreshold = 2.3f;
		
		/// <summary>
		/// Each bar widget's whole journey spans this many bars, which sets
		/// barWidgetTravelDistance.
		/// </summary>
		public int lifetimeInBars = 4;
		
		// Members
		public BarWidget[] barWidgets = new BarWidget[32];
		/// <summary>
		/// Holds the widgets not in use. A widget's iD equals its index in barWidgets, set in the
		/// constructor.
		/// </summary>
		public Queue<BarWidget> freeBarWidgets = new Queue<BarWidget>(32);

		/// <summary>
		/// One list per channel, holding widgets in the order SpawnElement added them.
		/// FadeInactiveElementBarWidgets and ElementActivated rely on an element's bars following
		/// one another in that order.
		/// </summary>
		public List<BarWidget>[] channelBarWidgets;
		
		public NodeModel[] nodeModels = new NodeModel[128];
		/// <summary>
		/// Plain nodes go back into this queue when hit. GetNodeModel falls back to new models once
		/// it is empty, so the queue can grow past 128.
		/// </summary>
		public Queue<NodeModel> freeNodeModels = new Queue<NodeModel>(128);
		
		public NodeModel[] nodeSustainModels = new NodeModel[32];
		/// <summary>
		/// Same scheme as the plain node pool, but for sustain nodes, which SustainNodeActivated
		/// returns here.
		/// </summary>
		public Queue<NodeModel> freeNodeSustainModels = new Queue<NodeModel>(32);
		
		private KModel[] channelBackModels;
		private Vector3 channelBack0Pos = new Vector3(-24.0f, 0, 0);
		
		private KModel[] elementEnergyBars;
		private KModel[] elementEnergyBarHolders;
		private Vector3 elementEnergyBar0Position = new Vector3(-26.7f, -7.4f, 0);
		
		/// <summary>
		/// Each entry pairs a held sustain node with the player holding it. An entry is removed
		/// when the player's sustain flag drops, when the node's tail reaches the trigger, or when
		/// that player changes channel.
		/// </summary>
		private List<SustainingNodeModel> currentlySustainingNodeModels = new List<SustainingNodeModel>();
		
		/// <summary>
		/// Sized from the level in InitializeSectionTokens rather than in the constructor.
		/// </summary>
		private SectionToken[] sectionTokensOn, sectionTokensOff;
		private Vector2 sectionToken0Pos = new Vector2(80, 580);
		private float sectionTokenSpacing = -42.0f;
		
		private ElementActivateSystem elActivateFx;
		/// <summary>
		/// Set when an element activation effect starts. Update clears it once the effect's Update
		/// returns false.
		/// </summary>
		private bool elFxInProgress = false;
		
		private NodeActivateSystem nodeActivateFx;
		/// <summary>
		/// Same scheme as elFxInProgress, for the per-node hit effect.
		/// </summary>
		private bool nodeFxInProgress = false;
		
		private GameplayScreen game;
		private Player[] players = new Player[4];
		
		public MusicAI musicAI;
		
		/// <summary>
		/// Fixed at six tokens. ElementActivated indexes them by activatedElements - 1, and
		/// InitializeSection by activatedElementsRequired, so both counts must stay within 1..6.
		/// </summary>
		private ProgressToken[] progressTokensOff = new ProgressToken[6];
		private ProgressToken[] progressTokensOn = new ProgressToken[6];
		private Vector2 progressToken0Position = new Vector2(540, 48);
		private float progressTokenXSpacing = 66;
		
		private ProgressToken progressTokenTime;
		private ProgressToken progressTokenTime_inner;
		private Vector2 progressTokenTimePosition = new Vector2(800, 48);
		
		/// <summary>
		/// tokenSparkle rings the element tokens, and tokenSparkle_time rings the time token in a
		/// bluish colour.
		/// </summary>
		private SectionEndTokenSparkles tokenSparkle, tokenSparkle_time;
		
		/// <summary>
		/// Builds every pooled object and UI piece once, all hidden. It takes the game's own
		/// players array, so changes to a Player are seen by both this class and the game.
		/// </summary>
		public JammerUI(SceneGraph thisSceneGraph, GameplayScreen gameplayScreen): base(thisSceneGraph)
		{
			game = gameplayScreen;
			
			players = game.players;	
			
			if (Options.guitarMode) slotSpacing = slotSpacing4Slots;
			else slotSpacing = slotSpacing3Slots;

			// With the defaults this is 4 * -37 = -148.
			barWidgetTravelDistance = lifetimeInBars * barSpacingY;
			
			for (int barWid = 0; barWid < barWidgets.Length; barWid++)
			{
				// Each widget is given its own index as its ID. SpawnElement and
				// RemoveBarWidgetFromChannelList look widgets up by that ID.
				barWidgets[barWid] = new BarWidget(sceneGraph, layer, game, channel0Pos, 
				                                   lifetimeInBars, barWidgetTravelDistance, this, barWid);
				freeBarWidgets.Enqueue(barWidgets[barWid]);
			}
			
			for (int node = 0; node < nodeModels.Length; node++)
			{
				nodeModels[node] = new NodeModel(sceneGraph, game.content);
				freeNodeModels.Enqueue(nodeModels[node]);
			}
			
			for (int node = 0; node < nodeSustainModels.Length; node++)
			{
				// The extra true argument builds the model as a sustain node. GetNodeSustainModel
				// uses the same argument for its fallback.
				nodeSustainModels[node] = new NodeModel(sceneGraph, game.content, true);
				freeNodeSustainModels.Enqueue(nodeSustainModels[node]);
			}
			
			channelBarWidgets = new List<BarWidget>[numChannels];
			for (int channel = 0; channel < numChannels; channel++)
			{
				channelBarWidgets[channel] = new List<BarWidget>();
			}
			
			channelBackModels = new KModel[numChannels];
			for (int channel = 0; channel < numChannels; channel++)
			{
				channelBackModels[channel] = new KModel(sceneGraph, layer);
				channelBackModels[channel].model = game.content.Load<Model>("Models/UI/channelBack");
				channelBackModels[channel].position = channelBack0Pos;
				// Offsets each channel's backing panel sideways. Channel 3 lands at -24 + 36 = 12.
				channelBackModels[channel].position.X += channelSpacingX*channel;
				channelBackModels[channel].visible = false;
				channelBackModels[channel].customAlpha = true;
			}
			
			// Each position gets an off and an on sprite on top of each other. Lighting a token
			// means hiding the off sprite and showing the on sprite.
			for (int tok = 0; tok < 6; tok++)
			{
				progressTokensOff[tok] = new ProgressToken(sceneGraph, layer + 1);
				progressTokensOff[tok].textures.diffuse = game.content.Load<Texture2D>("Textures/UI/progressTokenOff");
				progressTokensOff[tok].pos = progressToken0Position;
				progressTokensOff[tok].pos.X += progressTokenXSpacing*tok;
				progressTokensOff[tok].visible = false;
				progressTokensOff[tok].CenterOrigin();
				
				progressTokensOn[tok] = new ProgressToken (sceneGraph, layer + 1);
				progressTokensOn[tok].textures.diffuse = game.content.Load<Texture2D>("Textures/UI/progressTokenOn");
				progressTokensOn[tok].pos = progressToken0Position;
				progressTokensOn[tok].pos.X += progressTokenXSpacing*tok;
				progressTokensOn[tok].visible = false;
				progressTokensOn[tok].CenterOrigin();
			}
			
			progressTokenTime = new ProgressToken(sceneGraph, layer + 1);
			progressTokenTime.textures.diffuse = game.content.Load<Texture2D>("Textures/UI/progressToken_time");
			progressTokenTime.pos = progressTokenTimePosition;
			progressTokenTime.visible = false;
			progressTokenTime.CenterOrigin();
			
			// Drawn one layer above the outer time token. Its UpdateTimeRequirement is fed from
			// musicAI.
			progressTokenTime_inner = new ProgressToken(sceneGraph, layer + 2);
			progressTokenTime_inner.textures.diffuse = game.content.Load<Texture2D>("Textures/UI/progressToken_time_inner");
			progressTokenTime_inner.pos = progressTokenTimePosition;
			progressTokenTime_inner.visible = false;
			progressTokenTime_inner.CenterOrigin();
			
		    elementEnergyBars = new KModel[numChannels];
			for (int bar = 0; bar < numChannels; bar++)
			{
				elementEnergyBars[bar] = new KModel(sceneGraph, layer);
				elementEnergyBars[bar].model = game.content.Load<Model>("Models/UI/elementEnergyBar");
				elementEnergyBars[bar].customAlpha = true;
				elementEnergyBars[bar].alpha = 0.9f;
				elementEnergyBars[bar].visible = false;
				elementEnergyBars[bar].position = elementEnergyBar0Position;
				// The 0.93 factor packs the energy bars slightly tighter than the channels. Bar 4
				// sits at -26.7 + 12*0.93*4 = 17.94.
				elementEnergyBars[bar].position.X += channelSpacingX*0.93f*bar;
			}
			
		    elementEnergyBarHolders = new KModel[numChannels];
			for (int bar = 0; bar < numChannels; bar++)
			{
				elementEnergyBarHolders[bar] = new KModel(sceneGraph, layer);
				elementEnergyBarHolders[bar].model = game.content.Load<Model>("Models/UI/elementEnergyBarHolder");
				elementEnergyBarHolders[bar].customAlpha = true;
				elementEnergyBarHolders[bar].alpha = 1.0f;
				elementEnergyBarHolders[bar].visible = false;
				elementEnergyBarHolders[bar].position = elementEnergyBar0Position;
				elementEnergyBarHolders[bar].position.X += channelSpacingX*0.93f*bar;
			}
			
			tokenSparkle = new SectionEndTokenSparkles(sceneGraph, layer + 2);
			tokenSparkle.texture = game.content.Load<Texture2D>("Textures/Particles/sparkle_1");
			tokenSparkle.Initialize();
			
			tokenSparkle_time = new SectionEndTokenSparkles(sceneGraph, layer + 2);
			tokenSparkle_time.texture = game.content.Load<Texture2D>("Textures/Particles/sparkle_1");
			tokenSparkle_time.Initialize();
			tokenSparkle_time.color = new Color(130, 130, 230, 130);
			
			elActivateFx = new ElementActivateSystem(Vector3.Zero, game.elementFx);
			nodeActivateFx = new NodeActivateSystem(Vector3.Zero, game.nodeFx);
		}
		
		/// <summary>
		/// Makes one token pair per playlist entry after the first two. A playlist of 7 gives 5
		/// pairs, so the playlist needs at least two entries. The tokens stack upward from Y 580 in
		/// steps of 42, so token 3 is at 580 - 126 = 454.
		/// </summary>
		public void InitializeSectionTokens(JamLevel level)
		{
			sectionTokensOn = new SectionToken[level.sectionPlayList.Count - 2];
			sectionTokensOff = new SectionToken[level.sectionPlayList.Count - 2];
			for (int tok = 0; tok < sectionTokensOn.Length; tok++)
			{
				SectionToken newSectionToken = new SectionToken(game.sceneGraph, 10);
				newSectionToken.textures.diffuse = game.content.Load<Texture2D>("Textures/UI/sectionTokenOn");
				newSectionToken.pos = sectionToken0Pos;
				newSectionToken.pos.Y += sectionTokenSpacing*tok;
				newSectionToken.visible = false;
				newSectionToken.CenterOrigin();
				sectionTokensOn[tok] = newSectionToken;
				
				SectionToken newSectionTokenOff = new SectionToken(game.sceneGraph, 10);
				newSectionTokenOff.textures.diffuse = game.content.Load<Texture2D>("Textures/UI/sectionTokenOff");
				newSectionTokenOff.pos = sectionToken0Pos;
				newSectionTokenOff.pos.Y += sectionTokenSpacing*tok;
				// The off token shows from the start. The on token stays hidden until
				// ActivateSectionToken lights it.
				newSectionTokenOff.visible = true;
				newSectionTokenOff.CenterOrigin();
				sectionTokensOff[tok] = newSectionTokenOff;
			}
		}
		
		/// <summary>
		/// Runs every frame in a fixed order: time token, energy bars on each 16th note, and
		/// element-finishing checks per player. Then effect lifetimes, the bar-start rescans, token
		/// animation and held sustain nodes.
		/// </summary>
		public override void Update(GameTime gametime)
		{
			if (musicAI.currentSection.requiresXNumberOfBarsCompleted)
			{
				progressTokenTime_inner.UpdateTimeRequirement(musicAI);
			}
			
			if (MusicTimer.startOf16Note)
			{
				UpdateElementEnergyBars();
			}
			
			for (int p = 0; p < players.Length; p++)
			{
				if (players[p].currentBarWidget != null)
				{
					// finishing is set in ElementActivated. Once the element's last node has
					// passed, the flag is cleared so this runs once. Every in-use widget of that
					// element on the channel then despawns and musicAI is told the element is
					// done.
					if (players[p].currentBarWidget.element.finishing)
					{
						if (ElementFinished(players[p].currentChannel))
						{
							players[p].currentBarWidget.element.finishing = false;
							
							for (int i = 0; i < channelBarWidgets[players[p].currentChannel].Count; i++)
							{
								if (channelBarWidgets[players[p].currentChannel][i].inUse && channelBarWidgets[players[p].currentChannel][i].element == players[p].currentBarWidget.element)
								{
									channelBarWidgets[players[p].currentChannel][i].StartDespawn();
								}
							}
							
							musicAI.ElementFinished(players[p].currentBarWidget.element);
						}
					}
				}
			}
			
			if (elFxInProgress)
			{
				// The effect's Update returns false when the effect has ended. It is then stopped
				// and no longer updated.
				if (!elActivateFx.Update(gametime))
				{
					elActivateFx.Stop();
					elFxInProgress = false;
				}
			}
			
			if (nodeFxInProgress)
			{
				if (!nodeActivateFx.Update(gametime))
				{
					nodeActivateFx.Stop();
					nodeFxInProgress = false;
				}
			}
			
			if (MusicTimer.startOfBar)
			{
				// The current widgets must be recomputed first, because the activation check reads
				// them.
				UpdateCurrentBarWidgets();
				CheckElementActivationPossibility();
			}
			
			for (int tok = 0; tok < progressTokensOn.Length; tok++)
			{
				progressTokensOn[tok].Update();
			}
			
			for (int tok = 0; tok < progressTokensOff.Length; tok++)
			{
				progressTokensOff[tok].Update();
			}	
			
			// sectionTokensOn is null until InitializeSectionTokens has run.
			for (int tok = 0; tok < sectionTokensOn.Length; tok++)
			{
				sectionTokensOn[tok].Update();
			}
			
			if (currentlySustainingNodeModels.Count > 0) CheckSustainingNodesModels();
		}
		
		/// <summary>
		/// Clears every player's current widget, then walks the whole pool. Any in-use widget in
		/// the play zone on an active player's channel becomes that player's current widget. If
		/// several qualify, the last one in array order wins. In-zone widgets that end up current
		/// for no player are handed to FadeInactiveElementBarWidgets.
		/// </summary>
		private void UpdateCurrentBarWidgets()
		{			
				// Scan through all active bar widgets and see if any are within range to be playable
				
				for (int p = 0; p < players.Length; p++) players[p].currentBarWidget = null;
				
				foreach (BarWidget barWidget in barWidgets)
				{
					if (barWidget.inUse && barWidget.inPlayZone)
					{
						for (int p = 0; p < players.Length; p++)
						{
							if (players[p].active && barWidget.channel == players[p].currentChannel)
							{
								players[p].currentBarWidget = barWidget;
								// Only widgets that have not gone dormant run the element's
								// handicap check.
								if (!barWidget.dormant)
								{
									barWidget.element.HandicapCheck();
								}
							}
						}
						
						// If this is not a current bar widget, make an attempt to fade it out
						bool isACurrentBar = false;
						for (int p = 0; p < players.Length; p++)
						{
							if (players[p].currentBarWidget == barWidget)
							{
								isACurrentBar = true;
							}
						}
						if (!isACurrentBar)
						{
							FadeInactiveElementBarWidgets(barWidget);
						}
					}
				}
		}
		
		/// <summary>
		/// A channel's bar and holder show only when an active player is on that channel and the
		/// channel has an element. The fill is nodesActivated / activatedNodesRequired, for example
		/// 3/12 gives scale 0.25. The fill is updated even while the bar is hidden.
		/// </summary>
		private void UpdateElementEnergyBars()
		{
			for (int b = 0; b < numChannels; b++)
			{
				elementEnergyBars[b].visible = false;
				elementEnergyBarHolders[b].visible = false;
				
				foreach (Player play in players)
				{
					if (play.active && (play.currentChannel == b))
					{
						if ((musicAI.channelElements[b] != null))
						{
							elementEnergyBars[b].visible = true;
							elementEnergyBarHolders[b].visible = true;
						}
					}
				}
				
				if (musicAI.channelElements[b] != null)
				{
					elementEnergyBars[b].scale.X = musicAI.channelElements[b].nodesActivated/((float)musicAI.channelElements[b].activatedNodesRequired);
				}
			}
		}
		
		/// <summary>
		/// Walks the driver's channel list. The driver goes dormant, then each following widget
		/// whose barNumber is exactly 1, 2, 3… goes dormant, and the walk stops at the first widget
		/// that breaks that run. A driver that is bar 0, followed by bars 1, 2 and 3, puts all four
		/// to sleep. A driver that is bar 2, followed by bar 3, stops at once because 3 is not 1.
		/// </summary>
		void FadeInactiveElementBarWidgets (BarWidget driverBar)
		{
			bool driverPassed = false;
			
			int count = 0;
			for (int b = 0; b < channelBarWidgets[driverBar.channel].Count; b++)
			{
				BarWidget thisBarWidget = channelBarWidgets[driverBar.channel][b];
				
				if (thisBarWidget == driverBar)
				{
					driverPassed = true;
					driverBar.GoDormant();	
				}
				
				if (driverPassed && driverBar != thisBarWidget)
				{
					count += 1;
					
					if (thisBarWidget.barNumber != count)
					{
						break; // if the bar is not the exact next one following the driver, false alarm
					}
					
					thisBarWidget.GoDormant();
				}			
			}
		}
		
		/// <summary>
		/// An element may take hits once the player is on its first bar, or at once if it is one
		/// bar long. musicAI is asked afterwards whether any activation window has ended.
		/// </summary>
		private void CheckElementActivationPossibility()
		{
			foreach (Player play in players)
			{
				if (play.currentBarWidget != null)
				{
					if (play.currentBarWidget.element.length == 1)
					{
						play.currentBarWidget.element.readyForActivation = true;
					}
	
					if (play.currentBarWidget.barNumber == 0)
					{
						play.currentBarWidget.element.readyForActivation = true;
					}
				}
			}
			
			musicAI.CheckForElementActivationPossibilityEnding();
		}
		
		/// <summary>
		/// Each frame, checks every held sustain node. If its tail has reached the trigger, meaning
		/// Y + length + 2*noteSpacing + lag &lt; 2.3, it scores and the entry and flag are cleared.
		/// While still held, it emits a trigger burst every frame.
		/// </summary>
		private void CheckSustainingNodesModels()
		{
			// Runs from the end, so an entry removed below does not make the next one skipped.
			for (int s = currentlySustainingNodeModels.Count - 1; s >= 0; s--)
			{
				SustainingNodeModel thisSustainingNodeModel = currentlySustainingNodeModels[s];
				if (!players[thisSustainingNodeModel.playerID].sustainingNodes[thisSustainingNodeModel.nodeModel.slot])
				{
					currentlySustainingNodeModels.RemoveAt(s);
				}
				else
				{
					if (thisSustainingNodeModel.nodeModel.position.Y + thisSustainingNodeModel.lengthOfNode + thisSustainingNodeModel.nodeModel.noteSpacing*2 + OptionsMenuScreen.lagAdjustment < triggerThreshold)
					{
						// If it's at the end of the node already referenced as being played, don't look ahead
						if (players[thisSustainingNodeModel.playerID].sustainingNodes[thisSustainingNodeModel.nodeModel.slot])
						{
							SustainNodeActivated(thisSustainingNodeModel.nodeModel, thisSustainingNodeModel.playerID);
						}
						currentlySustainingNodeModels.RemoveAt(s);
						// Clearing the flag ends the hold, so a later press on this slot starts
						// afresh.
						players[thisSustainingNodeModel.playerID].sustainingNodes[thisSustainingNodeModel.nodeModel.slot] = false;
					}
					else
					{
						// Trigger FX
						float triggerXindicator = triggerFxPos2d.X + ((float)thisSustainingNodeModel.nodeModel.slot*(float)triggerFxSlotSpacing) + ((float)players[thisSustainingNodeModel.playerID].currentChannel*(float)triggerFxChannelSpacing);
						// The burst's height follows lagAdjustment at 9 pixels per unit, for
						// example lag 1 gives Y 567.
						Vector2 burstPosition = new Vector2(triggerXindicator, triggerFxPos2d.Y + (OptionsMenuScreen.lagAdjustment*9));
						game.gemBurst.AddParticle(burstPosition);						
					}
				}
			}
		}
		
		/// <summary>
		/// Moves the player one channel right, wrapping from the last channel back to 0 (4 to 0
		/// with 5 channels). An element the player leaves before activating stops looping. The
		/// trigger moves and the current widget is cleared until the next bar-start rescan.
		/// </summary>
		public void IncrementChannel(int playerID)
		{
			if (players[playerID].currentBarWidget != null)
			{
				if (!players[playerID].currentBarWidget.element.activated)
				{
					players[playerID].currentBarWidget.element.sequence.playingLooping = false;
				}
			}
			
			
			players[playerID].currentChannel += 1;
			
			if (players[playerID].currentChannel >= numChannels) players[playerID].currentChannel = 0;
			
			// Channel display
			UpdateTriggersPosition(playerID);
			
			// Reset current bar widget
			game.players[playerID].currentBarWidget = null;
			
			// Reset sustain queue
			for (int slot = 0; slot < 4; slot++) // Loop doesn't activate if players dont' have any nodes sustaining (most of the time)
			{
				if (game.players[playerID].sustainingNodes[slot])
				{
					// Parse the queue and dequeue blocks for the player that has shifted
					if (currentlySustainingNodeModels.Count > 0) // Usually not true
					{
						// The index moves on only when nothing was removed, so the entry shifted
						// into this position is checked next. The first sustaining slot purges
						// every entry of this player, and later slots only clear their flags.
						int count = 0;
						while (count < currentlySustainingNodeModels.Count)
						{
							if (currentlySustainingNodeModels[count].playerID == playerID)
							{
								currentlySustainingNodeModels.RemoveAt(count);
							}
							else
							{
								count++;
							}
						}
					}
					game.players[playerID].sustainingNodes[slot] = false;
				}
			}
		}
		
		/// <summary>
		/// The mirror of IncrementChannel, wrapping from 0 up to numChannels - 1, so 0 becomes 4
		/// with 5 channels.
		/// </summary>
		public void DecrementChannel(int playerID)
		{
			if (players[playerID].currentBarWidget != null)
			{
				if (!players[playerID].currentBarWidget.element.activated)
				{
					players[playerID].currentBarWidget.element.sequence.playingLooping = false;
				}
			}
			
			players[playerID].currentChannel -= 1;
			
			if (players[playerID].currentChannel < 0) players[playerID].currentChannel = (numChannels-1);
			
			// Channel display
			UpdateTriggersPosition(playerID);
			
			// Reset current bar widget
			game.players[playerID].currentBarWidget = null;
			
			// Reset sustain queue
			for (int slot = 0; slot < 4; slot++) // Loop doesn't activate if players dont' have any nodes sustaining (most of the time)
			{
				if (game.players[playerID].sustainingNodes[slot])
				{
					// Parse the queue and dequeue blocks for the player that has shifted
					if (currentlySustainingNodeModels.Count > 0) // Usually not true
					{
						int count = 0;
						while (count < currentlySustainingNodeModels.Count)
						{
							if (currentlySustainingNodeModels[count].playerID == playerID)
							{
								currentlySustainingNodeModels.RemoveAt(count);
							}
							else
							{
								count++;
							}
						}
					}
					game.players[playerID].sustainingNodes[slot] = false;
				}
			}
		}
		
		/// <summary>
		/// Places the player's trigger at the channel's X, lowered by lagAdjustment, at depth 2.
		/// Channel 3 gives X = -24 + 36 = 12.
		/// </summary>
		public void UpdateTriggersPosition(int playerID)
		{
			game.triggers[playerID].UpdatePosition(new Vector3(channel0Pos.X + players[playerID].currentChannel*channelSpacingX, 0 - OptionsMenuScreen.lagAdjustment, 2));
		}
		
		/// <summary>
		/// A one-bar element takes a single widget. A longer element takes one widget per bar: bar
		/// 0 is spawned and the rest are pre-spawned with their bar index, all added to the channel
		/// list in bar order. When the pool runs dry the missing bars are simply not created.
		/// </summary>
		public void SpawnElement(JamElement jamElement, int thisChannel, JamSection thisSection)
		{
			jamElement.channel = thisChannel;
			
			if (jamElement.length == 1)
			{
				if (freeBarWidgets.Count > 0)
				{
					BarWidget barWidget = freeBarWidgets.Dequeue();
					barWidget.Spawn(jamElement, thisChannel, thisSection);
					// barWidgets[barWidget.iD] is the dequeued widget itself, since each ID is the
					// array index.
					channelBarWidgets[thisChannel].Add(barWidgets[barWidget.iD]);
				}
			}
			else
			{
			
				for (int bar = 0; bar < jamElement.length; bar++)
				{
					if (freeBarWidgets.Count > 0)
					{
						if (bar == 0)
						{
							BarWidget barWidget = freeBarWidgets.Dequeue();
							barWidget.Spawn(jamElement, thisChannel, thisSection);
							channelBarWidgets[thisChannel].Add(barWidget);
						}
						else
						{
							BarWidget barWidget = freeBarWidgets.Dequeue();
							barWidget.PreSpawn(jamElement, thisChannel, bar, thisSection);
							
							channelBarWidgets[thisChannel].Add(barWidget); // We add it here so we can keep track of everything on one channel
						}
					}
				}
			}
		}
		
		/// <summary>
		/// A press hits every node of the player's current widget on that slot inside the ±2.3
		/// window. Plain nodes score at once, while sustain nodes are queued for
		/// CheckSustainingNodesModels and their slot flag is set. With no current widget nothing
		/// happens. With a widget but no node in the window, the element registers a wrong note.
		/// </summary>
		public void SlotActivated(int playerID, int thisSlot)
		{			
			bool wrongNote = true;
			
			if (players[playerID].currentBarWidget != null)
			{
				// Runs from the end, as NodeActivated removes the hit node from this list.
				for (int n = players[playerID].currentBarWidget.nodeModels.Count - 1; n >= 0; n--)
				{
					NodeModel node = players[playerID].currentBarWidget.nodeModels[n];
					// With lag 0.5, a node at Y 1.5 tests as 2.0 and is inside the window. A node
					// at Y 2.0 tests as 2.5 and is outside.
					if ((node.position.Y + OptionsMenuScreen.lagAdjustment < triggerThreshold) && (node.position.Y + OptionsMenuScreen.lagAdjustment > -triggerThreshold) && (node.slot == thisSlot))
					{
						wrongNote = false;
						if (!node.sustainNode)
						{
							NodeActivated(node, playerID);
						}
						else
						{
							currentlySustainingNodeModels.Add(new SustainingNodeModel(node,playerID));
							players[playerID].sustainingNodes[thisSlot] = true;
						}
					}
				}
			}
			
			if (players[playerID].currentBarWidget == null) wrongNote = false;
			
			if (wrongNote) players[playerID].currentBarWidget.element.WrongNote();
		}
		
		/// <summary>
		/// Does nothing until the element is ready for activation, so early hits neither score nor
		/// remove the node. Otherwise it credits the element and the player, returns the model to
		/// the pool, fires the burst and the particle effect, drops the node from the widget, and
		/// accents the visualizer and energy bar.
		/// </summary>
		private void NodeActivated(NodeModel n, int playerID)
		{
			if (players[playerID].currentBarWidget.element.readyForActivation)
			{
				n.Activate();
				players[playerID].currentBarWidget.element.NodeActivated();
				players[playerID].NodeActivated(CurrentElementColor(playerID));
				
				freeNodeModels.Enqueue(n);
				
				// Trigger FX
				float triggerXindicator = triggerFxPos2d.X + ((float)n.slot*(float)triggerFxSlotSpacing) + ((float)players[playerID].currentChannel*(float)triggerFxChannelSpacing);
				Vector2 burstPosition = new Vector2(triggerXindicator, triggerFxPos2d.Y + (OptionsMenuScreen.lagAdjustment*9));
				game.gemBurst.AddParticles(burstPosition);
				
				// Particle FX
				Vector3 fxPos = n.position;
				// Raises the effect 2 units in Z above the node's position.
				fxPos.Z += 2.0f;
				nodeActivateFx.Start(fxPos, CurrentElementColor(playerID));
				nodeFxInProgress = true;
				
				// Remove Node
				for (int i = 0; i < players[playerID].currentBarWidget.nodeModels.Count; i++)
				{
					if (n == players[playerID].currentBarWidget.nodeModels[i])
					{
						players[playerID].currentBarWidget.nodeModels.RemoveAt(i);
					}
				}
				
				game.visualizer.Accent(CurrentElementColor(playerID), players[playerID].activationBrush.pos);
				
				game.energyBar.NodeActivation();
			}
		}
		
		/// <summary>
		/// Like NodeActivated, but it returns the model to the sustain pool and fires no node
		/// particle effect or energy bar call. Once the widget has no nodes left, the widget itself
		/// is activated.
		/// </summary>
		private void SustainNodeActivated(NodeModel n, int playerID)
		{
			if (players[playerID].currentBarWidget.element.readyForActivation)
			{
				n.Activate();
				players[playerID].currentBarWidget.element.NodeActivated();
				players[playerID].NodeActivated(CurrentElementColor(playerID));
				
				freeNodeSustainModels.Enqueue(n);
				
				// Trigger FX
				float triggerXindicator = triggerFxPos2d.X + ((float)n.slot*(float)triggerFxSlotSpacing) + ((float)players[playerID].currentChannel*(float)triggerFxChannelSpacing);
				Vector2 burstPosition = new Vector2(triggerXindicator, triggerFxPos2d.Y + (OptionsMenuScreen.lagAdjustment*9));
				game.gemBurst.AddParticles(burstPosition);
				
				// Remove Node
				for (int i = 0; i < players[playerID].currentBarWidget.nodeModels.Count; i++)
				{
					if (n == players[playerID].currentBarWidget.nodeModels[i])
					{
						players[playerID].currentBarWidget.nodeModels.RemoveAt(i);
					}
				}
				
				game.visualizer.Accent(CurrentElementColor(playerID), players[playerID].activationBrush.pos);
				
				// When all nodes are activated, start the despawn process for the nodeSchedules in the bar widget
				if (players[playerID].currentBarWidget.nodeModels.Count == 0)
				{
					players[playerID].currentBarWidget.Activate();
				}
			}
		}
		
		/// <summary>
		/// Pooled models are reused first. Extra models made here are not in nodeModels, but they
		/// join the queue once NodeActivated returns them.
		/// </summary>
		public NodeModel GetNodeModel()
		{
			if (freeNodeModels.Count > 0)
			{
				return freeNodeModels.Dequeue();
			}
			else
			{
				return new NodeModel(sceneGraph, game.content);
			}
		}
		
		/// <summary>
		/// When the pool is empty, the fallback model is built as a sustain model, like the pooled
		/// ones.
		/// </summary>
		public NodeModel GetNodeSustainModel()
		{
			if (freeNodeSustainModels.Count > 0)
			{
				return freeNodeSustainModels.Dequeue();
			}
			else
			{
				return new NodeModel(sceneGraph, game.content, true);
			}
		}
		
		/// <summary>
		/// Reports the activation, fires the effect and marks the element as finishing. A sticky
		/// element, with the option on, shows its channel back fading in over 400. A handicap
		/// activation despawns the element's widgets and finishes it at once. Any other activation
		/// fades the widgets up to the first final-bar widget still above Y -32 and despawns the
		/// ones after it. Finally the next progress token lights.
		/// </summary>
		public void ElementActivated(JamElement jamElement)
		{
			musicAI.ElementActivated(jamElement);
			
			game.energyBar.ElementActivation();
			
			StartElementActivationFx(jamElement.channel);			
			
			jamElement.finishing = true;
			
			// We won't despawn, but will launch a finishing fade for the next x seconds	
			
			if (musicAI.currentSection.IsStickyElement(jamElement) && Options.useStickyElements)
			{
				channelBackModels[jamElement.channel].visible = true;
				channelBackModels[jamElement.channel].Fade(0, 1, 400);
			}
			else // just finish the element and self-destruct all the barwidgets
			{
				if (jamElement.handicapActivated) // activated through one-finish handicap
				{
					foreach (BarWidget barWidget in channelBarWidgets[jamElement.channel])
					{
						if (barWidget.inUse)
						{
							if (barWidget.element == jamElement)
							{
								barWidget.StartDespawn();
							}
						}
					}
					
					musicAI.ElementFinished(jamElement);
					jamElement.handicapActivated = false;
				}
				else
				{
					// Stays at 100 when no final bar is found above -32, so every widget in the
					// list fades.
					int lastBarWidget = 100;
					for (int b = 0; b < channelBarWidgets[jamElement.channel].Count; b++)
					{
						if (channelBarWidgets[jamElement.channel][b].barNumber == channelBarWidgets[jamElement.channel][b].element.length - 1)
						{
							if (channelBarWidgets[jamElement.channel][b].position.Y > -32)
							{
								lastBarWidget = b;
								break;
							}
						}
					}
						
					for (int b = 0; b < channelBarWidgets[jamElement.channel].Count; b++)
					{
						BarWidget barWidget = channelBarWidgets[jamElement.channel][b];
						if (b <= lastBarWidget)
						{	
							barWidget.FinishingFade();
						}
						else
						{
							barWidget.StartDespawn();										
						}
					}
				}
			}
				
			// activatedElements is expected to be already incremented by musicAI.ElementActivated
			// above. Its first activation lights token 0.
			progressTokensOn[musicAI.currentSection.activatedElements - 1].visible = true;
			progressTokensOff[musicAI.currentSection.activatedElements - 1].visible = false;
			progressTokensOn[musicAI.currentSection.activatedElements - 1].ScalePulse();
			
		}
		
		/// <summary>
		/// Uses the last active player's element colour, moved 10% toward white, or plain white if
		/// no player is active. The burst is placed over the channel at Y -4, Z 4.
		/// </summary>
		public void StartElementActivationFx(int channel)
		{
			Color fxColor = Color.White;
			for (int p = 0; p < players.Length; p++)
			{
				if (players[p].active)
				{
					fxColor = CurrentElementColor(p);
					fxColor = Color.Lerp(fxColor, Color.White, 0.1f);
				}
			}
			elActivateFx.Start(new Vector3(channel0Pos.X + channelSpacingX*channel, -4, 4), fxColor);
			elFxInProgress = true;
		}
		
		/// <summary>
		/// Marks the widgets to remove once their fade ends. For a one-bar element that is every
		/// widget on the channel; otherwise only final-bar widgets. In both cases the widget must
		/// still be above Y 35.
		/// </summary>
		private void FlagLastBarWidgetToDespawn(JamElement jamElement)
		{
			for (int i = 0; i < channelBarWidgets[jamElement.channel].Count; i++)
			{
				BarWidget barWidget = channelBarWidgets[jamElement.channel][i];
				if ((jamElement.length == 1) || (barWidget.barNumber == (jamElement.length-1)))
				{
					if (barWidget.position.Y > 35.0f)
					{
						barWidget.despawnWhenFinished = true;
					}
					
				}
			}
		}
		
		/// <summary>
		/// Shows one off token per required activation. The time token appears only when the
		/// section counts bars, is not the playlist's first section, and is not an end section. The
		/// inner ring is then refreshed from musicAI's current section.
		/// </summary>
		public void InitializeSection(JamSection thisSection)
		{
			for (int tok = 0; tok < thisSection.activatedElementsRequired; tok++)
			{
				progressTokensOff[tok].visible = true;
			}
			
			if (thisSection.requiresXNumberOfBarsCompleted && (thisSection != musicAI.currentLevel.sections[musicAI.currentLevel.sectionPlayList[0]]) && !thisSection.endSection)
			{
				progressTokenTime.visible = true;
				progressTokenTime_inner.visible = true;
			}
			
			if (musicAI.currentSection.requiresXNumberOfBarsCompleted)
			{
				progressTokenTime_inner.UpdateTimeRequirement(musicAI);
			}
		}
		
		/// <summary>
		/// Fades any visible sticky backs over 600, despawns every in-use widget of this section,
		/// and hides all progress and time tokens.
		/// </summary>
		public void EndSection(JamSection thisSection)
		{
			foreach (KModel stickyBack in channelBackModels)
			{
				if (stickyBack.visible)
				{
					stickyBack.FadeOut(600);
				}
			}
			
			foreach (BarWidget barWidget in barWidgets)
			{
				if (barWidget.inUse && barWidget.section == thisSection)
				{
					barWidget.StartDespawn();
				}
			}
			foreach (KSprite prog in progressTokensOff)
			{
				prog.visible = false;
			}
			foreach (KSprite prog in progressTokensOn)
			{
				prog.visible = false;
			}
			
			progressTokenTime.visible = false;
			progressTokenTime_inner.visible = false;
		}
		
		/// <summary>
		/// Removes this widget's entry from the channel list by ID.
		/// </summary>
		public void RemoveBarWidgetFromChannelList(int thisID, int thisChannel)
		{
			for (int b = 0; b < channelBarWidgets[thisChannel].Count; b++)
			{
				if (channelBarWidgets[thisChannel][b] != null)
				{
					if (channelBarWidgets[thisChannel][b].iD == thisID)
					{
						channelBarWidgets[thisChannel].RemoveAt(b);
					}
				}
			}
		}
		
		/// <summary>
		/// Searches the whole pool rather than one channel list, so it reaches the element's
		/// widgets on any channel.
		/// </summary>
		public void DespawnBarWidgetsByElement (JamElement thisElement)
		{
			foreach (BarWidget bar in barWidgets)
			{
				if (bar.inUse && bar.element == thisElement)
				{
					bar.StartDespawn();
				}
			}
		}
		
		/// <summary>
		/// Turns the current widget's panel diffuse colour, in the 0..1 range, into bytes by
		/// scaling by 255, so 0.5 gives 127. Alpha stays at 255, and with no current widget the
		/// result is white.
		/// </summary>
		public Color CurrentElementColor(int thisPlayerID)
		{
			Color thisColor = Color.White;
			
			if (players[thisPlayerID].currentBarWidget != null)
			{
				thisColor.R = (byte)(players[thisPlayerID].currentBarWidget.panelModel.diffuseColor.X*255);
				thisColor.G = (byte)(players[thisPlayerID].currentBarWidget.panelModel.diffuseColor.Y*255);
				thisColor.B = (byte)(players[thisPlayerID].currentBarWidget.panelModel.diffuseColor.Z*255);
			}
			
			return thisColor;
		}
		
		/// <summary>
		/// Rings each required element token with sparkles at a radius of half its texture height.
		/// The time token is ringed only when the section counts bars and the current section is
		/// not the playlist's first.
		/// </summary>
		public void TokenSparkleFx(JamSection thisSection)
		{
			if (thisSection.requiresXNumberOfActivatedElements)
			{
				for (int tok = 0; tok < thisSection.activatedElementsRequired; tok++)
				{
					tokenSparkle.AddParticlesCircleEdge(progressTokensOn[tok].pos, progressTokensOn[tok].textures.diffuse.Height/2);
				}
			}
			
			if (thisSection.requiresXNumberOfBarsCompleted && (musicAI.currentSection != musicAI.currentLevel.sections[musicAI.currentLevel.sectionPlayList[0]]))
			{
				tokenSparkle_time.AddParticlesCircleEdge(progressTokenTimePosition, progressTokenTime.textures.diffuse.Height/2);
			}
		}
		
		/// <summary>
		/// Reduces four slots to three. Every slot 3 node becomes slot 2, and any slot 2 node
		/// sharing its offset and offsetInBars is deleted. The required count keeps its old share
		/// of the nodes: 15 of 20 is 0.75, so 16 remaining nodes need (int)(16*0.75) = 12.
		/// </summary>
		public void AdjustSlotsForGamePadMode (List<JamElement> elements)
		{
			for (int e = 0; e < elements.Count; e++)
			{
				float originalRequired = elements[e].activatedNodesRequired;
				float originalCount = elements[e].nodes.Count;
				float ratio = originalRequired/originalCount;
				
				// If there's a slot 3 use that as the base and see if there's a slot 2 at the same offset (and offsetInBars).
				// Delete those
				// Change all slot 3s to slot 2s
				
				List<int> indexesToDelete = new List<int>();
				for (int n = 0; n < elements[e].nodes.Count; n++)
				{
					if (elements[e].nodes[n].slot == 3)
					{
						for (int i = 0; i < elements[e].nodes.Count; i++)
						{
							if (elements[e].nodes[i].offset == elements[e].nodes[n].offset &&
							    elements[e].nodes[i].slot == 2 &&
							    elements[e].nodes[i].offsetInBars == elements[e].nodes[n].offsetInBars)
							{
								indexesToDelete.Add(i);
							}
						}
						elements[e].nodes[n].slot = 2;
					}
				}
					
				if (indexesToDelete.Count > 0)
				{
					for (int d = 0; d < indexesToDelete.Count; d++)
					{
						// We need d so that it shrinks every time and keeps deleting the right one
						elements[e].nodes.RemoveAt(indexesToDelete[d]-d);
					}
				}
				
				elements[e].activatedNodesRequired = (int)((float)elements[e].nodes.Count*ratio);			
			}
			
			// Widens the burst spacing from 30 to 39. A second call would widen it again, to 50.
			triggerFxSlotSpacing = (int)(triggerFxSlotSpacing*1.3f);
		}
		
		/// <summary>
		/// For each chord, meaning nodes with the same offset and offsetInBars, only the lowest
		/// slot survives. Slots 0, 1 and 2 together keep slot 0. Required counts are rescaled by
		/// the old ratio.
		/// </summary>
		public void RemoveChords (List<JamElement> elements)
		{
			for (int e = 0; e < elements.Count; e++)
			{
				float originalRequired = elements[e].activatedNodesRequired;
				float originalCount = elements[e].nodes.Count;
				float ratio = originalRequired/originalCount;

				List<int> indexesToDelete = new List<int>();
				for (int n = 0; n < elements[e].nodes.Count; n++)
				{
					for (int i = 0; i < elements[e].nodes.Count; i++)
					{
						// In a chord, meaning the same offset and offsetInBars, the lowest slot is
						// kept. Each higher slot is marked once, however many lower slots the
						// chord has.
						if (elements[e].nodes[i].offset == elements[e].nodes[n].offset &&
						    elements[e].nodes[i].slot > elements[e].nodes[n].slot &&
						    elements[e].nodes[i].offsetInBars == elements[e].nodes[n].offsetInBars)
						{
							if (!indexesToDelete.Contains(i)) indexesToDelete.Add(i);
						}
					}
				}
				
				// Indexes must be ascending for the index minus d trick below to hit the right
				// nodes.
				indexesToDelete.Sort();
					
				if (indexesToDelete.Count > 0)
				{
					for (int d = 0; d < indexesToDelete.Count; d++)
					{
						// We need d so that it shrinks every time and keeps deleting the right one
						elements[e].nodes.RemoveAt(indexesToDelete[d]-d);
					}
				}
				
				elements[e].activatedNodesRequired = (int)((float)elements[e].nodes.Count*ratio);			
			}
		}

		/// <summary>
		/// Thins runs of notes. Each node not yet marked marks every node in the same bar whose
		/// offset is exactly 1 or 2 higher, and marked nodes mark nothing. With offsets 0 to 5
		/// listed in order, 0 marks 1 and 2, and 3 marks 4 and 5, leaving 0 and 3. Offsets are
		/// compared with exact float equality.
		/// </summary>
		public void RemoveSomeNodes (List<JamElement> elements)
		{
			for (int e = 0; e < elements.Count; e++)
			{
				float originalRequired = elements[e].activatedNodesRequired;
				float originalCount = elements[e].nodes.Count;
				float ratio = originalRequired/originalCount;

				List<int> indexesToDelete = new List<int>();
				for (int n = 0; n < elements[e].nodes.Count; n++)
				{
					bool isInIndexList = false;
					foreach (int i in indexesToDelete)
					{
						if (n == i) isInIndexList = true;
					}
							
					if (!isInIndexList)
					{					
						float offset1 = elements[e].nodes[n].offset + 1.0f;
						float offset2 = elements[e].nodes[n].offset + 2.0f;
						for (int i = 0; i < elements[e].nodes.Count; i++)
						{
							if (elements[e].nodes[i].offset == offset1 || elements[e].nodes[i].offset == offset2)
							{
								if (elements[e].nodes[i].offsetInBars == elements[e].nodes[n].offsetInBars)
								{
									bool alreadyListed = false;
									foreach (int j in indexesToDelete)
									{
										if (j == i) alreadyListed = true;
									}
									if (!alreadyListed) indexesToDelete.Add(i);
								}
							}
						}
					}
				}
				
				indexesToDelete.Sort();
					
				if (indexesToDelete.Count > 0)
				{
					for (int d = 0; d < indexesToDelete.Count; d++)
					{
						// We need d so that it shrinks every time and keeps deleting the right one
						elements[e].nodes.RemoveAt(indexesToDelete[d]-d);
					}
				}
				
				elements[e].activatedNodesRequired = (int)((float)elements[e].nodes.Count*ratio);			
			}
		}
		
		/// <summary>
		/// A lighter thinning that marks only nodes exactly 1 offset higher in the same bar.
		/// Offsets 0 to 3 listed in order leave 0 and 2.
		/// </summary>
		public void RemoveSomeNodes_lite (List<JamElement> elements)
		{
			for (int e = 0; e < elements.Count; e++)
			{
				float originalRequired = elements[e].activatedNodesRequired;
				float originalCount = elements[e].nodes.Count;
				float ratio = originalRequired/originalCount;

				List<int> indexesToDelete = new List<int>();
				for (int n = 0; n < elements[e].nodes.Count; n++)
				{
					bool isInIndexList = false;
					foreach (int i in indexesToDelete)
					{
						if (n == i) isInIndexList = true;
					}
							
					if (!isInIndexList)
					{					
						float offset1 = elements[e].nodes[n].offset + 1.0f;
						for (int i = 0; i < elements[e].nodes.Count; i++)
						{
							if (elements[e].nodes[i].offset == offset1)
							{
								if (elements[e].nodes[i].offsetInBars == elements[e].nodes[n].offsetInBars)
								{
									bool alreadyListed = false;
									foreach (int j in indexesToDelete)
									{
										if (j == i) alreadyListed = true;
									}
									if (!alreadyListed) indexesToDelete.Add(i);
								}
							}
						}
					}
				}
				
				indexesToDelete.Sort();
					
				if (indexesToDelete.Count > 0)
				{
					for (int d = 0; d < indexesToDelete.Count; d++)
					{
						// We need d so that it shrinks every time and keeps deleting the right one
						elements[e].nodes.RemoveAt(indexesToDelete[d]-d);
					}
				}
				
				elements[e].activatedNodesRequired = (int)((float)elements[e].nodes.Count*ratio);			
			}
		}
		
		
		/// <summary>
		/// True when any player's current widget is b, the same test UpdateCurrentBarWidgets runs
		/// inline.
		/// </summary>
		private bool isACurrentBarWidget (BarWidget b)
		{
			bool result = false;
			
			foreach (Player play in players)
			{
				if (play.currentBarWidget == b) result = true;
			}
			
			return result;
		}

		
		/// <summary>
		/// Finds the first widget in the channel list that is a final bar and still holds nodes.
		/// Its answer is whether that widget's last listed node sits between Y 0 and -10, just past
		/// the trigger. Final bars with no nodes are passed over. With none found the result is
		/// false.
		/// </summary>
		private bool ElementFinished(int thisChannel)
		{
			for (int c = 0; c < channelBarWidgets[thisChannel].Count; c++)
			{
				BarWidget barWidget = channelBarWidgets[thisChannel][c];
				
				if (barWidget.barNumber == barWidget.element.length - 1)
				{
					if (barWidget.nodeModels.Count > 0)
					{
						if ((barWidget.nodeModels[barWidget.nodeModels.Count - 1].position.Y < 0) && (barWidget.nodeModels[barWidget.nodeModels.Count - 1].position.Y > -10))
						{
							return true;
						}
						else
						{
							return false;
						}
					}
				}
			}			
			
			return false;
		}
		
		public void PlayerVisAccent(int playerIndex, int particleTriggerFrame)
		{
			// Shows the secondary visualizer accent in the player's element colour at their
			// activation brush.
			game.visualizer.AccentSecondary(CurrentElementColor(playerIndex), players[playerIndex].activationBrush.pos);
		}
		
		/// <summary>
		/// Section tokens start at playlist position 2, so playListCounter 2 lights token 0.
		/// </summary>
		public void ActivateSectionToken()
		{
			sectionTokensOn[musicAI.playListCounter - 2].visible = true;
			sectionTokensOff[musicAI.playListCounter - 2].visible = false;
			sectionTokensOn[musicAI.playListCounter - 2].ScalePulse();
		}
		
		public void Cheat_elementActivation(int playerID)
		{
			// An element already activated is left alone, as HandicapCheck does: each activation
			// lights the next progress token.
			if (players[playerID].currentBarWidget != null && !players[playerID].currentBarWidget.element.activated)
			{
				// Filling the node count to the requirement makes the Activate call that follows
				// see a completed element.
				players[playerID].currentBarWidget.element.nodesActivated = players[playerID].currentBarWidget.element.activatedNodesRequired;
				players[playerID].currentBarWidget.element.Activate();
			}
		}
	}
}
