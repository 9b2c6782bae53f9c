/*
 * Shows one bar of a musical element as a lane segment that slides down the screen over the bar's
 * lifespan, carrying the notes that fall in that bar. The segment is built from three panel models
 * (body, head, tail) and a list of node models borrowed from the JammerUI pools. A widget is set
 * up either by Spawn(element, channel, section) for the element's first bar or by PreSpawn for a
 * later bar. PreSpawn holds the widget hidden until Update has counted enough bar starts to reveal
 * it through the parameterless Spawn. Update then moves it from elapsed time and despawns it at a
 * bar start once its lifetime is used up, or once a fade-out reaches zero alpha. Despawn hands the
 * node models and the widget itself back to JammerUI's free queues so they can be reused.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PolychromeLib;

namespace Jammer
{
	// A bar on the Jammer screen that corresponds to a JamElement. It contains a bar
	// model that includes a background, and which spawns, tracks movement, and despawns nodes.
	public class BarWidget : SceneItem
	{
		/// <summary>
		/// Passed with channel to jammer.RemoveBarWidgetFromChannelList when the widget despawns.
		/// </summary>
		public int iD;
		public PolychromeLib.KModel panelModel;

		/// <summary>
		/// Shown only when barNumber is 0; the tail model is shown only when lastBarInElement is
		/// true.
		/// </summary>
		public PolychromeLib.KModel panelHeadModel;
		public PolychromeLib.KModel panelTailModel;
		public Vector2 startPos;
		/// <summary>
		/// Filled from the jammer node pools when the bar is spawned or pre-spawned, and emptied
		/// back into those pools by Despawn.
		/// </summary>
		public List<NodeModel> nodeModels = new List<NodeModel>();
		public Vector3 position = Vector3.Zero;
		public Vector2 endPos;
		public string _name;
		public int channel;
		public JamElement element;
		public JamSection section;
		//The bar number, starting at 0, of the bar associated with this one
		public int barNumber;
		/// <summary>
		/// True when barNumber is element.length - 1 (or the element is one bar long); it decides
		/// tail visibility and whether a one-shot element is cleared from its channel.
		/// </summary>
		private bool lastBarInElement;
		//The number of measures before this bar widget should spawn.
		public int barCountdown;
		public GameplayScreen game;
		public JammerUI jammer;
		/// <summary>
		/// Fraction of lifespan elapsed, which drives position.Y; it can pass 1 until the next bar
		/// start triggers the despawn.
		/// </summary>
		public float lifetime;// 0 - 1;
		private double lifetimeElapsed;
		/// <summary>
		/// Must be in the same units as ElapsedGameTime.TotalMilliseconds, because Update divides
		/// the accumulated milliseconds by it.
		/// </summary>
		public double lifespan;
		private float fadeInDuration = 800;
		private float fadeOutDuration = 150;
		/// <summary>
		/// Vertical distance covered as lifetime goes from 0 to 1.
		/// </summary>
		public float travelDistance;
		public bool inUse;
		public bool inPlayZone;
		/// <summary>
		/// Set by StartDespawn and Activate; Update calls Despawn once panelModel.alpha has faded
		/// to 0 or below.
		/// </summary>
		private bool fadeOutInProgress;
		/// <summary>
		/// Picks alphaDormant over the normal or finishing alphas when a pre-spawned bar is later
		/// revealed.
		/// </summary>
		public bool dormant;
		/// <summary>
		/// When true, Update despawns every widget of this element once it has no nodes or its last
		/// node has moved below Y = 3.
		/// </summary>
		public bool despawnWhenFinished;

		/// <summary>
		/// Each widget loads its three panel models once, hidden at alpha 0 with a gray diffuse
		/// colour until InitializeMaterial recolours them. Example: 4 bars with a barDuration of
		/// 2000 gives a lifespan of 8000.
		/// </summary>
		public BarWidget(SceneGraph thisSceneGraph, int layerNumber, GameplayScreen thisGame, Vector2 startPositionXY, int lifeTimeInBars, float elementTravelDistance, JammerUI thisJammer, int thisID) : base(thisSceneGraph, layerNumber)
		{
			game = thisGame;
			jammer = thisJammer;
			iD = thisID;
			panelModel = new KModel(thisSceneGraph, layerNumber);
			panelModel.model = game.content.Load<Model>(@"Models/UI/panel");
			panelModel.visible = false;

			panelHeadModel = new KModel(thisSceneGraph, layerNumber);
			panelHeadModel.model = game.content.Load<Model>(@"Models/UI/panelHead");
			panelHeadModel.visible = false;

			panelTailModel = new KModel(thisSceneGraph, layerNumber);
			panelTailModel.model = game.content.Load<Model>(@"Models/UI/panelTail");
			panelTailModel.visible = false;

			panelModel.customAlpha = true;
			panelModel.alpha = 0;
			panelHeadModel.customAlpha = true;
			panelHeadModel.alpha = 0;
			panelTailModel.customAlpha = true;
			panelTailModel.alpha = 0;

			panelModel.customDiffuseColor = true;
			panelModel.diffuseColor = new Vector3(0.5f, 0.5f, 0.5f);

			panelHeadModel.customDiffuseColor = true;
			panelHeadModel.diffuseColor = new Vector3(0.5f, 0.5f, 0.5f);

			panelTailModel.customDiffuseColor = true;
			panelTailModel.diffuseColor = new Vector3(0.5f, 0.5f, 0.5f);

			startPos = startPositionXY;
			position.X = startPos.X;
			position.Y = startPos.Y;
			lifespan = lifeTimeInBars * MusicTimer.barDuration;
			travelDistance = elementTravelDistance;
			endPos = new Vector2(startPos.X, startPos.Y + travelDistance);
		}

		/// <summary>
		/// Does nothing while the widget is in the free pool (inUse false).
		/// </summary>
		public override void Update(GameTime gameTime)
		{
			if (inUse)
			{
				// The countdown only moves at bar starts. Example: PreSpawn with bar number 2 sets
				// it to 2; the first bar start makes it 1 and the second makes it 0, which calls
				// Spawn() and starts movement in that same frame.
				if (barCountdown > 0 && MusicTimer.startOfBar)
				{
					barCountdown--;
					if (barCountdown == 0)
					{
						Spawn();
					}
				}


				// Time accumulates only after the countdown reaches 0, so a pre-spawned bar starts
				// at startPos rather than ahead of it.
				if (barCountdown == 0)
				{
					lifetimeElapsed += gameTime.ElapsedGameTime.TotalMilliseconds;
					lifetime = (float)(lifetimeElapsed / lifespan);

					// Example: startPos.Y 0, travelDistance 40 and lifetime 0.5 give Y 20; X keeps
					// the channel offset set in Initialize.
					position.Y = startPos.Y + (travelDistance * lifetime);

					panelModel.position = position;
					panelHeadModel.position = position;
					panelTailModel.position = position;

					if (despawnWhenFinished)
					{
						if (nodeModels.Count == 0)
						{
							jammer.DespawnBarWidgetsByElement(element);
						}
						else
						{
							// Tests the most recently added node, not the lowest one.
							if (nodeModels[nodeModels.Count - 1].position.Y < 3.0f)
							{
								jammer.DespawnBarWidgetsByElement(element);
							}
						}
					}

					if (MusicTimer.startOfBar)
					{
						// The play zone is strictly between 35 and 45 and is re-evaluated only at
						// bar starts.
						if (position.Y < 45 && position.Y > 35)
						{
							inPlayZone = true;
						}
						else
						{
							inPlayZone = false;
						}

						// Because this check runs only at bar starts, the widget keeps moving
						// until the first bar start after lifetime reaches 1.
						if (lifetime >= 1)
						{
							// Only the widget for the element's last bar clears a one-shot element
							// from its channel.
							if (element.oneShot && lastBarInElement)
							{
								game.musicAI.ClearElementFromChannel(element);
							}
							Despawn();
						}

					}
				}

				//if fading out
				if (fadeOutInProgress)
				{
					if (panelModel.alpha <= 0)
					{
						fadeOutInProgress = false;
						Despawn();
					}
				}
			}
		}

		/// <summary>
		/// Shared reset for Spawn and PreSpawn. The element must be assigned before
		/// InitializeMaterial reads its soundCategory. X is offset per channel: channel 3 with a
		/// spacing of 2 places the bar at startPos.X + 6.
		/// </summary>
		public void Initialize(JamElement thisElement, int thisChannel, JamSection thisSection)
		{
			inUse = true;
			inPlayZone = false;
			fadeOutInProgress = false;
			lifetime = 0;
			lifetimeElapsed = 0;
			_name = thisElement.name;
			element = thisElement;
			section = thisSection;
			channel = thisChannel;

			InitializeMaterial();

			position.X = startPos.X + ((float)channel * GameplayScreen.jammerUI.channelSpacingX);
			position.Y = startPos.Y;
			panelModel.position = position;
			panelHeadModel.position = position;
			panelTailModel.position = position;
			dormant = false;
			despawnWhenFinished = false;
		}

		/// <summary>
		/// Shows the element's first bar straight away, adds only the nodes whose offsetInBars is
		/// 0, and shows the tail as well when the element is a single bar long.
		/// </summary>
		public void Spawn(JamElement thisElement, int thisChannel, JamSection thisSection)
		{
			Initialize(thisElement, thisChannel, thisSection);
			barNumber = 0;
			barCountdown = 0;

			if (thisElement.length == 1)
			{
				lastBarInElement = true;
			}
			else
			{
				lastBarInElement = false;
			}



			panelModel.visible = true;
			panelHeadModel.visible = true;
			panelHeadModel.Fade(0, jammer.alphaLow, fadeInDuration);
			panelModel.Fade(0, jammer.alphaLow, fadeInDuration);
			if (lastBarInElement)
			{
				panelTailModel.visible = true;
				panelTailModel.Fade(0, jammer.alphaLow, fadeInDuration);
			}

			//Add nodeModels
			foreach (JamNode jamNode in thisElement.nodes)
			{
				if (jamNode.offsetInBars == 0)
				{
					if (!jamNode.sustains)
					{
						AddNodeModel(jamNode);
					}
					else
					{
						AddNodeSustainModel(jamNode);
					}
				}
			}

			// Fades in every node model in the list, including sustain bars, to alphaHigh.
			foreach (NodeModel nodeModel in nodeModels)
			{
				nodeModel.visible = true;
				nodeModel.Fade(0, jammer.alphaHigh, fadeInDuration);
				if (nodeModel.sustainNode)
				{
					nodeModel.sustainBarModel.visible = true;
					nodeModel.sustainBarModel.Fade(0, jammer.alphaHigh, fadeInDuration);
				}
			}
		}

		/// <summary>
		/// Reveals a pre-spawned bar, choosing its alpha by priority: dormant first, then
		/// finishing, then normal. All three panels are faded here, but the head and tail
		/// visibility flags are settled afterwards by barNumber and lastBarInElement.
		/// </summary>
		public void Spawn()
		{
			panelModel.visible = true;

			if (dormant)
			{
				panelModel.Fade(0, jammer.alphaDormant, fadeInDuration);
				panelTailModel.Fade(0, jammer.alphaDormant, fadeInDuration);
				panelHeadModel.Fade(0, jammer.alphaDormant, fadeInDuration);
				foreach (NodeModel nodeModel in nodeModels)
				{
					nodeModel.visible = true;
					nodeModel.Fade(0, jammer.alphaDormant, fadeInDuration);
					if (nodeModel.sustainNode)
					{
						nodeModel.sustainBarModel.visible = true;
						nodeModel.sustainBarModel.Fade(0, jammer.alphaDormant, fadeInDuration);
					}
				}
			}
			else if(element.finishing)
			{
				panelModel.Fade(0, jammer.alphaFinishing, fadeInDuration);
				panelTailModel.Fade(0, jammer.alphaFinishing, fadeInDuration);
				panelHeadModel.Fade(0, jammer.alphaFinishing, fadeInDuration);
				foreach (NodeModel nodeModel in nodeModels)
				{
					nodeModel.visible = true;
					nodeModel.Fade(0, jammer.alphaFinishing, fadeInDuration);
					if (nodeModel.sustainNode)
					{
						nodeModel.sustainBarModel.visible = true;
						nodeModel.sustainBarModel.Fade(0, jammer.alphaFinishing, fadeInDuration);
					}
				}
			}
			else
			{
				panelModel.Fade(0, jammer.alphaLow, fadeInDuration);
				panelTailModel.Fade(0, jammer.alphaLow, fadeInDuration);
				panelHeadModel.Fade(0, jammer.alphaLow, fadeInDuration);
				foreach (NodeModel nodeModel in nodeModels)
				{
					nodeModel.visible = true;
					nodeModel.Fade(0, jammer.alphaHigh, fadeInDuration);
					if (nodeModel.sustainNode)
					{
						nodeModel.sustainBarModel.visible = true;
						nodeModel.sustainBarModel.Fade(0, jammer.alphaHigh, fadeInDuration);
					}
				}
			}

			

			// A bar pre-spawned with bar number 0 has a countdown of 0 and is never revealed
			// through this path, so barNumber is normally above 0 here.
			if (barNumber == 0)
			{
				panelHeadModel.visible = true;
			}
			else
			{
				panelHeadModel.visible = false;
			}
			if (lastBarInElement)
			{
				panelTailModel.visible = true;
			}
			else
			{
				panelTailModel.visible = false;
			}


		}

		//Spawns just the nodes needed for a bar to appear on the screen at the top without making
		//the bar visible until it'd be at the top of the screen.
		public void PreSpawn(JamElement thisElement, int thisChannel, int thisBarNumber, JamSection thisSection)
		{
			Initialize(thisElement, thisChannel, thisSection);
			barCountdown = thisBarNumber;
			barNumber = thisBarNumber;

			if (barNumber == thisElement.length - 1)
			{
				lastBarInElement = true;
			}
			else
			{
				lastBarInElement = false;
			}

			panelModel.visible = false;
			panelHeadModel.visible = false;
			panelTailModel.visible = false;


			foreach (JamNode jamNode in thisElement.nodes)
			{
				if (jamNode.offsetInBars == barNumber)
				{
					if (!jamNode.sustains)
					{
						AddNodeModel(jamNode);
					}
					else
					{
						AddNodeSustainModel(jamNode);
					}
				}
			}
		}

		/// <summary>
		/// The head and tail share one colour, and the body gets a slightly darker one. A category
		/// not listed here keeps whatever diffuse colour the models last had.
		/// </summary>
		void InitializeMaterial()
		{
			switch (element.soundCategory)
			{
			case SoundCategory.Beat:
				panelModel.diffuseColor = new Vector3(0.7f, 0.0f, 0.0f);
				panelHeadModel.diffuseColor = new Vector3(0.8f, 0.1f, 0.1f);
				panelTailModel.diffuseColor = new Vector3(0.8f, 0.1f, 0.1f);
				break;
			case SoundCategory.BGDrone:
				panelModel.diffuseColor = new Vector3(0.4f, 0.3f, 1f);
				panelHeadModel.diffuseColor = new Vector3(0.5f, 0.4f, 1f);
				panelTailModel.diffuseColor = new Vector3(0.5f, 0.4f, 1f);
				break;
			case SoundCategory.BGVoice:
				panelModel.diffuseColor = new Vector3(0.4f, 1f, 0.1f);
				panelHeadModel.diffuseColor = new Vector3(0.6f, 1f, 0.15f);
				panelTailModel.diffuseColor = new Vector3(0.6f, 1f, 0.15f);
				break;
			case SoundCategory.Bass:
				panelModel.diffuseColor = new Vector3(0.1f, 0.1f, 1.0f);
				panelHeadModel.diffuseColor = new Vector3(0.2f, 0.2f, 1.0f);
				panelTailModel.diffuseColor = new Vector3(0.2f, 0.2f, 1.0f);
				break;
			case SoundCategory.Clap:
				panelModel.diffuseColor = new Vector3(0.5f, 0.5f, 1.0f);
				panelHeadModel.diffuseColor = new Vector3(0.7f, 0.7f, 1.0f);
				panelTailModel.diffuseColor = new Vector3(0.7f, 0.7f, 1.0f);
				break;
			case SoundCategory.Clave:
				panelModel.diffuseColor = new Vector3(0.4f, 0.6f, 0.4f);
				panelHeadModel.diffuseColor = new Vector3(0.5f, 0.7f, 0.5f);
				panelTailModel.diffuseColor = new Vector3(0.5f, 0.7f, 0.5f);
				break;
			case SoundCategory.CowBell:
				panelModel.diffuseColor = new Vector3(0.05f, 0.05f, 0.4f);
				panelHeadModel.diffuseColor = new Vector3(0.0f, 0.0f, 0.55f);
				panelTailModel.diffuseColor = new Vector3(0.0f, 0.0f, 0.55f);
				break;
			case SoundCategory.Hats:
				panelModel.diffuseColor = new Vector3(1f, 0.5f, 0f);
				panelHeadModel.diffuseColor = new Vector3(1f, 0.7f, 0.1f);
				panelTailModel.diffuseColor = new Vector3(1f, 0.7f, 0.1f);
				break;
			case SoundCategory.Hi:
				panelModel.diffuseColor = new Vector3(0.5f, 0.2f, 1f);
				panelHeadModel.diffuseColor = new Vector3(0.6f, 0.25f, 1f);
				panelTailModel.diffuseColor = new Vector3(0.6f, 0.25f, 1f);
				break;
			case SoundCategory.HiDrum:
				panelModel.diffuseColor = new Vector3(0.6f, 0.1f, 0.9f);
				panelHeadModel.diffuseColor = new Vector3(0.75f, 0.15f, 1f);
				panelTailModel.diffuseColor = new Vector3(0.75f, 0.15f, 1f);
				break;
			case SoundCategory.HiSynth:
				panelModel.diffuseColor = new Vector3(1f, 0.45f, 0.2f);
				panelHeadModel.diffuseColor = new Vector3(1f, 0.55f, 0.3f);
				panelTailModel.diffuseColor = new Vector3(1f, 0.55f, 0.3f);
				break;
			case SoundCategory.HiVoice:
				panelModel.diffuseColor = new Vector3(0.4f, 0.4f, 0.6f);
				panelHeadModel.diffuseColor = new Vector3(0.5f, 0.5f, 0.75f);
				panelTailModel.diffuseColor = new Vector3(0.5f, 0.5f, 0.75f);
				break;
			case SoundCategory.FX:
				panelModel.diffuseColor = new Vector3(0.8f, 0.1f, 0.6f);
				panelHeadModel.diffuseColor = new Vector3(1f, 0.15f, 0.8f);
				panelTailModel.diffuseColor = new Vector3(1f, 0.15f, 0.8f);
				break;
			}
		}

		/// <summary>
		/// Takes a node from the jammer pool and binds it to this widget with the node's offset and
		/// slot.
		/// </summary>
		void AddNodeModel(JamNode jamNode)
		{
			NodeModel newNodeModel = jammer.GetNodeModel();
			newNodeModel.Initialize(jamNode.offset, jamNode.slot, this);
			nodeModels.Add(newNodeModel);
		}

		/// <summary>
		/// Sustain nodes come from a separate pool and also carry the sustain length; Despawn
		/// returns them to freeNodeSustainModels.
		/// </summary>
		void AddNodeSustainModel(JamNode jamNode)
		{
			NodeModel newNodeModel = jammer.GetNodeSustainModel();
			newNodeModel.Initialize(jamNode.offset, jamNode.slot, this, jamNode.sustain);
			nodeModels.Add(newNodeModel);

		}

		/// <summary>
		/// Immediate teardown, as opposed to StartDespawn. Each node goes back to the queue that
		/// matches its sustainNode flag, then the list is cleared so the widget is empty when it is
		/// pulled from freeBarWidgets again.
		/// </summary>
		public void Despawn()
		{
			inUse = false;
			fadeOutInProgress = false;
			panelModel.visible = false;
			panelHeadModel.visible = false;
			panelTailModel.visible = false;

			for (int i = 0; i < nodeModels.Count; i++)
			{
				nodeModels[i].inUse = false;
				nodeModels[i].visible = false;
				if(nodeModels[i].sustainNode)
				{
					nodeModels[i].sustainBarModel.visible = false;
				}
				if (!nodeModels[i].sustainNode)
				{
					jammer.freeNodeModels.Enqueue(nodeModels[i]);
				}
				else
				{
					jammer.freeNodeSustainModels.Enqueue(nodeModels[i]);
				}
				
			}
			nodeModels.Clear();

			jammer.RemoveBarWidgetFromChannelList(iD, channel);
			jammer.freeBarWidgets.Enqueue(this);
		}

		/// <summary>
		/// Fades the panels and nodes to zero from their current alpha; Update completes the
		/// teardown once panelModel.alpha reaches 0.
		/// </summary>
		public void StartDespawn()
		{
			panelModel.Fade(panelModel.alpha, 0, fadeOutDuration);
			panelHeadModel.Fade(panelHeadModel.alpha, 0, fadeOutDuration);
			panelTailModel.Fade(panelTailModel.alpha, 0, fadeOutDuration);
			foreach (NodeModel nodeModel in nodeModels)
			{
				nodeModel.Fade(nodeModel.alpha, 0, fadeOutDuration);
			}
			fadeOutInProgress = true;
		}

		//set the bar alpha quickly when going back to play mode
		public void Activate()
		{
			// Unlike StartDespawn, this leaves node alphas unchanged, and it also ends in Despawn
			// when the body panel reaches 0.
			panelModel.Fade(panelModel.alpha, 0, fadeOutDuration);
			panelHeadModel.Fade(panelHeadModel.alpha, 0, fadeOutDuration);
			panelTailModel.Fade(panelTailModel.alpha, 0, fadeOutDuration);
			fadeOutInProgress = true;
		}

		/// <summary>
		/// Affects only the body panel, not the head, tail or nodes.
		/// </summary>
		public void SetAlpha(float thisAlpha)
		{
			panelModel.alpha = thisAlpha;
		}

		/// <summary>
		/// Sets dormant so that a later reveal through Spawn() also uses alphaDormant.
		/// </summary>
		public void GoDormant()
		{
			dormant = true;
			panelModel.Fade(panelModel.alpha, jammer.alphaDormant, 200);
			panelHeadModel.Fade(panelHeadModel.alpha, jammer.alphaDormant, 200);
			panelTailModel.Fade(panelTailModel.alpha, jammer.alphaDormant, 200);
			foreach (NodeModel nodeModel in nodeModels)
			{
				nodeModel.Fade(nodeModel.alpha, jammer.alphaDormant, 200);
				if(nodeModel.sustainNode)
				{
					nodeModel.sustainBarModel.Fade(nodeModel.sustainBarModel.alpha, jammer.alphaDormant, 200);
				}
			}
		}

		/// <summary>
		/// Sets no flag of its own; a later Spawn() uses alphaFinishing only if element.finishing
		/// is true.
		/// </summary>
		public void FinishingFade()
		{
			panelModel.Fade(panelModel.alpha, jammer.alphaFinishing, 200);
			panelHeadModel.Fade(panelHeadModel.alpha, jammer.alphaFinishing, 200);
			panelTailModel.Fade(panelTailModel.alpha, jammer.alphaFinishing, 200);
			foreach (NodeModel nodeModel in nodeModels)
			{
				nodeModel.Fade(nodeModel.alpha, jammer.alphaFinishing, 200);
				if (nodeModel.sustainNode)
				{
					nodeModel.sustainBarModel.Fade(nodeModel.sustainBarModel.alpha, jammer.alphaFinishing, 200);
				}
			}
		}
	}
}
