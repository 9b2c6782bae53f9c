/*
 * Declares an abstract base whose non-virtual Render method does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib
{
	public abstract class Shape
	{
		#region Methods
		public void Render()
		{
			
		}
		#endregion

	}
}
