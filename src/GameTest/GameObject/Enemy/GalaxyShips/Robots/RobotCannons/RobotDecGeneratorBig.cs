/*
 * A large robot generator enemy made of five texture pieces: a background, two sliding bars, a
 * spinning part and the main body. All five move by the same per-frame offset. The constructor
 * reads each piece's source rectangle from BasicLevelTexture and pairs it with the placement
 * offset fetched by the GetLastPlacement call right after it. While the robot is intact and on
 * screen, Update drives the bars with a fader and spins the third part. After ZombieMod, a
 * 0.7-second timer swaps in a damaged body sprite and may spawn damage effects, after which Draw
 * shows only that body.
 */
using System.Collections.Generic;
using System.Linq;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using GameTest.ParticleSys.MySystem.Chain_Profiles;


namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotDecGeneratorBig : Enemy
    {
        SpriteEffects spriteEffects = SpriteEffects.None;

        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(30));
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;

        Rectangle sourceSlider1;
        Vector2 posSlider1;
        FaderS faderSlider = null;

        Rectangle sourceSlider2;
        Vector2 posSlider2;

        Rectangle sourceSlider3;
        Vector2 posSlider3;
        Vector2 originSlider3;
        float rotationSlider3;

        Rectangle sourceFon;
        Vector2 posFon;

        Vector2 offset;
        Vector2 posRect;

        /// <summary>
        /// Set by ZombieMod; while true, zombietimer counts up toward the 0.7-second swap to the
        /// damaged sprite.
        /// </summary>
        bool TurnIntoZombie;
        float zombietimer;

        /// <summary>
        /// Once true, Draw shows only the damaged body and Update stops animating the bars and the
        /// spinning part.
        /// </summary>
        bool DrawZombie;

        /// <summary>
        /// Damage effects added by RandomDamage after the swap, and the three offsets from posMain
        /// where they may appear; ZombieMod fills the offsets before they are read.
        /// </summary>
        List<ParticleSystem.ParticleSys.BaseEf> ef = new List<ParticleSystem.ParticleSys.BaseEf>(3);
        Vector2[] efOffset = new Vector2[3];

        BasicChain chain = null;

        public RobotDecGeneratorBig(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            this.texture = Level.levelShips;

            // Scale is adjusted against a 1600-pixel-wide layout, so at a window width of 800 the
            // pieces are drawn at half the base scale.
            this.Scale = this.Scale * Game1.windowWidth / 1600f;

            //позиция спавна
            this.position.X = Game1.Left + setposition.X * Game1.SCALE;
            this.position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            this.speed = setspeed * Game1.SCALE;

            this.sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator3Main);
            this.posMain = this.position;
            this.originMain = new Vector2(0, 0);

            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator1Fon);
            // Each GetLastPlacement is read right after the GetRobots call for the same piece, so
            // reordering these pairs would put pieces at the wrong offsets.
            posFon = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            this.sourceSlider1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator2Slider1);
            this.posSlider1 = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            this.sourceSlider2 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator2Slider2);
            this.posSlider2 = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            this.sourceSlider3 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator2Slider3);
            this.posSlider3 = posMain + BasicLevelTexture.GetLastPlacement * Scale;
            this.originSlider3 = BasicLevelTexture.GetLastOrigin;

            faderSlider = new FaderS();

            // The hit box takes its size from the main sprite, scaled, and its corner from
            // posMain; posRect keeps the position as floats so sub-pixel movement accumulates
            // before boundRect is truncated each frame.
            this.boundRect = this.sourceMain;
            this.posRect.X = this.boundRect.X = ((int)posMain.X);
            this.posRect.Y = this.boundRect.Y = ((int)posMain.Y);
            this.boundRect.Width = ((int)(this.boundRect.Width * Scale));
            this.boundRect.Height = ((int)(this.boundRect.Height * Scale));


            color = Color.White;

            this.drawLevel = 2;

            this.isTurnZombie = true;
            this.isGeometryCollisioned = false;

            Health = 25;
            enemyScore = Game1.EnemyScore.s10;

            spellPower = 0.05f;

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState == true)
            {
                // On the first Update only, the fader that drives the two sliding bars is started.
                faderSlider.Start(1f, true, 0);
                startState = false;
            }

            // One displacement is applied to every piece and to the hit box, so the assembled
            // sprite stays aligned.
            offset = speed * dts;

            posMain += offset;

            posSlider1 += offset;
            posSlider2 += offset;
            posSlider3 += offset;

            posFon += offset;

            posRect += offset;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            if (DrawZombie == false && IsOnScreen)
            {
                this.rotationSlider3 += 2 * dts;
                faderSlider.Update(dts);

                // The bars slide toward each other. Bar 1 sits at (9 + 47·Alpha)·Scale and bar 2
                // at (103 − 47·Alpha)·Scale from the body's left edge, so at Alpha 0 they are at 9
                // and 103, and at Alpha 1 both reach 56.
                posSlider1.X = posMain.X + 9 * Scale + 47 * faderSlider.Alpha * Scale;
                posSlider2.X = posMain.X + 103 * Scale - 47 * faderSlider.Alpha * Scale;
            }
 
            for (int i = 0; i < ef.Count; i++)
            {
                // Damage particles take the body's velocity so they drift along with it.
                ef[i].SetParticlesVel(speed);
            }

            if (TurnIntoZombie == true)
            {
                zombietimer += dts;

                if (zombietimer > 0.7f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator4Damaged);
                    // Only posMain is shifted by the damaged sprite's placement, because after
                    // this point only the body is drawn.
                    posMain +=  BasicLevelTexture.GetLastPlacement * Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;

                    for (int i = 0; i < efOffset.Length; i++)
                    {
                        // Each of the three offsets independently may get a damage effect, decided
                        // by Helper.TrueOrFalse; the newest entry in ef is then given layer depth
                        // 0.
                        if (Helper.TrueOrFalse() == true)
                        {
                            RandomDamage.RandomDamageRobots(ef, efOffset[i] + posMain, speed, 1.3f, 100, 0);
                            if (ef.Count > 0) (ef).Last().SetLayerDepth(0);
                        }
                    }
                }
            }

            if (chain != null)
            {
                // The death chain created in ZombieMod is kept on the body's position as it moves.
                chain.SetChainPosition(posMain);
            }
        }


        /// <summary>
        /// Pieces use a zero origin, so their positions are top-left corners, except the spinning
        /// part, which turns about originSlider3 by rotationSlider3.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (this.DrawZombie == false)
            {
                spriteBatch.Draw(texture, this.posFon, this.sourceFon, this.color, 0, this.originMain, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, this.posSlider1, this.sourceSlider1, this.color, 0, this.originMain, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, this.posSlider2, this.sourceSlider2, this.color, 0, this.originMain, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, this.posSlider3, this.sourceSlider3, this.color, rotationSlider3, this.originSlider3, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, this.posMain, this.sourceMain, this.color, 0, this.originMain, Scale, spriteEffects, 0);
            }
            else
            {
                spriteBatch.Draw(texture, this.posMain, this.sourceMain, this.color, 0, this.originMain, Scale, spriteEffects, 0);
            }
        }


        /// <summary>
        /// Leaving the screen also ends any damage effects the robot spawned.
        /// </summary>
        public override void DieLeft()
        {
            this.IsAlive = false;
            for (int i = 0; i < ef.Count; i++) ef[i].Die();
        }

        /// <summary>
        /// Collision is turned off at once, but the sprite swap waits for the Update timer. The
        /// three effect offsets are given in 1600-wide units and scaled by Game1.Scaler1600. The
        /// death chain, score point and explosion sound start immediately.
        /// </summary>
        public override void ZombieMod()
        {
            this.isCollisioned = false;
            this.TurnIntoZombie = true;

            efOffset[0] = new Vector2(22, 39) * Game1.Scaler1600;
            efOffset[1] = new Vector2(80, 13) * Game1.Scaler1600;
            efOffset[2] = new Vector2(95, 29) * Game1.Scaler1600;

            chain = Game1.effectManager.CreateChain(EffectManager.Chain.RobotBigGeneratorDeath, this.posMain, this.speed);
            Game1.scoreManager.CreatePoint(this.enemyScore, posMain);
            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
