using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Design;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Jammer
{
    public class JammerGame : Microsoft.Xna.Framework.Game
    {
        public static GraphicsDeviceManager graphics;
        ScreenManager screenManager;

        GamerServicesComponent gamerServicesComponent;

        public JammerGame()
        {
            // Must be set before any content is loaded, since asset names resolve under this
            // folder.
            Content.RootDirectory = "Content";

            // Create the graphics manager
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferMultiSampling = true;
            // MonoGame asks for 32 samples when multisampling is preferred, which no GL visual
            // offers; 4 is the count XNA's Xbox 360 and common GL devices give.
            graphics.PreparingDeviceSettings += (sender, e) => e.GraphicsDeviceInformation.PresentationParameters.MultiSampleCount = 4;
            // The window asks for a 1280x720 back buffer; these are preferences the device manager
            // applies when it creates the device.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;

            // Create the screen manager component.
            screenManager = new ScreenManager(this);
            Components.Add(screenManager);

            gamerServicesComponent = new GamerServicesComponent(this);
            // Added after the screen manager, so it updates after the screens in the same frame.
            Components.Add(gamerServicesComponent);

            // Activate the first screens.
            screenManager.AddScreen(new BackgroundScreen());
            // Added after the background so the press-start screen draws on top of it.
            screenManager.AddScreen(new PressStartScreen());
        }


        protected override void Draw(GameTime gameTime)
        {
            // Clears to black each frame before the screens draw over it.
            graphics.GraphicsDevice.Clear(Color.Black);

            // The real drawing happens inside the screen manager component.
            base.Draw(gameTime);
        }


    }
}
