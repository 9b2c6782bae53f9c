/*
 * Configures a short sparkle burst of up to 32 particles that live about 0.26 seconds. They are
 * launched with vertical and Z velocity and no gravity, spin either way, keep a fixed size range
 * and blend additively.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using PolychromeLib;
using Microsoft.Xna.Framework.Graphics;

namespace Jammer
{
	public class NodeActivateFx : ParticleSystem
	{
		ParticleSettings fxSettings;

		public NodeActivateFx(Game game, ContentManager content) : base(game, content)
		{
		}
		#region ParticleSystem overrides
		protected override void InitializeSettings(ParticleSettings settings)
		{
			settings.TextureName = "Textures/Particles/sparkle_1";

			settings.MaxParticles = 32;

			settings.Duration = TimeSpan.FromSeconds(.26);
			// A randomness of 0.1 lets particle lifetimes vary around the 0.26-second base.
			settings.DurationRandomness = 0.1f;
			settings.MinHorizontalVelocity = 0;
			settings.MaxHorizontalVelocity = 0;
			settings.MinZVelocity = 12;
			settings.MaxZVelocity = 14;
			settings.MinVerticalVelocity = 22;
			settings.MaxVerticalVelocity = 26;

			// Set gravity to be zero, just for thense particles
			settings.Gravity =new Vector3(0, 0, 0);
			settings.EndVelocity = 1.4f;
			settings.MinRotateSpeed = -8;
			settings.MaxRotateSpeed = 8;

			// Start and end sizes have no spread, so every particle shrinks the same way, from 5
			// to 3.
			settings.MinStartSize = 5;
			settings.MaxStartSize = 5;

			settings.MinEndSize = 3;
			settings.MaxEndSize = 3;

			// SourceAlpha with One adds each particle's alpha-weighted colour onto what is already
			// drawn, so overlapping sparkles brighten instead of covering each other.
			settings.SourceBlend = Blend.SourceAlpha;
			settings.DestinationBlend = Blend.One;

			fxSettings = settings;
		}
		#endregion
	}
}
