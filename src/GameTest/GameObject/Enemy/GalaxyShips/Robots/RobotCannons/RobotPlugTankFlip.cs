/*
 * Vertically flipped cannon-bottle enemy that is pinned to a level placement or scrolls with the
 * level geometry, and after defeat becomes a smoking wreck instead of vanishing. The constructor
 * picks between those two placements and builds a bound rectangle tracked by a separate float
 * position. The first Update creates two coloured smoke emitters. Each later Update moves the
 * sprite and rectangle together and keeps the smoke attached. ZombieMod bursts out explosion,
 * debris and light effects, swaps the smokes for larger ones, and starts a 0.22-second timer after
 * which Update switches to the damaged sprite.
 */
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Weapons;
using GameTest.AudioPlayer;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Player;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotPlugTankFlip : Enemy
    {
        Rectangle sourceMain;
        Vector2 posMain, originMain, posRect;
        bool TurnIntoZombie;
        float zombietimer;
        bool DrawZombie;
        BaseEf smoke1, smoke2;
        /// <summary>
        /// Smoke emitter offsets from the sprite's top-left corner while intact, in 1600-wide
        /// reference pixels scaled to the window.
        /// </summary>
        Vector2 effectSlide1 = new Vector2(25.0f * Game1.Scaler1600, 15.0f * Game1.Scaler1600);
        Vector2 effectSlide2 = new Vector2(35.0f * Game1.Scaler1600, 15.0f * Game1.Scaler1600);

        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(20));
        Vector2 ccPos;
        bool geom;
        Color tankColor = new Color(255, 0, 100);
        Vector2 offset, diference, realSpeed;
        
        public RobotPlugTankFlip(Vector2 setposition, Vector2 setspeed, bool fixposition, Color tankColor) : base(null, setposition, setspeed, 0, false)
        {
            
            texture = Level.levelShips;
            Scale = Scale * Game1.windowWidth / 1600.0f;
            this.tankColor = tankColor;
            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonBottle1Main);
            drawLevel = 3;

            // A fixed cannon is corrected by the placement offset of the sprite just fetched, is
            // drawn one level lower, and does not follow Level.additionalOffset. Otherwise the
            // given position is used as is and the cannon scrolls with the geometry.
            if (fixposition)
            {
                geom = false;
                posMain = position - BasicLevelTexture.GetLastPlacement * Scale;
                drawLevel = 2;
            }
            else
            {
                posMain = position;
                geom = true;
            }

            // The origin is the top-left corner, so posMain is the sprite's corner and ccPos, half
            // the source size, locates its centre for effects.
            originMain = new Vector2(0, 0);
            ccPos.X = (sourceMain.Width / 2) * Game1.Scaler1600;
            ccPos.Y = (sourceMain.Height / 2) * Game1.Scaler1600;
            this.tankColor = tankColor;

            // The bound rectangle copies the source size, scaled, with 10 extra source pixels of
            // height, and starts at posMain.
            boundRect = sourceMain;
            boundRect.X = (int)(posMain.X);
            // posRect mirrors the rectangle's corner in floats, so small per-frame offsets add up
            // instead of being lost when cast into the integer rectangle.
            posRect.X = (int)(posMain.X);
            boundRect.Y = (int)(posMain.Y);
            posRect.Y = (int)(posMain.Y);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 10) * Scale);

            color = Color.White;
            isTurnZombie = true;
            isGeometryCollisioned = false;

            Health = 30;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.05f;
        }
       
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            
            if (startState == true)
            {
                // Two smoke emitters in the tank colour are created once, on the first Update, at
                // the two slide offsets.
                Game1.effectManager.CreateEffect(EffectManager.Effects.SuckerSmoke, posMain + effectSlide1, 19.0f, tankColor);
                smoke1 = Game1.effectManager.GetLastCreated();
                smoke1.SetRotationEffect(270.0f);
                smoke1.SetLayerDepth(0);
                smoke1.SetPower(0.6f);

                Game1.effectManager.CreateEffect(EffectManager.Effects.SuckerSmoke, posMain + effectSlide2, 19.0f, tankColor);
                smoke2 = Game1.effectManager.GetLastCreated();
                smoke2.SetRotationEffect(270.0f);
                smoke2.SetLayerDepth(0);
                smoke2.SetPower(0.6f);


                startState = false;
            }

            // While collidable, the emitters track their slide offsets. After ZombieMod clears
            // isCollisioned, both track the centre minus diference, which is zero until the
            // damaged sprite is swapped in and then holds that sprite's scaled placement offset.
            if (smoke1 != null)
                if (isCollisioned == true)
                {
                    smoke1.SetParticlesPosition(posMain + effectSlide1);
                    smoke2.SetParticlesPosition(posMain + effectSlide2);
                }
                else
                {
                    smoke1.SetParticlesPosition(posMain + ccPos - diference);
                    smoke2.SetParticlesPosition(posMain + ccPos - diference);
                }


            // Level-scrolling cannons add Level.additionalOffset each frame. The same offset moves
            // both the sprite corner and the float rectangle corner, keeping them aligned.
            offset = speed * dts;
            if (geom == true) offset.X += Level.additionalOffset;
            posMain += offset;
            posRect += offset;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;


            if (TurnIntoZombie == true)
            {
                zombietimer += dts;

                // After 0.22 seconds of wreck time the sprite changes to the damaged image, and
                // its placement offset is stored in diference for the smoke positions.
                if (zombietimer > 0.22f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonBottle2Damaged);
                    diference = BasicLevelTexture.GetLastPlacement * Scale;
                    posMain = posMain;
                    TurnIntoZombie = false;
                    DrawZombie = true;
                }
            }
        }

        

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Drawn from its top-left corner with no rotation, flipped vertically.
            spriteBatch.Draw(texture, posMain, sourceMain, color, 0.0f, originMain,
                            Scale, SpriteEffects.FlipVertically, 0);
        }

        public override void DieLeft()
        {
            // Leaving the screen ends both smoke emitters, which otherwise stay in the effect
            // manager.
            IsAlive = false;
            if (smoke1 != null) smoke1.Die();
            if (smoke1 != null) smoke2.Die();
            
        }

        public override void ZombieMod()
        {
            // Clearing isCollisioned turns the cannon into a wreck and makes Update move the smoke
            // to the centre.
            isCollisioned = false;
            TurnIntoZombie = true;

            // realSpeed is the velocity given to the debris and lights. A pinned cannon uses its
            // own speed; a scrolling one uses the level scroll speed times 1000.
            if (!geom) realSpeed = speed; else realSpeed = Level.additionalSpeedVect * 1000.0f;

            // Each burst starts from the centre, posMain plus ccPos. The effects are tuned right
            // after creation through GetLastCreated, so no other effect may be created in between.
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosionEmpty, posMain + ccPos,
                realSpeed, 50.0f * Helper.Rand(0.9f, 1.1f), Color.White, EffectManager.EffectProfile.Robots, 0.0f, 5.0f);

            //central explosion
            Game1.effectManager.CreateEffectNoResFix(10.0f, EffectManager.Effects.DebrisExplosion, posMain + ccPos, realSpeed,
                Helper.FixX(12) * Helper.Rand(0.9f, 1.1f), Color.White, 8);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            //smallcircle explosion
            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, posMain + ccPos, 
                realSpeed,
                140.0f, 0.175f, 0.175f, EffectManager.EffectProfile.Robots, 1, 70);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            //light explosion
            Game1.effectManager.CreateLight(1.0f, EffectManager.Effects.HardLight, posMain + ccPos, new Vector2(25.0f, 25.0f), new Color(180, 180, 255, 200),
                 0.17f, 0.3f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            Game1.effectManager.GetLastCreated().GiveImpulse(realSpeed);

            Game1.effectManager.CreateLight(1.0f, EffectManager.Effects.HardLight, posMain + ccPos, new Vector2(25.0f, 25.0f), tankColor * 0.75f,
                0.45f, 4.1f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(0);
            Game1.effectManager.GetLastCreated().GiveImpulse(realSpeed);
            Game1.effectManager.CreateLight(1.0f, EffectManager.Effects.HardLight, posMain + ccPos, new Vector2(15.0f, 15.0f), tankColor * 0.8f,
                0.35f, 1.4f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            Game1.effectManager.GetLastCreated().GiveImpulse(realSpeed);

            // The intake smokes are replaced by two larger danger-zone smokes in the tank colour
            // with zero velocity. Update keeps moving them with the wreck.
            if (smoke1 != null)
            {
                //smoke 1
                smoke1.Die();
                smoke2.Die();
                Game1.effectManager.CreateEffect(EffectManager.Effects.DangerZoneSmoke, posMain + ccPos, Vector2.Zero, 55, new Color(tankColor.R, tankColor.G, (int)tankColor.B, 65));
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                smoke1 = Game1.effectManager.GetLastCreated();

                //smoke 2
                Game1.effectManager.CreateEffect(EffectManager.Effects.DangerZoneSmoke, posMain + ccPos, Vector2.Zero, 95, tankColor * 0.95f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                smoke2 = Game1.effectManager.GetLastCreated();
            }

            // Score is awarded at the moment the cannon becomes a wreck.
            Game1.scoreManager.CreatePoint(enemyScore, posMain);
        }
    }
}
