/*
 * Runs a small, horizontally mirrored lab device that moves by its speed, plus the level scroll
 * unless fixed, and swaps to a destroyed sprite shortly after it is killed. The constructor sets
 * the sprite and a hit box, Update moves both and completes the swap that ZombieMod starts, and
 * Draw mirrors the current sprite with a flash overlay.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    /// <summary>
    /// Вздымленительный прибор с лампочкой перепутанный - Enemy frontside
    /// </summary>
    class RobotPlugLabFlip : RobotBaseCannon
    {
        /// <summary>
        /// ShowPositDevice
        /// </summary>
        private Rectangle sourceMain;

        private Vector2 posMain;

        private Vector2 originMain;

        private Vector2 posRect;

        private bool TurnIntoZombie;

        private float zombietimer;

        private bool DrawZombie;

        private Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(15));

        public RobotPlugLabFlip(Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(null, setposition, setspeed, 0, false) //base(string pathToBullet, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool isBull)
        {
            texture = Level.levelShips; //Здесь все текстуры для каждого поезда

            Scale = Scale * Game1.windowWidth / 1600;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GLabMain);

            posMain = position;

            originMain = new Vector2(0, 0);

            boundRect = sourceMain;

            // The hit box starts at the device position but is raised by 10 scaled units, and its
            // height grows by the same 10 before scaling. A 40-high sprite at Scale 1.2 gives a
            // top raised by 12 and a height of 60.
            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)(posMain.Y - 10 * Scale);

            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 10) * Scale);

            drawLevel = 3;

            // fixposition drops the device to draw level 2 and clears geom, so Update adds no
            // level scroll.
            if (fixposition)
            {
                drawLevel = 2;
                geom = false;
            }

            color = Color.White;

            isTurnZombie = true;

            isGeometryCollisioned = false;

            Health = 15;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.05f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            if (startState)
            {
                startState = false;
            }

            offset = speed * dts;

            // With geom set, the level scroll is added to the offset, so the sprite and hit box
            // move with the level.
            if (geom)
            {
                offset.X += Level.additionalOffset;
            }

            posMain += offset;
            posRect += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            if (TurnIntoZombie)
            {
                zombietimer += dts;
                // After 0.3 s the destroyed sprite replaces the intact one at the same posMain,
                // and position is synced to posMain. One (38, 23) scaled effect offset is queued
                // before CreateEf(true) is called.
                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GLabDestroyed);
                    position = posMain;

                    TurnIntoZombie = false;
                    DrawZombie = true;

                    efOffset.Add(new Vector2(38, 23) * Game1.Scaler1600);

                    CreateEf(true);
                }

            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The same mirrored call draws both the intact and the destroyed sprite, because
            // sourceMain is swapped in place.
            spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0); //trest

            listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0, Scale, originMain, SpriteEffects.FlipHorizontally);

            DrawFlash(1, 6);
        }

        public override void DieLeft()
        {
            IsAlive = false;

            base.DieLeft();
        }

        public override void ZombieMod()
        {
            // Collision stops at once; the sprite swap follows later in Update.
            isCollisioned = false;

            TurnIntoZombie = true;
            Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.1f, 1.5f, 4f);

            // slider puts both explosions 20 by 15 units into the sprite. The first moves with the
            // device speed; the second moves with the level speed vector scaled by 1000 and uses a
            // random part count.
            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.OrangeRed,
            posMain + slider, speed, 0.85f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);

            GameTest.ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain + slider,
            GameTest.Core.Level.additionalSpeedVect * 1000, 1.1f, (int)Helper.Rand(0, 3), false, 180, false);

            Game1.scoreManager.CreatePoint(enemyScore, posMain);

            AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
