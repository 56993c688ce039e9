/*
 * Scrolls a tiled texture as two stacked grids of textured triangles that bend toward the camera
 * through a cosine of their height, giving a curved 3D ground that moves vertically. Load must run
 * first: it builds the effect, the vertex and index buffers, and the first vertex positions. After
 * that, each Update moves the shared screenPos down by deltaY * 5, wraps it after one grid height,
 * and rewrites both vertex buffers through RefreshVertexPos. Draw then renders both grids with the
 * same index list and one BasicEffect whose texture is the loaded background.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace RalriNix._09_BG._1Comp.G1._82_3DBackground
{

    public class _3D地图控制_3DBg
    {
        /// <summary>
        /// Cell counts across and down, so each grid has (4 + 1) * (15 + 1) = 80 vertices and 4 *
        /// 15 * 2 = 120 triangles; indices are stored as ushort, so a grid must stay under 65536
        /// vertices.
        /// </summary>
        int xResolution = 4;
        int yResolution = 15;


        float yAjust;//地平线与y的校正量
        #region 地平线大地图
        /// <summary>
        /// Height of one grid in world units: the texture height as a share of a 2-unit screen
        /// span, times Res.W. For example, a 1200-pixel texture on a 600-pixel viewport with W of 1
        /// gives 4, twice the grid's 2-unit width.
        /// </summary>
        float heightRasio;
        Texture2D mytexture;
        /// <summary>
        /// Top-left corner of the lower grid. X stays at -1, so the 2-unit-wide grid covers -1..1;
        /// only Y is scrolled.
        /// </summary>
        Vector3 screenPos;

        BasicEffect effect;

        VertexPositionTexture[] verticesTex1;
        VertexPositionTexture[] verticesTex2;
        VertexBuffer vertexBuffer1;
        VertexBuffer vertexBuffer2;

        /// <summary>
        /// One index list serves both grids, because they share the same vertex layout.
        /// </summary>
        ushort[] indices;
        IndexBuffer indexBuffer1;
        IndexBuffer indexBuffer2;


        Vector3 v3Zero = Vector3.Zero;
        Vector2 v2Zero = Vector2.Zero;
        #endregion
        #region 大地图


        /// <summary>
        /// Reads AldeRen.Res.W, so the resolution data must be set before construction.
        /// </summary>
        public _3D地图控制_3DBg()
        {

            verticesTex1 = new VertexPositionTexture[(xResolution + 1) * (yResolution + 1)];
            verticesTex2 = new VertexPositionTexture[(xResolution + 1) * (yResolution + 1)];

            indices = new ushort[xResolution * yResolution * 2 * 3 * 5];

            yAjust = 0.50f * AldeRen.Res.W;
        }

        public void Load(GraphicsDevice _dev, Texture2D _bgTex, float _xPos)
        {

            mytexture = _bgTex;

            int screenHeight = _dev.Viewport.Height;
            int screenWidth = _dev.Viewport.Width;
            // Starts the top edge at 1 + yAjust, the same value Update wraps back to.
            screenPos = new Vector3(-1, 1f + yAjust, 0);

            heightRasio = ((2.0f * mytexture.Height) / (screenHeight)) * AldeRen.Res.W;
            // InitVertex must run before RefreshVertexPos, since it creates the vertex buffers
            // that RefreshVertexPos fills.
            InitVertex(_dev);

            RefreshVertexPos(_dev);

            effect = new BasicEffect(_dev);
            effect.TextureEnabled = true;
            effect.Texture = mytexture;
            // The field of view is 90 degrees with aspect 1. The camera sits at z 0.78 looking at
            // the origin, so vertices pushed to positive Z come nearer and look larger.
            effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(90), 1,
                0.01f, 100f * AldeRen.Res.W);

            effect.View = Matrix.CreateLookAt(new Vector3(0, 0, 0.78f),


                (new Vector3(0, 0, 0.0f)), new Vector3(0, 1, 0.0f));
        }

        public void Update(GraphicsDevice device, float deltaY)
        {
            // With heightRasio 4 and yAjust 0.5, Y starts at 1.5 and is reset once it drops below
            // -2.5, exactly one grid height lower. At that point the upper grid has reached the
            // lower grid's start, and both use the same texture coordinates, so the jump does not
            // show.
            screenPos.Y -= deltaY * 5;

            #region 判断当前的位置
            if (screenPos.Y < 1f - heightRasio + yAjust)
                screenPos.Y = 1f + yAjust;
            #endregion                       
            // The vertex buffers are rewritten on every Update, even when deltaY is zero.
            RefreshVertexPos(device);
        }


        public void Draw(GraphicsDevice device)
        {

            effect.CurrentTechnique.Passes[0].Apply();
            foreach (EffectPass pass in effect.CurrentTechnique.Passes)
            {
                pass.Apply();

                device.SetVertexBuffer(vertexBuffer1);
                device.Indices = indexBuffer1;
                // Each call draws all 80 vertices as 4 * 15 * 2 = 120 triangles from the start of
                // the bound index buffer.
                device.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, verticesTex1.Length, 0, xResolution * yResolution * 2);

                device.SetVertexBuffer(vertexBuffer2);
                device.Indices = indexBuffer2;
                device.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, verticesTex2.Length, 0, xResolution * yResolution * 2);

            }

        }

        private void InitVertex(GraphicsDevice device)
        {
            int arrayIndex = 0;
            // Vertices are stored row by row, at index (xResolution + 1) * z + x. Positions are
            // zero here and filled later by RefreshVertexPos.
            for (int z = 0; z <= yResolution; z++)
            {
                for (int x = 0; x <= xResolution; x++)
                {
                    verticesTex1[arrayIndex] = new VertexPositionTexture(v3Zero, v2Zero);
                    verticesTex2[arrayIndex] = new VertexPositionTexture(v3Zero, v2Zero);
                    arrayIndex++;
                }
            }

            vertexBuffer1 = new VertexBuffer(device, typeof(VertexPositionTexture), 6080, BufferUsage.None);
            vertexBuffer2 = new VertexBuffer(device, typeof(VertexPositionTexture), 6080, BufferUsage.None);

            int indicesIndex = 0;
            for (int z = 0; z < yResolution; z++)
            {
                for (int x = 0; x < xResolution; x++)
                {
                    // Each cell becomes two triangles. For x = 0, z = 0 with five vertices per
                    // row, the indices are 0, 1, 5 and 1, 6, 5.
                    indices[indicesIndex] = (ushort)((xResolution + 1) * z + x);
                    indices[indicesIndex + 1] = (ushort)((xResolution + 1) * z + x + 1);
                    indices[indicesIndex + 2] = (ushort)((xResolution + 1) * (z + 1) + x);

                    indices[indicesIndex + 3] = (ushort)((xResolution + 1) * z + x + 1);
                    indices[indicesIndex + 4] = (ushort)((xResolution + 1) * (z + 1) + x + 1);
                    indices[indicesIndex + 5] = (ushort)((xResolution + 1) * (z + 1) + x);
                    indicesIndex += 6;
                }
            }
            indexBuffer1 = new IndexBuffer(device, IndexElementSize.SixteenBits, 2 * indices.Length, BufferUsage.None);
            indexBuffer1.SetData(indices);
            indexBuffer2 = new IndexBuffer(device, IndexElementSize.SixteenBits, 2 * indices.Length, BufferUsage.None);
            indexBuffer2.SetData(indices);
        }

        private void RefreshVertexPos(GraphicsDevice device)
        {
            int arrayIndex = 0;
            for (int z = 0; z <= yResolution; z++)
            {
                for (int x = 0; x <= xResolution; x++)
                {
                    verticesTex1[arrayIndex].Position.X = screenPos.X + 2f * x / xResolution;
                    // The lower grid runs from screenPos.Y down by heightRasio. The upper grid
                    // runs from screenPos.Y + heightRasio down to screenPos.Y, so its last row
                    // meets the lower grid's first row.
                    verticesTex1[arrayIndex].Position.Y = screenPos.Y - heightRasio * z / yResolution;

                    verticesTex1[arrayIndex].TextureCoordinate.X = (float)x / (float)(xResolution);
                    verticesTex1[arrayIndex].TextureCoordinate.Y = (float)z / (float)(yResolution);
                    //---
                    verticesTex2[arrayIndex].Position.X = screenPos.X + 2f * x / xResolution;
                    verticesTex2[arrayIndex].Position.Y = screenPos.Y + heightRasio * (yResolution - z) / yResolution;

                    verticesTex2[arrayIndex].TextureCoordinate.X = (float)x / (float)(xResolution);
                    verticesTex2[arrayIndex].TextureCoordinate.Y = (float)z / (float)(yResolution);

                    arrayIndex++;
                }

            }
            // Only vertices with Y in (-1.3, 1.3) get a new Z. Any vertex outside that band keeps
            // its last Z, or zero from InitVertex, because the loop above rewrites only X and Y.
            // Example: Y = 0 gives cos(7π/3) * 0.5 = 0.25.
            for (int i = 0; i < verticesTex1.Length; i++)
            {
                #region out screen
                if (verticesTex1[i].Position.Y > -1.3f && verticesTex1[i].Position.Y < 1.3f)
                {

                    verticesTex1[i].Position.Z = (float)Math.Cos(verticesTex1[i].Position.Y + 7 * Math.PI / 3) * 0.5f;

                }

                #endregion
                #region out screen
                if (verticesTex2[i].Position.Y > -1.3f && verticesTex2[i].Position.Y < 1.3f)
                {



                    verticesTex2[i].Position.Z = (float)Math.Cos(verticesTex2[i].Position.Y + 7 * Math.PI / 3) * 0.5f;
                }



                #endregion

            }
            // Uploads both arrays after every change; without this the GPU would keep drawing the
            // old positions.
            vertexBuffer1.SetData<VertexPositionTexture>(verticesTex1);
            vertexBuffer2.SetData<VertexPositionTexture>(verticesTex2);
        }

        #endregion



    }
}
