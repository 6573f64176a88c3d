/*
 * Models a destructible tank that derives directly from Enemy, with its own geom flag and offset
 * and no call to base.Update. The first Update attaches two coloured smoke emitters to nozzle
 * points. Each frame the tank follows the level scroll when it is not fixed, moves by its speed
 * and keeps the smoke on it. ZombieMod fires a burst of explosion, debris and light effects at the
 * sprite centre and replaces the nozzle smoke with two lingering danger-zone smokes. 0.22 s later
 * Update swaps to the damaged sprite, shifts the body and offsets the smoke position to match.
 * DieLeft removes the smoke.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.Core;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotPlugTank : Enemy
    {
        #region var
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;

        Vector2 posRect;

        bool TurnIntoZombie;
        float zombietimer;

        bool DrawZombie;

        /// <summary>
        /// Handles into the effect manager, taken with GetLastCreated right after each create call;
        /// they are null until the first Update.
        /// </summary>
        ParticleSystem.ParticleSys.BaseEf smoke1;
        ParticleSystem.ParticleSys.BaseEf smoke2;

        /// <summary>
        /// Nozzle points relative to posMain, given in 1600-wide source pixels and scaled by
        /// Scaler1600.
        /// </summary>
        Vector2 effectSlide1 = new Vector2(25 * Game1.Scaler1600, 45 * Game1.Scaler1600);
        Vector2 effectSlide2 = new Vector2(35 * Game1.Scaler1600, 45 * Game1.Scaler1600);

        /// <summary>
        /// Sprite centre. Width / 2 is integer division, so a 51-pixel-wide sprite gives 25 before
        /// scaling.
        /// </summary>
        Vector2 ccPos;

        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(20));

        /// <summary>
        /// True for free tanks, which follow the level scroll in Update; false for fixed ones.
        /// </summary>
        bool geom;
        /// <summary>
        /// The default is always replaced by the constructor's tankColor.
        /// </summary>
        Color TankColor = new Color(255, 0, 100);
        #endregion

        public RobotPlugTank(Vector2 setposition, Vector2 setspeed, bool fixposition, Color tankColor)
            : base(null, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;

            Scale *= Game1.windowWidth / 1600f;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonBottle1Main);
            drawLevel = 3;

            if (fixposition)
            {
                // Fixed tanks are moved back by the CannonBottle1Main placement and drawn one
                // layer lower.
                geom = false;
                posMain = position - BasicLevelTexture.GetLastPlacement * Scale;
                drawLevel = 2;
            }
            else
            {
                posMain = position;
                geom = true;
            }

            originMain = new Vector2(0, 0);

            ccPos.X = sourceMain.Width / 2 * Game1.Scaler1600;
            ccPos.Y = sourceMain.Height / 2 * Game1.Scaler1600;

            TankColor = tankColor;

            boundRect = sourceMain;

            posRect.X = boundRect.X = (int)posMain.X;
            posRect.Y = boundRect.Y = (int)posMain.Y;
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 10) * Scale);

            color = Color.White;

            isTurnZombie = true;
            
            isGeometryCollisioned = false;
            Health = 30;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.05f;
        }

        /// <summary>
        /// The shift applied to posMain when the damaged sprite is swapped in; it stays zero until
        /// then.
        /// </summary>
        Vector2 diference;
        Vector2 offset;

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // Both smokes use TankColor, rotation 90, layer depth 0 and power 0.6, set on the
                // handle right after creation.
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SuckerSmoke, posMain + effectSlide1, 19f, TankColor);
                smoke1 = Game1.effectManager.GetLastCreated();
                smoke1.SetRotationEffect(90);
                smoke1.SetLayerDepth(0);
                smoke1.SetPower(0.6f);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SuckerSmoke, posMain + effectSlide2, 19f, TankColor);
                smoke2 = Game1.effectManager.GetLastCreated();
                smoke2.SetRotationEffect(90);
                smoke2.SetLayerDepth(0);
                smoke2.SetPower(0.6f);

                startState = false;
            }

            // This is skipped until startState has created the smoke. While the tank is intact the
            // smokes sit at the nozzles. After ZombieMod they sit at the centre minus diference,
            // which cancels the later body shift. For example, placement (4,6) at Scale 0.5 gives
            // diference (2,3): posMain gains (2,3) and the subtraction removes it, so the smoke
            // does not jump.
            if (smoke1 != null)
                if (isCollisioned)
                {
                    smoke1.SetParticlesPosition(posMain + effectSlide1);
                    smoke2.SetParticlesPosition(posMain + effectSlide2);
                }
                else
                {
                    smoke1.SetParticlesPosition(posMain + ccPos - diference);
                    smoke2.SetParticlesPosition(posMain + ccPos - diference);
                }

            // Free tanks get both the scroll velocity scaled by 1000 here and additionalOffset in
            // X below.
            if (geom)
            {
                posMain += GameTest.Core.Level.additionalSpeedVect * dts * 1000;
                posRect += GameTest.Core.Level.additionalSpeedVect * dts * 1000;
            }

            #region offset
            offset = speed * dts;

            if (geom)
                offset.X += GameTest.Core.Level.additionalOffset;

            posMain += offset;
            posRect += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;
            #endregion

            if (TurnIntoZombie)
            {
                zombietimer += dts;
                // The damaged sprite appears after 0.22 s. No CreateEf is called here.
                if (zombietimer > 0.22f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonBottle2Damaged);

                    diference = BasicLevelTexture.GetLastPlacement * Scale;
                    posMain += diference;

                    TurnIntoZombie = false;

                    DrawZombie = true;
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // A single sprite; no hit-flash entries are filled.
            spriteBatch.Draw(texture, posMain, (Rectangle?)sourceMain,
                    color, 0f, originMain, Scale,
                    SpriteEffects.None, 0f);
        }

        public override void DieLeft()
        {
            // Both smoke emitters are destroyed; base.DieLeft is not called.
            IsAlive = false;

            if (smoke1 != null)
                smoke1.Die();
            if (smoke1 != null)
                smoke2.Die();
        }

        /// <summary>
        /// Fixed tanks use their own speed and free tanks use the scroll vector scaled by 1000, so
        /// every burst effect below drifts with the tank.
        /// </summary>
        Vector2 realSpeed;

        public override void ZombieMod()
        {
            isCollisioned = false;
            TurnIntoZombie = true;

            if (!geom)
                realSpeed = speed;
            else
                realSpeed = GameTest.Core.Level.additionalSpeedVect * 1000f;



            //Smoke emiter
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosionEmpty, posMain + ccPos, realSpeed, 50 * Helper.Rand(0.9f, 1.1f), Color.White, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0f, 5f);

            //Dust emiter
            Game1.effectManager.CreateEffectNoResFix(10, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, posMain + ccPos, realSpeed, Helper.FixX(12) * Helper.Rand(0.9f, 1.1f), Color.White, 8);
            // Layer depth is set through GetLastCreated, so each such call must directly follow
            // the create call it targets.
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            //Expamd Wave
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionWave, posMain + ccPos, realSpeed, 140f, 0.175f, 0.175f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 1f, 70f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            //First Wave
            Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, posMain + ccPos, new Vector2(25, 25), new Color(180, 180, 255, 200), 0.17f, 0.3f);
            // Three HardLight effects are created at the centre, the first pale blue and the other
            // two tinted with TankColor, and each is given the realSpeed impulse.
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            Game1.effectManager.GetLastCreated().GiveImpulse(realSpeed);


            //Second Wave
            Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, posMain + ccPos, new Vector2(25, 25), TankColor * 0.75f, 0.45f, 4.1f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(0);
            Game1.effectManager.GetLastCreated().GiveImpulse(realSpeed);

            //third Wave
            Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, posMain + ccPos, new Vector2(15, 15), TankColor * 0.8f, 0.35f, 1.4f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            Game1.effectManager.GetLastCreated().GiveImpulse(realSpeed);

            // Only when nozzle smoke exists: it is killed and replaced by two stationary
            // DangerZoneSmoke effects, the first keeping TankColor's RGB with alpha 65.
            // Reassigning smoke1 and smoke2 lets Update move them and DieLeft remove them.
            if (smoke1 != null)
            {
                smoke1.Die();
                smoke2.Die();

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DangerZoneSmoke, posMain + ccPos, Vector2.Zero, 45f, new Color(TankColor.R, TankColor.G, (int)TankColor.B, 65));
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                smoke1 = Game1.effectManager.GetLastCreated();

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DangerZoneSmoke, posMain + ccPos, Vector2.Zero, 65f, TankColor * 0.95f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                smoke2 = Game1.effectManager.GetLastCreated();
            }

            //ZombieDrop
            Game1.scoreManager.CreatePoint(enemyScore, posMain);
        }
    }
}
