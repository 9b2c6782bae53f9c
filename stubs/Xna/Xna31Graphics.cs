// Stands in for the XNA 3.1 graphics members that MonoGame (XNA 4.0) dropped: each hands on to
// the MonoGame member that does the same work.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteBlendMode { None, AlphaBlend, Additive }

    public enum SaveStateMode { None, SaveState }

    /// <summary>A texture that GraphicsDevice.ResolveBackBuffer copies the back buffer into.</summary>
    public class ResolveTexture2D : RenderTarget2D
    {
        public ResolveTexture2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels, SurfaceFormat format)
            : base(graphicsDevice, width, height, numberLevels > 1, format, DepthFormat.None)
        {
        }
    }

    /// <summary>XNA 3.1's GraphicsDevice.RenderState, with the one state the code sets.</summary>
    public class RenderState
    {
        readonly GraphicsDevice device;

        internal RenderState(GraphicsDevice device) { this.device = device; }

        public bool DepthBufferEnable
        {
            get { return device.DepthStencilState.DepthBufferEnable; }
            set { device.DepthStencilState = value ? DepthStencilState.Default : DepthStencilState.None; }
        }
    }

    /// <summary>XNA 3.1's GraphicsDevice.Vertices[n].</summary>
    public class VertexStream
    {
        readonly GraphicsDevice device;

        internal VertexStream(GraphicsDevice device) { this.device = device; }

        public void SetSource(VertexBuffer vertexBuffer, int offsetInBytes, int vertexStride)
        {
            device.SetVertexBuffer(vertexBuffer, offsetInBytes / vertexStride);
        }
    }

    public class VertexStreamCollection
    {
        readonly GraphicsDevice device;

        internal VertexStreamCollection(GraphicsDevice device) { this.device = device; }

        public VertexStream this[int index] => new VertexStream(device);
    }

    public static class Xna31GraphicsExtensions
    {
        static BlendState ToBlendState(SpriteBlendMode blendMode)
        {
            switch (blendMode)
            {
                case SpriteBlendMode.Additive: return BlendState.Additive;
                case SpriteBlendMode.None: return BlendState.Opaque;
                default: return BlendState.NonPremultiplied;
            }
        }

        public static void Begin(this SpriteBatch spriteBatch, SpriteBlendMode blendMode)
        {
            spriteBatch.Begin(SpriteSortMode.Deferred, ToBlendState(blendMode));
        }

        public static void Begin(this SpriteBatch spriteBatch, SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
        {
            spriteBatch.Begin(sortMode, ToBlendState(blendMode));
        }

        /// <summary>Copies what has been drawn to the back buffer into the texture.</summary>
        public static void ResolveBackBuffer(this GraphicsDevice graphicsDevice, ResolveTexture2D texture)
        {
            PresentationParameters pp = graphicsDevice.PresentationParameters;
            Rectangle area = new Rectangle(0, 0, System.Math.Min(texture.Width, pp.BackBufferWidth), System.Math.Min(texture.Height, pp.BackBufferHeight));
            Color[] pixels = new Color[area.Width * area.Height];
            graphicsDevice.GetBackBufferData(area, pixels, 0, pixels.Length);
            texture.SetData(0, area, pixels, 0, pixels.Length);
        }

        // Effects in MonoGame have no begin/end: applying a pass sets it up.
        public static void Begin(this Effect effect) { }

        public static void End(this Effect effect) { }

        public static void Begin(this EffectPass pass) { pass.Apply(); }

        public static void End(this EffectPass pass) { }

        extension(GraphicsDevice graphicsDevice)
        {
            public RenderState RenderState => new RenderState(graphicsDevice);

            public VertexStreamCollection Vertices => new VertexStreamCollection(graphicsDevice);
        }

        // XNA 3.1 kept one vertex and index buffer a mesh; MonoGame keeps them on each part.
        extension(ModelMesh mesh)
        {
            public VertexBuffer VertexBuffer => mesh.MeshParts[0].VertexBuffer;

            public IndexBuffer IndexBuffer => mesh.MeshParts[0].IndexBuffer;
        }

        extension(ModelMeshPart part)
        {
            public int StreamOffset => 0;

            public int VertexStride => part.VertexBuffer.VertexDeclaration.VertexStride;

            public int BaseVertex => part.VertexOffset;
        }
    }
}
