using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;


namespace GameTest.GameObject.Enemy.ComplexEnemies
{
    public class ShipGearsHard
    {
        public Color color = Color.White;
        public Color defColor = Color.White;
        public Color drawColor = Color.White;
        public Vector2 Addposition;
        public Vector2 ScaleVect;
        public Vector2 position;
        public Vector2 DefaultPosition;
        public Rectangle source;
        public Rectangle defSource;
        public float rotation;
        public Vector2 origin;
        public Texture2D texture;
        public Fader fader;
        public Rectangle rect;
        public float parametr;
        public bool isDrawable = true;
        public SpriteEffects spriteEffects;
        public float Scale;
        public float DefScale;
        public float rotationSpeed;
        public Fader colorFader;
    }
}
