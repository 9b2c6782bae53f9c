/*
 * Configures a sparkle particle effect that stays where it is emitted: with every velocity range
 * and gravity at zero, each particle only spins and grows during its 1.2-second life.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using PolychromeLib;

namespace Jammer
{
	public class ElementActivateFx : ParticleSystem
	{
		ParticleSettings fxSettings;
		
		public ElementActivateFx(Game game, ContentManager content) : base(game, content)
		{
		}
		#region ParticleSystem overrides
		protected override void InitializeSettings(ParticleSettings settings)
		{
			settings.TextureName = "Textures/Particles/sparkle_1";
			
			settings.MaxParticles = 200;
			
			settings.Duration = TimeSpan.FromSeconds(1.2);
			
			// Both velocity ranges are 0 to 0, and EndVelocity is also 0, so particles start
			// motionless and never drift.
			settings.MinHorizontalVelocity = 0;
			settings.MaxHorizontalVelocity = 0;
			
			settings.MinVerticalVelocity = 0;
			settings.MaxVerticalVelocity = 0;
			
			// Set gravity to be zero, just for thense particles
			settings.Gravity = new Vector3(0, 0, 0);
			
			settings.EndVelocity = 0;

			settings.MinRotateSpeed = 1;
			settings.MaxRotateSpeed = 6;
			
			settings.MinStartSize = 3;
			settings.MaxStartSize = 4;
			
			// End sizes of 20 to 25 are far larger than start sizes of 3 to 4, so a particle can
			// grow from 3 to 25 at the extremes.
			settings.MinEndSize = 20;
			settings.MaxEndSize = 25;
			
			fxSettings = settings;
		}
		#endregion
	}
}
