/*
 * Smallest iron meteor. It sets its type tags and 50 health, optionally rescales, then computes
 * its size.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Objects.RandomObjects.Meteors
{
    class MeteorIronSmall :RandomObject
    {
        
        
        public MeteorIronSmall(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {

            generalType = GType.IronMeteor;
            objectType = GameTest.Utlities.TextureSource.ObjectType.MeteorIronSmall;
            
            Health = 50f;

            if (fixres) FixResolution();
            // Runs after the optional FixResolution, so any rescale is already applied when the
            // size is computed.
            CalculateSize();

        }
        

        /// <summary>
        /// Only raises the dying flags. Unlike the stone pieces, it spawns no effect and does not
        /// call SpeedCorrectF.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash) dieByCrash = true;
            IsDying = true;
        }
    }
}
