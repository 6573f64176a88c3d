/*
 * Builds and runs the boss core scene: eleven sprite parts, three sliding gates, six lightning
 * emitters, a central sphere, and the static collision rectangles it adds to
 * StaticEnemyManager.geometries. Each Update works out the gate sprite offsets, cropped heights
 * and collision rects from the three gate faders. It then lets the core take damage only while all
 * gates are more than half open. When the core's hpLeft reaches zero, Hit closes the gates one
 * after another, replaces the core geometry, raises lightning power and reports to CoreBossScript.
 * Draw places the sphere and additive lights between the outer gears and the gate sprites.
 */
using System.Collections.Generic;
using GameTest.Utlities;
using GameTest.Core;
using static GameTest.Core.Level;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class CoreBossCore
    {
        Rectangle white = new Rectangle(337, 188, 15, 17);
        Rectangle main;
        List<ShipGearsHard> Gears;
        float Scale;

        /// <summary>
        /// Full unscaled gate height; Update crops each gate's source to defaultGateH * (1 -
        /// Alpha), so Alpha 1 leaves a height of 0.
        /// </summary>
        int defaultGateH = 165;
        /// <summary>
        /// Starts at 5000, so the first gate hold can happen after 1000 ms more of updates instead
        /// of a full 6000.
        /// </summary>
        float blockTimer = 5000;
        List<Fader> faders;
        public Fader[] gateFader;

        Vector2 geomPos = new Vector2(125, 85) * Game1.Scaler1600;
        CoreBossGeomCore geomRect;
        CoreBossScript script;

        Vector2 blackPos = new Vector2(142, 74) * Game1.Scaler1600;
        Vector2 blackScale = new Vector2(11, 11) * Game1.Scaler1600;

        OnlyRect[] gateRects;
        /// <summary>
        /// Cooldown in ms counted down by Update and set to 5000 by Hit, which does nothing while
        /// it is above zero; it keeps going negative between hits, and only its sign matters.
        /// </summary>
        public float timerStop = 0;
        List<CoreBossLighting> lightingList;
        public Vector2 position;
        public CoreBossSphere sphere;
        Vector2 gateDist;
        public CoreBossCore(Vector2 pos,CoreBossScript script)
        {
            this.script = script;
            
            position = pos;
            faders = new List<Fader>();
            Gears = new List<ShipGearsHard>();
            // Sprite ids 731 to 741; parts 3 to 5 are the gates and parts 6 to 9 are tinted by the
            // lights in Update.
            int enemiesnum = 731;
            Scale = Game1.Scaler1600;
            for (int i = 0; i < 11; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + enemiesnum));
                // GetLastPlacement and GetLastOrigin take no argument and are read right after
                // GetRobots, so they must stay after that call for each part.
                Gears[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }

            lightingList = new List<CoreBossLighting>();
            // Lights 0 to 3 sit on gears 6 to 9, the same gears their outPower tints in Update;
            // lights 4 and 5 are offset from gear 6.
            lightingList.Add(new CoreBossLighting(position + Gears[6].DefaultPosition + new Vector2(3, 3) * Game1.Scaler1600));
            lightingList[0].rotation = (float)Helper.DegreeToRadians(-90);

            lightingList.Add(new CoreBossLighting(position + Gears[7].DefaultPosition + new Vector2(0, 0) * Game1.Scaler1600));
            lightingList[1].rotation = (float)Helper.DegreeToRadians(0);

            lightingList.Add(new CoreBossLighting(position + Gears[8].DefaultPosition + new Vector2(3, -2) * Game1.Scaler1600));
            lightingList[2].rotation = (float)Helper.DegreeToRadians(180);

            lightingList.Add(new CoreBossLighting(position + Gears[9].DefaultPosition + new Vector2(-2, -2) * Game1.Scaler1600));
            lightingList[3].rotation = (float)Helper.DegreeToRadians(90);

            lightingList.Add(new CoreBossLighting(position + Gears[6].DefaultPosition + new Vector2(45, 0) * Game1.Scaler1600));
            lightingList[4].rotation = (float)Helper.DegreeToRadians(-45);

            lightingList.Add(new CoreBossLighting(position + Gears[6].DefaultPosition + new Vector2(45, 120) * Game1.Scaler1600));
            lightingList[5].rotation = (float)Helper.DegreeToRadians(135);



            sphere = new CoreBossSphere(position+new Vector2(185,160)*Game1.Scaler1600);

            // Four stepped rows of collision above and four mirrored rows below; only the offsets
            // are multiplied by Scaler1600 here.
            StaticEnemyManager.geometries.Add(new OnlyRect(position+new Vector2(157,0)*Game1.Scaler1600, Vector2.Zero, 140, 23));
            StaticEnemyManager.geometries.Add(new OnlyRect(position + new Vector2(68, 21) * Game1.Scaler1600, Vector2.Zero, 228, 22));
            StaticEnemyManager.geometries.Add(new OnlyRect(position + new Vector2(19, 40) * Game1.Scaler1600, Vector2.Zero, 274, 22));
            StaticEnemyManager.geometries.Add(new OnlyRect(position + new Vector2(5, 60) * Game1.Scaler1600, Vector2.Zero, 292, 22));

            StaticEnemyManager.geometries.Add(new OnlyRect(position+new Vector2(158,300) * Game1.Scaler1600, Vector2.Zero, 140, 23));
            StaticEnemyManager.geometries.Add(new OnlyRect(position + new Vector2(63, 278) * Game1.Scaler1600, Vector2.Zero, 228, 22));
            StaticEnemyManager.geometries.Add(new OnlyRect(position + new Vector2(19, 258) * Game1.Scaler1600, Vector2.Zero, 274, 22));
            StaticEnemyManager.geometries.Add(new OnlyRect(position + new Vector2(7, 236) * Game1.Scaler1600, Vector2.Zero, 292, 22));


            gateFader = new Fader[3];
            gateRects = new OnlyRect[3];
            for (int i = 0; i < 3; i++)
            {
                gateFader[i] = new Fader();
                faders.Add(gateFader[i]);
                // Each gate rect starts 15 scaled units right of its gear and is as tall as a
                // closed gate; Update resizes and moves it every frame.
                gateRects[i] = new OnlyRect(Gears[3+i].DefaultPosition + position+new Vector2(15,0)*Game1.Scaler1600, Vector2.Zero, 20, 165);
                StaticEnemyManager.geometries.Add(gateRects[i]);
            }
            // Slide distance at Alpha 1, equal to defaultGateH, so the slide offset and the crop
            // of the source grow by the same amount.
            gateDist = new Vector2(0,165)*Game1.Scaler1600;
            CreateGeom();
        }

        /// <summary>
        /// number indexes gateFader and must be 0, 1 or 2.
        /// </summary>
        public void OpenCoreGate(int number)
        {
            gateFader[number].Start(0.001f);
        }
        public void CloseCoreGate(int number)
        {
            gateFader[number].FadeOut(1000);
        }

        public void Update(float miliseconds)
        {
            timerStop -= miliseconds;

            // Reads each gate's Alpha before the faders update below, so the geometry lags by one
            // frame. Example: Alpha 0.5 gives an offset of 82.5 scaled units, a source height of
            // (int)(165 * 0.5) = 82, and a collision height of 82 * Scaler1600 + 1.
            for (int i = 0; i < 3; i++)
            {
                Gears[3 + i].position = gateDist * gateFader[i].Alpha;
                Gears[3 + i].source.Height = (int)(defaultGateH * (1 - gateFader[i].Alpha));
                gateRects[i].BoundRectLeft.Height = (int)(Gears[3 + i].source.Height*Game1.Scaler1600) + 1;
                gateRects[i].position.Y = Gears[3 + i].DefaultPosition.Y + Gears[3 + i].position.Y + position.Y;
            }

            // After blockTimer reaches 6000, the first frame in which all three gates sit exactly
            // at Alpha 1 gives each a 2500 ms waitPause and restarts the count, so this hold
            // happens at most once per 6000 ms.
            if (blockTimer >= 6000)
            {
                if (gateFader[0].Alpha == 1 && gateFader[1].Alpha == 1 && gateFader[2].Alpha == 1)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        gateFader[i].waitPause = 2500;
                    }
                    blockTimer = 0;
                }
            }
            else
                blockTimer += miliseconds;

            // Large values, such as the 999999 or 150000000 that CoreBossGeomCore sets, are cut to
            // 1, so any damage of at least 1 calls Hit. While any gate is at 0.5 or less, hp is
            // forced to 1e18.
            if (gateFader[0].Alpha > 0.5f && gateFader[1].Alpha > 0.5f && gateFader[2].Alpha > 0.5f)
            {
                if (geomRect.hpLeft > 5000)
                    geomRect.hpLeft = 1;
                if (geomRect.hpLeft <= 0)
                    Hit();
            }
            else
                geomRect.hpLeft = 1000000000000000000;

            // outPower can reach 5/3, so this factor can go above 1.
            for (int i = 0; i < 4; i++)
                Gears[6 + i].color = Color.White * (lightingList[i].outPower * 2);

            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);

            for (int i = 0; i < lightingList.Count; i++)
                lightingList[i].Update(miliseconds);

            sphere.Update(miliseconds);
        }

        public void Hit()
        {
            if (timerStop <= 0)
            {
                timerStop = 5000;
                // Shake and bloom are skipped in BossState.STATE4; the rest of the hit still
                // happens.
                if(script.State!=BossState.STATE4)
                {
                    Game1.PostEffect.shake.CreateShake(1, 9, 1f, 2);
                    Game1.PostEffect.bloom.BloomFadeInFadeOut(1, 15, 1f, 2);
                }
                for (int i = 0; i < 3; i++)
                {
                    gateFader[i].FadeOut(250);
                    // waitPause of 0, 250 and 500 ms makes the three gates close one after
                    // another.
                    gateFader[i].waitPause = i*250;
                }
                // geomRect now points to a fresh core with its own 3500 ms guard; the previous one
                // stays in the shared geometries list.
                CreateGeom();
                for (int i = 0; i < lightingList.Count; i++)
                {
                    // power grows by 0.25 per hit with no cap, so bolts fire more often as hits
                    // add up; PewFader adds a burst on top.
                    lightingList[i].power +=0.25f;
                    lightingList[i].PewFader.Start(0.005f,false,3,0,0,1f,0.001f);
                }
                script.CoreHit();
            }
        }

        void CreateGeom()
        {
            // Each call adds another entry to StaticEnemyManager.geometries and repoints geomRect,
            // which Update reads for hpLeft.
            geomRect = new CoreBossGeomCore(position+geomPos);
            StaticEnemyManager.geometries.Add(geomRect);
        }

        public void Draw()
        {

            // Black backdrop behind the sphere: the white source rect tinted Black and stretched
            // by blackScale.
            Game1.spriteBatch.Draw(Level.bossTexture,
                blackPos + position,
                    white, Microsoft.Xna.Framework.Color.Black, 0,
                    Vector2.Zero,
                    blackScale,
                    SpriteEffects.None, 0);

                // Parts are drawn from index 10 down to 0, so lower indices end up on top.
                for (int i = Gears.Count - 1; i >= 0; i--)
                {

                    if (Gears[i].isDrawable)
                    {


                        // The sphere and lights are drawn just before gear 3, so they appear over
                        // gears 10 to 4 and under gears 3 to 0. The caller must have begun the
                        // batch, and it is left begun with Deferred AlphaBlend, which may not
                        // match the caller's settings.
                        if (i == 3)
                        {
                            sphere.Draw();

                            Game1.spriteBatch.End();
                            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                            for (int j = 0; j < lightingList.Count; j++)
                                lightingList[j].Draw();

                            Game1.spriteBatch.End();
                            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                        }

                        Game1.spriteBatch.Draw(Level.bossTexture,
                            Gears[i].DefaultPosition + position + Gears[i].position,
                            Gears[i].source, Gears[i].color, Gears[i].rotation,
                            Gears[i].origin,
                            Gears[i].Scale,
                            Gears[i].spriteEffects, 0);

                    }
                }



        }



    }
}
