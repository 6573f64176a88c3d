/*
 * Holds the data for one sprite part of a composite enemy: source rectangle, offset, origin,
 * rotation, colours and draw flags. The fields are public and are read and written directly by the
 * owning enemy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
namespace GameTest.GameObject.Enemy.ComplexEnemies
{
  public  class ShipGears
    {
      public Vector2 position,DefaultPosition;
      public Rectangle source;
      public float rotation;
      public Vector2 origin;
      public Texture2D texture;
      public Fader fader,fader2;
      public Rectangle rect;
      public float parametr;
      public Color defColor = Color.White;
      public Color color = Color.White;
      public SpriteEffects spriteEffects;
      public int drawLevel;
      public Vector2 vectorScale;
      public bool isDrawable = true;

      public float scale = 1;
        public ShipGears()
        {

        }
    }
}
