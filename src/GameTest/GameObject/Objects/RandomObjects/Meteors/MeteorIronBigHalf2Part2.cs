/*
 * Defines one iron-meteor fragment with 50 health whose Die marks it dying, and flags a crash if
 * one caused it, without spawning any effects.
 */
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace GameTest.GameObject.Objects.RandomObjects.Meteors
{
    class MeteorIronBigHalf2Part2 : RandomObject
    {
        public MeteorIronBigHalf2Part2(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.IronMeteor;

            objectType = TextureSource.ObjectType.MeteorIronBigHalf2Part2;

            this.Health = 50;

            // The optional resolution fix runs before CalculateSize, so the size is computed from
            // the adjusted values.
            if (fixres) this.FixResolution();

            CalculateSize();
        }

        /// <summary>
        /// Only sets flags; unlike the debris classes it spawns no explosion here.
        /// </summary>
        public override void Die(bool byCrash)
        {
            if(byCrash)
                this.dieByCrash = true;

            this.IsDying = true;
        }
    }
}
