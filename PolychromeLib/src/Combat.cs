/*
 * Combat has an empty Attack method and an empty constructor, and keeps no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib
{
	public class Combat
	{
        public void Attack() { }

		public Combat()
		{
		}
	}
}
