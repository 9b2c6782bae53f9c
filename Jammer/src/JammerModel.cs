/*
 * Builds and drives a jammer control made of one base model and three slot button models, or four
 * in guitar mode, all attached to the scene graph passed in. The constructor loads the mode's
 * meshes, starts each slot unlit and gives it a diffuse color. UpdatePosition and SetVisibility
 * move and show or hide all parts together. Each slot's turn-on and turn-off pair lights or
 * darkens it and shifts it along Z.
 */
using PolychromeLib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;

namespace Jammer
{
public class JammerModel
{
	//Current UI state
	public bool slotOn0 = false;
	/// <summary>
	/// These public flags are not read or written by any method in this class, so the caller must
	/// keep them in step with the SlotTurnOn and SlotTurnOff calls it makes.
	/// </summary>
	public bool slotOn1 = true;
	public bool slotOn2 = false;
	public bool slotOn3 = false;
	
	//Graphics
	private KModel mainModel;
	private KModel modelSlot0;
	private KModel modelSlot1;
	private KModel modelSlot2;
	private KModel modelSlot3;
	private Vector3 colorDiffBlue = new Vector3(0.2f, 0.2f, 1);
	private Vector3 colorEmisBlue = new Vector3(0.3f, 0.3f, 1);
	private Vector3 colorDiffGreen = new Vector3(0, 0.4f, 0);
	private Vector3 colorEmisGreen = new Vector3(0.1f, 1, 0.1f);
	private Vector3 colorDiffRed = new Vector3(1, 0, 0);
	private Vector3 colorEmisRed = new Vector3(1, 0.1f, 0.1f);
	private Vector3 colorDiffYellow = new Vector3(0.8f, 0.7f, 0);
	private Vector3 colorEmisYellow = new Vector3(1, 0.8f, 0);
	/// <summary>
	/// Turning a slot on subtracts this from its Z and turning it off adds it back, so on and off
	/// calls for one slot must alternate; two on calls in a row move it 0.3 deep.
	/// </summary>
	private float buttonDepth = 0.15f;
	
	
	
	
	
	
	public JammerModel(ContentManager content, SceneGraph sceneGraph)
	{
		mainModel = new KModel(sceneGraph, 9);
		modelSlot0 = new KModel(sceneGraph, 9);
		modelSlot1 = new KModel(sceneGraph, 9);
		modelSlot2 = new KModel(sceneGraph, 9);
		// In the other mode modelSlot3 stays null, so every use of it is guarded by
		// Options.guitarMode.
		if (Options.guitarMode) { modelSlot3 = new KModel(sceneGraph, 9); }
		
		if (Options.guitarMode)
		{
			mainModel.model = content.Load<Model>("Models/UI/jammerGtr");
			
			modelSlot0.model = content.Load<Model>("Models/UI/jammerGtrSlot0");
			// A zero emissive color is the unlit, off look; turning the slot on replaces it with
			// the diffuse color.
			modelSlot0.customEmissiveColor = true;
			modelSlot0.emissiveColor = Vector3.Zero;
			
			modelSlot1.model = content.Load<Model>("Models/UI/jammerGtrSlot1");
			modelSlot1.customEmissiveColor = true;
			modelSlot1.emissiveColor = Vector3.Zero;

			modelSlot2.model = content.Load<Model>("Models/UI/jammerGtrSlot2");
			modelSlot2.customEmissiveColor = true;
			modelSlot2.emissiveColor = Vector3.Zero;
			
			modelSlot3.model = content.Load<Model>("Models/UI/jammerGtrSlot3");
			modelSlot3.customEmissiveColor = true;
			modelSlot3.emissiveColor = Vector3.Zero;
		}
		else
		{
			mainModel.model = content.Load<Model>("Models/UI/jammer");
			
			modelSlot0.model = content.Load<Model>("Models/UI/jammerSlot0");
			modelSlot0.customEmissiveColor = true;
			modelSlot0.emissiveColor = Vector3.Zero;
			
			modelSlot1.model = content.Load<Model>("Models/UI/jammerSlot1");
			modelSlot1.customEmissiveColor = true;
			modelSlot1.emissiveColor = Vector3.Zero;

			modelSlot2.model = content.Load<Model>("Models/UI/jammerSlot2");
			modelSlot2.customEmissiveColor = true;
			modelSlot2.emissiveColor = Vector3.Zero;
		}
		
		// Slot colors run blue, green, red in the normal mode and green, red, yellow, blue in
		// guitar mode.
		if (!Options.guitarMode)
		{
			modelSlot0.diffuseColor = colorDiffBlue;
			modelSlot1.diffuseColor = colorDiffGreen;
			modelSlot2.diffuseColor = colorDiffRed;
		}
		else
		{
			modelSlot0.diffuseColor = colorDiffGreen;
			modelSlot1.diffuseColor = colorDiffRed;
			modelSlot2.diffuseColor = colorDiffYellow;
			modelSlot3.diffuseColor = colorDiffBlue;
		}
	}
	/// <summary>
	/// This overwrites each slot's Z, dropping any pressed offset; with thisPos.Z of 2.0, a slot
	/// that was on sits at 2.0 and a later SlotTurnOff raises it to 2.15.
	/// </summary>
	public void UpdatePosition(Vector3 thisPos)
	{
		mainModel.position = thisPos;
		modelSlot0.position = thisPos;
		modelSlot1.position = thisPos;
		modelSlot2.position = thisPos;
		if (Options.guitarMode) { modelSlot3.position = thisPos; }
	}
	public void SetVisibility(bool on)
	{
		if (on)
		{
			mainModel.visible = true;
			modelSlot0.visible = true;
			modelSlot1.visible = true;
			modelSlot2.visible = true;
			if (Options.guitarMode) { modelSlot3.visible = true; }
		}
		else
		{
			mainModel.visible = false;
			modelSlot0.visible = false;
			modelSlot1.visible = false;
			modelSlot2.visible = false;
			if (Options.guitarMode) { modelSlot3.visible = false; }
		}
	}
	/// <summary>
	/// The slot glows in its own diffuse color, and with Z of 2.0 it moves back to 1.85.
	/// </summary>
	public void SlotTurnOn0()
	{
		modelSlot0.emissiveColor = modelSlot0.diffuseColor;
		modelSlot0.position.Z -= buttonDepth;
	}
	public void SlotTurnOff0()
	{
		modelSlot0.emissiveColor = Vector3.Zero;
		modelSlot0.position.Z += buttonDepth;
	}
	public void SlotTurnOn1()
	{
		modelSlot1.emissiveColor = modelSlot1.diffuseColor;
		modelSlot1.position.Z -= buttonDepth;
	}
	public void SlotTurnOff1()
	{
		modelSlot1.emissiveColor = Vector3.Zero;
		modelSlot1.position.Z += buttonDepth;
	}
	public void SlotTurnOn2()
	{
		modelSlot2.emissiveColor = modelSlot2.diffuseColor;
		modelSlot2.position.Z -= buttonDepth;
	}
	public void SlotTurnOff2()
	{
		modelSlot2.emissiveColor = Vector3.Zero;
		modelSlot2.position.Z += buttonDepth;
	}
	/// <summary>
	/// Only call this pair in guitar mode, since modelSlot3 is null otherwise.
	/// </summary>
	public void SlotTurnOn3()
	{
		modelSlot3.emissiveColor = modelSlot3.diffuseColor;
		modelSlot3.position.Z -= buttonDepth;
	}
	public void SlotTurnOff3()
	{
		modelSlot3.emissiveColor = Vector3.Zero;
		modelSlot3.position.Z += buttonDepth;
	}
}
}
