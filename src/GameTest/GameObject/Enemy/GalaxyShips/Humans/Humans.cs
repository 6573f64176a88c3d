/*
 * Implements an enemy ship that arrives moving left, brakes to a halt, then throws a lightning saw
 * leftward and reels it back several times before accelerating away to the left. Update runs three
 * phases kept in boolean flags (arrive, shoot, away) and advances a set of Fader objects.
 * LaunchUpdate turns the fader alphas into the saw's position, speed and glow, while Light1 and
 * Light2 step the flickering shock-sprite frames. Draw reads the same alphas to blend the hull,
 * glows, indicator lights and, after a saw crash, the debris. The saw and the particle effects are
 * created on the first Update. MapZombieMod electrifies the saw and may start a debris sequence
 * that MapZombieEnd finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameTest;
using GameTest.Utlities;
using GameTest.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ParticleSystem.ParticleSys;

using GameTest.GameObjectManager;
using GameTest.GameObject;
using GameTest.GameObject.Enemy;

using GameTest.GameObject.Objects;


using GameTest.AudioPlayer;




using GameTest.GameObject.Interface;
using GameTest.GameObject.Geometries.Humans;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    /// <summary>
    /// Lightning-saw ship. sawDistanceFader's alpha is the saw's extension (0 docked, 1 fully out).
    /// seconLightFader is the idle glow and gates each throw. dieFader cross-fades the hull into
    /// debris after a saw crash.
    /// </summary>
    class HumanMagnetSaw: Enemy
    {
        /// <summary>
        /// Hull sprite rectangle; it also sets Width and Height and is used for the hit flash.
        /// </summary>
        Rectangle sourceMain;

        Rectangle glow1;
        /// <summary>
        /// Travel of the two glow1 copies, which Draw moves in opposite directions by distFader's
        /// alpha.
        /// </summary>
        Vector2 glow1Dist = new Vector2(0, 16) * Game1.Scaler1600;
        Fader distFader = new Fader();

        Rectangle glow2;
        Vector2 glow2pos;
        float glow2Rotation;
        Vector2 glow2Origin;

        /// <summary>
        /// Multiplies the blue and red indicator alphas in Draw.
        /// </summary>
        Fader glowerFader = new Fader();
        Fader blueFader = new Fader();
        Fader redFader = new Fader();
        /// <summary>
        /// Idle glow level: it spins glow2, brightens glow1, scales the saw lighting and gates
        /// throws in LaunchUpdate.
        /// </summary>
        Fader seconLightFader = new Fader();


        Vector2 offset;

        Rectangle blue;
        Rectangle red;
        Vector2 bluePos;
        Vector2 redPos;
        /// <summary>
        /// Base glow1 brightness, dropped to 0.25 in Draw while no Shok1 frame is shown.
        /// </summary>
        float glowL1 = 1;

        Rectangle debris;
        Vector2 debrisPos;
        Vector2 originDebrisTop;

        Rectangle debrisGlow;
        Vector2 debrisGlowPos;
        Vector2 originDebrisTopglow;

        Fader dieFader = new Fader();

        /// <summary>
        /// Frame steps used by Light1 and Light2.
        /// </summary>
        int add1 = 1;
        int add2 = 1;

        /// <summary>
        /// Lightning saw geometry, created on the first Update and added to the level's geometry
        /// list.
        /// </summary>
        HumanGeomLightingSaw saw;
        Vector2 glow11pos;
        Vector2 glow1pos;

        float baseSawSpeed;
        float baseSawStopAcceleration;

        Vector2 enginesOffset2;
        BaseEf engines2 = null;
        Vector2 enginesOffset1;
        BaseEf engines1 = null;

        /// <summary>
        /// Shock animation frames: Shok1 holds 9 and Shok2 holds 10, filled in the constructor from
        /// consecutive texture enum values.
        /// </summary>
        List<GameTest.GameObject.Enemy.ComplexEnemies.ShipGears> Shok1;
        List<GameTest.GameObject.Enemy.ComplexEnemies.ShipGears> Shok2;

        Fader l1Fader = new Fader();
        /// <summary>
        /// Frame-time multiplier for Light1. Each frame lasts 45 * 1.55 = 69.75 ms; Light2's value
        /// of 2 gives 90 ms.
        /// </summary>
        float l1Animation = 1.55f;
        Vector2 light1Pos = new Vector2(44, 34) * Game1.Scaler1600;
        Vector2 light2Pos = new Vector2(-5, 34) * Game1.Scaler1600;
        Fader l2Fader = new Fader();
        float l2Animation = 2f;

        Fader sawDistanceFader = new Fader();
        /// <summary>
        /// Full saw extension, to the left of the dock point, reached at sawDistanceFader alpha 1.
        /// </summary>
        Vector2 sawDistance = new Vector2(900, 0) * Game1.Scaler1600;
        /// <summary>
        /// Peak extra speed given to the saw as it leaves or returns, scaled down by how far out it
        /// already is.
        /// </summary>
        float sawSpeed = 1550 * Game1.Scaler1600;

        /// <summary>
        /// Saw dock point relative to the ship position.
        /// </summary>
        Vector2 sawStartPos = new Vector2(-32, 35) * Game1.Scaler1600;

        Color engineColor;

        int t = 0;

        /// <summary>
        /// Hull opacity, 1 - dieFader.Alpha. It also scales the glows and shock frames so they fade
        /// out with the hull.
        /// </summary>
        float percentDraw = 0;

        /// <summary>
        /// Set when a saw crash starts the debris sequence; it makes MapZombieEnd spawn debris and
        /// award the score.
        /// </summary>
        bool spawnDebris = false;
        Vector2 p;
        /// <summary>
        /// Long smoke effect from the crash, passed on to the top debris object in MapZombieEnd.
        /// </summary>
        BaseEf smokelong;

        float timerL1 = 0;
        /// <summary>
        /// Current Shok1 frame index, or -1 while hidden; Draw skips negative indices.
        /// </summary>
        int l1 = 1;
        SpriteEffects spriteEffectL1;

        float timerL2 = 0;
        int l2 = 1;
        SpriteEffects spriteEffectL2;

        float l1Alpher = 0;
        BaseEf light1;
        BaseEf light2;
        float l2Alpher;

        /// <summary>
        /// Makes the indicator fade-out branch in Update run only once.
        /// </summary>
        bool stopedAll = false;

        bool stopAll = false;

        /// <summary>
        /// True from the start of a throw until the saw is back and the idle glow has returned
        /// above 0.9.
        /// </summary>
        bool launch = false;
        
        /// <summary>
        /// Peak sawDistanceFader speed for the current throw, used as the upper clamp in
        /// LaunchUpdate.
        /// </summary>
        float fadeSpeed;

        /// <summary>
        /// Phase flags for arrive, shoot and away. After the constructor, each transition clears
        /// one flag and sets the next.
        /// </summary>
        bool stateStart = false;
        bool stateShoot = false;
        bool stateAway = false;

        /// <summary>
        /// Throws left before the ship leaves; the constructor stores one less than its argument.
        /// </summary>
        int iterations = 0;

        /// <summary>
        /// Set by the constructor. It makes LaunchUpdate count a throw when the saw returns instead
        /// of when it starts.
        /// </summary>
        bool lockBeforeAway = false;

        /// <summary>
        /// Blocks new throws while the ship is arriving and while it is leaving.
        /// </summary>
        bool dontLaucnh = false;

        /// <summary>
        /// Hitbox offset from the ship position, kept so Update can rebuild boundRect each frame.
        /// </summary>
        Vector2 boundRectPos;

        /// <summary>
        /// Converts the spawn position from level units to screen pixels relative to Game1.Left and
        /// Top, then loads every sprite rectangle. Each GetLastPlacement or GetLastOrigin reads
        /// values from the GetHumans call just before it, so each such pair must stay in that
        /// order.
        /// </summary>
        public HumanMagnetSaw (Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion, int iterations)
            :base (null, setposition, setspeed, timeSpawn, false)
        {
            this.iterations = iterations - 1;

            lockBeforeAway = true;

            // Throw tuning: baseSawSpeed 3 gives a throw fade speed of 0.001, and
            // baseSawStopAcceleration 2 gives a minimum of 0.00035 in LaunchUpdate.
            baseSawSpeed = 3;
            baseSawStopAcceleration = 2;
            mapZombieMaxTimer = 0.5f;

            drawLevel = 1;

            texture = GameTest.Core.Level.levelShips;

            // Scales the sprite for the current window width against a 1600-pixel reference
            // layout.
            Scale = Scale * Game1.windowWidth / 1600f;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;


            sourceMain = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSaw);
            glow1 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawGlow1);
            glow1pos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            blue = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawBlueGlow);
            bluePos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            red = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawRedGlow);
            redPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            glow2 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawGlow2);
            glow2pos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow2Origin = Utlities.BasicLevelTexture.GetLastOrigin;

            debris = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawDebrisTop);
            debrisPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            originDebrisTop = Utlities.BasicLevelTexture.GetLastOrigin;

            debrisGlow = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawDebrisTopGlow);
            debrisGlowPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            originDebrisTopglow = Utlities.BasicLevelTexture.GetLastOrigin;

            // The second glow1 copy sits 4 reference pixels left of the first.
            glow11pos = glow1pos;
            glow11pos.X -= 4 * Game1.Scaler1600;

            // Frames are read from a run of enum values starting at magnetSawL1, so the run must
            // stay contiguous and at least 9 long.
            int a = (int)Utlities.BasicLevelTexture.Humans.magnetSawL1;
            Shok1 = new List<ComplexEnemies.ShipGears>();
            for (int i = 0; i < 9; i++)
            {
                Shok1.Add(new ComplexEnemies.ShipGears());
                Shok1[i].source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(i + a));
                Shok1[i].position = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                Shok1[i].rotation = 0;
            }

            a = (int)Utlities.BasicLevelTexture.Humans.magnetSawLb1;
            Shok2 = new List<ComplexEnemies.ShipGears>();
            for (int i = 0; i < 10; i++)
            {
                Shok2.Add(new ComplexEnemies.ShipGears());
                Shok2[i].source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(i + a));
                Shok2[i].position = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                Shok2[i].rotation = 0;
            }

            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);

            // The hitbox covers only part of the hull. Its offset is saved before Update starts
            // moving boundRect.
            boundRect = Helper.FixRect1600(new Rectangle(33, 2, 119, 57));
            boundRectPos.X = boundRect.X;
            boundRectPos.Y = boundRect.Y;

            enginesOffset1 = new Vector2(132, 17) * Game1.Scaler1600;
            enginesOffset2 = new Vector2(130, 38) * Game1.Scaler1600;

            Health = 100;

            enemyScore = Game1.EnemyScore.s100;

            engineColor = Color.Gold;

            distFader.Start(0.001f, true, 0, 0);

            seconLightFader.Alpha = 1;

            dontLaucnh = true;
            // Throws stay locked until arrival is finished.
            glowerFader.Start(0.05f, true, 0, 0, 0.75f, 1);

            // The red indicator starts lit.
            redFader.Start(0.01f);
            redFader.Alpha = 1;

            stateStart = true;
        }

        /// <summary>
        /// Runs once per frame: first-frame setup, phase changes, fader updates, indicator logic,
        /// movement, then LaunchUpdate and the shock animations. Faders advance by the manager's
        /// elapsed milliseconds, while movement uses dts.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // startState is the base class's first-update flag and is separate from stateStart.
            // Engines, lights and the saw are created here once.
            if (startState)
            {



                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine,
                    (position + enginesOffset1),
                    30,
                    engineColor);
                engines1 = Game1.effectManager.GetLastCreated();
                engines1.SetLayerDepth(0);

                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine,
                    (position + enginesOffset2),
                    38,
                    engineColor);
                engines2 = Game1.effectManager.GetLastCreated();
                engines2.SetLayerDepth(0);

                Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLightRespawnable,
                    position + light1Pos,
                    12,
                    new Color(190, 200, 255) * 0.75f,
                    0.015f, 0.15f);
                light1 = Game1.effectManager.GetLastCreated();
                light1.SetLayerDepth(254);

                Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLightRespawnable,
                    position + light2Pos,
                    new Vector2(9, 12),
                    new Color(190, 200, 255) * 0.85f,
                    0.015f, 0.15f); 
                light2 = Game1.effectManager.GetLastCreated();
                light2.SetLayerDepth(254);

                saw = new HumanGeomLightingSaw(position + sawStartPos, Vector2.Zero, 1.15f);

                saw.IsNonAdditionalOffset = true;
                // Inserted at index 0 of the level's geometry list. LaunchUpdate positions the saw
                // from then on.
                Core.Level.StaticEnemyManager.geometries.Insert(0,saw);

                // Starts with two lighting layers; LaunchUpdate later cuts them to one as the idle
                // glow fades.
                saw.lighting.layerAlphas[0] = 0.75f;
                saw.lighting.layerAlphas[1] = 0.5f;
                saw.lighting.powerFader.Alpha = 1;
                saw.lighting.countLayers = 2;

                startState = false;
            }

            // Arrival: the ship enters with negative X speed and brakes at 155 scaled units per
            // second squared until the speed crosses zero.
            if(stateStart)
                speed.X += 155 * Game1.SCALE * dts;
            // Once stopped, switch to shooting: unlock throws, fade the idle glow so LaunchUpdate
            // can start the first throw, and throttle the engines down.
            if (stateStart && speed.X > 0)
            {
                speed.X = 0;
                stateStart = false; 
                stateShoot = true;

                dontLaucnh = false;
                seconLightFader.FadeOut(500);
                if (engines1 != null)
                    engines1.SetPower(0.65f, 500);
                if (engines2 != null)
                    engines2.SetPower(0.65f, 500);                                 

            }

            // Shooting ends only while the saw is docked (distance alpha 0), and only once no
            // throws remain or stopAll is set.
            if (stateShoot)
                if ((iterations <= 0 || stopAll) && sawDistanceFader.Alpha == 0)
                {
                    stateShoot = false;
                    stateAway = true;

                    dontLaucnh = true;

                    // If the saw is still intact, restore the idle glow and red light for the
                    // departure.
                    if (!saw.electrolized)
                    {
                        seconLightFader.Start(0.01f);
                        blueFader.FadeOut(500);
                        redFader.Start(0.01f);
                        redFader.Alpha = 1;
                    }
                    if (engines1 != null)
                        engines1.SetPower(1, 500);
                    if (engines2 != null)
                        engines2.SetPower(1, 500);  
                }


            // Departure accelerates leftward at the same rate of 155.
            if(stateAway)
                speed.X -= 155 * Game1.SCALE * dts;

            dieFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            glowerFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            seconLightFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            distFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            blueFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            redFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            sawDistanceFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);

            // glow2 spins at up to 25 radians per second and stops when the idle glow is out.
            glow2Rotation += 25 * seconLightFader.Alpha * dts;

            MapZombieUpdate(dts);

            // Indicators follow an intact saw during shooting. On the way out (inHit), blue shows
            // below 0.7 extension and red above 0.5. On the way back (outHit), blue relights below
            // 0.7 and red fades once extension drops below 0.5.
            if (!saw.electrolized && !stateAway && !stopAll)
            {
                if (sawDistanceFader.Alpha > 0 && sawDistanceFader.inHit)
                {
                    if (sawDistanceFader.Alpha < 0.7f && blueFader.Alpha == 0)
                        blueFader.Start(0.01f);
                    if (sawDistanceFader.Alpha > 0.7f && blueFader.Alpha != 0)
                        blueFader.FadeOut(250);

                    if (sawDistanceFader.Alpha > 0.50f && redFader.Alpha == 0)
                        redFader.Start(0.01f);
                }

                if (sawDistanceFader.Alpha > 0 && sawDistanceFader.outHit)
                {
                    if (sawDistanceFader.Alpha < 0.7f && blueFader.Alpha == 0)
                        blueFader.Start(0.01f);
                    if (sawDistanceFader.Alpha == 0 && blueFader.Alpha != 0)
                        blueFader.FadeOut(250);

                    if (sawDistanceFader.Alpha < 0.99f && redFader.Alpha == 0)
                        redFader.Start(0.01f);
                    if (sawDistanceFader.Alpha < 0.50f  && redFader.Alpha != 0)
                        redFader.FadeOut(250);
                }
            }
            else if (!stopedAll)
            {
                redFader.FadeOut(500);
                blueFader.FadeOut(500);

                stopedAll = true;
            }


            // Lights are repositioned before this frame's move and the engines after it; light2 is
            // created together with light1.
            if (light1 != null)
            {
                light1.SetParticlesPosition(position + light1Pos);
                light2.SetParticlesPosition(position + light2Pos);
            }


            cb += dts;
            offset = speed * dts;
            position += offset;

            if (engines1 != null)
                engines1.SetParticlesPosition(position + enginesOffset1);
            if (engines2 != null)
                engines2.SetParticlesPosition(position + enginesOffset2);

            LaunchUpdate(GameObjectManager.EnemyManager.elapsedMiliseconds);

            // The shock flicker stops once the crash cross-fade has begun.
            if (dieFader.Alpha == 0)
            {
                Light1(GameObjectManager.EnemyManager.elapsedMiliseconds);
                Light2(GameObjectManager.EnemyManager.elapsedMiliseconds);
            }

            // The hitbox follows the ship using the offset saved in the constructor.
            boundRect.X = (int)(position.X + boundRectPos.X);
            boundRect.Y = (int)(position.Y + boundRectPos.Y);

            // Draw level is 1 until the first Update and 2 afterwards.
            drawLevel = 2;
        }

        /// <summary>
        /// Cross-fades hull into debris by dieFader: debris is drawn at its alpha, and the hull
        /// with its details at 1 minus it. Example: at dieFader 0.3 the debris shows at 0.3 and the
        /// hull at 0.7.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (dieFader.Alpha != 0)
            {
                spriteBatch.Draw(texture, position + debrisGlowPos,
                    debrisGlow, Color.White * dieFader.Alpha, 0, originDebrisTopglow, Scale, SpriteEffects.None, 0);
                spriteBatch.Draw(texture, position + debrisPos,
                    debris, Color.White * dieFader.Alpha, 0, originDebrisTop, Scale, SpriteEffects.None, 0);
            }


            percentDraw = 1 - dieFader.Alpha ;

            spriteBatch.Draw(texture, position,
                sourceMain, Color.White * percentDraw, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

            // glow1 dims to 0.25 while the shock frame is hidden, and the idle glow adds up to
            // 0.75 on top.
            if (l1 < 0)
                glowL1 = 0.25f;
            else
                glowL1 = 1;
            // The two glow1 copies slide in opposite directions: the first moves by glow1Dist *
            // alpha, the second by glow1Dist * (1 - alpha).
            spriteBatch.Draw(texture, position + glow1pos + glow1Dist * distFader.Alpha, //ћен€ем позицию эффекта
                glow1, Color.White * (glowL1 + 0.75f * seconLightFader.Alpha), 0, Vector2.Zero,
                // если происходит эффект - убираем "статические" огни
                Scale * percentDraw, SpriteEffects.None, 0);

            spriteBatch.Draw(texture, position + glow11pos + glow1Dist * (1 - distFader.Alpha), //ћен€ем позицию эффекта
                glow1, Color.White * (glowL1 + 0.75f * seconLightFader.Alpha), 0, Vector2.Zero,
                // если происходит эффект - убираем "статические" огни
               Scale * percentDraw, SpriteEffects.None, 0);

            // glow2 rotates around its texture origin and is visible only while the idle glow is
            // on.
            spriteBatch.Draw(texture, position + glow2pos,
                glow2, Color.White * (seconLightFader.Alpha),
                glow2Rotation, glow2Origin, Scale, SpriteEffects.None, 0);



        // A negative frame index means no shock frame is drawn this step.
        if (l1 >= 0)
            Game1.spriteBatch.Draw(texture, position + Shok1[l1].position,
                Shok1[l1].source, Color.White * (l1Fader.Alpha * l1Alpher * percentDraw), 0, Vector2.Zero, Scale, spriteEffectL1, 0);
        if (l2 >= 0)
            Game1.spriteBatch.Draw(texture, position + Shok2[l2].position,
                Shok2[l2].source, Color.White * (l2Fader.Alpha * l2Alpher* percentDraw), 0, Vector2.Zero, Scale, spriteEffectL2, 0);

        if (blueFader.Alpha > 0)
            spriteBatch.Draw(texture, position + bluePos, blue, Color.White * (blueFader.Alpha * glowerFader.Alpha * percentDraw),
                0, Vector2.Zero, Scale, SpriteEffects.None, 0);
        if (redFader.Alpha > 0)
            spriteBatch.Draw(texture, position + redPos, red, Color.White * (redFader.Alpha * glowerFader.Alpha * percentDraw), 0,
                Vector2.Zero, Scale, SpriteEffects.None, 0);

            // The hit flash uses the hull sprite and is skipped once the crash cross-fade starts.
            if (dieFader.Alpha == 0)
            {
                listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
                DrawFlash(1, 1.4f);
            }
        }

        /// <summary>
        /// Plays the explosion sound, marks the ship dead and lets both engine trails fade over 200
        /// ms. The null checks cover engines that were never created or were cleared by a saw
        /// crash.
        /// </summary>
        public override void Die()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            this.IsAlive = false;

            if (engines1 != null)
                engines1.Die(200);
            if (engines2 != null)
                engines2.Die(200);
        }

        public override void DieByCrash ()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            IsAlive = false;

            if (engines1 != null)
                engines1.Die(200);
            if (engines2 != null)
                engines2.Die(200);
        }

        /// <summary>
        /// Leaving the screen: the same engine shutdown, without a sound.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;

            if (engines1 != null)
                engines1.Die(200);
            if (engines2 != null)
                engines2.Die(200);
        }

        /// <summary>
        /// Runs its body only when not already in the zombie state. It electrifies an intact saw
        /// and, if the last hit was a saw crash, starts the debris sequence.
        /// </summary>
        public override void MapZombieMod()
        {
            if (!inMapZombie)
            {
                if (!saw.electrolized && IsAlive)
                {
                    // Direction follows the saw's motion: -1 while going out or waiting, +1 while
                    // returning. Strength is the remaining distance 1 - alpha, kept away from
                    // zero. Example: alpha 0.4 going out gives Electrolize(-1, -0.6); alpha 1
                    // gives -0.001.
                    if (sawDistanceFader.inHit || sawDistanceFader.waitHit)
                        saw.Electrolize(-1, MathHelper.Clamp(- (1 - sawDistanceFader.Alpha),
                            -100, -0.001f));
                    else
                        saw.Electrolize(1, MathHelper.Clamp(1 - sawDistanceFader.Alpha,
                            0.001f, 100));
                }


                // Saw crash: shorter zombie timer and a cross-fade to debris. The engines are cut
                // and set to null so later Die calls skip them.
                if (lastDamageType == Game1.DamageType.CrashSaw)
                {
                    spawnDebris = true;
                    mapZombieMaxTimer = 0.22f;
                    dieFader.Start(0.01f);

                    if (engines1 != null)
                        engines1.Die(100);
                    Game1.PostEffect.shake.CreateShake(0.05f, 3, 0.1f, 0.1f);
                    engines1 = null;

                    if (engines2 != null)
                        engines2.Die(100);

                    // Called only so that GetLastPlacement returns the top debris offset.
                    Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawDebrisTop);
                    p =  (Utlities.BasicLevelTexture.GetLastPlacement)  * Game1.Scaler1600 ;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.WideSmokeLongTime,
                        (position + p),
                        GameTest.Core.Level.additionalSpeedVect*1000,
                        45,
                        new Color(100, 100, 100) * 0.65f);
                    smokelong = Game1.effectManager.GetLastCreated();
                    smokelong.SetLayerDepth(0);

                    // Fragments fly from about the hull centre (55% across, half down). Each gets
                    // a random velocity between 150 and 200 to the right and up to 150 up or down,
                    // in reference units.
                    p = position +
                        new Vector2(sourceMain.Width * 0.55f, sourceMain.Height * 0.5f) * Game1.Scaler1600;
                    Vector2 vnd;
                    for (int b = 0; b < 3; b++)
                    {
                        vnd.X = Helper.Rand(150, 200);
                        vnd.Y = Helper.Rand(-150, 150);
                        vnd *= Game1.Scaler1600;
                                                 Game1.effectManager.CreateEffect(
                            EffectManager.Effects.FiringPartBulletHigh,
                            p,
                            new Vector2(20, 20) * Game1.Scaler1600,
                            0,
                            vnd,
                            color,
                            Vector2.Zero,
                            0, 0,
                            5, 5,
                            1,
                            Game1.Ownership.None,
                            0, false, 0,
                            (int)Helper.Rand(5, 11));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                        Game1.effectManager.GetLastCreated();
                    }

                    

                    engines2 = null;

                    // The electrified saw keeps half its speed and stops accelerating.
                    saw.speed *= 0.5f;
                    saw.acceleration = Vector2.Zero;
                }
                else
                {
                    // Other deaths keep the normal zombie timer and use the magnet chain effect.
                    mapZombieMaxTimer = 0.5f;
                    ChainType = EffectManager.Chain.HumanMagnetChain;
                }


                
                // Base handling runs after the fields above are set.
                base.MapZombieMod();
            }
        }

        /// <summary>
        /// Finishes a saw crash: spawns the bottom and top debris at their texture offsets and
        /// awards the enemy score. The top piece carries the smoke effect. Other deaths run only
        /// the base handling.
        /// </summary>
        public override void MapZombieEnd()
        {
            if (spawnDebris)
            {
                Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawDebrisBtm);
                p = (Utlities.BasicLevelTexture.GetLastPlacement) * Game1.Scaler1600; 
                Core.Level.StaticEnemyManager.decorObjects.Add(
                    new Objects.RandomObjects.RobotDebris.HumanMagnetDebris2(
                        0, Core.Level.StaticEnemyManager, position + p,
                        new Vector2(Helper.Rand(0, 0), Helper.Rand(-5, -10)) - Core.Level.additionalSpeedVect,
                        new Vector2(0, 0), 0, Helper.Rand(0.2f, -0.2f), 1,
                        speed * 0.5f,
                        35));
                // Reloads the top offset, since p was overwritten for the bottom piece.
                Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.magnetSawDebrisTop);
                p = (Utlities.BasicLevelTexture.GetLastPlacement) * Game1.Scaler1600; 

                GameTest.GameObjectManager.ScoreSpellManager.AddPoints(enemyScore,
                enemyScoreMult, GameTest.GameObjectManager.ScoreSpellManager.ScoreType.Enemy,
                makeAddScore);

                Core.Level.StaticEnemyManager.decorObjects.Add(
                    new Objects.RandomObjects.RobotDebris.HumanMagnetDebris(
                        0, Core.Level.StaticEnemyManager, position + p,
                        new Vector2(Helper.Rand(30, 40), Helper.Rand(10, 5)),
                        new Vector2(0, 0), 0, Helper.Rand(0.2f, -0.2f), 1,
                        speed * 0.5f,
                        smokelong, 35));
            }

            base.MapZombieEnd();
        }

        /// <summary>
        /// Steps the Shok1 shock animation at a fixed period. Leftover time carries over, but the
        /// timer is clamped so a long frame does not cause a long run of catch-up steps. Each step
        /// advances, hides or randomly restarts the frame, then restarts l1Fader and picks a
        /// brightness.
        /// </summary>
        void Light1(float miliseconds)
        {
            timerL1 += miliseconds;
            l1Fader.Update(miliseconds);

            if (timerL1 > 45 * l1Animation)
            {
                timerL1 -= 45 * l1Animation;
                if (timerL1 > 50 * l1Animation)
                    timerL1 = 49 * l1Animation;

                if (l1 >= 0)
                    l1 += add1;
                else
                    l1 = (int)Helper.Rand(0, Shok1.Count);
                // The hide chance falls as the idle glow rises: 60% at glow 0, 15% at glow 1.
                if (Helper.Rand(0, 100) < 60 - seconLightFader.Alpha * 45)
                    l1 = -1;


                // Past the last frame, the index wraps to 1, not 0.
                if (l1 > Shok1.Count - 1)
                    l1 = 1;

                

                l1Fader.StopOut();
                l1Fader.Start(0.15f / l1Animation, false, 8 * l1Animation, 0);
                // Random brightness from 0.65 to 1, lowered by up to 0.3 while the idle glow is
                // on.
                l1Alpher = Helper.Rand(0.65f, 1) - 0.3f * seconLightFader.Alpha;
                if (l1 >= 0)
                {
                    light1.Respawn();
                    // Tall frames may flip horizontally: the first coin flips, otherwise a second
                    // coin clears the flip, otherwise the previous flip is kept.
                    if (Shok1[l1].source.Height > 40)
                    {
                        if (Helper.TrueOrFalse())
                            spriteEffectL1 = SpriteEffects.FlipHorizontally;
                        else
                            if (Helper.TrueOrFalse())
                                spriteEffectL1 = SpriteEffects.None;
                    }
                    else
                        spriteEffectL1 = SpriteEffects.None;
                }
            }
        }

        /// <summary>
        /// Same stepping as Light1, but with a 90 ms period and a fixed 20% hide chance, and only
        /// while the idle glow is visible; otherwise the frame stays hidden.
        /// </summary>
        void Light2(float miliseconds)
        {
            if (seconLightFader.Alpha > 0)
            {
                timerL2 += miliseconds;
                l2Fader.Update(miliseconds);

                if (timerL2 > 45 * l2Animation)
                {
                    timerL2 -= 45 * l2Animation;
                    if (timerL2 > 50 * l2Animation)
                        timerL2 = 49 * l2Animation;

                    if (l2 >= 0)
                        l2 += add2;
                    else
                        l2 = (int)Helper.Rand(0, Shok2.Count);
                    if (Helper.Rand(0, 100) < 20)
                        l2 = -1;


                    if (l2 > Shok2.Count - 1)
                        l2 = 1;



                    l2Fader.StopOut();
                    l2Fader.Start(0.15f / l2Animation, false, 8 * l2Animation, 0);
                    l2Alpher = Helper.Rand(0.65f, 1);
                    if (l2 >= 0)
                    {
                        light2.Respawn();
                    }
                }
            }
            else l2 = -1;
        }

        /// <summary>
        /// Places and powers the saw from the faders, starts a throw when the idle glow has faded
        /// far enough, and shapes the throw speed.
        /// </summary>
        void LaunchUpdate(float miliseconds)
        {
            if (!saw.electrolized && IsAlive)
            {
                // Extension 0 puts the saw at the dock point; extension 1 puts it sawDistance to
                // the left of it.
                saw.position = sawStartPos + position - sawDistance * sawDistanceFader.Alpha;
                saw.lighting.layerAlphas[1] = 0.5f * seconLightFader.Alpha;
                // The second lighting layer appears only at full idle glow, because the cast drops
                // any fraction below 1.
                saw.lighting.countLayers = 1 + (int)(1 * seconLightFader.Alpha);
                saw.lighting.powerFader.Alpha = seconLightFader.Alpha + 0.45f;
                // Extra saw speed shrinks to zero as extension nears 1. Example: at alpha 0.2
                // going out it is -1550 * 0.8 = -1240 reference units, scaled.
                if (sawDistanceFader.inHit)
                    saw.dopSpeed.X = -sawSpeed * (1-sawDistanceFader.Alpha);
                else
                    if (sawDistanceFader.outHit)
                        saw.dopSpeed.X = sawSpeed * (1 - sawDistanceFader.Alpha);
                    else
                        saw.dopSpeed.X = 0;
            } 

            // A throw starts when the fading idle glow drops below 0.35 and throws are unlocked.
            // With baseSawSpeed 3, the fade speed is 0.00025 + 0.00075 = 0.001.
            if (seconLightFader.Alpha < 0.35f  && !launch && seconLightFader.outHit && !dontLaucnh)
            {
                fadeSpeed = 0.00025f + 0.00025f * baseSawSpeed;
                sawDistanceFader.Start(fadeSpeed, false, 100, 0);
                seconLightFader.FadeOut(500);
                if (!saw.electrolized)
                    saw.lighting.powerFader.FadeOut(0.01f, 0.4f);

                launch = true;
                // With lockBeforeAway set, the throw is counted on return instead.
                if(!lockBeforeAway)
                    iterations--;
            }

            if (launch)
            {
                // Fade speed in both directions is (1 - alpha) * 0.003, clamped to 0.00035..0.001,
                // so the saw slows near full extension. Example: alpha 0.8 gives 0.0006; alpha
                // 0.95 gives 0.00015, which is raised to 0.00035.
                sawDistanceFader.fadeSpeed = sawDistanceFader.dieFadeSpeed = MathHelper.Clamp((1 - sawDistanceFader.Alpha) * fadeSpeed * 3,
                    0.00015f + 0.0001f * baseSawStopAcceleration, fadeSpeed);

                // Relights the idle glow once the returning saw is below 0.3 extension.
                if (sawDistanceFader.outHit && seconLightFader.Alpha == 0 && sawDistanceFader.Alpha < 0.3f )
                    seconLightFader.Start(0.0085f, false, 100, 0);

                // The throw ends when the saw is returning and the glow is back above 0.9, ready
                // for the next fade to trigger another.
                if (sawDistanceFader.outHit && seconLightFader.Alpha > 0.9f && launch)
                {
                    launch = false;
                    if (lockBeforeAway)
                        iterations--;
                }
            }
        }
    }
}
