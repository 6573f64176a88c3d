/*
 * Holds one ship part's position and bounds, with flags that start as undamaged and active.
 */
using Microsoft.Xna.Framework;
namespace GameTest.GameObject.Enemy.ComplexEnemies
{
    public class ShipModule
    {
        public Vector2 position;
        public Rectangle boundRect;
        public bool isDamaged = false;
        public bool isActive = true;

    }
}
