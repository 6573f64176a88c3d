/*
 * A droid enemy that flies straight, fires a burst from a machine gun, then curves away
 * vertically. The constructor turns spawn coordinates into screen space and chooses health and
 * curve direction. The first Update creates the engine effect, the optional shield and the weapon.
 * Later updates move the sprite, keep those attachments on it and run the fire-then-turn timing.
 * The Die methods release the engine effect and shield, so they need at least one Update to have
 * run first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class HumanFlyDroid : Enemy
    {
        #region Fields
        Rectangle source;
        Vector2 origin;

        BaseEf engine1;
        Vector2 engPosition;

        Vector2 weaponpos = new Vector2(3, 29)*Game1.Scaler1600;
        float offset;
        float safeZone;

        byte version;
        bool isShielded;
        RobotMachineGunWeapon weapon1;
        int speedoffset;
        #endregion

        public HumanFlyDroid(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion, byte setshield)
            : base(bulletManager, setposition, setspeed, timeSpawn,false)
        {
            texture = Level.levelShips;
            source = new Rectangle(816, 210, 118, 42);
            origin = new Vector2(0, 0);
            // Scale grows with window width relative to 1600. With an inherited Scale of 1 and a
            // 1920-wide window it becomes 1.15 × 1.2 = 1.38.
            Scale = 1.15f * Scale*Game1.windowWidth/1600f;
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            version = setversion;
            if(setshield == 1)
                isShielded = true;

            // Screen Y grows downward. A droid spawned at or below 350 scaled units accelerates
            // further down in its last phase, and one spawned above that line accelerates upward.
            if (position.Y >= 350 * Game1.SCALE)
                speedoffset = 100;
            else
                speedoffset = -100;

            if(isShielded)
            Health = 1;
            else
            Health=20;

            enemyScore = Game1.EnemyScore.s10;

            spellPower = 1f;

            weaponpos = new Vector2(-7.5f, 34) * Game1.Scaler1600;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {

            // Setup waits for the first Update. Every later line, and each Die method, uses
            // engine1 and weapon1 without a null check.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition(), 45f, Color.Gold);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                if (isShielded) { shield = new Objects.ShieldAbsorbEnemy(75, 7, 0, 80000, 1, Center, Color.White); shield.ShieldOn(); }
                weapon1 = new RobotMachineGunWeapon(bulletManager, position + weaponpos,1, Game1.Ownership.Enemy);
                weapon1.shoot.SetLayerDepth(4);
                startState = false;
            }


            Position += Speed * dts;

            if (isShielded) shield.Update(Center,dts);

            engine1.SetParticlesPosition(GetEnginePosition());
            UpdateBoundRect();


            // While the dts-advanced counter is strictly between 1 and 2, the gun is updated,
            // which gives about 14 shots at a 0.07 rate of fire. From 2 on, the gun stops and
            // speed.Y changes by speedoffset each second, e.g. +100 after one second.
            cb += dts;
            if (cb > 1f && cb < 2f)
            {
                // Rotation 0 fires along the weapon's negative base speed, i.e. to the left, with
                // only its small random spread.
                weapon1.Update(dts, position + weaponpos, 0,playerPosition,true);
            }
            else if (cb >= 2f)
            {
                speed.Y += speedoffset * dts;
            }

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, 0f, origin, Scale, SpriteEffects.None, 0f);
        }

        public override void Die()
        {

            // A normal kill awards score and calls Destroy on the engine effect. DieByCrash gives
            // no score and calls Die on the engine instead.
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidA, Center, Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);
            engine1.Destroy();
            if (isShielded) shield.ShieldDestroy();
            IsAlive = false;
        }
        public override void DieByCrash()
        {
            AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidA, Center, Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);
            engine1.Die();
            if (isShielded) shield.ShieldDestroy();
            IsAlive = false;
        }
        /// <summary>
        /// This only detaches the engine and shield; IsAlive is left unchanged.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Die();
            if (isShielded) shield.ShieldDestroy();
        }

        /// <summary>
        /// The offset is in source-texture pixels from the top-left draw origin, so it is
        /// multiplied by Scale. At Scale 1.15 the engine sits (119.6, 16.1) from position.
        /// </summary>
        public Vector2 GetEnginePosition()
        {
            engPosition.X = position.X + 104 * Scale;
            engPosition.Y = position.Y + 14 * Scale;
            return engPosition;
        }
    }

}
