/*
 * Mirrored piston cannon: body and piston are drawn flipped horizontally, the piston rises and
 * falls below the body's top as the fader's Alpha changes, and the bounding rectangle starts above
 * the body. The constructor lays out the parts and creates the fader, and the first Update starts
 * it. Each Update moves all parts by one offset and animates the piston while intact and visible.
 * ZombieMod begins a 0.3-second wait, after which Update swaps in the damaged body without moving
 * it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.ParticleSys;
using ParticleSystem;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotPlugPumperFlip : RobotBaseCannon
    {
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;

        Rectangle sourcePumper;
        Vector2 posPumper;

        Vector2 posRect;

        GameTest.GameObject.Interface.FaderS faderSlider;

        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(15));

        bool TurnIntoZombie;
        float zombietimer;
        bool DrawZombie;

        public RobotPlugPumperFlip(Vector2 setposition, Vector2 setspeed, bool fixposition)
            : base(null, setposition, setspeed, 0, false)
        {
            texture = Core.Level.levelShips;

            Scale *= Game1.windowWidth / 1600f;
            //Main
            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPorshen2Main);
            posMain = position;
            originMain = new Vector2(0, 0);

            //Slider
            sourcePumper = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPorshen1Porshen);
            // Update later overrides this Y.
            posPumper = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            drawLevel = 3;
            // Fixed cannons only change drawLevel and stop following the scroll; the body is not
            // shifted.
            if (fixposition)
            {
                drawLevel = 2;
                geom = false;
            }

            //BoundRect
            boundRect = sourceMain;
            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)(posMain.Y - 10 * Scale);
            boundRect.Width = (int)((boundRect.Width) * Scale);
            boundRect.Height = (int)((boundRect.Height + 10) * Scale);

            faderSlider = new GameTest.GameObject.Interface.FaderS();

            color = Color.White;

            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 5;

            enemyScore = Game1.EnemyScore.s10;

            spellPower = 0.05f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            if (startState)
            {
                // Started once, on the first Update.
                faderSlider.Start(1.5f, true);
                startState = false;
            }

            offset = speed * dts;
            if (geom) offset.X += Core.Level.additionalOffset;

            posMain += offset;
            posPumper += offset;
            posRect += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            // At Alpha 0 the piston is 30*Scale below the body's top, at Alpha 1 15*Scale below,
            // so it moves the opposite way to the unflipped piston; motion pauses off screen and
            // stops once wrecked.
            if (!DrawZombie && IsOnScreen)
            {
                faderSlider.Update(dts);
                posPumper.Y = posMain.Y + 30 * Scale - 15 * faderSlider.Alpha * Scale;
            }

            //Zombie
            if (this.TurnIntoZombie)
            {
                // The damaged sprite appears at the unchanged posMain, position is synced to it,
                // an effect offset is queued and CreateEf gets true.
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonPorshen3Damaged);

                    position = posMain;

                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(30, 15) * Game1.Scaler1600);
                    CreateEf(true);
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!DrawZombie)
            {
                // Piston first, then body, both mirrored; the wreck draws only the mirrored body.
                spriteBatch.Draw(texture, posPumper, sourcePumper, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);
            }
            else
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.FlipHorizontally, 0);

            // The flash entries reuse the flipped geometry so they match what is drawn; DrawFlash
            // gets 2.
            Enemy.listOfDrawFlash[0].Init(texture, posPumper, sourcePumper, 0, Scale, originMain, SpriteEffects.FlipHorizontally);
            Enemy.listOfDrawFlash[1].Init(texture, posMain, sourceMain, 0, Scale, originMain, SpriteEffects.FlipHorizontally);
            DrawFlash(2, 6f);
        }


        public override void DieLeft()
        {
            this.IsAlive = false;

            base.DieLeft();
        }

        /// <summary>
        /// Stops collisions and starts the wreck delay, then shakes the screen, spawns explosions,
        /// awards the score and plays the sound; the fire-parts call here passes 180 where the
        /// unflipped version passes 0.
        /// </summary>
        public override void ZombieMod()
        {
            isCollisioned = false;
            TurnIntoZombie = true;

            Game1.PostEffect.shake.CreateShake(0.1f, 2, 0.1f, 1.5f, 4);
            ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.OrangeRed, posMain + slider, Vector2.Zero, 0.85f, EffectManager.EffectProfile.Robots, 0, true);
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain + slider, actualSpeed, 1.1f, (int)Helper.Rand(0, 3), false, 180, false);

            Game1.scoreManager.CreatePoint(enemyScore, posMain);

            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
