/*
 * Runs a destructible enemy whose visible damage grows as it loses health and which, once its left
 * part becomes a zombie, turns into a timed flame hazard. The constructor picks size, health and a
 * main/damaged sprite pair from Type. Update drives everything from two timers. timerGun counts
 * only while zombieLeft is set; it spawns the flame gun with three lights, then throws off a
 * debris piece. timerFlame runs the flame's fixed lifetime and then retires its smoke. Smoke
 * effects go into the base ef list with matching offsets in efOffset, so the two lists must stay
 * index-aligned. DieLeft tears down the flame and lights, and ExplodeLeft adds any smoke not yet
 * shown before starting the death chain.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.AudioPlayer;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomBalon3 : GeometryDecorations.Robots.Big.DestructableGeom
    {
        Texture2D texture;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float Scale;
        float additionalScaler;
        int Type2 = 0;

        /// <summary>
        /// Offsets of the flame gun and its three lights in 1600-scaled units, added to position +
        /// posDamaged each frame; the left and right lights sit above the body (negative Y).
        /// </summary>
        Vector2 flamegunPos = new Vector2(43, 65) * Game1.Scaler1600;
        Vector2 rightLightPos = new Vector2(78, -120) * Game1.Scaler1600;
        Vector2 lightPos = new Vector2(39, 26) * Game1.Scaler1600;
        Vector2 leftLightPos = new Vector2(0, -120) * Game1.Scaler1600;
        /// <summary>
        /// Counts only while zombieLeft is set; crossing 300 spawns the flame gun and lights, and
        /// crossing 550 throws off the top debris.
        /// </summary>
        float timerGun = 0f;
        /// <summary>
        /// One-shot flags so each damage-smoke group is created once, whether by the health
        /// thresholds in Update or by ExplodeLeft.
        /// </summary>
        bool smoke1 = false, smoke2 = false, smoke3 = false;
        bool topBalon = false;
        /// <summary>
        /// Starting health, kept so damage thresholds are fractions of it rather than of the
        /// current hpLeft.
        /// </summary>
        float maxhp;
        /// <summary>
        /// Flame lifetime in the same units as timerFlame; the later smoke steps are scheduled as
        /// offsets from it.
        /// </summary>
        float maxWorkTime = 7500f;
        float timerFlame = 0f;
        
        ParticleSystem.ParticleSys.BaseEf flameGun;
        ParticleSystem.ParticleSys.BaseEf btmLight;
        ParticleSystem.ParticleSys.BaseEf leftLight;
        ParticleSystem.ParticleSys.BaseEf rightLight;
        /// <summary>
        /// Guard the one-time steps of the flame timeline so each fires once even though timerFlame
        /// keeps growing.
        /// </summary>
        bool smokePosFix = false;
        float timerFireGun = 0f;
        bool smokeOff = false;
        bool smokeDelete = false;

        public HumanGeomBalon3(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2
            )
            : base(position, speed, number, typeNumber1, typeNumber2
            )
        {
            texture = Level.levelGeometryTexture;
            
            // A Type above 2 selects the alternate sprite pair (Type2 = 1) and is folded back into
            // 0..2, e.g. Type 4 becomes Type 1 with Type2 1.
            if (Type > 2)
            {   
                Type2 = 1;
                Type -= 3;
            }
            
            // Smaller variants get a lower scale and less health: Type 2 is half size with 15 hp,
            // Type 1 is 0.7 size with 25 hp, Type 0 is full size with 75 hp and leaves
            // additionalScaler at its default.
            if (Type == 2)
            {
                additionalScaler = 0.5f;
                
                Scale = Game1.Scaler1600 * additionalScaler;
                hpLeft = 15;
            }
            if (Type == 1)
            {
                additionalScaler = 0.7f;
                
                Scale = Game1.Scaler1600  * additionalScaler;
                hpLeft = 25;
            }
            if (Type == 0)
            {
                hpLeft = 75;
                Scale = Game1.Scaler1600 ;
            }

            // Sprites come in main/damaged pairs: Type2 0 uses enum values 504 and 505, Type2 1
            // uses 506 and 507.
            sourceMain = GameTest.Utlities.BasicLevelTexture.GetHumans((GameTest.Utlities.BasicLevelTexture.Humans)(504 + (2 * Type2)));
            sourceDamaged = GameTest.Utlities.BasicLevelTexture.GetHumans((GameTest.Utlities.BasicLevelTexture.Humans)(505 + (2 * Type2)));
            // Read right after the damaged-sprite lookup and scaled like the sprite; it is where
            // the damaged sprite is drawn and the base point for every effect offset below.
            posDamaged = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            // The bounding rect takes the main sprite's size at the origin; for Types 1 and 2 it
            // shrinks by additionalScaler, e.g. a 100-pixel width becomes 70 for Type 1.
            MainRect = sourceMain;
            MainRect.X = 0;
            MainRect.Y = 0;
            if (Type != 0)
            {
                MainRect.Width = (int)(MainRect.Width * additionalScaler);
                MainRect.Height = (int)(MainRect.Height * additionalScaler);
            }
            BoundRectLeft = Helper.FixRect1600(MainRect);
            midleRect = false;
            rightRect = false;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            maxhp = hpLeft;
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            // The flame and debris sequence below therefore starts only once the left part has
            // turned zombie.
            if (zombieLeft)
                timerGun += miliseconds;

            // Flame timeline from creation: past 5500 the first, second and fourth smoke effects
            // drop 35 scaled units; past 7500 the flame stops and the lights fade; past 11500 the
            // first four effects die over 3000; past 14400 they are removed.
            if (flameGun != null)
            {
                timerFlame += miliseconds;

                if (timerFlame > maxWorkTime - 2000f && !smokePosFix)
                {
                    smokePosFix = true;
                    ef[0].SetEffectPosition(ef[0].GetEffectPostion() + new Vector2(0, +35) * Game1.Scaler1600);
                    ef[1].SetEffectPosition(ef[1].GetEffectPostion() + new Vector2(0, +35) * Game1.Scaler1600);                    
                    ef[3].SetEffectPosition(ef[3].GetEffectPostion() + new Vector2(0, +35) * Game1.Scaler1600);
                }

                // This step has no one-shot flag, so it runs on every frame past maxWorkTime.
                if (timerFlame > maxWorkTime)
                {
                    flameGun.StopActivity();
                    leftLight.faderLight.FadeOut(0.0005f, 0f);
                    rightLight.faderLight.FadeOut(0.0005f, 0f);
                    btmLight.faderLight.FadeOut(0.0005f, 0f);                    
                }

                if (timerFlame > maxWorkTime + 4000f && !smokeOff)
                {
                    smokeOff = true;
                    ef[0].Die(3000f);
                    ef[1].Die(3000f);
                    ef[2].Die(3000f);
                    ef[3].Die(3000f);
                }

                // Removing index 0 four times drops the first four entries and shifts later ones
                // down; efOffset loses the same four so both lists stay aligned. Each list needs
                // at least four entries by then.
                if (timerFlame > maxWorkTime + 6900f && !smokeDelete)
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

            // Past 550 one top-debris piece is thrown off upward (negative Y) with a small random
            // sideways speed, inheriting this body's speed as its drift; from then on the damaged
            // sprite is drawn.
            if (timerGun > 550f && !topBalon)
            {
                topBalon = true;
                BasicLevelTexture.Humans humenti;
                humenti = BasicLevelTexture.Humans.balon1redDebrisTop;
                // The returned rectangle is discarded; only GetLastPlacement, read on the next
                // line, is used.
                BasicLevelTexture.GetHumans(humenti);
                Vector2 locVector = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.randomObjects.Add(
                    new HumanBakDebris(0, Level.StaticEnemyManager, this.position + locVector, 
                        new Vector2(Helper.Rand(-5f, 5f), Helper.Rand(-500f, -500f)), new Vector2(0,0), 
                        0, Helper.Rand(0.5f, -0.5f), 1, speed, 1f, 1f)
                            
                    );
                this.damagedLeft = true;
                
            }

            // Thresholds use the truncated fraction of maxhp: with 75 hp, smoke1 starts once
            // hpLeft is below 48 and smoke3 once it is below 18.
            if (!smoke1 && hpLeft < (int)(maxhp * 0.65f))
            {
                smoke1 = true;
                // The offset is pushed before its effect, and the effect is placed at
                // efOffset.Last() + position + posDamaged, which keeps ef and efOffset paired by
                // index.
                efOffset.Add(new Vector2(65, 34) * Game1.Scaler1600);
                Game1.effectManager.CreateRotationEffect(
                    EffectManager.Effects.DamageSmokeRotator, Helper.Rand(5f, 5f), Helper.Rand(5f, 5f), Helper.Rand(10f, 10f),
                    efOffset.Last() + position + posDamaged, Vector2.Zero, 40, new Color(75, 75, 75, 230));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                ef.Add(Game1.effectManager.GetLastCreated());

                
            }

            // This group adds two entries to each list: a second smoke rotator and a fire-sparkle
            // effect.
            if (!smoke3 && hpLeft < (int)(maxhp * 0.25f))
            {
                smoke3 = true;
                efOffset.Add(new Vector2(15, 34) * Game1.Scaler1600);
                Game1.effectManager.CreateRotationEffect(
                    EffectManager.Effects.DamageSmokeRotator, Helper.Rand(-5f, -5f), Helper.Rand(-5f, -5f), Helper.Rand(10f, 10f),
                    efOffset.Last() + position + posDamaged, Vector2.Zero, 40, new Color(75, 75, 75, 230));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                ef.Add(Game1.effectManager.GetLastCreated());

                efOffset.Add(new Vector2(35, 17) * Game1.Scaler1600);            
                Game1.effectManager.CreateEffect(
                    EffectManager.Effects.DamageSparklesFire, efOffset.Last() + position + posDamaged, 32f,
                    new Color(100, 100, 100));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                ef.Add(Game1.effectManager.GetLastCreated());
            }

            if (!smoke2 && zombieLeft)
            {  
                efOffset.Add(new Vector2(41, 16) * Game1.Scaler1600);

                smoke2 = true;
                efOffset.Add(new Vector2(45, 26) * Game1.Scaler1600);
                Game1.effectManager.CreateRotationEffect(
                    EffectManager.Effects.DamageSmokeRotator, Helper.Rand(10f, 10f), Helper.Rand(-10f, -10f), Helper.Rand(25f, 25f),
                    efOffset.Last() + position + posDamaged, Vector2.Zero, 50, new Color(45, 45, 45, 75));
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                ef.Add(Game1.effectManager.GetLastCreated());

                
            }

            // The flame gun is created the first frame timerGun passes 300 while no gun exists,
            // and then follows the body at flamegunPos.
            if (flameGun != null)
                flameGun.SetParticlesPosition(position + posDamaged + flamegunPos);
            else
            {      
                if (timerGun > 300)
                {
                    Game1.effectManager.CreateBullet(EffectManager.Effects.FireGunRotated90,
                        position + posDamaged + flamegunPos, Game1.Ownership.Neutral,
                        95 * Game1.Scaler1600, 1f, 1);
                    flameGun = Game1.effectManager.GetLastCreated();
                    flameGun.SetRotationEffect(0, 1);
                    flameGun.SetLayerDepth(0);
                    flameGun.SetParticlesPosition(position + posDamaged + flamegunPos);
                    flameGun.playerDamage = 0.12f;

                    // Three fader lights surround the flame: a sparkle at lightPos and two long
                    // sparkles rotated by 83 and -84 at the side offsets, all at layer depth 254.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight,
                        position + lightPos + posDamaged, new Vector2(2f, 1f), 
                        new Color(249, 200, 100)
                        );
                    btmLight = Game1.effectManager.GetLastCreated();    
                    btmLight.Figure = EffectManager.sparkle;
                    btmLight.faderLight.Start(0.0025f, true, 0f, 0f, 0.45f, 0.5f);
                    btmLight.SetLayerDepth(254);
                    btmLight.SetParticlesPosition(position + posDamaged + lightPos);
                    

                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight,
                        position + leftLightPos + posDamaged, new Vector2(2f, 1.83f), 
                        new Color(249, 200, 104)
                        );
                    leftLight = Game1.effectManager.GetLastCreated();
                    leftLight.Figure = EffectManager.longSplahedSparkle;
                    leftLight.SetRotationEffect(83);
                    leftLight.faderLight.Start(0.0045f, true, 0f, 0f, 0.4f, 0.45f);                                       
                    leftLight.SetLayerDepth(254);
                    // Placed at lightPos here, but the repositioning further down moves it to
                    // leftLightPos within the same Update.
                    leftLight.SetParticlesPosition(position + posDamaged + lightPos);
                    

                    Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight,
                        position + rightLightPos + posDamaged, new Vector2(2f, 1.83f), 
                        new Color(249, 200, 104)
                        );
                    rightLight = Game1.effectManager.GetLastCreated();
                    rightLight.Figure = EffectManager.longSplahedSparkle;
                    rightLight.SetRotationEffect(-84);
                    rightLight.faderLight.Start(0.0045f, true, 0f, 0f, 0.4f, 0.45f);
                    rightLight.SetLayerDepth(254);
                    rightLight.SetParticlesPosition(position + posDamaged + lightPos);
                    leftRect = false;                
                }
            }

            // Lights follow the body every frame, each at its own offset from position +
            // posDamaged.
            if (btmLight != null)
                btmLight.SetParticlesPosition(position + posDamaged + lightPos);

            if (leftLight != null)
                leftLight.SetParticlesPosition(position + posDamaged + leftLightPos);

            if (rightLight != null)
                rightLight.SetParticlesPosition(position + posDamaged + rightLightPos);

            base.Update(miliseconds);
        }

        public override void DieLeft()
        {
            // The three lights are assigned only together with flameGun, so this null check also
            // covers them.
            if(flameGun != null)
            {
                flameGun.Die();
                btmLight.Die();
                leftLight.Die();
                rightLight.Die();
                flameGun = null;
            }
            base.DieLeft();
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            #region Smoke

            // Adds whichever damage smoke the health thresholds have not yet created, so a body
            // destroyed quickly still shows both groups and neither is doubled; these offsets
            // scale by Scale rather than Game1.Scaler1600.
            if (!smoke1)
            {
                smoke1 = true;
                efOffset.Add(new Vector2(65, 34) * Scale);
                Game1.effectManager.CreateRotationEffect(
                    EffectManager.Effects.DamageSmokeRotator, Helper.Rand(5f, 5f), Helper.Rand(5f, 5f), Helper.Rand(10f, 10f),
                    efOffset.Last() + position + posDamaged, Vector2.Zero, 40, new Color(75, 75, 75, 230));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                ef.Add(Game1.effectManager.GetLastCreated());
            }

            if (!smoke3)
            {
                smoke3 = true;
                efOffset.Add(new Vector2(15, 34) * Scale);
                Game1.effectManager.CreateRotationEffect(
                    EffectManager.Effects.DamageSmokeRotator, Helper.Rand(-5f, -5f), Helper.Rand(-5f, -5f), Helper.Rand(10f, 10f),
                    efOffset.Last() + position + posDamaged, Vector2.Zero, 40, new Color(75, 75, 75, 230));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                ef.Add(Game1.effectManager.GetLastCreated());

                efOffset.Add(new Vector2(35, 17) * Scale);
                Game1.effectManager.CreateEffect(
                    EffectManager.Effects.DamageSparklesFire, efOffset.Last() + position + posDamaged, 32f,
                    new Color(100, 100, 100));
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                ef.Add(Game1.effectManager.GetLastCreated());
            }
            #endregion

            AudioManager.Play("sfx_explosion_generic_regular_1");

            // The death chain starts at position with speed plus the level's extra speed, both
            // multiplied by 1000.
            chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanBalon1DeathFlame, position, speed * 1000f + Level.additionalSpeedVect * 1000f);
            timerLeft = 750;
            sizeEf = 1.15f;
            dontMakeEffects = true;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Before damage the main sprite is drawn at position; afterwards the damaged sprite is
            // drawn shifted by posDamaged.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }
            else
            {
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }
            // The flash overlay is always set up from the main sprite at position, whichever
            // sprite was drawn above.
            Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.75f);
            
            
            
            base.Draw(spriteBatch);
        }
    }
}
