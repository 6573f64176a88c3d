/*
 * Runs a balloon-carried enemy that can carry a TNT countdown. Update ticks the countdown and
 * calls ExplodeLeft when it reaches zero. Damage thresholds and the zombie state add smoke and
 * spark effects, whose handles go into the shared ef list and whose offsets go into efOffset. Once
 * zombieLeft is set, timerGun drives the later stages: at 300 a flame gun and three lights appear,
 * and at 550 the top of the balloon flies off as debris and the damaged sprite takes over. The
 * flame gun then runs on its own timer, fading its lights and then dropping its smoke. Draw picks
 * the intact or damaged sprite and shows the countdown as digits or a glow.
 */
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using System;
using System.Linq;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomBalon3TNT:DestructableGeom
    {
        Texture2D texture;
        SpriteEffects spriteEffects=new SpriteEffects();
        float Scale;
        Rectangle glow;
        Vector2 glowPos;
        Fader glowFader=new Fader();
        float additionalScaler;
        int Type2;
        float maxhp;
        string text;
        int t;

        /// <summary>
        /// Set only when the constructor gets a positive timer; tntTimer then holds timer*100, and
        /// Draw shows it as whole thousands.
        /// </summary>
        bool tnt;
        float tntTimer;
        bool detonated;
        /// <summary>
        /// Flame gun life in timerFlame units: the gun stops and the lights fade after 7500, the
        /// smoke effects get Die(3000) at 11500, and they are removed from the lists at 14400.
        /// </summary>
        float maxWorkTime=7500;

        BaseEf flameGun;
        BaseEf btmLight;
        BaseEf leftLight;
        Vector2 corrector = new Vector2(50, 10) * Game1.Scaler1600;

        Vector2 lightPos;
        Vector2 leftLightPos;
        Vector2 flamegunPos;
        Vector2 rightLightPos;
        BaseEf rightLight;

        float timerGun;
        float timerFireGun;
        
        bool smoke1;
        bool smoke2;
        bool smoke3;

        bool topBalon;

        bool smokePosFix;

        bool smokeOff;
        bool smokeDelete;

        float timerFlame;
        bool chained;

        /// <summary>
        /// TentFader's alpha multiplies both tent sprites; it starts at 1 and ExplodeLeft fades it
        /// out, so the tents vanish while the body stays drawn.
        /// </summary>
        Fader TentFader=new Fader();
        Rectangle BalontTntTent2;
        Rectangle BalontTntTent1;
        Rectangle BalonTntTnT;

        Vector2 BalontTntTent2Pos;
        Vector2 BalontTntTent1Pos;
        Vector2 BalonTntTnTPos;
        /// <summary>
        /// Where the countdown digits are drawn, relative to position.
        /// </summary>
        Vector2 textOff = new Vector2(31, 67) * Game1.Scaler1600;
        public HumanGeomBalon3TNT(Vector2 position, Vector2 speed,int timer=0)
            : base(position, speed, 0, 0, 0)
        {
            texture = Level.levelGeometryTexture;
            dontHitByDebris = true;
            // A timer of 20 gives tntTimer 2000; Update subtracts three times the elapsed value,
            // so it reaches zero after about 667 of those units spent on screen.
            if (timer > 0)
            {
                tnt = true;
                tntTimer = timer * 100;
            }
            // maxhp copies this 55 further down, and the smoke thresholds in Update are fractions
            // of it.
            hpLeft = 55;
            
            Scale = Game1.Scaler1600 * 1.0435f;
            float additional = 5 * Game1.Scaler1600;
            BalontTntTent2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BalontTntTent1);
            BalontTntTent2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BalontTntTent1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BalontTntTent2);
            BalontTntTent1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BalonTntTnT = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BalonTntTnT);
            BalonTntTnTPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;
            // All three pieces are shifted 5 scaled units left of their atlas placement.
            BalontTntTent2Pos.X -= additional;
            BalontTntTent1Pos.X -= additional;
            BalonTntTnTPos.X -= additional;
            
            glow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TntSmile);
            // The glow is placed with the body Scale rather than Game1.Scaler1600 and raised by 21
            // scaled units; Draw also adds BalonTntTnTPos, so the glow sits relative to the TNT.
            glowPos = BasicLevelTexture.GetLastPlacement * Scale;
            additional = 21 * Game1.Scaler1600;
            glowPos.Y -= additional;
            glowPos.X += 0 * Game1.Scaler1600;
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.balon1red);

            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.balon1redDebris);
            // posDamaged is the damaged sprite's offset; the flame gun, the lights and all smoke
            // effects are positioned from position + posDamaged.
            posDamaged = BasicLevelTexture.GetLastPlacement* (Scale);
            MainRect = sourceMain;   
            MainRect.X = 0;
            MainRect.Y = 0;
            
            if (Type != 0)
            {
                MainRect.Width = (int)(MainRect.Width * additionalScaler);
                MainRect.Height = (int)(MainRect.Height * additionalScaler);
            }
            // MainRect is moved to (0,0) first, so the bound rectangle takes only the sprite's
            // size.
            BoundRectLeft = Utlities.Helper.FixRect1600(MainRect);
            midleRect = false;
            rightRect = false;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            maxhp = hpLeft;


            TentFader.Alpha = 1;
            glowFader.Start(0.005f, true, 0, 0, 0.35f, 1);
            RectsAdd();
            // These offsets use the body Scale and are added on top of posDamaged when the gun and
            // lights are placed.
            flamegunPos = new Vector2(43, 65)*Scale;
            rightLightPos = new Vector2(78, -120) * Scale;
            lightPos = new Vector2(39, 26) * Scale;
            leftLightPos = new Vector2(0, -120) * Scale;
        }
        public override void Update(float miliseconds)
        {
            TentFader.Update(miliseconds);
            glowFader.Update(miliseconds);
            // The countdown runs only while the object is on screen and stops once detonated is
            // set, so this path calls ExplodeLeft at most once.
            if (IsOnScreen) if (tnt && !detonated)
                {
                    tntTimer -= miliseconds * 3;
                    if (tntTimer <= 0) 
                    {
                        detonated = true;
                        ExplodeLeft();
                    }
                }

            // timerGun grows only after zombieLeft is set; both the gun at 300 and the top debris
            // at 550 are keyed to it.
            if (zombieLeft) timerGun += miliseconds;

            if (flameGun != null)
            {
                // timerFlame counts from the frame the flame gun was created.
                timerFlame += miliseconds;
                if (timerFlame > maxWorkTime - 2000 && !smokePosFix)
                {
                   
                    
                    smokePosFix = true;
                }
                // This block runs on every frame past 7500, so StopActivity and the fades repeat
                // each time. The three lights are created together with flameGun, so they exist
                // here.
                if (timerFlame > maxWorkTime)
                { 
                   
                    flameGun.StopActivity();
                    leftLight.faderLight.FadeOut(0.0005f, 0);
                    rightLight.faderLight.FadeOut(0.0005f, 0);
                    btmLight.faderLight.FadeOut(0.0005f, 0);
                }
                // Both this step and the removal at 14400 work on the first four entries of ef and
                // efOffset, so which effects they hit depends on the order in which the smoke
                // blocks below added them.
                if (timerFlame > maxWorkTime + 4000 && !smokeOff)
                {
                    smokeOff = true;
                    ef[0].Die(3000);
                    ef[1].Die(3000);
                    ef[2].Die(3000);
                    ef[3].Die(3000);
                }
                
                if (timerFlame > maxWorkTime + 6900 && !smokeDelete)
                {
                    smokeDelete = true;
                    ef.RemoveAt(0);
                    ef.RemoveAt(0);
                    ef.RemoveAt(0);
                    ef.RemoveAt(0);
                    efOffset.RemoveAt(0);
                    efOffset.RemoveAt(0);
                    efOffset.RemoveAt(0);
                    efOffset.RemoveAt(0);
                }
            }
            // At 550 the top of the balloon is thrown off as HumanBakDebris with a random sideways
            // speed and an upward speed, carrying the object's speed scaled by 1000. damagedLeft
            // then switches Draw to the damaged sprite.
            if (timerGun > 550 && !topBalon)
            {
                topBalon = true;
                Rectangle src = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.balon1redDebrisTop);
                Vector2 placement = BasicLevelTexture.GetLastPlacement * Scale;

                Level.StaticEnemyManager.randomObjects.Add(new HumanBakDebris(0, Level.StaticEnemyManager, position + placement , new Vector2(Helper.Rand(-5, 5), Helper.Rand(-500, -500)), new Vector2(0, 0), 0, Helper.Rand(0.5f, -0.5f), 1, speed * 1000, 1, 1));
                damagedLeft = true;
                
            }
            // With maxhp 55 the thresholds are (int)35.75 = 35 and (int)13.75 = 13. The first
            // smoke appears once hpLeft drops below 35, and the second smoke with sparks below 13.
            // Each flag lets its block run only once.
            if (!smoke1 && hpLeft < (int)((float)maxhp * 0.65f) )
            {
                
                smoke1 = true;
                efOffset.Add(new Vector2(65, 34) * Scale);
                Game1.effectManager.CreateRotationEffect(EffectManager.Effects.DamageSmokeRotator, Helper.Rand(5, 5), Helper.Rand(5, 5), Helper.Rand(10, 10), efOffset.Last() + position +posDamaged, Vector2.Zero,40, new Color(75, 75, 75, 230));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                ef.Add(Game1.effectManager.GetLastCreated());

            }
            if (!smoke3 && hpLeft < (int)((float)maxhp * 0.25f))
            {
                smoke3 = true;
                efOffset.Add(new Vector2(15, 34) * Scale);
                Game1.effectManager.CreateRotationEffect(EffectManager.Effects.DamageSmokeRotator, Helper.Rand(-5, -5), Helper.Rand(-5, -5), Helper.Rand(10, 10), efOffset.Last() + position + posDamaged, Vector2.Zero, 40, new Color(75, 75, 75, 230));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                ef.Add(Game1.effectManager.GetLastCreated());
                efOffset.Add(new Vector2(35, 17) * Scale);
                Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, efOffset.Last() + position + posDamaged, 32, new Color(100, 100, 100));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                ef.Add(Game1.effectManager.GetLastCreated());
            }
            // Once zombieLeft is set, a darker smoke is added at layer depth 4, placed at the
            // second of the two offsets pushed here.
            if (!smoke2 && zombieLeft)
            {
                efOffset.Add(new Vector2(41, 16) * Scale);
                smoke2 = true;
                efOffset.Add(new Vector2(45, 26) * Scale);
                Game1.effectManager.CreateRotationEffect(EffectManager.Effects.DamageSmokeRotator, Helper.Rand(10, 10), Helper.Rand(-10 , -10), Helper.Rand(25, 25), efOffset.Last() + position + posDamaged, Vector2.Zero, 50, new Color(45,45,45,75));
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                ef.Add(Game1.effectManager.GetLastCreated());

            }
           
            // While the gun exists it follows the body every frame; until then the else branch
            // creates it once timerGun passes 300.
            if (flameGun != null) flameGun.SetParticlesPosition(position + posDamaged + flamegunPos);
            
            else 
                if (timerGun > 300)
                {
                    // The neutral-owned gun deals 0.12 player damage. It is created together with
                    // three FaderLight effects: one sparkle at the bottom and two long sparkles
                    // turned by 83 and -84 degrees.
                    Game1.effectManager.CreateBullet(EffectManager.Effects.FireGunRotated90, position + posDamaged + flamegunPos, Game1.Ownership.Neutral, 95 * Game1.Scaler1600, 1, 1);
                    flameGun = Game1.effectManager.GetLastCreated();
                    flameGun.SetRotationEffect(0, 1);
                    flameGun.SetLayerDepth(0);
                    flameGun.SetParticlesPosition(position + posDamaged+ flamegunPos);
                    flameGun.playerDamage = 0.12f;
                    flameGun.SetParametrs(50 * Game1.Scaler1600);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + lightPos+posDamaged, new Vector2(2, 1), new Color(249, 200, 100));
                    btmLight = Game1.effectManager.GetLastCreated();
                    btmLight.Figure = EffectManager.sparkle;
                    btmLight.faderLight.Start(0.0025f, true, 0, 0 , 0.45f, 0.5f);
                    btmLight.SetLayerDepth(254);
                    btmLight.SetParticlesPosition(position + posDamaged+ lightPos);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + leftLightPos + posDamaged , new Vector2(2, 1.83f), new Color(249, 200, 104));
                    leftLight = Game1.effectManager.GetLastCreated();
                    leftLight.Figure = EffectManager.longSplahedSparkle;
                    leftLight.SetRotationEffect(83);
                    leftLight.faderLight.Start(0.0045f, true, 0, 0 , 0.4f, 0.45f);
                    leftLight.SetLayerDepth(254);
                    leftLight.SetParticlesPosition(position + posDamaged+ lightPos);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position + rightLightPos + posDamaged , new Vector2(2, 1.83f), new Color(249, 200, 104));
                    rightLight = Game1.effectManager.GetLastCreated();
                    rightLight.Figure = EffectManager.longSplahedSparkle;
                    rightLight.SetRotationEffect(-84);
                    rightLight.faderLight.Start(0.0045f, true, 0, 0 , 0.4f, 0.45f);
                    rightLight.SetLayerDepth(254);
                    rightLight.SetParticlesPosition(position + posDamaged + lightPos);
                    leftRect = false;
                }
                // These three lines sit outside the else and run every frame, so each light moves
                // to its own offset even on the frame it was created at lightPos.
                if (btmLight != null) btmLight.SetParticlesPosition(position + posDamaged + lightPos);
                if (leftLight != null) leftLight.SetParticlesPosition(position + posDamaged + leftLightPos);
                if (rightLight != null) rightLight.SetParticlesPosition(position + posDamaged + rightLightPos);
                
            base.Update(miliseconds);
        }
        /// <summary>
        /// Kills the gun and its lights together and sets all three smoke flags, so the damage and
        /// zombie blocks in Update add no more effects.
        /// </summary>
        public override void DieLeft()
        {
            if (flameGun != null)
            {
                flameGun.Die();
                btmLight.Die();
                leftLight.Die();
                rightLight.Die();
                flameGun = null;
                smoke3 = smoke2 = smoke1 = true;
            }
            base.DieLeft();
        }
        protected override void ExplodeLeft()
        {
            // chained lets the explosion run only once. It runs the base explosion, adds any
            // damage smoke not yet spawned and plays the sound. It then starts the death flame
            // chain, moving with the object's and the level's speed scaled by 1000, and sets
            // timerLeft to 750, the effect size to 1.15 and the tents fading out.
            if (!chained)
            {
               
                base.ExplodeLeft();
                if (!smoke1)
                {

                    smoke1 = true;
                    efOffset.Add(new Vector2(65, 34) * Scale);
                    Game1.effectManager.CreateRotationEffect(EffectManager.Effects.DamageSmokeRotator, Helper.Rand(5, 5), Helper.Rand(5, 5), Helper.Rand(10, 10), efOffset.Last() + position + posDamaged, Vector2.Zero, 40, new Color(75, 75, 75, 230));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    ef.Add(Game1.effectManager.GetLastCreated());

                }
                if (!smoke3 )
                {
                    smoke3 = true;
                    efOffset.Add(new Vector2(15, 34) * Scale);
                    Game1.effectManager.CreateRotationEffect(EffectManager.Effects.DamageSmokeRotator, Helper.Rand(-5, -5), Helper.Rand(-5, -5), Helper.Rand(10, 10), efOffset.Last() + position + posDamaged, Vector2.Zero, 40, new Color(75, 75, 75, 230));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    ef.Add(Game1.effectManager.GetLastCreated());
                    efOffset.Add(new Vector2(35, 17) * Scale);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, efOffset.Last() + position + posDamaged, 32, new Color(100, 100, 100));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    ef.Add(Game1.effectManager.GetLastCreated());
                }
                AudioManager.Play("sfx_explosion_generic_regular_1");
                chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanBalon1DeathFlame, position, speed * 1000 + Level.additionalSpeedVect * 1000);
                timerLeft = 750;
                sizeEf = 1.15f;
                chained = true;
                dontMakeEffects = true;
                TentFader.FadeOut(500);
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // While intact, the body and both tents are drawn, plus the TNT if present; after the
            // top breaks off, only the damaged sprite is drawn, at posDamaged.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + BalontTntTent1Pos, BalontTntTent1, Color.White * TentFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, spriteEffects, 0);
                spriteBatch.Draw(texture, position + BalontTntTent2Pos, BalontTntTent2, Color.White * TentFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, spriteEffects, 0);
                if (tnt)
                {
                    spriteBatch.Draw(texture, position + BalonTntTnTPos, BalonTntTnT, Color.White, 0, Vector2.Zero, Game1.Scaler1600, spriteEffects, 0);
                    // Above 1250 the countdown shows whole thousands as two digits: 12000 gives
                    // "12" and 7400 gives "07". From 1250 down to 50 the pulsing glow replaces the
                    // digits, and at 50 or below neither is drawn.
                    if (tntTimer > 50)
                    {
                        
                        if (tntTimer < 1250) spriteBatch.Draw(texture, position + glowPos + BalonTntTnTPos, glow, Color.White * glowFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 0.95f, spriteEffects, 0);
                            else
                            {
                                t =(int)(tntTimer / 1000);
                                if (t < 10) text = "0" + t.ToString();
                                    else text = t.ToString();
                            spriteBatch.DrawString(Game1.xScale14, text, position+textOff, Color.Red, 0, Vector2.Zero, Game1.Scaler1600 * 1.1f, SpriteEffects.None, 0);
                            }
                    }
                }
            }
            else
            {
                spriteBatch.Draw(texture, position +posDamaged , sourceDamaged, Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);
            }
            // The flash is set up from the intact sprite at position, even after the damaged
            // sprite has taken over.
            Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, spriteEffects);
            DrawFlash(1, 0.75f);
            base.Draw(spriteBatch);
        }
    }
}
