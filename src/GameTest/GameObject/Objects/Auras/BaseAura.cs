/*
 * Holds an aura's bounding rectangle, damage type and owner, plus three private damage amounts.
 * AuraManager calls Update each frame with the elapsed time in seconds.
 */
using GameTest.GameObject.Enemy;
using GameTest.GameObjectManager;
using GameTest.GameObject.Player;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Objects.Auras
{
    class BaseAura
    {
        public Rectangle boundRect;
        public Game1.DamageType damageType;
        public Game1.Ownership owner;
        float playerDamage;
        float enemyDamage;
        float geometryDamage;
        public BaseAura()
        {

        }
        public void Update(float dts)
        {

        }
    }
}
