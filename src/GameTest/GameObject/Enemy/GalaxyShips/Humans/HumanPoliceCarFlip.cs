/*
 * Runs a police car enemy that appears at a spawn point, loses horizontal speed under a constant
 * leftward acceleration, and fires one three-bullet spread at the player once its X speed reaches
 * zero. The constructor places the glow and siren sprites relative to the main sprite using atlas
 * placements, and Update moves all of them by the same per-frame offset so they stay attached.
 * Four faders drive alternating red and blue light alphas that Draw multiplies into the sprite
 * colors. A shared car counter is raised on the first Update and lowered in MapZombieMod and
 * DieLeft, and MapZombieEnd hands the wreck off to a HumanCarDebris object.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.Utlities;
using GameTest.Core;

#endregion

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanPoliceCarFlip : Enemy
    {
        private Rectangle sourceGlowBlue1;
        private Vector2 posGlowBlue1;

        private Rectangle sourceGlowBlue2;
        private Vector2 posGlowBlue2;

        private Rectangle sourceGlowRed1;
        private Vector2 posGlowRed1;

        private Rectangle sourceGlowRed2;
        private Vector2 posGlowRed2;

        private Rectangle sourceMain;

        private Vector2 origin;
        private Vector2 offset;

        private Rectangle sourceGlowTop;
        private Vector2 posGlowTop;

        private Rectangle sourceSirenaBlue;
        private Vector2 posSirenaRight;
        private Vector2 posSirenaLeft;
        private Rectangle sourceSirenaRed;

        /// <summary>
        /// Every part except the left sirens is drawn with this vertical flip; the left sirens use
        /// no effect and a right-edge origin instead.
        /// </summary>
        private SpriteEffects spriteEffects = SpriteEffects.FlipVertically;

        private byte version;

        private bool isBomb;

        private Vector2 accelerationboost;

        /// <summary>
        /// Static, so it counts constructions across all cars; its parity picks which fader starts
        /// lit, so consecutive cars flash out of phase.
        /// </summary>
        private static int randomer;

        private Fader fader1;
        private Fader fader2;
        private Fader fader3;
        private Fader fader4;

        /// <summary>
        /// Static and reassigned by every constructor with the same scaled value, so all cars share
        /// one engine offset.
        /// </summary>
        private static Vector2 enginesOffset;
        private BaseEf engines;

        private Vector2 originSirena;
        private Vector2 originSirenaLeft;

        private Color engineColor;
        private Vector2 bulletOffset;

        public HumanPoliceCarFlip(GameObjectManager.BulletManager bulletManager, Vector2 setposition, Vector2 setspeed,
            int timeSpawn, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, false)
        {
            
            mapZombieMaxTimer = 0.25f;
            drawLevel = 1;
            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanCarChain;

            texture = Level.levelShips;
            origin = new Vector2(0, 0);

            Scale *= Game1.windowWidth / 1600f;
            // Spawn coordinates are unscaled and are mapped into the window by SCALE, measured
            // from its top-left corner.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceCarMain);

           

            // Shifts left by the scaled width, so setposition marks the car's right edge: a
            // 200-wide sprite at Scale 0.8 moves 160 px left.
            position.X -= sourceMain.Width * Scale;

            sourceGlowBlue1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceCarBlueGlow1);
            // Each GetLastPlacement read comes right after its GetHumans call so it pairs with
            // that piece. X is measured back from the main sprite's right edge: with a 100-wide
            // main sprite, placement X 10 and a 20-wide glow at Scale 1, the glow sits 70 px right
            // of position.
            posGlowBlue1.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            posGlowBlue1.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceGlowBlue1.Width) * Scale;

            sourceGlowBlue2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceCarBlueGlow2);
            posGlowBlue2.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            posGlowBlue2.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceGlowBlue2.Width) * Scale;

            sourceGlowRed1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceCarRedGlow1);
            posGlowRed1.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            posGlowRed1.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceGlowRed1.Width) * Scale;

            sourceGlowRed2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceCarRedGlow2);
            posGlowRed2.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            posGlowRed2.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceGlowRed2.Width) * Scale;

            sourceGlowTop = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceCarGlowSirenaTop);
            // Y keeps the placement offset from this line; only X is overwritten with the mirrored
            // value on the next line.
            posGlowTop = position + BasicLevelTexture.GetLastPlacement * Scale;
            posGlowTop.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceGlowTop.Width) * Scale;

            sourceSirenaRed = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceCarGlowSirenaRed);
            sourceSirenaBlue = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceCarGlowSirenaBlue);

            // Uses the placement of the blue siren, the last piece fetched, for both siren colors.
            posSirenaRight = position + BasicLevelTexture.GetLastPlacement * Scale;
            posSirenaRight.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceSirenaBlue.Width) * Scale;
            // Height / 2 is integer division; because the origin centers the siren vertically, the
            // draw position is pushed down by the scaled origin to match.
            originSirena = new Vector2(0, sourceSirenaRed.Height / 2);
            posSirenaRight += originSirena * Game1.Scaler1600;

            // posSirenaLeft sits 145 scaled units to the right of posSirenaRight; with its origin
            // at the right edge, the two sirens extend toward each other across that gap.
            posSirenaLeft = posSirenaRight;
            posSirenaLeft += new Vector2(145, 0) * Game1.Scaler1600;

            // Done after the left siren copied the position, so this 8-unit shift moves only the
            // right siren.
            posSirenaRight -= new Vector2(8, 0) * Game1.Scaler1600;
            originSirenaLeft = new Vector2(sourceSirenaRed.Width, sourceSirenaRed.Height / 2);

            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);

            // Collision box stays unrotated; Update keeps it in step by copying position each
            // frame.
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            version = setversion;

            Health = 30;
            enemyScore = Game1.EnemyScore.s50;

            // The alphas set here are overwritten by the parity check below.
            fader1 = new Fader();
            fader1.Start(0.0045f, true, 0.0f, 0.0f, 0.0f, 1.0f);
            fader1.Alpha = 1.0f;
            fader2 = new Fader();
            fader2.Start(0.0045f, true, 0.0f, 0.0f, 0.0f, 1.0f);
            fader2.Alpha = 0.0f;
            fader3 = new Fader();
            // fader3 and fader4 only multiply the siren alpha in Draw, on top of fader2's red/blue
            // split.
            fader3.Start(0.02f, true, 0.0f, 0.0f, 0.0f, 0.500f);
            fader4 = new Fader();
            fader4.Start(0.11f, true, 150f, 150f, 0.5f, 1.0f);

            bulletOffset = new Vector2(70, 2) * Game1.Scaler1600;

            // The first car built makes randomer 1 (odd) and starts with fader2 lit; the second
            // makes it 2 and starts with fader1 lit.
            randomer++;
            if (randomer % 2 == 0)
            {
                fader1.Alpha = 1.0f;
                fader2.Alpha = 0.0f;
            }
            else
            {
                fader1.Alpha = 0.0f;
                fader2.Alpha = 1.0f;
            }

            enginesOffset = new Vector2(15, 33) * Game1.Scaler1600;
            // Applied every frame in Update: a car spawned with setspeed.X = 100 loses 50 per
            // second (both scaled by SCALE) and hits zero after 2 seconds, which triggers the
            // shot.
            accelerationboost = new Vector2(-50 * Game1.SCALE, 0);

            engineColor = Color.White;

            // Arms the single shot; Update clears it after firing, so a car fires at most once.
            isBomb = true;
        }

        public override void MapZombieMod()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            // Releases this car from the shared counter raised on its first Update.
            GameObject.Enemy.SupportEnemy.SfxLoopShip.carcount--;
            base.MapZombieMod();
        }

        public override void MapZombieEnd()
        {
            Rectangle source = GameTest.Utlities.BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarAAllDebris);
            // Scaled atlas placement of the all-debris piece, added to position so the wreck
            // spawns where that piece sits on the car.
            Vector2 origin = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Index 5 is mapped by HumanCarDebris to index 2 with a vertical flip; the wreck
            // inherits half the car's speed as its drift velocity.
            Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanCarDebris(5,
                    Core.Level.StaticEnemyManager, position + origin, new Vector2(Utlities.Helper.Rand(-50, 50), Utlities.Helper.Rand(-50, 50)) , new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, this.speed * 0.5f));

            // The last entry is the debris just added, so it drifts with 70% of the level speed.
            Core.Level.StaticEnemyManager.debrisObjects[Core.Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.7f;

            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Runs once, on the first Update: creates the engine trail and adds this car to the
            // shared counter.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, position + enginesOffset, 40, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(1);
                engines.SetParticleRotation(180);
                GameObject.Enemy.SupportEnemy.SfxLoopShip.carcount++;

                startState = false;
            }

            MapZombieUpdate(dts);

            // The null check covers the case where the engine effect was not obtained.
            if (engines != null) engines.SetParticlesPosition(position + enginesOffset);

            // Faders take milliseconds, so seconds are scaled by 1000.
            fader1.Update(dts * 1000.0f);
            fader2.Update(dts * 1000.0f);
            fader3.Update(dts * 1000.0f);
            fader4.Update(dts * 1000.0f);

            // Every drawn part keeps its own position, so each must move by the same offset here;
            // a part left out would stay behind.
            offset = speed * dts;
            position += offset;
            posGlowBlue1 += offset;
            posGlowBlue2 += offset;
            posGlowRed1 += offset;
            posGlowRed2 += offset;
            posSirenaLeft += offset;
            posSirenaRight += offset;
            posGlowTop += offset;
            
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            // Applied after moving, so this frame's move uses the previous speed.
            speed += accelerationboost * dts;
            cb += dts;

            if (isBomb)
            {
                // Fires once speed.X is zero or below; a car spawned with non-positive X speed
                // fires on its first Update.
                if (speed.X <= 0)
                {
                    Vector2 speedV;
                    speedV = new Vector2();
                    float xVel2 = Center.X - playerPosition.X;
                    float yVel2 = Center.Y - playerPosition.Y;
                    // Atan2 of center minus player gives the angle from player to car; negating
                    // cosine and sine below points the bullet at the player at 350 scaled units
                    // per second.
                    float direct = (float)Math.Atan2(yVel2, xVel2);

                    speedV.X = -350 * Game1.SCALE * (float)Math.Cos(direct);
                    speedV.Y = -350 * Game1.SCALE * (float)Math.Sin(direct);
                    Game1.effectManager.CreateBullet(EffectManager.Effects.ElectroBullet,
                        position + bulletOffset, speedV, Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 10, 1, new Color(255, 20, 20), 0f);

                    // Two more bullets at ±0.05 radians (about 2.9 degrees) either side of the aim
                    // form the three-shot spread.
                    speedV.X = -350 * Game1.SCALE * (float)Math.Cos(direct + 0.05f);
                    speedV.Y = -350 * Game1.SCALE * (float)Math.Sin(direct + 0.05f);
                    Game1.effectManager.CreateBullet(EffectManager.Effects.ElectroBullet,
                        position + bulletOffset, speedV, Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 10, 1, new Color(255, 20, 20), 0f);

                    speedV.X = -350 * Game1.SCALE * (float)Math.Cos(direct - 0.05f);
                    speedV.Y = -350 * Game1.SCALE * (float)Math.Sin(direct - 0.05f);
                    Game1.effectManager.CreateBullet(EffectManager.Effects.ElectroBullet,
                        position + bulletOffset, speedV, Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 10, 1, new Color(255, 20, 20), 0f);

                    MakeLight(new Color(255, 20, 20));

                    AudioManager.Play("sfx_enemy_electro_bullet_shoot");

                    isBomb = false;
                }
            }
        }

        /// <summary>
        /// Adds a short flash at the muzzle point; the car's speed given as impulse carries it
        /// along with the car, and layer depth 255 sets its draw order.
        /// </summary>
        public void MakeLight(Color col)
        {
            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight,
                position + bulletOffset, new Vector2(20, 15), col * 0.99f, 0.075f, 0.2f);

            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            //Glow
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, spriteEffects, 0);
            // Blue uses 1 - alpha and red uses alpha of the same fader, so each pair cross-fades:
            // at fader1.Alpha 0.3 the first blue draws at 0.7 and the first red at 0.3.
            spriteBatch.Draw(texture, posGlowBlue1, sourceGlowBlue1, color * ( 1 - fader1.Alpha), 0, origin, Scale, spriteEffects, 0);
            spriteBatch.Draw(texture, posGlowBlue2, sourceGlowBlue2, color * ( 1 - fader2.Alpha), 0, origin, Scale, spriteEffects, 0);
            spriteBatch.Draw(texture, posGlowRed1, sourceGlowRed1, color * fader1.Alpha, 0, origin, Scale, spriteEffects, 0);
            spriteBatch.Draw(texture, posGlowRed2, sourceGlowRed2, color * fader2.Alpha, 0, origin, Scale, spriteEffects, 0);

            // Siren alpha is fader2's red/blue split times fader3 and fader4; with fader2 0.5,
            // fader3 0.4 and fader4 1.0 each color draws at 0.2.
            spriteBatch.Draw(texture, posSirenaRight, sourceSirenaRed, color * (fader2.Alpha * fader3.Alpha * fader4.Alpha), 0, originSirena, Scale * 1.1f, spriteEffects, 0);
            // No flip here, and the right-edge origin anchors this siren at its right side.
            spriteBatch.Draw(texture, posSirenaLeft,  sourceSirenaRed, color * (fader2.Alpha * fader3.Alpha * fader4.Alpha), 0, originSirenaLeft, Scale * 1.1f, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posSirenaRight, sourceSirenaBlue, color * ((1 - fader2.Alpha) * fader3.Alpha * fader4.Alpha), 0, originSirena, Scale * 1.1f, spriteEffects, 0);
            spriteBatch.Draw(texture, posSirenaLeft,  sourceSirenaBlue, color * ((1 - fader2.Alpha) * fader3.Alpha * fader4.Alpha), 0, originSirenaLeft, Scale * 1.1f, SpriteEffects.None, 0);

            spriteBatch.Draw(texture, posGlowTop, sourceGlowTop, color, 0, origin, Scale, spriteEffects, 0);

            // Loads the first flash entry with the main sprite's texture, position and transform
            // before DrawFlash draws it.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, origin, spriteEffects);
            DrawFlash(1, 1f);
        }

        public override void Die()
        {
            IsAlive = false;
            // The engine trail is told to die over 100 instead of being removed at once.
            if (engines != null) engines.Die(100);
        }

        public override void DieByCrash()
        {
            IsAlive = false;
            if (engines != null) engines.Die(100);
        }

        public override void DieLeft()
        {
            IsAlive = false;
            if (engines != null) engines.Die(100);
            // Unlike Die and DieByCrash, this exit lowers the shared car counter.
            GameObject.Enemy.SupportEnemy.SfxLoopShip.carcount--;
        }
    }
}
