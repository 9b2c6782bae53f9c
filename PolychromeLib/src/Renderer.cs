/*
 * Collects scene items into numbered layers each frame and draws them in layer order with
 * SpriteBatch, drawing models through BasicEffect or a loaded ambient shader. A frame runs Update,
 * which empties every layer and stores the game time, then Draw for each item to queue it, then
 * DrawScene. Layers 2 and 4 draw additively and the rest are alpha-blended. With post-processing
 * on, the screen after layer 2 is captured into a texture and drawn at the start of the next
 * DrawScene, through the assigned effect when one is set. An enabled 2D camera shifts sprites,
 * particles and the current screen bounds.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib {
    public class Renderer {
        /// <summary>
        /// Sets the length of layerLists in the constructor and bounds every layer loop, so it must
        /// not change after construction; item layers must lie in 0 to numberOfLayers - 1.
        /// </summary>
        public int numberOfLayers = 16;
        SpriteBatch spriteBatch;

        /// <summary>
        /// One list per layer, replaced with empty lists in Update, so an item queued by Draw is
        /// drawn only until the next Update.
        /// </summary>
        List<SceneItem>[] layerLists;
        public bool usePostProcessing = false;
        public bool useCamera2D = false;
        public bool useOcclusion = true;

        GraphicsDevice graphicsDevice;
        RenderTarget2D renderTargetPersists;
        /// <summary>
        /// Holds the backbuffer as captured after layer 2. DrawScene draws it at the start of the
        /// following call, so the post effect works on the previous frame's layers 0 to 2.
        /// </summary>
        ResolveTexture2D resolveTexturePostProcess;
        /// <summary>
        /// When null, the captured image is redrawn without an effect; it is set through
        /// AssignPostEffect.
        /// </summary>
        private Effect currentPostEffect = null;
        /// <summary>
        /// Stored by Update and handed to particle systems when they draw.
        /// </summary>
        GameTime gametime;

        public Matrix cameraProjectionMatrix;
        public Matrix cameraViewMatrix;
        /// <summary>
        /// Overwritten for each mesh part in DrawKModel_ambient; the BasicEffect path builds its
        /// world matrix on the effect instead.
        /// </summary>
        public Matrix worldMatrix;

        /// <summary>
        /// Null until Camera2DInitialize runs. Update and DrawLayer2DCam read its position, so
        /// enabling useCamera2D before assigning a camera throws a NullReferenceException.
        /// </summary>
        kCamera2d camera2d = null;
        public Rectangle screenBounds = new Rectangle(0, 0, 1280, 720);
        /// <summary>
        /// screenBounds stays fixed, while this copy is moved by the camera position when
        /// useCamera2D is on and otherwise equals it.
        /// </summary>
        public Rectangle screenBoundsCurrent;

        Effect effect;
        /// <summary>
        /// Selects DrawJammerKModel instead of DrawKModel for models that do not use the ambient
        /// shader.
        /// </summary>
        public bool isJammerGame = false;

        public Renderer(GraphicsDevice g) {
            this.graphicsDevice = g;
            this.renderTargetPersists = new RenderTarget2D(graphicsDevice, 1280, 720, false, SurfaceFormat.Color, DepthFormat.None, 0, RenderTargetUsage.PreserveContents);
            this.resolveTexturePostProcess = new ResolveTexture2D(graphicsDevice, 1280, 720, 1, SurfaceFormat.Color);
            // Clearing to black and then resolving fills the post-process texture with black, so
            // the first post-processed DrawScene draws a black frame. The second Clear leaves the
            // backbuffer black.
            graphicsDevice.Clear(Color.Black);
            graphicsDevice.ResolveBackBuffer(resolveTexturePostProcess);
            graphicsDevice.Clear(Color.Black);

            this.spriteBatch = new SpriteBatch(graphicsDevice);

            this.layerLists = new List<SceneItem>[numberOfLayers];
            for (int i = 0; i < numberOfLayers; i++)
                layerLists[i] = new List<SceneItem>();

            this.screenBoundsCurrent = screenBounds;
        }

        public void Update(GameTime thisGameTime) {
            // Fresh lists each frame drop last frame's items; without this, queued items would be
            // drawn again and keep piling up.
            for (int i = 0; i < numberOfLayers; i++)
                layerLists[i] = new List<SceneItem>();

            this.gametime = thisGameTime;

            if (useCamera2D) {
                // The int cast truncates toward zero, so a camera at (100.7, -20.3) with
                // screenBounds at the origin gives X 100 and Y -20.
                screenBoundsCurrent.X = this.screenBounds.X + (int)camera2d.position.X;
                screenBoundsCurrent.Y = this.screenBounds.Y + (int)camera2d.position.Y;
            }
        }

        /// <summary>
        /// Queues the item on its layer's list for this frame's DrawScene. A layer outside 0 to
        /// numberOfLayers - 1 throws IndexOutOfRangeException, and queuing the same item twice
        /// draws it twice.
        /// </summary>
        public void Draw(SceneItem thisSceneItem) {
            layerLists[thisSceneItem.layer].Add(thisSceneItem);
        }

        public void DrawScene(SceneGraph sceneGraph) {
            if (usePostProcessing) { //draw a texture2d to the screen, using the currently bound effect, as a post processing step
                spriteBatch.Begin(SpriteBlendMode.None,
                           SpriteSortMode.Deferred,
                           SaveStateMode.None);
                // With an effect, its first pass wraps the draw, and the quad spans x -2 to 1282
                // and y -3 to 725. That overhangs the 1280x720 screen by 2 pixels left and right,
                // 3 above and 5 below; without an effect it overhangs 2 pixels on every side.
                if (currentPostEffect != null) {
                    currentPostEffect.Begin();
                    currentPostEffect.CurrentTechnique.Passes[0].Begin();
                    spriteBatch.Draw(this.resolveTexturePostProcess, new Rectangle(-2, -3, 1284, 728), Color.White);
                    currentPostEffect.CurrentTechnique.Passes[0].End();
                    currentPostEffect.End();
                } else
                    spriteBatch.Draw(this.resolveTexturePostProcess, new Rectangle(-2, -2, 1284, 724), Color.White);
                spriteBatch.End();
            }

            // Each layer gets its own SpriteBatch Begin and End, so the blend mode can change per
            // layer and later layers draw over earlier ones.
            for (int i = 0; i < numberOfLayers; i++) {
                SpriteBlendMode spriteBlendMode = SpriteBlendMode.AlphaBlend;
                if (((i == 4) || (i == 2))) // layer 4 is the lighting layer
                    spriteBlendMode = SpriteBlendMode.Additive; // this is a distinct layer for drawing lighting effects

                if (!useCamera2D)
                    DrawLayer(layerLists[i], spriteBlendMode);
                else
                    DrawLayer2DCam(layerLists[i], spriteBlendMode);

                if ((i == 2) && (usePostProcessing)) { //grab the backbuffer to postprocess it
                    spriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Deferred, SaveStateMode.None);

                    // The resolve copies the backbuffer into the texture. Drawing it back at
                    // exactly 1280x720 puts the captured image on screen, so layers 3 and up draw
                    // over it.
                    graphicsDevice.ResolveBackBuffer(resolveTexturePostProcess);

                    spriteBatch.Draw(this.resolveTexturePostProcess, new Rectangle(0, 0, 1280, 720), Color.White);

                    spriteBatch.End();
                }
            }
        }

        /// <summary>
        /// Draws every visible item of one layer in queue order, testing each type in turn; an item
        /// of none of these types draws nothing. Sprites without a diffuse texture are skipped, and
        /// cursors are drawn unscaled, unrotated and untinted. Models draw through their own
        /// effects while the SpriteBatch is open.
        /// </summary>
        private void DrawLayer(List<SceneItem> list, SpriteBlendMode blendMode) {
            spriteBatch.Begin(blendMode);
            for (int q = 0; q < list.Count; q++) {

                if (list[q].visible) {
                    if (list[q] is KSprite) {
                        KSprite sprite = (KSprite)list[q];
                        if (sprite.textures.diffuse != null)
                            spriteBatch.Draw(sprite.textures.diffuse, sprite.pos, null, sprite.tint, sprite.rotation, sprite.origin, sprite.scale, SpriteEffects.None, 0.0f);
                    }
                    if (list[q] is ParticleSystem2D) {
                        ParticleSystem2D particleSystem = (ParticleSystem2D)(list[q]);
                        particleSystem.Draw(gametime, spriteBatch);
                    }
                    if (list[q] is UIButton) {
                        UIButton button = (UIButton)(list[q]);
                        button.Draw(spriteBatch);
                    }
                    if (list[q] is Cursor) {
                        Cursor cursor = (Cursor)(list[q]);
                        spriteBatch.Draw(cursor.textures.diffuse, cursor.pos, null, Color.White, 0f, cursor.origin, 1f, SpriteEffects.None, 0.0f);
                    }

                    if (list[q] is KModel) {
                        KModel model = (KModel)(list[q]);
                        if (!isJammerGame)
                            DrawKModel(model);
                        else
                            DrawJammerKModel(model);
                    }
                }
            }
            spriteBatch.End();
        }

        public void AssignPostEffect(Effect thisEffect) {
            this.currentPostEffect = thisEffect;
        }

        /// <summary>
        /// Same as DrawLayer, except that sprites and particle systems are shifted by minus the
        /// camera position. A sprite at (500, 300) with the camera at (100, 50) draws at (400,
        /// 250), while buttons and cursors keep their screen positions.
        /// </summary>
        private void DrawLayer2DCam(List<SceneItem> list, SpriteBlendMode blendMode) {
            spriteBatch.Begin(blendMode);
            for (int q = 0; q < list.Count; q++) {
                if (list[q].visible) {
                    if (list[q] is KSprite) {
                        KSprite sprite = (KSprite)list[q];
                        if (sprite.textures.diffuse != null)
                            spriteBatch.Draw(sprite.textures.diffuse, sprite.pos - camera2d.position, null, sprite.tint, sprite.rotation, sprite.origin, sprite.scale, SpriteEffects.None, 0.0f);
                    }
                    if (list[q] is ParticleSystem2D) {
                        ParticleSystem2D particleSystem = (ParticleSystem2D)(list[q]);
                        particleSystem.Draw(gametime, spriteBatch, camera2d.position);
                    }
                    if (list[q] is UIButton) {
                        UIButton button = (UIButton)(list[q]);
                        button.Draw(spriteBatch);
                    }
                    if (list[q] is Cursor) {
                        Cursor cursor = (Cursor)(list[q]);
                        spriteBatch.Draw(cursor.textures.diffuse, cursor.pos, null, Color.White, 0f, cursor.origin, 1f, SpriteEffects.None, 0.0f);
                    }
                    if (list[q] is KModel) {
                        KModel model = (KModel)(list[q]);
                        if (!isJammerGame)
                            DrawKModel(model);
                        else
                            DrawJammerKModel(model);
                    }
                }
            }
            spriteBatch.End();
        }

        /// <summary>
        /// Ambient-shader models go to DrawKModel_ambient. Other models draw mesh by mesh through
        /// their BasicEffects, with three grey directional lights and per-model overrides; the
        /// foreach cast throws if a mesh effect is not a BasicEffect.
        /// </summary>
        private void DrawKModel(KModel kModel) {
            if (kModel.shader == ShaderType.ambient) {
                DrawKModel_ambient(kModel);
            } else {
                graphicsDevice.RenderState.DepthBufferEnable = true;

                for (int i = 0; i < kModel.model.Meshes.Count; i++) {
                    foreach (BasicEffect e in kModel.model.Meshes[i].Effects) {
                        e.EnableDefaultLighting();

                        //If you need to have lighting and textures at the same time need to
                        //set the PreferPerPixelLighting to true
                        e.PreferPerPixelLighting = true;

                        e.AmbientLightColor = new Vector3(0.35f, 0.35f, 0.35f);
                        e.DirectionalLight0.DiffuseColor = new Vector3(0.6f, 0.6f, 0.6f);
                        e.DirectionalLight0.SpecularColor = new Vector3(0.6f, 0.6f, 0.6f);
                        e.DirectionalLight1.DiffuseColor = new Vector3(0.3f, 0.3f, 0.3f);
                        e.DirectionalLight1.SpecularColor = new Vector3(0.3f, 0.3f, 0.3f);
                        e.DirectionalLight2.DiffuseColor = new Vector3(0.15f, 0.15f, 0.15f);
                                e.DirectionalLight2.SpecularColor = new Vector3(0.15f, 0.15f, 0.15f);

                        // Each override applies only when its flag is set; otherwise the effect
                        // keeps whatever value it already held. With glowDiffuse set, the emissive
                        // color copies the diffuse color.
                        if (kModel.customAlpha)
                            e.Alpha = kModel.alpha;
                        if (kModel.customDiffuseColor)
                            e.DiffuseColor = kModel.diffuseColor;
                        if (kModel.customEmissiveColor) {
                            if (!kModel.glowDiffuse)
                                e.EmissiveColor = kModel.emissiveColor;
                            else
                                e.EmissiveColor = kModel.diffuseColor;
                        }

                        // Vertices are rotated first (yaw from rotation.Y, pitch from X, roll from
                        // Z), then scaled, then moved to position, because XNA applies row-vector
                        // matrices left to right.
                        e.World = Matrix.CreateFromYawPitchRoll(kModel.rotation.Y, kModel.rotation.X, kModel.rotation.Z) * Matrix.CreateScale(kModel.scale) *
                       Matrix.CreateTranslation(kModel.position);
                        e.Projection = cameraProjectionMatrix;
                        e.View = cameraViewMatrix;
                    }

                    kModel.model.Meshes[i].Draw();
                }
            }
        }


        /// <summary>
        /// Uses the effect stored by LoadShaders, which must run first; the effect needs an
        /// AmbientLight technique and a matWorldViewProj parameter. Inside each pass, every mesh
        /// part binds its vertex and index buffers and is drawn as an indexed triangle list.
        /// </summary>
        private void DrawKModel_ambient(KModel model) {
            Model m = model.model;


            effect = effects[0];
            effect.CurrentTechnique = effect.Techniques["AmbientLight"];
            effect.Begin();
            foreach (EffectPass pass in effect.CurrentTechnique.Passes) {
                pass.Begin();
                foreach (ModelMesh mesh in m.Meshes) {
                    foreach (ModelMeshPart part in mesh.MeshParts) {
                        worldMatrix = Matrix.CreateFromYawPitchRoll(model.rotation.Y, model.rotation.X, model.rotation.Z) * Matrix.CreateScale(model.scale) *
                       Matrix.CreateTranslation(model.position);
                        // The matrices are combined world, then view, then projection, matching
                        // XNA's row-vector order.
                        effect.Parameters["matWorldViewProj"].SetValue(worldMatrix * cameraViewMatrix * cameraProjectionMatrix);
                        graphicsDevice.Vertices[0].SetSource(mesh.VertexBuffer, part.StreamOffset, part.VertexStride);
                        graphicsDevice.Indices = mesh.IndexBuffer;
                        graphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList, part.BaseVertex, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                    }
                }
                pass.End();
            }
            effect.End();
        }


        /// <summary>
        /// Follows the same steps as DrawKModel; only the directional light colors differ, with
        /// unequal channels instead of equal grey.
        /// </summary>
        private void DrawJammerKModel(KModel kModel) {
            if (kModel.shader == ShaderType.ambient) {
                DrawKModel_ambient(kModel);
            } else {
                graphicsDevice.RenderState.DepthBufferEnable = true;

                for (int i = 0; i < kModel.model.Meshes.Count; i++) {
                    foreach (BasicEffect e in kModel.model.Meshes[i].Effects) {
                        e.EnableDefaultLighting();

                        //If you need to have lighting and textures at the same time need to
                        //set the PreferPerPixelLighting to true
                        e.PreferPerPixelLighting = true;

                        e.AmbientLightColor = new Vector3(0.35f, 0.35f, 0.35f);
                        e.DirectionalLight0.DiffuseColor = new Vector3(0.7f, 0.6f, 0.4f);
                        e.DirectionalLight0.SpecularColor = new Vector3(0.7f, 0.6f, 0.4f);
                        e.DirectionalLight1.DiffuseColor = new Vector3(0.2f, 0.2f, 0.35f);
                        e.DirectionalLight1.SpecularColor = new Vector3(0.2f, 0.2f, 0.35f);
                        e.DirectionalLight2.DiffuseColor = new Vector3(0.15f, 0.15f, 0.2f);
                        e.DirectionalLight2.SpecularColor = new Vector3(0.15f, 0.15f, 0.2f);

                        if (kModel.customAlpha)
                            e.Alpha = kModel.alpha;
                        if (kModel.customDiffuseColor)
                            e.DiffuseColor = kModel.diffuseColor;
                        if (kModel.customEmissiveColor) {
                            if (!kModel.glowDiffuse)
                                e.EmissiveColor = kModel.emissiveColor;
                            else
                                e.EmissiveColor = kModel.diffuseColor;
                        }

                        e.World = Matrix.CreateFromYawPitchRoll(kModel.rotation.Y, kModel.rotation.X, kModel.rotation.Z) * Matrix.CreateScale(kModel.scale) *
                       Matrix.CreateTranslation(kModel.position);
                        e.Projection = cameraProjectionMatrix;
                        e.View = cameraViewMatrix;
                    }

                    kModel.model.Meshes[i].Draw();
                }
            }
        }


        /// <summary>
        /// Keeps a reference to the camera, so later changes to its position are picked up by
        /// Update and by camera drawing.
        /// </summary>
        public void Camera2DInitialize(kCamera2d thisCamera) {
            this.camera2d = thisCamera;
        }

        /// <summary>
        /// Fills effects[0], which DrawKModel_ambient reads.
        /// </summary>
        public void LoadShaders(ContentManager content) {
            effects[0] = content.Load<Effect>("Effects/Ambient");
        }


        Effect[] effects = new Effect[2];
    }
}
