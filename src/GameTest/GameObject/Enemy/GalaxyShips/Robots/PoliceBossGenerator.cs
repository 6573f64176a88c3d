/*
 * Drives one generator unit of the police boss: its parts are cut from texture-atlas entries,
 * animated by a set of faders, and drawn as a stack of sprites offset from the generator's
 * position. StartGenerator and StopGenerator switch the unit on and off. While on, a piston fader
 * rises, and each time it peaks above 0.8 it fires a line-and-light impulse. A distance fader
 * slides the whole unit by dist. Update derives the collision and lighting rectangles and the part
 * offsets from these faders, and UpdateAllTime advances them. DrawBoss0 and DrawLights render the
 * body and the glowing parts. Death starts a damage fader that cross-fades the intact parts into a
 * wreck sprite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using GameTest.GameObject.Geometries;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Enemy.GalaxyShips;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class PoliceBossGenerator : Enemy
    {
        /// <summary>
        /// One entry per atlas part from PoliceBoss_Generator_DynamicLights through
        /// PoliceBoss_Generator_Porshen inclusive; indices 0 to 2 are drawn by DrawLights, 3 onward
        /// by DrawBoss0, and index 3 supplies the unit's size and bounds.
        /// </summary>
        private List<ShipGears> gears;
        private List<Fader> faders;
        
        private int starter;
        private int ender;
        private int countD;
        
        private bool mirror;
        private bool dynamicLight;
        
        private Vector2 dist;
        private Fader faderDist;

        /// <summary>
        /// Shared across instances, it picks which of four wreck sprites the next generator uses.
        /// </summary>
        public static int counter = 0;

        #region Effect
        private Vector2 effectPos;
        private BaseEf ef;
        private Rectangle rectDamaged;
        private Vector2 posDamaged;
        private bool damaged = false;
        private Fader damageFader;
        private SpriteEffects damageEffect;
        private Color damageColor;
        #endregion

        PoliceBossMain main;
        int numberDmg;
        PoliceBossMain boss;

        private Geometry rectus;
        private Vector2 porshenDistance;
        private Vector2 lineDistance;
        private bool impulse;
        private Fader porshenFader;
        private Fader lineFader;
        private Fader lightFader;
        private float miliseconds;
        private Fader glowFader;
        public bool working;
        private float t;
        private float timeron;

        /// <summary>
        /// Collision stays off until StartGenerator. The geometry rectangle is registered with the
        /// static enemy manager here.
        /// </summary>
        public PoliceBossGenerator(Vector2 setposition, float pause, bool mirror, bool dynamicLight, Vector2 dist, PoliceBossMain main, int numberDmg, PoliceBossMain boss)
            : base(Core.Level.StaticBulletManager, setposition, Vector2.Zero)
        {
            this.boss = boss;
            this.numberDmg = numberDmg;
            this.main = main;
            counter++;
            
            this.mirror = mirror;
            this.dynamicLight = dynamicLight;

            texture = Core.Level.bossTexture;

            faders = new List<Fader>();

            Scale = Game1.Scaler1600;

            isGeometryCollisioned = false;
            
            #region Gears
            starter = (int)BasicLevelTexture.Humans.PoliceBoss_Generator_DynamicLights;
            ender = (int)BasicLevelTexture.Humans.PoliceBoss_Generator_Porshen;
            countD = ender - starter;
            gears = new List<ShipGears>();
            for (int i = 0; i <= countD; i++)
            {
                gears.Add(new ShipGears());
                
                // FlipY is set before each lookup, so every part of a mirrored unit is read
                // flipped.
                if (mirror)
                    BasicLevelTexture.FlipY = true;

                // Enum arithmetic walks consecutive atlas entries; the GetLast* getters return
                // data for the entry just looked up, so they must follow GetHumans.
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)i + starter);
                gears[i].DefaultPosition =
                    BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }

            Width = (int)(gears[3].source.Width * Game1.Scaler1600);
            Height = (int)(gears[3].source.Height * Game1.Scaler1600);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            rectus = new OnlyRect(position, Vector2.Zero, Width, Height);
            Core.Level.StaticEnemyManager.geometries.Add(rectus);
            rectus.leftRect = false;
            porshenFader = new Fader();
            porshenFader.slowSoft = true;
            porshenFader.waitPause = pause;
            porshenFader.Alpha = 1f;
            faders.Add(porshenFader);
            lineFader = new Fader();
            lineFader.waitPause = pause;
            faders.Add(lineFader);
            lightFader = new Fader();
            lightFader.waitPause = pause;
            faders.Add(lightFader);
            spellPower = 1f;
            porshenDistance = new Vector2(0, 11) * Game1.Scaler1600;
            lineDistance = new Vector2(0, 55) * Game1.Scaler1600;
            impulse = false;
            glowFader = new Fader();
            faders.Add(glowFader);
            // Random starting alpha keeps several generators from glowing in step.
            glowFader.Start(0.001f, true, 0);
            glowFader.Alpha = (Helper.Rand(0, 1f));
            if (mirror)
            {
                // Negating the travel vectors makes the piston and line move the opposite way on a
                // mirrored unit.
                porshenDistance *= -1f;
                lineDistance *= -1f;
                gears[3].source = new Rectangle(
                    517, 419,
                    52, 70);
                gears[6].source = new Rectangle(
                    574, 462,
                    19, 25);

            }

            #endregion

            #region Move
            this.dist = dist;
            faderDist = new Fader();
            faders.Add(faderDist);
            #endregion

            #region Damage
            Health = 115;
            isCollisioned = false;
            damageFader = new Fader();
            faders.Add(damageFader);
            #region Effect
            // Keeps the wreck variant in 0..3. The first four generators take offsets 1, 2, 3,
            // then 4 wraps to 0; the fifth takes 1 again.
            if (counter > 3)
                counter = 0;
            starter = (int)BasicLevelTexture.Humans.PoliceBoss_Generator_Dead1;
            rectDamaged = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)starter + counter);
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;
            effectPos = BasicLevelTexture.additionalPos * Scale;
            damageColor = Color.White;
            // Mirrored wrecks are flipped, darkened to 70% brightness while kept fully opaque,
            // drawn without the atlas placement offset, and have their effect Y reflected across
            // the sprite width.
            if (mirror)
            {
                damageEffect = SpriteEffects.FlipVertically;
                damageColor = Color.White * 0.7f;
                damageColor.A = 255;
                posDamaged = Vector2.Zero;
                effectPos.Y = rectDamaged.Width * Game1.Scaler1600 - effectPos.Y;
            }
            #endregion
            #endregion
            
            //Освещение
            lightingsRectList = new List<Rectangle>();
            lightingsRectList.Add(boundRect);

            lightingsRectPosList = new List<Vector2>();
            lightingsRectPosList.Add(new Vector2(15, 0) * Game1.Scaler1600);
        }
        #region Generator Controls
        /// <summary>
        /// Does nothing if the unit is already running. The slide fader waits 1000 ms longer than
        /// the piston, so the piston starts moving before the unit slides out.
        /// </summary>
        public void StartGenerator(float pause)
        {
            if (!working)
            {
                working = true;
                porshenFader.Start(0.0075f,true,50);
                porshenFader.waitPause = pause;
                faderDist.Start(0.001f);
                faderDist.waitPause = pause + 1000;
                isCollisioned = true;
                rectus.leftRect = false;
            }
        }
        /// <summary>
        /// Alpha is saved before StopOut and written back afterwards, so the piston restarts its
        /// fade from where it was. leftRect is raised only if the unit has not begun its death
        /// cross-fade.
        /// </summary>
        public void StopGenerator()
        {
            if (working)
            {
                working = false;
                t = porshenFader.Alpha;
                porshenFader.StopOut();
                porshenFader.Alpha = t;
                porshenFader.Start(0.005f);
                porshenFader.waitPause = 0f;
                faderDist.FadeOut(1000);
                isCollisioned = false;
                if (damageFader.Alpha == 0)
                    rectus.leftRect = true;
            }
        }
        #endregion
        #region Update
        
        /// <summary>
        /// Advances each fader by the miliseconds field that Update last stored, so Update must
        /// have run at least once for time to pass; sp becomes the speed used by the explosion
        /// effects.
        /// </summary>
        public void UpdateAllTime(float milseconds, Vector2 sp)
        {
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);

            speed = sp;
        }

        /// <summary>
        /// Flashes the boss body unless its hit flash is already running, then applies the base hit
        /// handling.
        /// </summary>
        public override void AdditionalHit()
        {
            if (!boss.hitFader.inHit)
                boss.hitFader.Start(0.0075f, false, 0, 0, 0, 1f);
            base.AdditionalHit();
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            #region Oidden Shit
            miliseconds = dts * 1000;

            // calcRectLt builds the rectangle without position, and that local copy is stored for
            // lighting. UpdateBoundRect then rebuilds it in world space for collision. Swapping
            // these steps would put a world rectangle into the lighting list.
            calcRectLt();
            lightingsRectList[0] = boundRect;

            UpdateBoundRect();

            // An impulse fires once per piston peak. The line fader restarts from 0, and the
            // impulse ends when it reaches exactly 1.
            if (porshenFader.Alpha > 0.8f &&
                !impulse && porshenFader.inHit)
            {
                impulse = true;
                lineFader.Alpha = 0;
                lineFader.Start(0.0035f);
                lightFader.Start(0.5f,false,200);
            }
            if (impulse && lineFader.Alpha == 1)
            {

                impulse = false;
                lineFader.StopOut();
            }

            // Offsets scale with fader alpha. For example, at piston alpha 0.5 the piston sits
            // half of 11 scaled units from rest, and the line parts sit up to 55 scaled units
            // away.
            gears[6].position = porshenDistance * porshenFader.Alpha;
            gears[4].position = lineDistance * lineFader.Alpha;
            gears[0].position = lineDistance * lineFader.Alpha;

            // Gears 1 and 2 cross-fade, so their brightness always sums to full white.
            gears[1].color = Color.White * glowFader.Alpha;
            gears[2].color = Color.White * (1 - glowFader.Alpha);

            if (impulse)
            {
                gears[4].isDrawable = true;
                gears[0].isDrawable = true;
            }
            else
            {
                gears[4].isDrawable = false;
                gears[0].isDrawable = false;
            }
            
            // Without dynamic lighting the moving light part stays hidden even during an impulse.
            if (!dynamicLight)
                gears[0].isDrawable = false;
            
            #region Geometry SO lame
            // leftRect clears itself once the unit has been fully retracted for 1000 ms, counted
            // from when faderDist reaches 0.
            if (rectus.leftRect && faderDist.Alpha == 0)
            {
                timeron += miliseconds;
                if (timeron >= 1000)
                {
                    rectus.leftRect = false;
                    timeron = 0;
                }
            }
            #endregion
            #endregion
        }
        #endregion
        #region Some Draw
        /// <summary>
        /// Left empty; the unit is rendered through DrawBoss0 and DrawLights.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
        }
        #endregion
        #region Wat Imp
        /// <summary>
        /// Only dist.Y moves the rectangle. With dist.Y of 100 and faderDist at 0.5, the box sits
        /// 50 units below the body's atlas position.
        /// </summary>
        public override void UpdateBoundRect()
        {

            boundRect.X = (int)(position.X + gears[3].DefaultPosition.X);
            boundRect.Y = (int)(position.Y + gears[3].DefaultPosition.Y + dist.Y * faderDist.Alpha);

            rectus.position.X = boundRect.X;
            rectus.position.Y = boundRect.Y;
        }
        /// <summary>
        /// Same as UpdateBoundRect but without position, giving the rectangle relative to the unit
        /// for lighting.
        /// </summary>
        public void calcRectLt()
        {
            boundRect.X = (int)(gears[3].DefaultPosition.X);
            boundRect.Y = (int)(gears[3].DefaultPosition.Y + dist.Y * faderDist.Alpha);
            rectus.position.X = boundRect.X;
            rectus.position.Y = boundRect.Y;
        }

        public void DrawBoss0()
        {

            // Until the damage fader is full, body parts are drawn from the last index down to 3,
            // fading by 1 - damage alpha as the wreck sprite fades in by damage alpha.
            if (damageFader.Alpha != 1)
                for (int i = gears.Count - 1; i >= 3; i--)
                    if (gears[i].isDrawable)
                        Game1.spriteBatch.Draw(texture, (gears[i].position + gears[i].DefaultPosition + position + dist * faderDist.Alpha),
                                               gears[i].source, gears[i].color * (1 - damageFader.Alpha),
                            gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0);
            if (damageFader.Alpha != 0)
                Game1.spriteBatch.Draw(texture, posDamaged + position + dist * faderDist.Alpha + gears[3].DefaultPosition,
                                            rectDamaged, damageColor * damageFader.Alpha,
                                            0, Vector2.Zero, Scale, damageEffect, 0);

            if (damageFader.Alpha != 1)
            {
                for (int i = 0; i < gears.Count; i++)
                {
                    // Prepares one flash entry per gear, including the light parts, without
                    // rotation, so DrawFlash covers the whole unit.
                    listOfDrawFlash[i].Init(texture,
                                           gears[i].position + gears[i].DefaultPosition + position + dist * faderDist.Alpha,
                                           gears[i].source, 0, Scale, gears[i].origin, SpriteEffects.None);
                }
                DrawFlash(gears.Count, 2);
            }
        }


        public void DrawLights()
        {
            // Lights draw only while alive, and parts that are hidden or fully transparent are
            // skipped.
            if (IsAlive)
             for (int i = 0; i <3; i++)
                if (gears[i].isDrawable && gears[i].color.A > 0)
                   Game1.spriteBatch.Draw(texture, (gears[i].position + gears[i].DefaultPosition + position + dist * faderDist.Alpha),
                                          gears[i].source, gears[i].color,
                        gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0);
        }

        #endregion
        #region ImpDie
        /// <summary>
        /// Clears leftRect, starts this unit's damage overlay on the main boss after a 100 ms
        /// pause, shakes the screen, and spawns explosions at a body offset that is mirrored and
        /// rotated 180 degrees for flipped units. Clearing IsAlive stops DrawLights, and starting
        /// damageFader begins the wreck cross-fade in DrawBoss0.
        /// </summary>
        private void Exp()
        {
            rectus.leftRect = false;
            main.damages[numberDmg].fader.Start(0.005f);
            main.damages[numberDmg].fader.waitPause = 100;
            Game1.PostEffect.shake.CreateShake(0.1f,3f,0.1f, 1.5f,5);
            float r =0;
            if (mirror)
                r = 180;
            Vector2 m = new Vector2(15,15)* Game1.Scaler1600;
            if (mirror)
                m = new Vector2(10, -15) * Game1.Scaler1600;
            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(m + position, speed, 1.1f, 
                (int)Helper.Rand(3,5), false, r, false);


           
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeGeomBack, m + position, speed, 1.2f, EffectManager.EffectProfile.Robots);
            IsAlive = false;
            damageFader.Start(0.005f);
        }

        /// <summary>
        /// A normal kill and a crash kill share the same explosion sequence.
        /// </summary>
        public override void Die()
        {
            Exp();
        }

        public override void DieByCrash()
        {
            Exp();
        }

        /// <summary>
        /// Marks the unit dead with no explosion and no wreck fade, so DrawBoss0 keeps drawing the
        /// intact body.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
        }
        #endregion
    }
}
