/*
 * UI button drawn from one diffuse texture and tinted by its KButtonState. Update turns a press
 * held longer than stickyPressTimerTimeLimit milliseconds into a sticky press. The Press, Release
 * and StickyPress hooks are empty virtual methods for subclasses to fill. A button inside a
 * UIWindow takes its draw position each frame from the parent's position plus its own offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PolychromeLib
{
	public class UIButton : UIControl
	{
        public SoundCategory audioCategory;
        public KTexture textures = new KTexture();
        public Color tint = Color.White;

        public KButtonState state = KButtonState.Normal;
        
        /// <summary>
        /// Milliseconds of the current press; reset when the press turns sticky or the button is
        /// highlighted.
        /// </summary>
        public double stickyPressTimer = 0;
        public double stickyPressTimerTimeLimit = 300;
        /// <summary>
        /// Update sets this to true when a press turns sticky but never resets it.
        /// </summary>
        public bool stickyPressJustStarted = false;

        /// <summary>
        /// The bounding rectangle starts at the origin with the texture's size, so tex must not be
        /// null.
        /// </summary>
        public UIButton(SceneGraph thisSceneGraph, int thisLayer, Texture2D tex): base(thisSceneGraph, thisLayer)
        {
            textures.diffuse = tex;
            boundingRect = new Rectangle(0, 0, textures.diffuse.Width, textures.diffuse.Height);

        }
        public UIButton(SceneGraph thisSceneGraph,  Texture2D tex)
        : base(thisSceneGraph)
        {
            textures.diffuse = tex;
            boundingRect = new Rectangle(0, 0, textures.diffuse.Width, textures.diffuse.Height);
            layer = (int)renderLayers.ui_foreground;

        }
        /// <summary>
        /// The bounding rectangle is placed at parent position plus offset only here. Moving the
        /// window later changes where Draw renders, but not this rectangle.
        /// </summary>
        public UIButton (SceneGraph thisSceneGraph, UIWindow thisParent, Vector2 thisOffSet, Texture2D tex)
            : base(thisSceneGraph)
		{
            parentUI = thisParent;
            textures.diffuse = tex;
            offsetPos = thisOffSet;
            Vector2 winPos = parentUI.pos;
            Vector2 absolutePos = winPos + offsetPos;

            boundingRect = new Rectangle( (int)absolutePos.X, (int)absolutePos.Y, textures.diffuse.Width, textures.diffuse.Height);

            layer = (int)renderLayers.ui_foreground;
		}


		/// <summary>
		/// With 20 ms frames, a press reaches 300 ms after 15 frames, which is not over the limit,
		/// and turns sticky on the 16th frame. Once sticky, the timer stops growing because only
		/// the Pressed state adds time.
		/// </summary>
		public override void Update(GameTime gametime)
		{

            if (state == KButtonState.Pressed)
            {
                stickyPressTimer += gametime.ElapsedGameTime.TotalMilliseconds;
            }

            if (stickyPressTimer > stickyPressTimerTimeLimit)
            {
                //perform stickyPress
                state = KButtonState.StickyPressed;
                stickyPressTimer = 0;
                stickyPressJustStarted = true;
            }

            if (state == KButtonState.Highlighted)
            {
                stickyPressTimer = 0;
                
            }

		}


        public virtual void onAPress()
        {

        }
        public virtual void onBPress()
        {

        }
        public virtual void onXPress()
        {

        }
        public virtual void onYPress()
        {

        }

        public virtual void onARelease()
        {

        }
        public virtual void onBRelease()
        {

        }
        public virtual void onXRelease()
        {

        }
        public virtual void onYRelease()
        {

        }

        public virtual void onAStickyPress()
        {

        }
        public virtual void onBStickyPress()
        {

        }
        public virtual void onXStickyPress()
        {

        }
        public virtual void onYStickyPress()
        {

        }
	



        /// <summary>
        /// Uses pos only for a button without a parent. Gray levels rise from Normal (100) through
        /// Highlighted (180) and StickyPressed (220) to Pressed (255); any other state draws
        /// DarkBlue.
        /// </summary>
        public override void Draw( SpriteBatch spritebatch )
        {
            //render diffuse, etc...

            Vector2 renderPos = pos;
            if (parentUI != null)
            {
                renderPos = offsetPos + parentUI.pos;
            }

            Color curColor = Color.DarkBlue;

            switch (state)
            {
                case KButtonState.Normal:
                    curColor = new Color(100,100,100, 255);
                    break;
                case KButtonState.Highlighted:
                    curColor = new Color(180, 180, 180, 255);
					break;
                case KButtonState.Pressed:
                    curColor = new Color(255,255,255,255);
					break;
                case KButtonState.StickyPressed:
                    curColor = new Color(220, 220, 220, 255);
					break;
			}

			spritebatch.Draw(textures.diffuse,
							 renderPos,
							 null,
							 curColor,
				             0.0f,
							 origin,
							 scale,
							 SpriteEffects.None,
							 0.0f);
		}

	}
}
