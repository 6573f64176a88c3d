/*
 * Runs one block of an industrial boss: a rotating four-laser turret that moves vertically and
 * overheats while it fires. Each frame, Update steps a timed list of LaserCommand entries through
 * CommandGo. These commands move the block, rotate it, fire lasers, spawn enemies or call other
 * boss parts. Update also sums per-laser heat into a shared temperature and drives many Fader
 * alphas that tint and scale the sprites. Blue fire-gun bullets that hit the cooling squares lower
 * the heat. Past a temperature threshold Die switches the block into a dying state, which
 * DieUpdate then animates. Draw1, Draw5 and the damage draw methods do the actual rendering in
 * layers.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Geometries;
using GameTest.GameObject.Geometries.Robots;
using GameTest.ParticleSys.MySystem.Chain_Profiles;

namespace GameTest.GameObject.Bosses.IndustrialBossBlocks
{
    class IndustrialBossLaserBlock : ComplexEnemy
    {
        Rectangle shadowBig = new Rectangle(3, 764, 196, 259);
        Vector2 shadowBigPos = new Vector2(48, -5) * Game1.Scaler1600;
        /// <summary>
        /// One rotated laser per barrel; the loops below treat the count as four, matching nagrev,
        /// heat, heatPos and laserTimers.
        /// </summary>
        List<FirstLaserRotated> lasers;
        List<Vector2> lasersPos;
        /// <summary>
        /// Barrel offsets at the resting angle, relative to the block; lasersPos is recomputed from
        /// these each frame by rotating them around gears[7].position.
        /// </summary>
        List<Vector2> lasersPosDef;
        Vector2 centerLaser;
        /// <summary>
        /// Square hit zones centred on the four heat effects; a FireGunBlue bullet touching any of
        /// them cools every laser.
        /// </summary>
        Rectangle[] coldRects;
        Color laserColor;
        float laserAngle;
        float[] laserTimers = new float[4];
        float commandTimer = 0;
        int numberCommand = 0;
        ParticleSystem.ParticleSys.BaseEf[] heat;
        Vector2[] heatPos;
        float timer;
        int counter;
        float faderSpeedStopAni = 50 * Game1.Scaler1600;
        List<ShipGears> gears;
        List<ShipGearsHard> dmgGears;
        /// <summary>
        /// Index roles as used below: 0 scales move speed, 1-4 are per-laser firing (a laser fires
        /// only at alpha exactly 1), 5 drives rotation progress, 6-9 flicker the heat glows, 10-13
        /// flicker the barrel glows, 15 blinks the status light gears[4].
        /// </summary>
        List<Interface.Fader> faders;
        public List<Objects.RandomObjects.RandomObject> debrisList = new List<Objects.RandomObjects.RandomObject>();
        public bool finished;
        IndustrialBoss boss;
        List<LaserCommand> listOfCommands;
        Geometries.Geometry geomRect;
        Geometries.Geometry geomRect1;
        Geometries.Geometry geomRect2;
        Vector2 geomRectPos = new Vector2(-25, -25) * Game1.Scaler1600;
        Vector2 geomRectPos1 = new Vector2(0, -50) * Game1.Scaler1600;
        Vector2 geomRectPos2 = new Vector2(0, 50) * Game1.Scaler1600;
        Cue alarmLoop = null;

        Vector2 defSpeed;
        /// <summary>
        /// Remaining absolute vertical travel of the current Move, in pixels; when it drops to
        /// faderSpeedStopAni the speed fader starts fading out.
        /// </summary>
        float yDistance;
        float yGoDistance;
        bool stoping;
        float rDistance;
        bool rOtateStop;
        float rGoDistance = 180;
        float rDir = 1;
        float tmp;
        /// <summary>
        /// Heat of each laser, capped at 1 while firing; the average in allTempr decides the alarm,
        /// smoke and death.
        /// </summary>
        float[] nagrev;
        float oldnagretost;
        /// <summary>
        /// Absolute change of allTempr over the last frame; it sets the blink speed of faders[15].
        /// </summary>
        float raznica;
        /// <summary>
        /// Number of cooling-bullet hits counted this frame across all four cold rectangles; one
        /// bullet touching two squares counts twice.
        /// </summary>
        float healeres;
        /// <summary>
        /// Number of lasers that were at full fire this frame, 0 to 4.
        /// </summary>
        float fires;
        Vector2 polosaDef;
        float oldRot;
        float timerDie;

        Vector2 speedY;
        Vector2 tmp1;
        Vector2 tmp2;

        bool healed;

        float allTempr = 0;

        public float RotationK = 0;
        public float SpeedKoef = 0;
        public float HeatKoef = 0;
        public float ShootKoef = 0;

        Rectangle tmpRect;
        Rectangle tmpRect2;

        /// <summary>
        /// Exposes the temperature clamped to 0..1, while the field itself can exceed 1.
        /// </summary>
        public float AllTempr
        {
            get { return MathHelper.Clamp(allTempr, 0, 1); }
            set
            {
                allTempr = value;
            }
        }

        Vector2 tmpScale;
        float laserAngleRad;
        float rotationTimer = 0;
        float moveTimer = 0;
        /// <summary>
        /// Angle delta of the current rotation; the displayed angle is rotation plus
        /// faders[5].Alpha times this value.
        /// </summary>
        float newRotation;
        public float rotation = 180;
        bool inDieState1;
        public bool inDie;
        float dieRotaition;
        float smokeTimer = 10000;
        float smokeTimer2 = 10000;
        bool smoke = true;
        Color smokerColor = Color.White*0.5f;

        public IndustrialBossLaserBlock(Vector2 position, List<LaserCommand> listOfCommands, IndustrialBoss boss)
            : base(Core.Level.StaticBulletManager, position, Vector2.Zero, 0, false)
        {
            geomRect = new OnlyRect(position, Vector2.Zero, 50, 50);
            Core.Level.StaticEnemyManager.geometries.Add(geomRect);
            geomRect1 = new OnlyRect(position, Vector2.Zero, 50, 50);
            Core.Level.StaticEnemyManager.geometries.Add(geomRect1);
            geomRect2 = new OnlyRect(position, Vector2.Zero, 50, 50);
            Core.Level.StaticEnemyManager.geometries.Add(geomRect2);

            this.boss = boss;

            texture = Core.Level.bossTexture;
            faders = new List<Interface.Fader>();
            Scale = Game1.Scaler1600;
            this.listOfCommands = listOfCommands;

            int offset = 316;
            gears = new List<ShipGears>();
            // Loads 20 sprite parts from consecutive texture-table entries starting at the offset,
            // taking placement, origin and rotation from the last lookup.
            for (int i = 0; i < 20; i++)
            {
                gears.Add(new ShipGears());
                gears[i].source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(i + offset));
                gears[i].position = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = Utlities.BasicLevelTexture.GetLastRotation;
                // Parts after index 7 are re-expressed so that they pivot around gears[7]. The
                // placement is unscaled and made relative to the origin, and its negation becomes
                // the origin. Drawing at gears[7].position with a rotation then swings the part
                // around that pivot.
                if (i > 7)
                {
                    gears[i].position /= Game1.Scaler1600;
                    gears[i].position -= gears[i].origin;
                    gears[i].origin = -gears[i].position;
                    gears[i].position = gears[7].position;
                }
                gears[i].scale = Scale;
            }

            gears[0].source.X = 2;
            gears[0].source.Y = 327;

            gears[7].source.X = 2;
            gears[7].source.Y = 577;

            // Moves the origin of gears[1] to its bottom centre and shifts its position by the
            // same amount. The part stays in place on screen, but its vertical scale in Draw1 now
            // grows it upward.
            gears[1].origin.X = gears[1].source.Width / 2;
            gears[1].origin.Y = gears[1].source.Height;
            gears[1].position += gears[1].origin * Game1.Scaler1600;

            laserColor = Color.Red;
            laserAngle = 180;

            coldRects = new Rectangle[4];

            lasers = new List<FirstLaserRotated>();
            lasersPos = new List<Vector2>();
            lasersPosDef = new List<Vector2>();
            heat = new ParticleSystem.ParticleSys.BaseEf[4];
            heatPos = new Vector2[4];
            for (int i = 0; i < 4; i++)
            {
                Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(332 + i));
                // Barrel start points come from texture entries 332 onward, shifted by
                // gears[7].position and 15 scaled pixels along X.
                lasersPos.Add(Utlities.BasicLevelTexture.GetLastPlacement * Scale + gears[7].position + new Vector2(15, 0) * Game1.Scaler1600);
                lasersPosDef.Add(new Vector2(lasersPos[i].X, lasersPos[i].Y));
                lasers.Add(new FirstLaserRotated(bulletManager, lasersPos[i] + position, 1, Game1.Ownership.Enemy, 180, laserColor, false));
                lasers[i].laser.SetLayerDepth(1);
                Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(328 + i));
                // The heat effect is created fully transparent and switched off; Update turns it
                // on and tints it only while that laser has heat.
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmallHeat, position, 5, Color.White * 0);
                heat[i] = Game1.effectManager.GetLastCreated();
                heatPos[i] = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                heat[i].SetParticlesPosition(position + heatPos[i] + gears[7].position);
                heat[i].SetParametrs(false);
            }


            Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.topLaser1Heat);

            ship = new List<ShipModule>();
            // Builds ten hit modules; position keeps the scaled offset and Update adds the block
            // position to it every frame.
            for (int i = 0; i < 10; i++)
            {
                ship.Add(new ShipModule());
                switch (i)
                {
                    case 0: ship[i].boundRect = new Rectangle(1, 100, 219, 44); break;
                    case 1: ship[i].boundRect = new Rectangle(12, 144, 208, 44); break;
                    case 2: ship[i].boundRect = new Rectangle(12, 56, 208, 44); break;
                    case 3: ship[i].boundRect = new Rectangle(35, 42, 188, 13); break;
                    case 4: ship[i].boundRect = new Rectangle(35, 188, 188, 13); break;
                    case 5: ship[i].boundRect = new Rectangle(55, 202, 165, 13); break;
                    case 6: ship[i].boundRect = new Rectangle(55, 28, 165, 13); break;
                    case 7: ship[i].boundRect = new Rectangle(76, 216, 144, 7); break;
                    case 8: ship[i].boundRect = new Rectangle(76, 20, 144, 7); break;
                    case 9: ship[i].boundRect = new Rectangle(76, 12, 53, 7); break;
                    case 10: ship[i].boundRect = new Rectangle(76, 224, 53, 7); break;
                    case 11: ship[i].boundRect = new Rectangle(87, 2, 32, 10); break;
                    case 12: ship[i].boundRect = new Rectangle(87, 232, 32, 10); break;
                }
                ship[i].position.X = ship[i].boundRect.X = (int)(ship[i].boundRect.X * Scale);
                ship[i].position.Y = ship[i].boundRect.Y = (int)(ship[i].boundRect.Y * Scale);
                ship[i].boundRect.Width = (int)(ship[i].boundRect.Width * Scale);
                ship[i].boundRect.Height = (int)(ship[i].boundRect.Height * Scale);
            }

            Width = (int)(gears[0].source.Width * Scale);
            Height = (int)(gears[0].source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            for (int i = 0; i < 16; i++)
            {
                faders.Add(new Interface.Fader());
            }

            // The laser flicker faders start at random alphas so the four glows do not pulse in
            // step.
            for (int i = 0; i < 4; i++)
            {
                faders[6 + i].Start(0.0025f, true, 0, 0, 0.75f, 1); // лазер
                faders[6 + i].Alpha = Utlities.Helper.Rand(0, 1);
            }
            for (int i = 0; i < 4; i++)
            {
                faders[10 + i].Start(0.0025f, true, 0, 0, 0.5f, 1); // лазер
            }

            faders[15].Start(0.001f, true, 50, 0);//перемигание

            // Glow parts 8-19 start invisible; the firing logic in Update assigns their colours.
            for (int i = 8; i < 20; i++)
            {
                gears[i].color *= 0;
            }

            nagrev = new float[4];

            polosaDef = gears[2].position;

            // The first command waits out the shared boss start pause, in milliseconds like
            // commandTimer.
            commandTimer = IndustrialBoss.allBosStartPause;


            ConStruckDebris();

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.IBdeathSmoke, position + gears[7].position, 65, new Color(255, 255, 255) * 0.6f);
            smoker1 = Game1.effectManager.GetLastCreated();

        }

        HumanIBChain chain;
        ParticleSystem.ParticleSys.BaseEf smoker1;
        ParticleSystem.ParticleSys.BaseEf smoker2;

        public GameTest.GameObject.Interface.Fader laserTopDebrisFader = new GameTest.GameObject.Interface.Fader();
        public GameTest.GameObject.Interface.Fader laserBtmDebrisFader = new GameTest.GameObject.Interface.Fader();
        public GameTest.GameObject.Interface.Fader laserGlowFader = new GameTest.GameObject.Interface.Fader();
        
        public override void Update(float dts, Vector2 PlayerPosition, Vector2 speed)
        {
            // The alarm starts at 0.725, below the 0.825 death threshold, and stops once the block
            // dies or cools below it again.
            if (!inDie && allTempr >= 0.725f && alarmLoop == null)
            {
                alarmLoop = AudioPlayer.AudioManager.PlayLoop("sfx_env_alarm_2");
            }
            if ((inDie || allTempr < 0.725f) && alarmLoop != null)
            {
                AudioPlayer.AudioManager.StopLoop(alarmLoop);
                alarmLoop = null;
            }

            // Shifts the block horizontally by the level-wide offset every frame.
            position.X += Core.Level.additionalOffset;

            timer += dts;
            laserTopDebrisFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            laserBtmDebrisFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            laserGlowFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            // The death check runs before allTempr is recomputed below, so it uses the previous
            // frame's temperature.
            if (inDie)
                DieUpdate(GameObjectManager.EnemyManager.elapsedMiliseconds);
            else if (allTempr >= 0.825f)
                Die();

            // Keeps the three collision squares on the pivot, with two of them offset 50 scaled
            // pixels either way along the rotated laser axis.
            geomRect.position = position + gears[7].position + geomRectPos;
            geomRect1.position = position + gears[7].position + Utlities.Helper.RotateVector(laserAngleRad, Vector2.Zero , geomRectPos1) + geomRectPos;
            geomRect2.position = position + gears[7].position + Utlities.Helper.RotateVector(laserAngleRad, Vector2.Zero, geomRectPos2) + geomRectPos;
            for (int i = 0; i < ship.Count; i++)
            {
                ship[i].boundRect.X = (int)(ship[i].position.X + position.X);
                ship[i].boundRect.Y = (int)(ship[i].position.Y + position.Y);
            }
            oldnagretost = allTempr;
            // The new temperature is a quarter of the old value plus the four heats. With a
            // constant heat sum S it settles at S/3. For example, all four lasers at 1 give about
            // 1.33, and death at 0.825 needs a sum near 2.48.
            for (int i = 0; i < 4; i++)
            {
                allTempr += nagrev[i];
            }
            allTempr *= 0.25f;


            if (laserGlowFader.Alpha == 0)
            {
                smoker1.SetParticlesPosition(position + gears[7].position);
            }
            else
                smoker1.SetEffectPosition(position + gears[7].position);

            // Above 0.75, and while the glow fader is nearly clear, grey smoke respawns every 250
            // ms. Its shade is 90 - 25t; at t = 1 that gives 65.
            if (allTempr > 0.75f && laserGlowFader.Alpha < 0.1f)
            {
                smokeTimer2 += GameObjectManager.EnemyManager.elapsedMiliseconds;
                if (smokeTimer2 > 250)
                {
                    smokeTimer2 = 0;

                    float idk33 = MathHelper.Clamp(allTempr, 0, 1);
                    smokerColor.R = smokerColor.G = smokerColor.B = (byte)(90 - 25*idk33);
                    smokerColor.A = 175;
                    smoker1.color = smokerColor;
                    smoker1.Respawn();
                }
            }            

            // Stretches the heat bar with temperature: 3.5 times allTempr, capped at 2.9. The bar
            // part gears[2] is lifted by 51 pixels per unit of that scale, e.g. 0.5 gives scale
            // 1.75.
            gears[1].scale = MathHelper.Clamp(3.5f * allTempr, 0, 2.9f) * Game1.Scaler1600;
            gears[2].position.Y = polosaDef.Y - gears[1].scale * 51;

            raznica = Math.Abs(oldnagretost - allTempr);
            // The status light blinks faster the quicker the temperature changes, up to 0.005;
            // with no change it fades out over 500 ms.
            faders[15].dieFadeSpeed = faders[15].fadeSpeed = MathHelper.Clamp(raznica*10, 0, 0.005f);
            if (faders[15].fadeSpeed == 0)
                faders[15].FadeOut(500);
            else
                if (faders[15].Alpha == 0)
                    faders[15].Start(raznica * 10, true, 50);

            // Without cooling hits the light is red in proportion to firing lasers: 2 firing gives
            // R = 127. With two cooling hits it is R 34, G 106, B 127.
            if (healeres == 0)
            {
                gears[4].color.R = (byte)((fires / 4 * 255));
                gears[4].color.G = 0;
            }
            else
            {
                gears[4].color.R = (byte)(68 * healeres / 4);
                gears[4].color.G = (byte)(212 * healeres / 4);
                gears[4].color.B = (byte)(255 * healeres / 4);
            }
            gears[4].color *= faders[15].Alpha;

            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            // The move speed follows faders[0], so each Move eases in and out instead of jumping.
            speed = defSpeed * faders[0].Alpha;
            for (int i = 0; i < 4; i++)
            {
                // The heat emitters are rotated around the pivot by laserAngle + 180, the same
                // rotation LaserShootPos applies to the barrels.
                heat[i].SetParticlesPosition(Utlities.Helper.RotateVector(gears[7].position + position, heatPos[i] + position + gears[7].position, (laserAngle + 180)));
                heat[i].SetParticleRotation(laserAngle + 180);
            }
            if (faders[5].Alpha != 0)
            {
                tmp = faders[5].Alpha * dts * rDir * 55;
                laserAngle += tmp;
                rDistance -= Math.Abs(tmp);
            }
            for (int i = 0; i < 4; i++)
            {
                if (nagrev[i] != 0)
                {
                    heat[i].SetColor(Color.White * (0.045f * nagrev[i] * (1 - laserGlowFader.Alpha)));
                    heat[i].SetParametrs(true);
                }
                else
                {
                    heat[i].SetColor(Color.White * 0);
                    heat[i].SetParametrs(false);
                }
            }
            oldRot = laserAngle;
            // The angle is rebuilt from the stored base rotation and the rotation fader, e.g. base
            // 180 and delta -45 at alpha 0.5 give 157.5.
            laserAngle = rotation + faders[5].Alpha * newRotation;

            // 4a(1 - a) is 0 at the start and end of a rotation and peaks at 1 halfway through.
            RotationK = 4 * faders[5].Alpha * (1 - faders[5].Alpha);

            // With a Move speed factor of 1 the full speed is 100 scaled pixels per second, so
            // this reads one third.
            SpeedKoef = Math.Abs(speed.Y / (300 * Game1.Scaler1600));
            yDistance -= Math.Abs(speed.Y * dts);
            position += speed * dts;
            // Deceleration starts once within 50 scaled pixels of the target, and only once per
            // Move.
            if (yDistance <= faderSpeedStopAni && !stoping)
            {
                stoping = true;
                faders[0].FadeOut(1000);
            }
            fires = 0;
            ShootKoef = 0;
            for (int i = 0; i < lasers.Count; i++)
            {
                ShootKoef += faders[1 + i].Alpha;
                gears[12 + i].color = Color.White * (nagrev[i] * faders[6 + i].Alpha);
                laserTimers[i] -= dts;
                // Only an exactly full firing fader counts as shooting and adds heat; ramping,
                // fading or dying lasers are updated as not firing.
                if (faders[1 + i].Alpha != 1 || inDie)
                {
                    if (lasers[i].laserLast)
                        AudioPlayer.AudioManager.Play("sfx_enemy_laser_1");
                    lasers[i].Update(dts, lasersPos[i] + position, Vector2.Zero, Vector2.Zero, false);
                }
                else
                {
                    // All four cases give 0.5, so a firing laser heats by 0.0125 per second and
                    // reaches the cap of 1 after 80 seconds.
                    float coldKoef = 1f;
                    switch (i)
                    {
                        case 0: coldKoef = 0.5f; break;
                        case 1: coldKoef = 0.5f; break;
                        case 2: coldKoef = 0.5f; break;
                        case 3: coldKoef = 0.5f; break;
                    }
                    nagrev[i] += 0.025f * dts * coldKoef;
                    fires++;
                    if (nagrev[i] > 1)
                        nagrev[i] = 1;
                    lasers[i].Update(dts, lasersPos[i] + position, Vector2.Zero, Vector2.Zero, true);
                }
                // Glow parts 8-11 flicker while a laser ramps or holds. Parts 16-19 follow the
                // ramp directly while ramping, and flicker too while holding. The flicker speed
                // scales with how far the laser has come on.
                if (faders[1 + i].Alpha == 0)
                {
                    gears[8 + i].color = Color.White * (0);
                    gears[16 + i].color = Color.White * (0);
                }
                else if (faders[1 + i].inHit || faders[1 + i].outHit)
                {
                    faders[10 + i].dieFadeSpeed = faders[10 + i].fadeSpeed = 0.01f * faders[1 + i].Alpha;
                    gears[8 + i].color = Color.White * (faders[10 + i].Alpha * faders[1 + i].Alpha);
                    gears[16 + i].color = Color.White * (faders[1 + i].Alpha);
                }
                else if (faders[1 + i].waitHit)
                {
                    faders[10 + i].dieFadeSpeed = faders[10 + i].fadeSpeed = 0.01f * faders[1 + i].Alpha;
                    gears[8 + i].color = Color.White * (faders[10 + i].Alpha * faders[1 + i].Alpha);
                    gears[16 + i].color = Color.White * (faders[10 + i].Alpha * faders[1 + i].Alpha);
                }
            }

            for (int i = 0; i < 4; i++)
            {
                coldRects[i].X = (int)(heat[i].GetEffectPostion().X - 20*Game1.Scaler1600);
                coldRects[i].Y = (int)(heat[i].GetEffectPostion().Y - 20 * Game1.Scaler1600);
                coldRects[i].Width = (int)(40 * Game1.Scaler1600);
                coldRects[i].Height = (int)(40 * Game1.Scaler1600);
            }
            healeres = 0;
            healed = false;

            // Passive rotated laser bullets get the block's vertical speed added to their default
            // speed, so they move with it.
            for (int i = 0; i < Game1.effectManager.GetBulletList.Count; i++)
            {
                if (Game1.effectManager.GetBulletList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.PassiveLaserRotated
                    || Game1.effectManager.GetBulletList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.PassiveLaserRotated)
                {
                    tmp1.Y = (speed.Y - Game1.effectManager.GetBulletList[i].speed.Y) * dts;
                    speedY = Game1.effectManager.GetBulletList[i].DefaultSpeed;
                    speedY.Y += speed.Y;
                    Game1.effectManager.GetBulletList[i].GiveImpulse(speedY);
                    Game1.effectManager.GetBulletList[i].SetEffectSpeed(speedY);
                }
                else if (Game1.effectManager.GetBulletList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.FireGunBlue)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        if (Game1.effectManager.GetBulletList[i].BoundRect.Intersects(coldRects[k]))
                        {
                            healeres++;
                            if (nagrev[k] < 0)
                                nagrev[k] = 0;
                        }
                    }
                }
            }
            // Any cooling hit this frame cools all four lasers at 0.07 per second, not only the
            // one whose square was hit.
            if (healeres > 0)
            {
                nagrev[0] -= 0.07f * dts;
                nagrev[1] -= 0.07f * dts;
                nagrev[2] -= 0.07f * dts;
                nagrev[3] -= 0.07f * dts;
            }
            if (!finished)
            {
                // commandTimer is in milliseconds while dts is in seconds. Commands with no pause
                // therefore run one per frame until a Pause adds time.
                commandTimer -= dts * 1000;
                if (commandTimer <= 0)
                {
                    commandTimer = 0;
                    CommandGo(listOfCommands[numberCommand].command, listOfCommands[numberCommand].parametr1, listOfCommands[numberCommand].parametr2, listOfCommands[numberCommand].parametr3, listOfCommands[numberCommand].parametr4);
                    numberCommand++;
                    // After the last command the list stops and finished is set; Clear makes it
                    // run again from the start.
                    if (numberCommand > listOfCommands.Count - 1)
                    {
                        numberCommand = 0; finished = true;
                    }
                }
            }

            LaserShootPos();
            // This replaces the radian angle set in LaserShootPos. At the resting angle of 180 it
            // is 0, so parts drawn with laserAngleRad are unrotated at rest.
            laserAngleRad = -(float)Utlities.Helper.DegreeToRadians(laserAngle - 180);
        }

        /// <summary>
        /// Rotates each barrel's resting offset around gears[7].position by the current angle and
        /// turns the laser beams to match.
        /// </summary>
        void LaserShootPos()
        {
            centerLaser = gears[7].position;
            for (int i = 0; i < lasers.Count; i++)
            {
                lasersPos[i] = Utlities.Helper.RotateVector(centerLaser, lasersPosDef[i], (laserAngle + 180));
                lasers[i].SetRotation(laserAngle);
            }
            laserAngleRad = -(float)Utlities.Helper.DegreeToRadians(laserAngle);
        }

        /// <summary>
        /// Draws the lower layer: bottom debris while dying, the shadow, and parts 0-6. Part 6 is
        /// drawn after the boss's main body so that it sits on top of it.
        /// </summary>
        public void Draw1(SpriteBatch spriteBatch)
        {
            if (inDie)
            {
                DrawDamageBtm();
            }
            spriteBatch.Draw(texture, this.position + shadowBigPos, shadowBig, Color.White * (1 - laserBtmDebrisFader.Alpha), 0, Vector2.Zero, this.Scale, SpriteEffects.None, 0);
            for (int i = 0; i < 7; i++)
            {

                switch (i)
                {
                    case 1:
                        tmpScale.X = Scale;
                        tmpScale.Y = gears[i].scale;
                        // The heat bar scales only vertically, so its height tracks temperature
                        // while its width stays fixed.
                        spriteBatch.Draw(texture, this.gears[i].position + this.position, this.gears[i].source, gears[i].color * (1 - laserGlowFader.Alpha), this.gears[i].rotation, this.gears[i].origin, tmpScale, SpriteEffects.None, 0);
                        break;
                    case 2:

                        spriteBatch.Draw(texture, this.gears[i].position + this.position, this.gears[i].source, gears[i].color * (1 - laserGlowFader.Alpha), this.gears[i].rotation, this.gears[i].origin, this.gears[i].scale, SpriteEffects.None, 0);
                        break;
                    case 6:
                        this.boss.Main.Draw2(Game1.spriteBatch);
                        spriteBatch.Draw(texture, this.gears[i].position + this.position, this.gears[i].source, gears[i].color * (1 - laserTopDebrisFader.Alpha), this.laserAngleRad, this.gears[i].origin, this.gears[i].scale, SpriteEffects.None, 0);
                        break;
                    default:
                        spriteBatch.Draw(texture, this.gears[i].position + this.position, this.gears[i].source, gears[i].color * (1 - laserBtmDebrisFader.Alpha), this.gears[i].rotation, this.gears[i].origin, this.gears[i].scale, SpriteEffects.None, 0);
                        break;
                }
            }

        }

        /// <summary>
        /// Draws the upper layer: the pivot part 7 and all glow parts, all rotated with the laser
        /// angle around their pivot origins.
        /// </summary>
        public void Draw5(SpriteBatch spriteBatch)
        {
            for (int i = 7; i < 8; i++)
            {
                    spriteBatch.Draw(texture, this.gears[i].position + this.position, this.gears[i].source, gears[i].color * (1 - laserTopDebrisFader.Alpha), this.laserAngleRad, this.gears[i].origin, this.gears[i].scale, SpriteEffects.None, 0);

            }
            for (int i = 8; i < gears.Count; i++)
            {

                spriteBatch.Draw(texture, this.gears[i].position + this.position, this.gears[i].source, gears[i].color * (1 - laserGlowFader.Alpha), this.laserAngleRad, this.gears[i].origin, this.gears[i].scale, SpriteEffects.None, 0);

            }
        }

        /// <summary>
        /// Draws nothing itself; the block's sprites come from Draw1, Draw5 and DrawDamageTop.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {

        }

        /// <summary>
        /// Parameters by command: Move takes a target Y factor and a speed factor, Pause takes
        /// extra milliseconds, and Rotate takes a target angle and a speed factor. Shoot takes a
        /// laser index and a value passed on to that laser's fader. Towers forwards all four
        /// parameters.
        /// </summary>
        private void CommandGo(LaserCommands com, float p1, float p2, float p3, float p4)
        {
            switch (com)
            {
                case LaserCommands.Move:
                    faders[0].Start(0.0025f);
                    yGoDistance = p1 * Game1.FRX;
                    // Direction comes from the sign of the distance: a target below gives positive
                    // speed, and the distance is then stored as an absolute value.
                    yDistance = yGoDistance - position.Y;
                    stoping = false;
                    AudioPlayer.AudioManager.Play("sfx_env_motor_movement_3");

                    defSpeed.Y = 100 * Game1.Scaler1600 * (Math.Abs(yDistance) / yDistance) * p2;
                    yDistance = Math.Abs(yDistance);
                    break;
                case LaserCommands.Pause:
                    commandTimer += p1;
                    break;
                case LaserCommands.Rotate:
                    // Folds any unfinished rotation into the base angle before restarting the
                    // fader, so a new Rotate begins from the angle currently shown.
                    rotation += faders[5].Alpha * newRotation;
                    faders[5].StopOut();
                    faders[5].Start(0.001f * p2);
                    faders[5].slowSoft = true;
                    // The delta is taken against the updated base, e.g. shown angle 150 with
                    // target 180 gives a delta of 30.
                    newRotation = p1 - rotation;
                    AudioPlayer.AudioManager.Play("sfx_env_motor_movement_1");
                    break;
                case LaserCommands.Shoot:
                    faders[(int)p1 + 1].Start(0.001f, false, p2);
                    AudioPlayer.AudioManager.PlayDelaySound(1500, "sfx_enemy_laser_2");
                    break;
                case LaserCommands.Gates:
                    boss.Main.Gates();
                    break;
                case LaserCommands.Towers:
                    boss.towerSpot.Tower(p1, (int)p2, (int)p3, (int)p4);
                    break;
                case LaserCommands.AllClear:
                    // Update increments numberCommand right after this call, so the list resumes
                    // from its second entry, not the first.
                    numberCommand = 0;
                    commandTimer = 0;
                    boss.humanTopVagons.Clear();
                    boss.humanRoboVagon.Clear();
                    break;
                case LaserCommands.Enemy:
                    Enemy((int)p1, p2, p3, p4);
                    break;
                case LaserCommands.StopAllShoot:
                    faders[1].FadeOut(1000);
                    faders[2].FadeOut(1000);
                    faders[3].FadeOut(1000);
                    faders[4].FadeOut(1000);
                    break;
            }
        }

        /// <summary>
        /// Spawns a crab at x = p2 moving left at 150 times p3. p1 picks the starting height: 1
        /// gives 350, 3 gives 450, and any other value gives 400.
        /// </summary>
        public void Enemy(int p1, float p2, float p3, float p4)
        {
            switch (p1)
            {
                case 1:
                    Core.Level.StaticEnemyManager.enemies.Add(new HumanHandCrab(Core.Level.StaticBulletManager, new Vector2(p2, 350), new Vector2(-150 * p3, 0), 0, 0));
                    break;
                case 2:
                    Core.Level.StaticEnemyManager.enemies.Add(new HumanHandCrab(Core.Level.StaticBulletManager, new Vector2(p2, 400), new Vector2(-150 * p3, 0), 0, 0));
                    break;
                case 3:
                    Core.Level.StaticEnemyManager.enemies.Add(new HumanHandCrab(Core.Level.StaticBulletManager, new Vector2(p2, 450), new Vector2(-150 * p3, 0), 0, 0));
                    break;
                default:
                    Core.Level.StaticEnemyManager.enemies.Add(new HumanHandCrab(Core.Level.StaticBulletManager, new Vector2(p2, 400), new Vector2(-150 * p3, 0), 0, 0));
                    break;
            }
        }

        public void Clear()
        {
            numberCommand = 0;
            commandTimer = 0;
            finished = false;
        }

        /// <summary>
        /// Sends the block to Y = 384 times the FRX factor and back to angle 180. It then kills the
        /// linked boss parts, marks the block dying and finished, and hands the debris parts to a
        /// new chain effect.
        /// </summary>
        public override void Die()
        {
            CommandGo(LaserCommands.Move, 384, 1, 0, 0);
            faders[0].slowSoft = false;
            CommandGo(LaserCommands.Rotate, 180, 1, 0, 0);
            AudioPlayer.AudioManager.PlayDelaySound(0, "sfx_industrial_boss_explosion");
            boss.Main.Die();
            boss.humanTopVagons.Die();
            boss.humanRoboVagon.Die();
            for (int i = 0; i < lasers.Count; i++)
            {
                laserTimers[i] = 0;
            }
            boss.towerSpot.Die();
            inDie = true;
            finished = true;

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.IBdeathSmoke, position + gears[7].position, 75, new Color(255, 255, 255) * 0);
            smoker2 = Game1.effectManager.GetLastCreated();
            smoker2.SetLayerDepth(6);

            chain = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanIBChain(Vector2.Zero, Vector2.Zero);
            Game1.effectManager.Chains.Add(chain);
            chain.gears = dmgGears;
            chain.p1 = boss.Main.Position;
            chain.p2 = boss.Main.btmPOS;
            chain.SetBoss = boss;
            
        }

        float timeDie;
        float enemyDownTimer;
        float sparklesTimer;
        /// <summary>
        /// Takes elapsed milliseconds. It emits sparkles from 0.5 to 4.25 s, turns one crab per 250
        /// ms, emits smoke for the first 4.5 s, and spins the block ever faster.
        /// </summary>
        private void DieUpdate(float miliseconds)
        {
            sparklesTimer += miliseconds;
            // One sparkle burst always, a second half the time, and a third a quarter of the time.
            if (sparklesTimer > 500 && sparklesTimer < 4250)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SawSparkles, position + new Vector2(150, 150) * Game1.Scaler1600 + new Vector2(25 * Utlities.Helper.Rand(-3, 3), 25 * Utlities.Helper.Rand(-3, 3)) * Game1.Scaler1600,
                    55 * Utlities.Helper.Rand(0.25f, 1), speed, 0, Utlities.Helper.Rand(0, 360), Color.White);
                if (Utlities.Helper.TrueOrFalse())
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SawSparkles, position + new Vector2(150, 150) * Game1.Scaler1600 + new Vector2(25 * Utlities.Helper.Rand(-3, 3), 25 * Utlities.Helper.Rand(-3, 3)) * Game1.Scaler1600,
                        55 * Utlities.Helper.Rand(0.25f, 1), speed, 0, Utlities.Helper.Rand(0, 360), Color.White);
                    if (Utlities.Helper.TrueOrFalse())
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SawSparkles, position + new Vector2(150, 150) * Game1.Scaler1600 + new Vector2(25 * Utlities.Helper.Rand(-3, 3), 25 * Utlities.Helper.Rand(-3, 3)) * Game1.Scaler1600,
                            60 * Utlities.Helper.Rand(0.25f, 1), speed, 0, Utlities.Helper.Rand(0, 360), Color.White);
                }
            }
            enemyDownTimer += miliseconds;
            if (enemyDownTimer >= 250)
            {
                enemyDownTimer = 0;
                // Only the first crab found gets switched per tick, so crabs turn one at a time
                // every 250 ms.
                for (int i = 0; i < Core.Level.StaticEnemyManager.enemies.Count; i++)
                {
                    if (Core.Level.StaticEnemyManager.enemies[i] is HumanHandCrab)
                    {
                        Core.Level.StaticEnemyManager.enemies[i].MapZombieMod();
                        break;
                    }
                }
            }
            if (chain != null)
                chain.p3 = position;
            timeDie += miliseconds;
            if (timeDie < 4500)
            {
                smokeTimer += miliseconds;
                smoker2.SetParticlesPosition(position + gears[7].position);
                if (smokeTimer > 350)
                {
                    smokeTimer = 0;

                    // The smoke darkens over time: at 2.5 s the shade is 90 - 37.5, stored as 52.
                    float idk33 = MathHelper.Clamp(timeDie / 5000, 0, 1);
                    smokerColor.R = smokerColor.G = smokerColor.B = (byte)(90 - 75 * idk33);
                    smokerColor.A = 150;
                    smoker2.color = smokerColor * 0.7f;
                    smoker2.Respawn();
                }
            }

            // The spin speed falls by 0.00015 per millisecond and is applied per millisecond, so
            // the base angle keeps decreasing faster; after one second the rate is about -0.15 per
            // millisecond.
            dieRotaition -= miliseconds * 0.00015f;
            rotation += dieRotaition * miliseconds;
            for (int i = 0; i < dmgGears.Count; i++)
            {
                dmgGears[i].fader.Update(miliseconds);
            }
        }

        /// <summary>
        /// The first three debris parts are drawn relative to the boss's bottom position, the rest
        /// relative to its top in DrawDamageTop, each only while its fader is visible.
        /// </summary>
        void DrawDamageBtm()
        {
            for (int i = 0; i < 3; i++)
            {
                if (dmgGears[i].fader.Alpha > 0)
                    Game1.spriteBatch.Draw(texture, dmgGears[i].position + boss.Main.btmPOS, dmgGears[i].source, Color.White * dmgGears[i].fader.Alpha, 0, dmgGears[i].origin, dmgGears[i].Scale, SpriteEffects.None, 0);
            }
        }

        public void DrawDamageTop()
        {
            for (int i = 3; i < dmgGears.Count; i++)
            {
                if (dmgGears[i].fader.Alpha > 0)
                    Game1.spriteBatch.Draw(texture, dmgGears[i].position + boss.Main.TopPos, dmgGears[i].source, Color.White * dmgGears[i].fader.Alpha, 0, dmgGears[i].origin, dmgGears[i].Scale, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Loads nine debris parts from consecutive texture entries from the offset, each with its
        /// own fader that DieUpdate advances.
        /// </summary>
        void ConStruckDebris()
        {
            int offset = 402;
            dmgGears = new List<ShipGearsHard>();
            for (int i = 0; i < 9; i++)
            {
                dmgGears.Add(new ShipGearsHard());
                dmgGears[i].source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(i + offset));
                dmgGears[i].position = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                dmgGears[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;
                dmgGears[i].rotation = Utlities.BasicLevelTexture.GetLastRotation;
                dmgGears[i].fader = new Interface.Fader();
                dmgGears[i].Scale = Game1.Scaler1600;
            }
        }

        public enum LaserCommands
        {
            Shoot = 0,
            Move = 1,
            Rotate = 2,
            Pause = 3,
            StopAllShoot = 4,
            Gates = 5,
            Towers = 6,
            Enemy = 7,
            AllClear = 8
        }

        /// <summary>
        /// One scripted step; unset parameters default to 1, so a Move without a speed factor runs
        /// at the base speed.
        /// </summary>
        public class LaserCommand
        {
            public LaserCommands command;
            public float parametr1;
            public float parametr2;
            public float parametr3;
            public float parametr4;
            public LaserCommand(LaserCommands command, float parametr1, float parametr2 = 1, float parametr3 = 1, float parametr4 = 1)
            {
                this.command = command;
                this.parametr1 = parametr1;
                this.parametr2 = parametr2;
                this.parametr3 = parametr3;
                this.parametr4 = parametr4;
            }
        }
    }


}
