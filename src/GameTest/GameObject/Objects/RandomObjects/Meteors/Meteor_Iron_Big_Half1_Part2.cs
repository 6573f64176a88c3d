/*
 * Defines two meteor fragments that differ only in their texture type. Each is an iron meteor with
 * 50 health, optionally rescaled to the current resolution before its size is computed. Dying only
 * sets flags, marking a crash death when asked.
 */
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Objects.RandomObjects.Meteors
{
    class MeteorIronBigHalf1Part2 : RandomObject
    {
        public MeteorIronBigHalf1Part2(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.IronMeteor;
            objectType = TextureSource.ObjectType.MeteorIronBigHalf1Part2;
            Health = 50;
            // When requested, the resolution fix runs before CalculateSize, so the size is always
            // computed last.
            if (fixres) FixResolution();
            CalculateSize();
        }

        public override void Die(bool byCrash)
        {
            // Only this line sets dieByCrash, and it is never cleared here, so a later non-crash
            // Die keeps an earlier crash flag.
            if (byCrash) dieByCrash = true;
            IsDying = true;
           
        }
    }

    class MeteorIronBigHalf1Part1 : RandomObject
    {
        public MeteorIronBigHalf1Part1(EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, bool fixres)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.IronMeteor;
            objectType = TextureSource.ObjectType.MeteorIronBigHalf1Part1;
            Health = 50;
            if (fixres) FixResolution();
            CalculateSize();
        }

        public override void Die(bool byCrash)
        {
            if (byCrash) dieByCrash = true;
            IsDying = true;
        }
    }
}
