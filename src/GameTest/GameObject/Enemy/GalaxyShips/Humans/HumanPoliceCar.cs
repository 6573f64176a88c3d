/*
 * Runs one police-car enemy: it drifts across the screen, fires electro-bullet volleys according
 * to its version, and draws a body with flashing red and blue glows and sirens. The constructor
 * turns level coordinates into screen positions, looks up each sprite piece and its placement, and
 * sets up four faders that drive the flashing. Update creates the engine effect on its first call,
 * moves the car and every stored piece position by the same offset, bends the horizontal speed,
 * and fires when the shot timer passes its threshold. Draw reads the fader alphas to blend the
 * pieces. The static carcount goes up on the first Update and down in MapZombieMod and DieLeft.
 */
using System;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanPoliceCar : Enemy
    {
        /// <summary>
        /// Used for the body, glows and right sirens; the left sirens are always drawn with
        /// FlipHorizontally instead.
        /// </summary>
        Microsoft.Xna.Framework.Graphics.SpriteEffects spriteEffects = Microsoft.Xna.Framework.Graphics.SpriteEffects.None;

        /// <summary>
        /// Each glow and siren position below is an absolute screen position, so Update must move
        /// it by the same offset as position or the piece will drift away from the body.
        /// </summary>
        Microsoft.Xna.Framework.Rectangle sourceGlowBlue1;
        Microsoft.Xna.Framework.Vector2 posGlowBlue1;

        Microsoft.Xna.Framework.Rectangle sourceGlowBlue2;
        Microsoft.Xna.Framework.Vector2 posGlowBlue2;

        Microsoft.Xna.Framework.Rectangle sourceGlowRed1;
        Microsoft.Xna.Framework.Vector2 posGlowRed1;

        Microsoft.Xna.Framework.Rectangle sourceGlowRed2;
        Microsoft.Xna.Framework.Vector2 posGlowRed2;

        Microsoft.Xna.Framework.Rectangle sourceGlowTop;
        Microsoft.Xna.Framework.Vector2 posGlowTop;

        Microsoft.Xna.Framework.Rectangle sourceSirenaBlue;
        Microsoft.Xna.Framework.Vector2 posSirenaRight;
        Microsoft.Xna.Framework.Vector2 posSirenaLeft;

        Microsoft.Xna.Framework.Rectangle sourceSirenaRed;

        Microsoft.Xna.Framework.Rectangle sourceMain;
        Microsoft.Xna.Framework.Vector2 origin;

        Microsoft.Xna.Framework.Vector2 offset;
        /// <summary>
        /// Counts the aimed volleys fired by versions 3 and 4; firing stops once it reaches 2.
        /// </summary>
        int i = 0;

        /// <summary>
        /// 0 never fires, 1 and 2 fire one straight volley, 3 and 4 fire volleys aimed at the
        /// player.
        /// </summary>
        byte version;
        /// <summary>
        /// Subtracted from speed.X once per second of dts, so a positive value pushes the car left
        /// and a negative one pushes it right.
        /// </summary>
        float accelerationboost = 0;
        bool isBomb;
        /// <summary>
        /// Shared by every car; its parity after each construction picks which glow pair starts
        /// lit, so consecutive cars flash out of step.
        /// </summary>
        static int randomer;
        GameObject.Interface.Fader fader1;
        GameObject.Interface.Fader fader2;
        GameObject.Interface.Fader fader3;
        GameObject.Interface.Fader fader4;

        Microsoft.Xna.Framework.Vector2 originSirena;
        Microsoft.Xna.Framework.Vector2 originSirenaLeft;

        /// <summary>
        /// Static, so all cars share it; each constructor writes the same scaled value.
        /// </summary>
        static Microsoft.Xna.Framework.Vector2 enginesOffset;

        /// <summary>
        /// Created on the first Update rather than in the constructor, so it stays null until then,
        /// hence the null checks.
        /// </summary>
        ParticleSystem.ParticleSys.BaseEf engines;
        Microsoft.Xna.Framework.Color engineColor;
        /// <summary>
        /// Muzzle point relative to position, used both for bullets and for the flash light in
        /// MakeLight.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 bulletOffset;

        public HumanPoliceCar(GameObjectManager.BulletManager bulletManager, Microsoft.Xna.Framework.Vector2 setposition, Microsoft.Xna.Framework.Vector2 setspeed, int timeSpawn, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, false)
        {
            mapZombieMaxTimer = 0.25f;
            drawLevel = 1;
            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanCarChain;

            bulletOffset = new Microsoft.Xna.Framework.Vector2(70, 2) * Game1.Scaler1600;

            texture = Level.levelShips;
            origin = new Microsoft.Xna.Framework.Vector2(0, 0);

            // Scales the sprite relative to a 1600-pixel-wide window, for example halving it at a
            // width of 800.
            Scale = Scale * Game1.windowWidth / 1600f;

            // setposition is in level units: it is scaled by SCALE and shifted by the play area's
            // top-left corner.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE;

            sourceMain = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.PoliceCarMain);

            sourceGlowBlue1 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.PoliceCarBlueGlow1);
            // GetLastPlacement is read straight after each GetHumans lookup, so every piece
            // position follows its own lookup; keep each pair together when reordering.
            posGlowBlue1 = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            sourceGlowBlue2 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.PoliceCarBlueGlow2);
            posGlowBlue2 = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            sourceGlowRed1 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.PoliceCarRedGlow1);
            posGlowRed1 = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            sourceGlowRed2 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.PoliceCarRedGlow2);
            posGlowRed2 = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            sourceGlowTop = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.PoliceCarGlowSirenaTop);
            posGlowTop = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            sourceSirenaRed = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.PoliceCarGlowSirenaRed);
            sourceSirenaBlue = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.PoliceCarGlowSirenaBlue);


            // Reuses the placement read after the last lookup (the blue siren) as the shared siren
            // anchor.
            posSirenaRight = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            posSirenaLeft -= new Microsoft.Xna.Framework.Vector2(15, 0) * Game1.Scaler1600;


            // Anchors the right siren at its left edge and vertical middle, so it grows rightward
            // from the anchor.
            originSirena = new Microsoft.Xna.Framework.Vector2(0, sourceSirenaRed.Height / 2);

            posSirenaRight += originSirena * Game1.Scaler1600;
            // Both sirens start at the same point; the left one uses a right-edge origin and a
            // horizontal flip, so the two sprites spread out in opposite directions from it.
            posSirenaLeft = posSirenaRight;

            originSirenaLeft = new Microsoft.Xna.Framework.Vector2(sourceSirenaRed.Width, sourceSirenaRed.Height / 2);

            // Hit size comes from the unscaled body sprite times Scale, and boundRect starts at
            // the top-left corner because origin is zero.
            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);

            boundRect = new Microsoft.Xna.Framework.Rectangle((int)position.X, (int)position.Y, Width, Height);

            version = setversion;
            // Only versions 1 to 4 are armed; version 0 just drives across.
            if (version == 1 || version == 2 || version == 3 || version == 4) isBomb = true;

            // On Easy or Normal the volley counter starts at 1, so versions 3 and 4 fire once (1
            // to 2) instead of twice (0 to 1 to 2).
            if (Game1.Difficulty == Game1.GameDifficulty.Easy || Game1.Difficulty == Game1.GameDifficulty.Normal) i = 1;


            Health = 20f;
            enemyScore = Game1.EnemyScore.s50;

            // fader1 and fader2 swap the red and blue glows; fader3 and fader4 only dim the
            // sirens.
            fader1 = new GameObject.Interface.Fader();
            fader1.Start(0.0045f, true, 0, 0, 0, 1);

            fader2 = new GameObject.Interface.Fader();
            fader2.Start(0.0045f, true, 0, 0, 0, 1);

            fader3 = new GameObject.Interface.Fader();
            fader3.Start(0.02f, true, 0, 0, 0, 0.5f);

            fader4 = new GameObject.Interface.Fader();
            fader4.Start(0.11f, true, 150, 150, 0.5f, 1f);
            // A random starting alpha puts each car's siren flicker at a different phase.
            fader4.Alpha = Utlities.Helper.Rand(0, 1);

            randomer++;
            if (randomer % 2 == 0)
            {
                fader1.Alpha = 1;
                fader2.Alpha = 0;
            }
            else
            {
                fader1.Alpha = 0;
                fader2.Alpha = 1;
            }

            enginesOffset = new Microsoft.Xna.Framework.Vector2(120, 35) * Game1.Scaler1600;
            engineColor = Microsoft.Xna.Framework.Color.White;

            // Normal cars lose 20*SCALE of speed.X per second; versions 3 and 4 start by gaining
            // 100*SCALE per second, so after the 2-second wait before their first volley speed.X
            // has risen by 200*SCALE.
            accelerationboost = 20 * Game1.SCALE;
            if (version == 3 || version == 4)
            {
                accelerationboost = -100 * Game1.SCALE;
            }
        }

        /// <summary>
        /// Plays the explosion and takes this car out of the running car count before the base
        /// zombie handling.
        /// </summary>
        public override void MapZombieMod()
        {
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            SupportEnemy.SfxLoopShip.carcount--;


            base.MapZombieMod();
        }
        public override void MapZombieEnd()
        {
            // Debris is placed by the piece placement read after this lookup, scaled by Scaler1600
            // rather than Scale.
            Microsoft.Xna.Framework.Rectangle debris = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.CarAAllDebris);
            Microsoft.Xna.Framework.Vector2 debrisOffset = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;


            // The debris gets a random drift of up to ±20 horizontally and ±50 vertically, a small
            // random spin, and half the car's current speed.
            Level.StaticEnemyManager.debrisObjects.Add(new Objects.RandomObjects.RobotDebris.HumanCarDebris(2, Level.StaticEnemyManager, position + debrisOffset, new Microsoft.Xna.Framework.Vector2(Utlities.Helper.Rand(-20f, 20f), Utlities.Helper.Rand(-50f, 50f)), new Microsoft.Xna.Framework.Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1f, speed * 0.5f, 1, 1));
            // Reaches the debris just added through the last index, so nothing may be added to the
            // list between these two lines.
            Level.StaticEnemyManager.debrisObjects[Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.7f;

            base.MapZombieEnd();
        }

        public override void Update(float dts, Microsoft.Xna.Framework.Vector2 playerPosition, Microsoft.Xna.Framework.Vector2 playerSpeed)
        {
            // One-time setup on the first frame: it creates the engine effect at the engine offset
            // and counts the car in carcount.
            if (startState)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, position + enginesOffset, 40, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(1);
                engines.SetParticleRotation(0);
                startState = false;
                SupportEnemy.SfxLoopShip.carcount++;
            }

            MapZombieUpdate(dts);
            if (engines != null) engines.SetParticlesPosition(position + enginesOffset);


            // Faders take milliseconds while dts is in seconds.
            fader1.Update(dts * 1000);
            fader2.Update(dts * 1000);
            fader3.Update(dts * 1000);
            fader4.Update(dts * 1000);

            // The same per-frame offset moves the body and each separately stored piece position.
            offset = speed * dts;
            position += offset;

            posGlowBlue1 += offset;
            posGlowBlue2 += offset;
            posGlowRed1 += offset;
            posGlowRed2 += offset;
            posSirenaLeft += offset;
            posSirenaRight += offset;
            posGlowTop += offset;

            // Only the corner is refreshed; the size set in the constructor stays.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            // Runs every frame, so speed.X changes by accelerationboost per second, for example by
            // 20*SCALE after one second at the default value.
            speed.X -= accelerationboost * dts;

            // Versions 1 and 2 wait until cb passes 1.5 and then fire one volley; isBomb then
            // stays false for the rest of the car's life.
            if (version == 0 || version == 1 || version == 2)
            {
                if (isBomb)
                {
                    cb += dts;
                    if (cb > 1.5f)
                    {
                        Microsoft.Xna.Framework.Vector2 spd = new Microsoft.Xna.Framework.Vector2();
                        // Base velocity is 300*SCALE leftward; each version adds per-bullet
                        // offsets to it.
                        spd.X = -300 * Game1.SCALE;
                        spd.Y = 0 * Game1.SCALE;
                        // Version 1 fans three red bullets vertically: Y speeds of -30, 0 and +30
                        // (times SCALE).
                        if (version == 1)
                        {
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd + new Microsoft.Xna.Framework.Vector2(0, -30 * Game1.SCALE), Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(255, 20, 20), 0);
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd + new Microsoft.Xna.Framework.Vector2(0, 0), Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(255, 20, 20), 0);
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd + new Microsoft.Xna.Framework.Vector2(0, 30 * Game1.SCALE), Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(255, 20, 20), 0);
                            MakeLight(new Microsoft.Xna.Framework.Color(255, 20, 20));
                        }
                        // Version 2 fires three blue bullets along one line at X speeds of -275,
                        // -300 and -325 (times SCALE), so they spread out as they travel.
                        if (version == 2)
                        {
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd + new Microsoft.Xna.Framework.Vector2(25 * Game1.SCALE, 0), Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(81, 171, 255), 0);
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd + new Microsoft.Xna.Framework.Vector2(0, 0), Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(81, 171, 255), 0);
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd + new Microsoft.Xna.Framework.Vector2(-25 * Game1.SCALE, 0), Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(81, 171, 255), 0);
                            MakeLight(new Microsoft.Xna.Framework.Color(81, 171, 255));
                        }
                        AudioPlayer.AudioManager.Play("sfx_enemy_electro_bullet_shoot");
                        isBomb = false;
                    }
                }

            }
            // Versions 3 and 4 fire an aimed volley whenever cb passes 2, then reset cb, up to the
            // count limit set by i.
            if (version == 3 || version == 4)
            {
                if (isBomb)
                {
                    cb += dts;
                    if (cb > 2f)
                    {

                        Microsoft.Xna.Framework.Vector2 spd = new Microsoft.Xna.Framework.Vector2();

                        if (version == 3)
                        {
                            // The angle points from the player toward the car's center, so
                            // negating cos and sin below sends the bullet toward the player.
                            float tempx = Center.X - playerPosition.X;
                            float tempy = Center.Y - playerPosition.Y;
                            float angle = (float)Math.Atan2(tempy, tempx);

                            spd.X = -350 * Game1.SCALE * (float)Math.Cos(angle);
                            spd.Y = -350 * Game1.SCALE * (float)Math.Sin(angle);



                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd, Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(255, 20, 20), 0);

                            // The two extra red bullets are turned 0.05 rad either side of the aim
                            // line, giving a narrow fan.
                            spd.X = -350 * Game1.SCALE * (float)Math.Cos(angle + 0.05f);
                            spd.Y = -350 * Game1.SCALE * (float)Math.Sin(angle + 0.05f);

                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd, Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(255, 20, 20), 0);

                            spd.X = -350 * Game1.SCALE * (float)Math.Cos(angle - 0.05f);
                            spd.Y = -350 * Game1.SCALE * (float)Math.Sin(angle - 0.05f);

                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd, Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(255, 20, 20), 0);
                            MakeLight(new Microsoft.Xna.Framework.Color(255, 20, 20));
                        }
                        if (version == 4)
                        {
                            float tempx = Center.X - playerPosition.X;
                            float tempy = Center.Y - playerPosition.Y;
                            float angle = (float)Math.Atan2(tempy, tempx);

                            spd.X = -350 * Game1.SCALE * (float)Math.Cos(angle);
                            spd.Y = -350 * Game1.SCALE * (float)Math.Sin(angle);

                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd, Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(81, 171, 255), 0);
                            // Version 4 keeps all three blue bullets on the aim line but at 105%
                            // and 95% of the speed, so they arrive staggered.
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd + 0.05f * spd, Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(81, 171, 255), 0);
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroBullet, position + bulletOffset, spd - 0.05f * spd, Microsoft.Xna.Framework.Vector2.Zero, Game1.Ownership.Enemy, 15 * Game1.SCALE, 5, 1, new Microsoft.Xna.Framework.Color(81, 171, 255), 0);
                            MakeLight(new Microsoft.Xna.Framework.Color(81, 171, 255));
                        }
                        AudioPlayer.AudioManager.Play("sfx_enemy_electro_bullet_shoot");
                        // Resetting cb spaces the next aimed volley 2 seconds after this one.
                        cb = 0;
                        i++;
                        if (i == 2) isBomb = false;
                        // After any aimed volley the horizontal push turns to 100*SCALE per second
                        // leftward, reversing the earlier rightward pull.
                        accelerationboost = 100 * Game1.SCALE;
                    }
                }
            }
        }

        /// <summary>
        /// Draw order is body, glows, sirens, top glow, then flashes, so each later piece is drawn
        /// over the earlier ones.
        /// </summary>
        public override void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, spriteEffects, 0f);


            // Each blue glow uses the complement of the fader that drives its red partner, so
            // within a pair one glow fades in as the other fades out.
            spriteBatch.Draw(texture, posGlowBlue1, sourceGlowBlue1, color * (1 - fader1.Alpha), 0, origin, Scale, spriteEffects, 0f);
            spriteBatch.Draw(texture, posGlowBlue2, sourceGlowBlue2, color * (1 - fader2.Alpha), 0, origin, Scale, spriteEffects, 0f);

            spriteBatch.Draw(texture, posGlowRed1, sourceGlowRed1, color * fader1.Alpha, 0, origin, Scale, spriteEffects, 0f);
            spriteBatch.Draw(texture, posGlowRed2, sourceGlowRed2, color * fader2.Alpha, 0, origin, Scale, spriteEffects, 0f);


            // Siren brightness is the product of three alphas; for example fader2 0.5, fader3 0.4
            // and fader4 1 give 0.2 for red and 0.2 for blue.
            spriteBatch.Draw(texture, posSirenaRight, sourceSirenaRed, color * (fader2.Alpha * fader3.Alpha * fader4.Alpha), 0, originSirena, Scale * 1.1f, spriteEffects, 0f);
            spriteBatch.Draw(texture, posSirenaLeft, sourceSirenaRed, color * (fader2.Alpha * fader3.Alpha * fader4.Alpha), 0, originSirenaLeft, Scale * 1.1f, Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally, 0f);

            spriteBatch.Draw(texture, posSirenaRight, sourceSirenaBlue, color * ((1 - fader2.Alpha) * fader3.Alpha * fader4.Alpha), 0, originSirena, Scale * 1.1f, spriteEffects, 0f);
            spriteBatch.Draw(texture, posSirenaLeft, sourceSirenaBlue, color * ((1 - fader2.Alpha) * fader3.Alpha * fader4.Alpha), 0, originSirenaLeft, Scale * 1.1f, Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally, 0f);

            spriteBatch.Draw(texture, posGlowTop, sourceGlowTop, color, 0, origin, Scale, spriteEffects, 0f);


            // The shared flash slot is set up with the body sprite before each DrawFlash call.
            Enemy.listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Microsoft.Xna.Framework.Vector2.Zero, Microsoft.Xna.Framework.Graphics.SpriteEffects.None);
            DrawFlash(1, 2f);


            Enemy.listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, origin, Microsoft.Xna.Framework.Graphics.SpriteEffects.None);
            DrawFlash(1, 1f);
        }
        /// <summary>
        /// Adds a short light at the muzzle in the bullet colour, pushed with the car's speed so it
        /// follows the car, and drawn at layer depth 255.
        /// </summary>
        public void MakeLight(Microsoft.Xna.Framework.Color col)
        {
            Game1.effectManager.CreateLight(0.05f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + bulletOffset,
                new Microsoft.Xna.Framework.Vector2(20, 15), col * 0.99f, 0.075f, 0.2f);
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
        }

        /// <summary>
        /// Marks the car dead and lets its engine effect fade out; carcount is left unchanged here.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;

            if (engines != null) engines.Die(100);
        }
        public override void DieByCrash()
        {
            IsAlive = false;

            if (engines != null) engines.Die(100);
        }
        /// <summary>
        /// Same as Die but also removes the car from carcount.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
            if (engines != null) engines.Die(100);
            SupportEnemy.SfxLoopShip.carcount--;
        }
    }
}
