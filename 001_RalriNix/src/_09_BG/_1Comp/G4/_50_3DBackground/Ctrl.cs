/*
 * Draws a scrolling background by laying one texture on two stacked grid meshes seen through a
 * perspective camera. Ctrl loads the texture once. Each Update lowers the meshes' top edge and
 * rebuilds the vertex positions, and each Draw renders both meshes with a textured BasicEffect.
 * The second mesh sits directly above the first with the same texture coordinates, and the scroll
 * jumps back by exactly one texture height, so the image loops without a seam. Vertices near the
 * middle band get a cosine-shaped depth that bends the strip.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace RalriNix._09_BG._1Comp.G4._50_3DBackground
{
    public class Ctrl : BaseCtrl
    {
        _3D地图控制_3DBg scrollBack3D;
        public Ctrl(Game game)
            : base(game)
        {
            scrollBack3D = new _3D地图控制_3DBg();
            scrollBack3D.Load(
                GraphicsDevice, Game1.Ctt.c.G1_3DBg, -1.3f);

        }

        public void Init()
        {
            base.BaseInit();
        }


        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;

            base.Draw(_t);

            scrollBack3D.Draw(Game1.Device);
        }

        public override void Update(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;

            base.Update(_t);

            // Update multiplies this step by 5, so the top edge drops 0.0175 per unit of TElps.
            // Update is skipped while drawing or the background is off, which also pauses the
            // scroll.
            scrollBack3D.Update(Game1.Device, 0.0035f * AldeRen.MovTimeHlp.TElps);
        }
    }
    
    public class _3D地图控制_3DBg
    {
        /// <summary>
        /// Grid size in cells: 4 across and 15 down, giving 5 * 16 = 80 vertices and 4 * 15 * 2 =
        /// 120 triangles per mesh.
        /// </summary>
        private int xResolution = 4;
        private int yResolution = 15;
        private VertexPositionTexture[] verticesTex1;
        private VertexPositionTexture[] verticesTex2;
        private VertexBuffer vertexBuffer1;
        private VertexBuffer vertexBuffer2;
        private ushort[] indices;
        private IndexBuffer indexBuffer1;
        private IndexBuffer indexBuffer2;
        /// <summary>
        /// yAjust raises the whole strip by 0.5 * Res.W. heightRasio is the texture's height in
        /// units where 2 spans the viewport height.
        /// </summary>
        private float yAjust;
        private float heightRasio;
        private Vector3 v3Zero = Vector3.Zero;
        private Vector2 v2Zero = Vector2.Zero;
        private Texture2D mytexture;
        private Vector3 screenPos;
        private BasicEffect effect;


        public _3D地图控制_3DBg()
        {
            verticesTex1 = new VertexPositionTexture[(xResolution + 1) * (yResolution + 1)];
            verticesTex2 = new VertexPositionTexture[(xResolution + 1) * (yResolution + 1)];
            // Holds 4 * 15 * 2 * 15 = 1800 entries; InitVertex fills the first 360 (six per cell),
            // and Draw reads only those.
            indices = new ushort[xResolution * yResolution * 2 * 15];
            yAjust = 0.5f * AldeRen.Res.W;
        }

        /// <summary>
        /// Must run before Update or Draw, because it creates the buffers and the effect they use.
        /// InitVertex must come before RefreshVertexPos, since the latter writes into buffers the
        /// former creates. Example: a 1440-pixel texture on a 720-pixel viewport with Res.W = 1
        /// gives heightRasio = 2 * 1440 / 720 = 4.
        /// </summary>
        public void Load(GraphicsDevice _dev, Texture2D _bgTex,float _xPos)
        {
            mytexture = _bgTex;
            int h = _dev.Viewport.Height;
            int w = _dev.Viewport.Width;
            screenPos = new Vector3(-1, 1f + yAjust, 0);
            heightRasio = 2f * mytexture.Height / h * AldeRen.Res.W;


			InitVertex (_dev);
			RefreshVertexPos (_dev);

			effect = new BasicEffect (_dev);
			effect.TextureEnabled = true;
			effect.Texture = mytexture;
			// Uses a square-aspect 90-degree view with the camera at Z = 0.78 looking at the
			// origin, so vertices with larger Z appear closer and larger.
			effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(90f),1f, 0.01f,100f* AldeRen.Res.W);
			effect.View = Matrix.CreateLookAt(new Vector3(0, 0, 0.78f), new Vector3(0, 0, 0), new Vector3(0, 1, 0));
        }


        /// <summary>
        /// Example: with heightRasio 4 and yAjust 0.5, Y starts at 1.5 and resets to 1.5 once it
        /// falls below -2.5. The first mesh then covers exactly the span the second mesh covered
        /// (-2.5 to 1.5), so the picture does not jump.
        /// </summary>
        public void Update(GraphicsDevice device, float deltaY)
        {
            screenPos.Y -= deltaY*5f;
            if (screenPos.Y < 1f - heightRasio + yAjust) screenPos.Y = 1f + yAjust;
            RefreshVertexPos(device);
        }

        public void Draw(GraphicsDevice device)
        {
            effect.CurrentTechnique.Passes[0].Apply();
            foreach (var p in effect.CurrentTechnique.Passes)
            {
                p.Apply();
                device.SetVertexBuffer(vertexBuffer1);
                device.Indices = indexBuffer1;
                device.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, verticesTex1.Length, 0, xResolution * yResolution * 2);

                device.SetVertexBuffer(vertexBuffer2);
                device.Indices = indexBuffer2;
                device.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, verticesTex2.Length, 0, xResolution * yResolution * 2);
            }
        }

        #region 初始化顶点信息
        private void InitVertex(GraphicsDevice device)
        {
            #region 顶点坐标
            int index = 0;
            for (int i = 0; i <= yResolution; i++)
            {
                for (int j = 0; j <= xResolution; j++)
                {
                    verticesTex1[index] = new VertexPositionTexture(v3Zero, v2Zero);
                    verticesTex2[index] = new VertexPositionTexture(v3Zero, v2Zero);
                    index++;
                }
            }
            vertexBuffer1 = new VertexBuffer(device, typeof(VertexPositionTexture), 6080, BufferUsage.None);
            vertexBuffer2 = new VertexBuffer(device, typeof(VertexPositionTexture), 6080, BufferUsage.None);
            #endregion


            #region 三角序
            index = 0;
            for (int i = 0; i < yResolution; i++)
            {
                for (int j = 0; j < xResolution; j++)
                {
                    // Each cell becomes two triangles, top-left/top-right/bottom-left and
                    // top-right/bottom-right/bottom-left, with rows 5 vertices apart. Cell (0,0)
                    // gives 0, 1, 5, 1, 6, 5, and the largest index, 79, fits the 16-bit format.
                    indices[index] = (ushort)((xResolution + 1) * i + j);
                    indices[index+1] = (ushort)((xResolution + 1) * i + j + 1);
                    indices[index+2] = (ushort)((xResolution + 1) * (i + 1) + j);
                    indices[index+3] = (ushort)((xResolution + 1) * i + j + 1);
                    indices[index+4] = (ushort)((xResolution + 1) * (i + 1) + j + 1);
                    indices[index+5] = (ushort)((xResolution + 1) * (i + 1) + j);
                    index += 6;
                }
            }
            indexBuffer1 = new IndexBuffer(device, IndexElementSize.SixteenBits, 2 * indices.Length, BufferUsage.None);
            indexBuffer1.SetData(indices);
            indexBuffer2 = new IndexBuffer(device, IndexElementSize.SixteenBits, 2 * indices.Length, BufferUsage.None);
            indexBuffer2.SetData(indices);
            #endregion
        }
        #endregion

        #region 刷新顶点信息
        /// <summary>
        /// Recomputes X and Y for both meshes on every call. X runs -1, -0.5, 0, 0.5, 1 across. The
        /// first mesh spans screenPos.Y down to screenPos.Y - heightRasio, and the second spans
        /// screenPos.Y + heightRasio down to screenPos.Y. Both map texture V from 0 at the top to 1
        /// at the bottom.
        /// </summary>
        private void RefreshVertexPos(GraphicsDevice device)
        {
            int k = 0;
            for (int i = 0; i <=yResolution; i++)
            {
                for (int j = 0; j <= xResolution; j++)
                {
                    verticesTex1[k].Position.X = screenPos.X + 2f * j / xResolution;
                    verticesTex1[k].Position.Y = screenPos.Y - heightRasio * i / yResolution;
                    verticesTex1[k].TextureCoordinate.X = j / (float)xResolution;
                    verticesTex1[k].TextureCoordinate.Y = i / (float)yResolution;

                    verticesTex2[k].Position.X = screenPos.X + 2f * j / xResolution;
                    verticesTex2[k].Position.Y = screenPos.Y + heightRasio * (yResolution - i) / yResolution;
                    verticesTex2[k].TextureCoordinate.X = j / (float)xResolution;
                    verticesTex2[k].TextureCoordinate.Y = i / (float)yResolution;
                    k++;
                }
            }

            for (int i = 0; i < verticesTex1.Length; i++)
            {
                // Only vertices with Y strictly between -1.3 and 1.3 get a new Z, the halved
                // cosine of Y plus a fixed phase, so Z stays within ±0.5. Vertices outside keep
                // the Z they last had, which is 0 until they first enter the band.
                if (verticesTex1[i].Position.Y > -1.3f && verticesTex1[i].Position.Y < 1.3f)
                {
                      verticesTex1[i].Position.Z = (float)Math.Cos(verticesTex1[i].Position.Y + 7.330382858376184) * 0.5f;
                }

                if (verticesTex2[i].Position.Y > -1.3f && verticesTex2[i].Position.Y < 1.3f)
                {
                      verticesTex2[i].Position.Z = (float)Math.Cos(verticesTex2[i].Position.Y + 7.330382858376184) * 0.5f;
                }
            }

            // Draw reads only these buffers, so this upload is what makes the scroll visible.
            vertexBuffer1.SetData<VertexPositionTexture>(verticesTex1);
            vertexBuffer2.SetData<VertexPositionTexture>(verticesTex2);
        }
        #endregion



    }
}
