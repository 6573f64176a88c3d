/*
 * Builds a full-screen quad in clip space with corners at ±1 and draws it as two triangles.
 * Texture coordinates are flipped vertically, so the clip-space top (y = 1) samples v = 0. The
 * constructor only makes a placeholder array; Initialize must run after MethodClass.graphicDevice
 * is set and before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ZalsaVan
{
    public class ScreenQuad
    {

        VertexPositionTexture[] corners;
        VertexBuffer vb;
        short[] ib;
        VertexDeclaration vertDec;

        public ScreenQuad()
        {
            corners = new VertexPositionTexture[4];
            corners[0].Position = new Vector3(0, 0, 0);
            corners[0].TextureCoordinate = Vector2.Zero;
        }

        public virtual void Initialize()
        {
            vertDec = VertexPositionTexture.VertexDeclaration;
            //note: your corners need to be in a clock wise order for them to drawn
            corners = new[] {
                new VertexPositionTexture(new Vector3(1, -1, 0), new Vector2(1, 1)),   // Corner 1
                new VertexPositionTexture(new Vector3(-1, -1, 0), new Vector2(0, 1)),  // Corner 2
                new VertexPositionTexture(new Vector3(-1, 1, 0), new Vector2(0, 0)),   // Corner 3
                new VertexPositionTexture(new Vector3(1, 1, 0), new Vector2(1, 0))     // Corner 4

            };
            //two triangles sharing the four corners
            ib = new short[] { 0, 1, 2, 2, 3, 0 };
            vb = new VertexBuffer(GameTest.PostEfectSystem.Settings.MethodClass.graphicDevice, typeof(VertexPositionTexture), corners.Length, BufferUsage.None);
            vb.SetData(corners);
        }

        public virtual void Draw()
        {
            GameTest.PostEfectSystem.Settings.MethodClass.graphicDevice.SetVertexBuffer(vb);
            // Vertices and indices are passed straight from the corners and ib arrays; the caller
            // must have applied an effect pass first.
            GameTest.PostEfectSystem.Settings.MethodClass.graphicDevice.DrawUserIndexedPrimitives<VertexPositionTexture>(PrimitiveType.TriangleList, corners, 0, 4, ib, 0, 2);
        }
    }
}
