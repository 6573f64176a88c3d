/*
 * Defines the second final fragment of the first big-meteor half, with 10 health. It is built like
 * its sibling piece and dies the same way: a single stone explosion, then removal after 0.05 s
 * with no further split.
 */
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Objects.RandomObjects.Meteors
{
    class MeteorStoneBigHalf1Part2 : RandomObject
    {
        public MeteorStoneBigHalf1Part2(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.StoneMeteor;

            objectType = TextureSource.ObjectType.MeteorStoneBigHalf1Part2;

            Health = 10;

            // FixResolution must run before CalculateSize so that the bounding rectangle is built
            // around the rescaled position rather than the raw one.
            if (fixres)
                FixResolution();

            CalculateSize();
        }

        public override void Die(bool byCrash)
        {

            if (byCrash)
            {
                dieByCrash = true;
                SpeedCorrectF();
            }

            // The explosion receives the fragment's velocity and a reversed quarter of it, both
            // multiplied by speedCorrect.
            if (!IsDying)
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.StoneExplosionFinal,
                                                 position, new Vector2(Helper.FixX(65), Helper.FixX(65))*size, (float)Helper.RadiansToDegree(rotation) - 15, 
                                                 speed*speedCorrect, Color.Brown, -speed / 4 * speedCorrect, rotationSpeed, 1.1f, 5f, 4f, 1f, Game1.Ownership.None, 0, false, 0, 0);
            IsDying = true;
            timeDying = 0.05f;
        }
    }
}
