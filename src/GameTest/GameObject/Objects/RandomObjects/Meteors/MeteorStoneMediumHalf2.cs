/*
 * Second half of a split medium stone meteor, created by MeteorStoneMedium.Divide with 10 health.
 * It behaves like the first half, with its own texture type: one closing explosion and a 0.05
 * dying time.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.Meteors
{
    class MeteorStoneMediumHalf2 : RandomObject
    {
        public MeteorStoneMediumHalf2(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed,
            Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {

            generalType = GType.StoneMeteor;
            objectType = GameTest.Utlities.TextureSource.ObjectType.MeteorStoneMediumHalf2;

            Health = 10f;

            if (fixres) FixResolution();
            CalculateSize();

        }

        /// <summary>
        /// Crash handling comes first, so SpeedCorrectF has run before speedCorrect scales the
        /// effect's motion. Repeat calls skip the effect but still reset timeDying to 0.05.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if (byCrash) 
            {
                dieByCrash = true;
                SpeedCorrectF();
            }
            // Same sizing as the first half: 60 fixed units times size, 15 degrees back from the
            // rotation, with a quarter of the speed reversed.
            if (!IsDying)
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneExplosionFinal, position, new Vector2(Helper.FixX(60), Helper.FixX(60)) * size, (float)Helper.RadiansToDegree(rotation) - 15f,
                    speed * speedCorrect, Color.Brown, -speed / 4 * speedCorrect, rotationSpeed, 1.1f, 5f, 4f, 1f, Game1.Ownership.None, 0f, false, 0f, 0);
            IsDying = true;
            timeDying = 0.05f;
        }
    }
}
