using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PolychromeLib;
using Xunit;

namespace Tests
{
    public class PolychromeUITests
    {
        /// <summary>Hands a blank texture for every name, as no pie menu art exists.</summary>
        class BlankContent : ContentManager
        {
            public BlankContent() : base(GameThread.Game.Content.ServiceProvider) { }
            public override T Load<T>(string assetName) => (T)(object)new Texture2D(GameThread.Device, 1, 1);
        }

        static SceneGraph Scene() => new SceneGraph(new Renderer(GameThread.Device));

        /// <summary>Stick Y up is north; components within ±0.2 count as zero; slices run 0 (north) anticlockwise to 7 (northeast).</summary>
        [Theory]
        [InlineData(0f, 0f, -1)]
        [InlineData(0.1f, -0.15f, -1)]
        [InlineData(0f, 1f, 0)]
        [InlineData(-0.7f, 0.7f, 1)]
        [InlineData(-1f, 0.1f, 2)]
        [InlineData(-0.7f, -0.7f, 3)]
        [InlineData(0.15f, -1f, 4)]
        [InlineData(0.7f, -0.7f, 5)]
        [InlineData(0.5f, 0.1f, 6)]
        [InlineData(0.7f, 0.7f, 7)]
        public void PieMenuSliceFromStick(float x, float y, int slice)
        {
            GameThread.Run(() =>
            {
                UIPieMenu menu = new UIPieMenu(Scene(), new BlankContent(), "Textures/UI/pie");
                Assert.Equal(slice, menu.SliceFromVector(new Vector2(x, y)));
            });
        }

        /// <summary>The right stick moves the cursor maxSpeed (16) pixels per update, up for stick Y, clamped to the bounds' edges.</summary>
        [Theory]
        [InlineData(100f, 50f, 0.5f, 0.25f, 108f, 46f)]
        [InlineData(15f, 25f, -1f, 0f, 10f, 25f)]
        [InlineData(100f, 25f, 0f, 1f, 100f, 20f)]
        [InlineData(205f, 115f, 0.5f, -0.5f, 210f, 120f)]
        public void CursorMovesWithinItsBounds(float x, float y, float stickX, float stickY, float endX, float endY)
        {
            GameThread.Run(() =>
            {
                Cursor cursor = new Cursor(Scene(), new Vector2(x, y), new Rectangle(10, 20, 200, 100), new Texture2D(GameThread.Device, 1, 1));
                cursor.UpdateInput(new GamePadState(new GamePadThumbSticks(Vector2.Zero, new Vector2(stickX, stickY)), new GamePadTriggers(), new GamePadButtons(), new GamePadDPad()));
                Assert.Equal(new Vector2(endX, endY), cursor.pos);
            });
        }

        /// <summary>
        /// CenterOrigin puts the origin at the texture's centre in texture pixels, and the bounds,
        /// 1.5 times the scaled texture, centred on it.
        /// </summary>
        [Fact]
        public void CenterOriginCentresAScaledSprite()
        {
            GameThread.Run(() =>
            {
                KSprite sprite = new KSprite(Scene(), 3);
                sprite.textures.diffuse = new Texture2D(GameThread.Device, 100, 60);
                sprite.scale = new Vector2(2, 2);
                sprite.CenterOrigin();
                Assert.Equal(new Vector2(50, 30), sprite.origin);
                Assert.Equal(new Rectangle(-150, -90, 300, 180), sprite.boundingRect);
            });
        }

        /// <summary>With the 2-D camera on, as without it, a sprite that has no texture is not drawn.</summary>
        [Fact]
        public void CameraSkipsASpriteWithoutTexture()
        {
            GameThread.Run(() =>
            {
                Renderer renderer = new Renderer(GameThread.Device);
                renderer.useCamera2D = true;
                renderer.Camera2DInitialize(new kCamera2d(Vector2.Zero));
                SceneGraph scene = new SceneGraph(renderer);
                KSprite sprite = new KSprite(scene, 3);
                renderer.Update(new GameTime());
                renderer.Draw(sprite);
                renderer.DrawScene(scene);
            });
        }

        /// <summary>A Fade started during a FadeOut leaves the model visible at its end.</summary>
        [Fact]
        public void FadeAfterFadeOutKeepsTheModelVisible()
        {
            GameThread.Run(() =>
            {
                KModel model = new KModel(Scene(), 9);
                model.alpha = 1;
                model.FadeOut(100);
                model.Fade(0, 1, 100);
                model.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(150)));
                Assert.True(model.visible);
                Assert.Equal(1, model.alpha);
            });
        }

        /// <summary>
        /// One update of 100 ms per letter (N normal, H highlighted, P pressed): held Pressed for over
        /// 300 ms the button turns StickyPressed; Highlighted discards a partial hold.
        /// </summary>
        [Theory]
        [InlineData("PPP", KButtonState.Pressed)]
        [InlineData("NPPPP", KButtonState.StickyPressed)]
        [InlineData("PPHPP", KButtonState.Pressed)]
        public void ButtonTurnsStickyWhenHeld(string states, KButtonState end)
        {
            GameThread.Run(() =>
            {
                UIButton button = new UIButton(Scene(), 13, new Texture2D(GameThread.Device, 1, 1));
                foreach (char c in states)
                {
                    button.state = c == 'P' ? KButtonState.Pressed : c == 'H' ? KButtonState.Highlighted : KButtonState.Normal;
                    button.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(100)));
                }
                Assert.Equal(end, button.state);
                Assert.Equal(end == KButtonState.StickyPressed, button.stickyPressJustStarted);
                if (end == KButtonState.StickyPressed) Assert.Equal(0, button.stickyPressTimer);
            });
        }
    }
}
