/*
 * Cargo-loader enemy that carries a box and, depending on version, drops a pickup or sets off a
 * spread of damage zones. The constructor converts the level position to screen space and picks
 * the box layout, box art and bonus from version. Update creates effects once, then moves every
 * part by one shared offset. Die and DieByCrash drop the bonus for versions below 10, MapZombieMod
 * runs the version-10 blast, and all three death paths end the effects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanBonus : Enemy
    {
        Rectangle sourceMain;

        /// <summary>
        /// Three hand parts, each drawn at its own screen position, which moves together with the
        /// body.
        /// </summary>
        Rectangle clash1;
        Vector2 clashPos1;
        Rectangle clash2;
        Vector2 clashPos2;
        Rectangle clash3;
        Vector2 clashPos3;

        Rectangle glow;
        Vector2 glowPos;
        GameTest.GameObject.Interface.Fader glowFader = new GameTest.GameObject.Interface.Fader();

        Texture2D texturecube;
        Rectangle sourcecube;
        Vector2 cubePos;

        /// <summary>
        /// Hitbox offset from position, already multiplied by Scale.
        /// </summary>
        Vector2 boundOffset;

        Vector2 offset;

        Vector2 origin;

        Game1.BonusType bonus;

        /// <summary>
        /// Versions 7 to 9 use the big layout with a glass box and colored smoke. Versions 10 and
        /// 11 use fixed box art and give no pickup, and only 10 sets off the blast.
        /// </summary>
        byte version;

        /// <summary>
        /// Where the score point and bonus appear relative to position.
        /// </summary>
        Vector2 sliderBonus = new Vector2(-40, 10) * Game1.Scaler1600;
        Vector2 sliderDeath = new Vector2(40, 20) * Game1.Scaler1600;

        ParticleSystem.ParticleSys.BaseEf engines;
        Vector2 enginesPos;

        ParticleSystem.ParticleSys.BaseEf btmSmoke, topSmoke;
        Vector2 btmSmokePos, topSmokePos;

        /// <summary>
        /// Stays White unless version is 7 to 9; Update creates smoke only when it differs from
        /// White.
        /// </summary>
        Color smokeColor = Color.White;

        public HumanBonus(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            texture = Core.Level.levelShips;
            texturecube = Core.Level.levelGeometryTexture;

            mapZombieMaxTimer = 0.3f;

            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanBonusChain;

            origin = new Vector2(0, 0);

            version = setversion;

            // Resolution fix: at a window width of 800, a scale of 1 becomes 0.5.
            Scale = Scale * Game1.windowWidth / 1600;

            // Level coordinates are scaled by SCALE and offset by Left/Top. Example: setposition.X
            // 100 with SCALE 0.75 and Left 50 gives 125.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderMain1);

            if (version > 6 && version < 10)
            {
                clash1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderHandBig2Part1);
                // Each placement is read right after its own GetHumans call and scaled by Scale,
                // so keep each pair together.
                clashPos1 = position + BasicLevelTexture.GetLastPlacement * Scale;

                clash2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderHandBig2Part2);
                clashPos2 = position + BasicLevelTexture.GetLastPlacement * Scale;

                clash3 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderHandBig2Part3);
                clashPos3 = position + BasicLevelTexture.GetLastPlacement * Scale;

                sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderBigBoxPos);
                cubePos = position + BasicLevelTexture.GetLastPlacement * Scale;

                // The texture data rectangle provides both the offset and the size. Example: X 20
                // at Scale 0.75 gives an offset of 15, and with position.X 100 boundRect.X becomes
                // 115; a width of 40 becomes 30.
                boundRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderBigBoxRect);
                boundOffset.X = boundRect.X * Scale;
                boundOffset.Y = boundRect.Y * Scale;

                boundRect.X = (int)(position.X + boundOffset.X);
                boundRect.Y = (int)(position.Y + boundOffset.Y);

                boundRect.Width = (int)(boundRect.Width * Scale);
                boundRect.Height = (int)(boundRect.Height * Scale);
            }
            else
            {

                clash1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderHand2Part1);
                clashPos1 = position + BasicLevelTexture.GetLastPlacement * Scale;

                clash2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderHand2Part2);
                clashPos2 = position + BasicLevelTexture.GetLastPlacement * Scale;

                clash3 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderHand2Part3);
                clashPos3 = position + BasicLevelTexture.GetLastPlacement * Scale;

                sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderSmallBoxPos);
                cubePos = position + BasicLevelTexture.GetLastPlacement * Scale;

                boundRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderSmallBoxRect);
                boundOffset.X = boundRect.X * Scale;
                boundOffset.Y = boundRect.Y * Scale;

                boundRect.X = (int)(position.X + boundOffset.X);
                boundRect.Y = (int)(position.Y + boundOffset.Y);

                boundRect.Width = (int)(boundRect.Width * Scale);
                boundRect.Height = (int)(boundRect.Height * Scale);
            }

            glow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CargoLoaderGlow3);
            glowPos = position + BasicLevelTexture.GetLastPlacement * Scale;

            // Versions 1 to 6 swap the box art but keep the small-box position. Versions 0 and 12
            // and above keep the layout's own box art: 0 gives no bonus and 12 and above give a
            // small health bonus.
            switch(version)
            {
                case 0:
                    bonus = Game1.BonusType.None;
                    break;
                case 1:
                    bonus = Game1.BonusType.HealthBonusSmall;
                    sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxHealth);
                    break;
                case 2:
                    bonus = Game1.BonusType.EnergyBonusSmall;
                    sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxEnergy);
                    break;
                case 3:
                    bonus = Game1.BonusType.AmmoBonusSmall;
                    sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxAmmo);
                    break;
                case 4:
                    bonus = Game1.BonusType.ScoreEggGold;
                    sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxGold);
                    break;
                case 5:
                    bonus = Game1.BonusType.ScoreEggMetal;
                    sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxSilver);
                    break;
                case 6:
                    bonus = Game1.BonusType.SpecialSmall;
                    sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxSpecial);
                    break;

                case 7:
                    bonus = Game1.BonusType.AmmoKit;
                    sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusGlassBox);
                    smokeColor = new Color(255, 25, 25);
                    break;
                case 8:
                    bonus = Game1.BonusType.MedKit;
                    sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusGlassBox);
                    smokeColor = Color.Green;
                    break;
                case 9:
                    bonus = Game1.BonusType.EnergyKit;
                    sourcecube = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusGlassBox);
                    smokeColor = new Color(100, 150, 255);
                    break;
                case 10:
                    bonus = Game1.BonusType.None;
                    sourcecube = new Rectangle(725, 2, 94, 46);
                    break;
                case 11:
                    bonus = Game1.BonusType.None;
                    sourcecube = new Rectangle(918, 2, 94, 46);
                    break;

                default:
                    bonus = Game1.BonusType.HealthBonusSmall;
                    break;
            }

            glowFader.Start(0.008f, true, 0.7f, 1);

            Health = 50;
            enemyScore = Game1.EnemyScore.s25;
            spellPower = 0.01f;


            // The engine offset scales with Scale, while the smoke offsets scale with Scaler1600.
            enginesPos = new Vector2(80, 52) * Scale;
            btmSmokePos = new Vector2(-35, 70) * Game1.Scaler1600;
            topSmokePos = new Vector2(-65, 10) * Game1.Scaler1600;
             
            drawLevel = 1;

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            MapZombieUpdate(dts);

            // Effects are created on the first Update only; clearing startState keeps them from
            // being created again.
            if (startState)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, position + enginesPos, 45, Color.Gold);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(1);

                startState = false;

                // Only versions 7 to 9 change smokeColor, so only they get the two smoke plumes,
                // pointed in opposite directions.
                if (smokeColor != Color.White)
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SuckerSmoke, position + btmSmokePos, 25, smokeColor);
                    btmSmoke = Game1.effectManager.GetLastCreated();
                    btmSmoke.SetRotationEffect(90);
                    btmSmoke.SetLayerDepth(0);
                    btmSmoke.SetPower(0.6f);

                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SuckerSmoke, position + topSmokePos, 25, smokeColor);
                    topSmoke = Game1.effectManager.GetLastCreated();
                    topSmoke.SetRotationEffect(-90);
                    topSmoke.SetLayerDepth(0);
                    topSmoke.SetPower(0.6f);
                }
            }

            // The null checks are needed because smoke exists only for versions 7 to 9, and no
            // effect exists before the first Update.
            if (btmSmoke != null)
                btmSmoke.SetParticlesPosition(position + btmSmokePos);

            if (topSmoke != null)
                topSmoke.SetParticlesPosition(position + topSmokePos);

            if (engines != null)
                engines.SetParticlesPosition(position + enginesPos);

            // The fader advances by EnemyManager's elapsed milliseconds, not by dts.
            glowFader.Update(EnemyManager.elapsedMiliseconds);

            cb += dts;

            // One offset is added to every part so the sprite pieces stay aligned; a part left out
            // here would drift away from the body.
            offset = speed * dts;

            position += offset;

            cubePos += offset;
            glowPos += offset;

            clashPos1 += offset;
            clashPos2 += offset;
            clashPos3 += offset;

            // Only the hitbox position is refreshed; its size was fixed in the constructor.
            boundRect.X = (int)(position.X + boundOffset.X);
            boundRect.Y = (int)(position.Y + boundOffset.Y);

            if (IsOnScreen)
            {
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The box is drawn first, before the body and hands. With a zero origin, every
            // position is a top-left corner.
            spriteBatch.Draw(texturecube, cubePos, sourcecube, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, SpriteEffects.None, 0);

            spriteBatch.Draw(texture, clashPos1, clash1, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, clashPos2, clash2, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, clashPos3, clash3, color, 0, origin, Scale, SpriteEffects.None, 0);

            // The glow is the only part whose alpha follows the fader.
            spriteBatch.Draw(texture, glowPos, glow, color * glowFader.Alpha, 0, origin, Scale, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, position + sliderBonus);

            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

            // Versions 10 and 11 drop nothing; version 0 passes BonusType.None.
            if (version < 10)
                BonusManager.AddBonus(bonus, position + sliderBonus, Vector2.Zero, true, false);

            if (engines != null)
            {
                engines.Die(200);
            }

            if (btmSmoke != null)
                btmSmoke.Die(200);

            if (topSmoke != null)
                topSmoke.Die(200);

            IsAlive = false;
        }

        /// <summary>
        /// Runs the base behavior first; only version 10 adds the blast.
        /// </summary>
        public override void MapZombieMod()
        {
            base.MapZombieMod();

            if (version == 10)
            {
                Vector2 exPoint = new Vector2(45, 23) * Game1.Scaler1600;
                RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position + exPoint, speed, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
                Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionWave, position + exPoint, speed, 160, 0.15f, 0.15f,
                    ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 1, 10);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                Game1.effectManager.CreateCircle3D(position + exPoint, speed, 15, 0, 1.3f, new Color(250, 150, 40));
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);


                // deltaProj is the sideways spacing between zones, and projectileSize is each
                // zone's width and height.
                Vector2 deltaProj = new Vector2(20, 0) * Game1.Scaler1600;
                Vector2 projectileSize = new Vector2(20, 220) * Game1.Scaler1600;

                Game1.PostEffect.shake.CreateShake(0.1f, 6, 0.15f, 0.75f, 7);

                // Seven steps, each making two zones mirrored left and right of exPoint, at 20 *
                // (i - 1) apart, with delay 0.075 * (i - 1) + 0.04 and height shrinking 5% per
                // step. At Scaler1600 1, i = 1 puts both zones at the center with delay 0.04 and
                // height 220. At i = 3 they sit at ±40 with delay 0.19 and height about 198.6.
                for (int i = 1; i <= 7; i++)
                {
                    // Subtracting half the size centers each zone on its point.
                    Game1.effectManager.CreateEmptyExplosion(
                        ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosionScaled, exPoint + position + deltaProj * (i - 1) - projectileSize / 2, projectileSize,
                        Game1.Ownership.Neutral, 50, 0.075f * (i - 1) + 0.04f, speed);
                    Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                    Game1.effectManager.GetLastCreated().playerDamage = 2;

                    Game1.effectManager.CreateEmptyExplosion(
                        ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosionScaled, exPoint + position - deltaProj * (i - 1) - projectileSize / 2, projectileSize,
                        Game1.Ownership.Neutral, 50, 0.075f * (i - 1) + 0.04f, speed);
                    Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                    Game1.effectManager.GetLastCreated().playerDamage = 2;

                    projectileSize.Y *= 0.95f;
                }
            }
        }

        /// <summary>
        /// Same endings as Die but without the score point.
        /// </summary>
        public override void DieByCrash()
        {
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

            if (btmSmoke != null)
                btmSmoke.Die(200);

            if (topSmoke != null)
                topSmoke.Die(200);

            if (engines != null)
            {
                engines.Die(200);
            }

            if (version < 10)
                BonusManager.AddBonus(bonus, position + sliderBonus, Vector2.Zero, true, false);

            IsAlive = false;
        }

        /// <summary>
        /// Smoke fades over 500 instead of 200. No bonus is dropped, then the base leaving logic
        /// runs.
        /// </summary>
        public override void DieLeft()
        {
            if (btmSmoke != null)
                btmSmoke.Die(500);

            if (topSmoke != null)
                topSmoke.Die(500);

            if (engines != null)
            {
                engines.Die(200);
            }

            base.DieLeft();
        }
    }
}
