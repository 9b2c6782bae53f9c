/*
 * Describes one particle vertex for a GPU vertex buffer, holding a position, a velocity, a random
 * colour and a time value. VertexElements tells the graphics device where each of these lies in
 * the vertex.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib {
    /// <summary>
    /// Field order must match the byte offsets below: 12 + 12 + 4 + 4 = 32 = SizeInBytes. Adding a
    /// field means updating both.
    /// </summary>
    struct ParticleVertex {
        public const int SizeInBytes = 32;
        public Vector3 Position;
        /// <summary>
        /// Passed to the shader under the Normal usage.
        /// </summary>
        public Vector3 Velocity;
        public Color Random;
        /// <summary>
        /// Read by the shader through the TextureCoordinate usage, at byte offset 28.
        /// </summary>
        public float Time;

        /// <summary>
        /// Offsets are counted in floats, giving 0, 12, 24 and 28 bytes. The packed Color at 24
        /// takes four bytes, the same width as one float.
        /// </summary>
        public static readonly VertexElement[] VertexElements = {
             new VertexElement(0, VertexElementFormat.Vector3,
                               VertexElementUsage.Position, 0),
             new VertexElement(sizeof(float) * 3,
                               VertexElementFormat.Vector3,
                               VertexElementUsage.Normal, 0),
             new VertexElement(sizeof(float) * 6,
                               VertexElementFormat.Color,
                               VertexElementUsage.Color, 0),
             new VertexElement(sizeof(float) * 7,
                               VertexElementFormat.Single,
                               VertexElementUsage.TextureCoordinate, 0),
        };
    }
}
