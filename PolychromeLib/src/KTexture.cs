/*
 * Groups four Texture2D fields and a float grid, with no behavior.
 */
using Microsoft.Xna.Framework.Graphics;

namespace PolychromeLib
{
	public class KTexture
	{
		public Texture2D diffuse;
		public Texture2D spec;
		public Texture2D normals;
		public float[,] zValues;
		public Texture2D glow;
        
	}
}
