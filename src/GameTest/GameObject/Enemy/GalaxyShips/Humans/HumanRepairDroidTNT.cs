/*
 * Runs one enemy droid that flies in on a preset velocity, turns to chase the player, and explodes
 * with a ring of mines. The constructor scales its position and sprite parts. On the first frame
 * Update creates an engine particle effect and keeps it on the droid each frame. For the first
 * second the droid drifts; after that PursuitTarget steers it towards the player while Update
 * ramps its speed and turn limits and counts the time it has spent on screen. Detonate runs when
 * the player comes within minrange or the on-screen timer passes 9 seconds, and the Die methods
 * remove the engine effect and add the death explosion.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Input;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanRepairDroidTNT : Enemy
    {
        /// <summary>
        /// Sprite rectangles, origins and placements for the body, TNT and two glow parts, filled
        /// in by the constructor; the placements are already multiplied by Scale.
        /// </summary>
        Vector2 origin;
        Rectangle sourceMain;
        Rectangle TNT;
        Vector2 posTNT;
        Vector2 originTNT;
        Rectangle glow1;
        Vector2 posGlow1;
        Vector2 originGlow1;
        Rectangle glow2;
        Vector2 posGlow2;
        Vector2 originGlow2;

        float startTime = 1000;
        float rotation = 3.14f;
        SpriteEffects spriteEffects = SpriteEffects.None;
        Vector2 offset;
        byte version;

        /// <summary>
        /// Added to defSpeed each second while secondsAcceleration counts down to zero.
        /// </summary>
        Vector2 acceleration;
        float secondsAcceleration;

        /// <summary>
        /// Each fader advances in every Update by EnemyManager.elapsedMiliseconds; its Alpha scales
        /// glow brightness, the drift speed and the offset along distanceTop.
        /// </summary>
        GameTest.GameObject.Interface.Fader glowFader = new Fader();
        GameTest.GameObject.Interface.Fader powerFader = new Fader();
        GameTest.GameObject.Interface.Fader VectFader = new Fader();
        GameTest.GameObject.Interface.Fader RotationFader = new Fader();

        float x;
        float y;
        float angle;
        float mineAngle;
        float difference;
        float maxTurnSpeed;
        float rotate;
        float bdif;
        float maxRotSpeed;
        float bulletSpeedMax;
        double vectSpeed;
        float bk;
        float bx;
        float by;
        /// <summary>
        /// Seconds since the first Update; below 1 the droid only drifts, after that it pursues.
        /// </summary>
        float timerStartPursuit;
        float timepewpew;
        bool isPewPew = true;
        int count;

        /// <summary>
        /// Seconds spent on screen during pursuit; it controls when collisions start, the countdown
        /// text and the forced detonation at 9.
        /// </summary>
        float timeColl;
        double distance;

        Vector2 distanceTop;

        Vector2 center;

        bool Shoot;
        Vector2 shootPos;
        Vector2 bulletSpeed;
        Vector2 defBulletSpeed = new Vector2(-200, 0) * Game1.Scaler1600;
        float defYBul = -200 * Game1.Scaler1600;
        Vector2 defBulletAcceleration = new Vector2(0, -260) * Game1.Scaler1600;

        Vector2 defSpeed;
        Vector2 bulletAcceleration;

        float additionalRotator;


        float shootTimer;

        bool blue;
        float AllMaxRotateSpeed;



        bool detonate;
        bool goDetonate;
        float maxVectSpeed;
        float maxSpeed = 250 * Game1.Scaler1600;
        Vector2 enginesPos = new Vector2(5, 0) * Game1.Scaler1600;

        ParticleSystem.ParticleSys.BaseEf engines;

        bool seeekingGlow;

        /// <summary>
        /// Static scratch values shared by every instance, overwritten on each Detonate call.
        /// </summary>
        static int clusterNumber;
        static Vector2 clusterTempVel;
        static Vector2 clusterVel = new Vector2(Helper.TrueResolutionFix(300), 0);
        static int clusterGrad;
        static float timeBlow;

        static float randDegree;
        static float randDegree2;
        /// <summary>
        /// det makes Detonate run once and expll makes the death effects run once, so calling
        /// Detonate and then Die spawns each effect set a single time.
        /// </summary>
        bool det;
        bool expll;

        /// <summary>
        /// minrange is the player distance that sets off detonation; maxrange is the reference
        /// distance in the glow speed formula.
        /// </summary>
        float minrange = 100 * Game1.Scaler1600;
        float maxrange = 1200 * Game1.Scaler1600;

        Vector2 originText = new Vector2(5, 5);
        Vector2 posText = new Vector2(0, -5) * Game1.Scaler1600;
        /// <summary>
        /// A setversion above 0 maps setposition and setspeed through Game1.Left, Game1.Top and
        /// Game1.SCALE; a setversion of 0 keeps the base constructor's position and speed and uses
        /// the raw acceleration.
        /// </summary>
        public HumanRepairDroidTNT(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, Vector2 acceleration, float secondsAcceleration,
            int timeSpawn, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn)
        {
            texture = GameTest.Core.Level.levelShips;
            // Scale follows the window width, so an 800-pixel-wide window halves it compared with
            // 1600.
            Scale = Scale * Game1.windowWidth / 1600f;
            if (setversion > 0)
            {
                this.position.X = Game1.Left + setposition.X * Game1.SCALE;
                this.position.Y = Game1.Top + setposition.Y * Game1.SCALE;
                this.speed = setspeed * Game1.SCALE;
                this.acceleration = acceleration * Game1.SCALE;
            }
            else
                this.acceleration = acceleration;
            this.secondsAcceleration = secondsAcceleration;

            // GetLastOrigin and GetLastPlacement describe the most recent GetHumans call, so each
            // must be read straight after its own GetHumans call.
            this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.repairDroidMain);
            origin = BasicLevelTexture.GetLastOrigin;

            this.TNT = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.repairDroidTNT);
            this.posTNT = BasicLevelTexture.GetLastPlacement * Scale;
            this.originTNT = BasicLevelTexture.GetLastOrigin;

            this.glow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.repairDroidGlow1);
            this.posGlow1 = BasicLevelTexture.GetLastPlacement * Scale;
            this.originGlow1 = BasicLevelTexture.GetLastOrigin;

            this.glow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.repairDroidGlow2);
            this.posGlow2 = BasicLevelTexture.GetLastPlacement * Scale;
            this.originGlow2= BasicLevelTexture.GetLastOrigin;

            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);

            this.boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            this.version = setversion;

            Health = 30;

            enemyScore = Game1.EnemyScore.s25;

            glowFader.Alpha = 1;
            powerFader.Alpha = 1;

            // distanceTop points up by half the body height; sprite parts shift along it in
            // proportion to VectFader.Alpha.
            this.distanceTop = new Vector2(0, -sourceMain.Height / 2) * Scale;

            // defSpeed keeps the spawn velocity for the drift phase, because PursuitTarget later
            // overwrites speed.
            defSpeed = speed;

            this.drawLevel = 3;

            this.isGeometryCollisioned = false;

            maxVectSpeed = Helper.FixX(150);
            vectSpeed = Helper.FixX(0);

            // Both turn limits start at zero, so the heading cannot turn when pursuit begins;
            // Update raises them over time.
            maxTurnSpeed = 0;
            maxRotSpeed = 0;
            bulletSpeedMax = 400 * Game1.SCALE;



            AllMaxRotateSpeed = 1 * Game1.Scaler1600;

            
        }
        
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (secondsAcceleration > 0)
            {
                secondsAcceleration -= dts;
                defSpeed += acceleration * dts;
            }

            glowFader.Update(EnemyManager.elapsedMiliseconds);
            powerFader.Update(EnemyManager.elapsedMiliseconds);
            VectFader.Update(EnemyManager.elapsedMiliseconds);
            RotationFader.Update(EnemyManager.elapsedMiliseconds);
            additionalRotator += 4f * RotationFader.Alpha * dts;

           
            // startState is true only for the first Update, so the engine effect is created once.
            if (startState)
            {
        
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, center + enginesPos, 50, Color.Gold);
                    engines = Game1.effectManager.GetLastCreated();
                    engines.SetLayerDepth(0);
              

                startState = false;
            }

            if (engines != null)
            {
                // Keeps the engine at enginesPos rotated around center, so it stays at the droid's
                // back as it turns.
                engines.SetParticlesPosition(center + Helper.RotateVector(rotation, Vector2.Zero, enginesPos));
                engines.SetParticleRotation((float)Helper.RadiansToDegree(rotation));
                // Engine power is the sum of the absolute speed components divided by maxSpeed; at
                // Scaler1600 = 1 a speed of (150, 0) gives 0.6.
                engines.SetPower((Math.Abs(speed.X) + Math.Abs(speed.Y)) / maxSpeed);
            }

            timerStartPursuit += dts;
            if (timerStartPursuit < 1f)
            {
                // With VectFader.Alpha at 0 the droid drifts at the full defSpeed, and at 1 it
                // drifts at half that speed.
                speed = defSpeed - defSpeed *VectFader.Alpha * 0.5f;
                // Adding about π turns the sprite to face away from its direction of travel, the
                // same convention PursuitTarget uses.
                rotation = (float)Math.Atan2(speed.Y, speed.X) + 3.14f;
                offset = speed * dts;
                position += offset;
                center = position + origin * Scale;
                shootPos = Helper.RotateVector(rotation, center, posGlow1 + position + distanceTop * VectFader.Alpha);

            }
            else
            {
                // vectSpeed grows by 175 units per second (scaled) until it reaches maxVectSpeed.
                if (vectSpeed < maxVectSpeed)
                    vectSpeed += 175 * Game1.Scaler1600 * dts;
                // Both limits rise by 0.075 rad per second; at Scaler1600 = 1 they reach the cap
                // of 1 after about 13.3 seconds.
                if (maxRotSpeed < AllMaxRotateSpeed)
                {
                    maxRotSpeed += 0.075f * dts;
                    maxTurnSpeed += 0.075f * dts;
                }
                PursuitTarget(playerPosition);

                offset = speed * dts;

                position += offset;
                center = position + origin * Scale;
                shootPos = Helper.RotateVector(rotation,center, posGlow1 + position + distanceTop * VectFader.Alpha);

                // rotation points away from the target direction, so negating cos and sin aims the
                // bullet at where the droid is turned towards.
                bulletSpeed.X = -bulletSpeedMax * (float)Math.Cos(rotation);
                bulletSpeed.Y = -bulletSpeedMax * (float)Math.Sin(rotation);

                // When shootTimer is above 0.5 it resets to zero, an electro bullet fires from
                // center along bulletSpeed, and a light flashes.
                if (shootTimer > 0.5f)
                {
                    shootTimer = 0f;
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, center, bulletSpeed, Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 10, 1, new Color(81, 171, 255), 0f);

                    MakeLight(new Color(81, 171, 255) * 0.8f, shootPos, 1f);

                    Shoot = true;
                }
                if (IsOnScreen)
                {

                    timeColl += dts;


                    // Collisions with level geometry and the glow pulse start only after one
                    // second on screen.
                    if (timeColl > 1)
                    {

                        isGeometryCollisioned = true;

                        distance = Helper.Distance(Center, playerPosition);

                        if (!seeekingGlow)
                        {
                            seeekingGlow = true;
                            // seeekingGlow makes the glow fader start only once.
                            glowFader.Start(0.0001f, true, 0f);
                        }

                        // The glow fade speed grows as the player gets closer: at distance equal
                        // to maxrange it is 0.0025, and at a quarter of maxrange it is 0.01.
                        glowFader.fadeSpeed = glowFader.dieFadeSpeed = (float)(0.0075f / 3f * (maxrange / distance));
                        if (distance < minrange)
                        {

                            Detonate();
                            Die();
                        }

                        else
                            if (timeColl > 9)
                            {
                                // Forced detonation happens once timeColl passes 9, about 8
                                // seconds after collisions start, even if the player never comes
                                // near.
                                Detonate();
                                Die();

                            }

                    }

                }

            }
            // The bounding box follows the top-left corner, not center.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
            
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, center, sourceMain, color, rotation, origin, Scale, spriteEffects, 0f);
            // glow1 and glow2 fade against each other: their alphas use glowFader.Alpha and 1 −
            // glowFader.Alpha, so together they keep a constant total brightness.
            spriteBatch.Draw(texture, shootPos, glow1, color * (powerFader.Alpha * glowFader.Alpha * 0.75f), rotation, originGlow1, Scale, spriteEffects, 0f);
            spriteBatch.Draw(texture, shootPos, glow2, color * (powerFader.Alpha * (1f-glowFader.Alpha) * 0.75f), rotation, originGlow2, Scale, spriteEffects, 0f);
            spriteBatch.Draw(texture, Helper.RotateVector(rotation,center,posTNT + position + distanceTop * VectFader.Alpha), TNT, color, rotation, originTNT, Scale, spriteEffects, 0f);

            // The countdown shows 9 − timeColl cut to an integer; timeColl 2.4 shows 6, and
            // timeColl 8.5 shows 0.
            if ((9 - timeColl) <= 9)
                spriteBatch.DrawString(Game1.xScale14, ((int)(9 - timeColl)).ToString(), Helper.RotateVector(rotation, center, posText + posTNT + position + distanceTop * VectFader.Alpha), Color.Red, rotation, originText, Scale, spriteEffects, 0f);

        }
        public override void Die()
        {
            IsAlive = false;
            // The engine effect is stopped here, so no particles are left behind the dead droid.
            if (!expll)
            {
                expll = true;
                if (engines != null)
                {
                    engines.Die(0);
                    engines = null;
                }
                AudioManager.Play("sfx_explosion_generic_regular_1");
                // The explosion sits at a fixed scaled offset (32, 23) from the top-left position.
                RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeRed, position + new Vector2(32, 23) * Game1.Scaler1600, Vector2.Zero, 0.8f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
            }
        }

        public override void DieByCrash()
        {
            IsAlive = false;
            if (!expll)
            {
                expll = true;


                // A crash near the player copy sets off the full detonation; at Scaler1600 = 1
                // "near" means under 225 units, and otherwise only the ordinary explosion plays.
                if (Helper.Distance(Center, Level.playerCopy.Center) < (minrange + 125) * Game1.Scaler1600)
                    Detonate();
                else
                {
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.OrangeRed, position + new Vector2(32, 23) * Game1.Scaler1600, Vector2.Zero, 0.8f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
                }


                if (engines != null)
                {
                    engines.Die(0);
                    engines = null;
                }
            }
        }


        /// <summary>
        /// Leaving the screen only marks the droid dead, with no sound or explosion.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
        }
        public void MakeLight(Color col, Vector2 offsetMid, float speeder = 1f)
        {
            // The light appears at center, and its two timing values are multiplied by speeder.
            Game1.effectManager.CreateLight(0.05f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, center, new Vector2(15, 15), col,
                  0.035f * speeder, 0.5f * speeder);

            // GetLastCreated refers to the light just made, so these calls must follow CreateLight
            // directly; the impulse makes the light drift with the droid.
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
        }

        private void Detonate()
        {
            if (!det)
            {
                det = true;
                // A damaging explosion whose size is 60 × Scale, placed at the top-left position.
                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosionNoOrange, position, Game1.Ownership.Enemy, 60f * Scale);
                Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                Game1.effectManager.CreateDebrisNoResFix(40, 1.5f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position, Vector2.Zero, Helper.FixX(18.5f) * 1f
                    * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, position, 85, Color.White * 0.5f);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, position, 75, Color.White * 0.5f, 0.35f);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow4, position, 75, Color.White * 0.5f, 0.75f);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistoritonCannonExplosion, position, 0.5f, Color.White * 0.75f, new Vector2(75,75));

                Game1.PostEffect.shake.CreateShake(0.01f, 5.5f, 0.7f, 0.7f, 7);

                // Three invisible explosions with sizes 170, 130 and 100 × Scale, passed to
                // CreateBullet with their own extra values.
                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Enemy, 170 * Scale, 5, 0, 0.15f);
                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Enemy, 130 * Scale, 5, 0, 0.1f);
                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Enemy, 100 * Scale, 10,0, 0.05f);


                    // Six directions 60 apart, each rotated by a random base amount; randDegree
                    // and randDegree2 give two independently rotated rings.
                    clusterNumber = 6;
                    clusterGrad = 360 / clusterNumber;
                    randDegree = Helper.Rand(-360, 360);
                    randDegree2 = Helper.Rand(-360, 360);

                    for (int a = 0; a < clusterNumber; a++)
                    {
                        // The first ring's mine speed is clusterVel rotated to this direction and
                        // scaled by a random factor from 0.5 to 1.5; its acceleration is minus
                        // half that velocity.
                        clusterTempVel = Helper.RotateVector(Vector2.Zero, clusterVel, a * clusterGrad + randDegree) * Helper.Rand(0.5f,1.5f);
                        // The fuse is 0.35 divided by the mine's summed absolute speed relative to
                        // clusterVel.X; for an axis-aligned direction a factor of 1 gives 0.35 s
                        // and 0.5 gives 0.7 s, so faster mines go off sooner.
                        timeBlow = 0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X);
                        bulletManager.RobotRandomMine(position, clusterTempVel, -clusterTempVel * 0.5f, 0.75f, Game1.Ownership.Enemy, 0f, 1, timeBlow,2);

                        clusterTempVel = Helper.RotateVector(Vector2.Zero, clusterVel, a * clusterGrad + randDegree2) * Helper.Rand(0.5f, 1.5f);
                        timeBlow = 0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X);
                        // The second ring's speed is halved after the fuse is worked out, so
                        // halving does not lengthen its fuse.
                        clusterTempVel *= 0.5f;
                        bulletManager.RobotRandomMine(position, clusterTempVel, -clusterTempVel * 0.5f, 0.75f, Game1.Ownership.Enemy, 0f, 1, timeBlow,1);


                    }


              
            }
        }
        public void PursuitTarget(Vector2 playerPosition)
        {
            // The aim is worked out from the top-left position, not center.
            x = playerPosition.X - position.X;
            y = playerPosition.Y - position.Y;

            angle = (float)Math.Atan2(y, x);
            // When speed is (0, 0), Atan2 returns 0, so the heading starts again from the +X
            // direction.
            mineAngle = (float)Math.Atan2(speed.Y, speed.X);
           
            difference = Helper.CalcAngle(angle - mineAngle);

            // The sprite turns towards angle + π, by at most maxRotSpeed × koefAnimation per call.
            bdif = Helper.CalcAngle(3.14f + angle - rotation);
            bdif = MathHelper.Clamp(bdif, -maxRotSpeed * Game1.koefAnimation, maxRotSpeed * Game1.koefAnimation);
            rotation = Helper.CalcAngle(rotation + bdif);

            // The heading change is capped separately by maxTurnSpeed, so the body can rotate
            // faster or slower than the path curves.
            difference = MathHelper.Clamp(difference, -maxTurnSpeed * Game1.koefAnimation, maxTurnSpeed * Game1.koefAnimation);

            rotate = Helper.CalcAngle(mineAngle + difference);

            // Each speed component is cut to an integer; at vectSpeed 150 and a heading of 0.5 rad
            // the speed becomes (131, 71).
            speed.X = (int)(vectSpeed * Math.Cos(rotate));
            speed.Y = (int)(vectSpeed * Math.Sin(rotate));
        }

    }
}
