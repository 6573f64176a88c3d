/*
 * Draws a scrolling parallax city backdrop made of building silhouettes, sky shapes and small
 * cars, with optional fog smoke. Sprites are DrawBlock objects kept in per-layer lists. Update
 * spawns new blocks at the right edge on timers, moves every block by the level scroll times its
 * layer factor, and drops blocks that leave the screen. DrawBtm then draws the layers in index
 * order, each followed by any fog effects stored under the same index. The constructor runs Update
 * many times under a fixed scroll so the scene starts already populated.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.Core;
using GameTest.Utlities;
using System.Collections.Generic;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Player;
using GameTest.BackGroundManager;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class CityMid : HardDecoration
    {
        Rectangle main = new Rectangle();
        /// <summary>
        /// Fixed seed 1, so the private Rand helper yields the same sequence for each new instance.
        /// </summary>
        Random random = new Random(1);
        public static bool Top = false;  
        List<Fader> faders = new List<Fader>();
        /// <summary>
        /// Outer index is the layer, and DrawBtm issues draws in index order. Layers 1, 3 and 4
        /// receive cars; layers 0, 2, 4 and 7 to 17 receive timer-spawned scenery.
        /// </summary>
        List<List<DrawBlock>> blocks;
        /// <summary>
        /// One spawn counter per layer, advanced by scrolled distance in Update. Indices without a
        /// case in the switch only drift and never spawn.
        /// </summary>
        List<float> timers;

        /// <summary>
        /// Kept in unscaled design units: it is added to spawn positions before DrawBlock
        /// multiplies them by Game1.SCALE.
        /// </summary>
        Vector2 OFFSETALL;

        Vector2 offsetcar;
        Vector2 offsetback1;
        Vector2 offsetback2;
        Vector2 offsetback3;
        Vector2 offsetmid1;
        Vector2 offsetmid2;
        /// <summary>
        /// Unlike the per-layer offsets, this one is static and already multiplied by Game1.SCALE.
        /// </summary>
        public static Vector2 offsetOut1;

        bool fog;

        List<Rectangle> frontSource;
        List<Rectangle> skySource;
        Rectangle backSource1;
        Rectangle backSource2;
        Rectangle frontSource1;
        Rectangle frontSource2;
        Rectangle frontSource3;

        Rectangle tmpRect;

        float darknees;
        float speeder;
        float scaler;

        bool start = false;

        /// <summary>
        /// Static, so it is shared across instances; the constructor resets it. Sky spawns in cases
        /// 7 to 10 all toggle it, so those layers alternate their picks between each other.
        /// </summary>
        static int sky = 0;

        float timerSmoke1 = 0;
        float timerSmoke2 = 0;
        Vector2 spawn;

        List<Rectangle> cars;
        float carTimer1 = 0;
        float carTimer2 = 0;
        float carTimer3 = 0;
        float carTimer4 = 0;

        /// <summary>
        /// Fog effects grouped by layer index so DrawBtm can draw them right after that layer's
        /// blocks. The constructor creates 21 lists, one more than blocks.
        /// </summary>
        List<List<BaseEf>> effects;

        public class DrawBlock
        {
            public Rectangle rect;
            public Vector2 origin;
            public SpriteEffects effect;
            public float speed;
            public Vector2 position;
            public float Scale;
            public bool IsActive;
            public Color color;
            public float speedV;
            public Texture2D texture;

            /// <summary>
            /// Moves the anchor from the bottom-left corner to the middle of the left edge, so for
            /// cars the lane Y is the car's centre line.
            /// </summary>
            public void MidOrigin()
            {
                origin.X = 0;                                
                origin.Y = rect.Height/2;
            }

            /// <summary>
            /// Screen-space culling bounds; a block crossing either one is marked inactive.
            /// </summary>
            float left = -500 * Game1.Scaler1600;
            float right = 1900 * Game1.Scaler1600;

            /// <summary>
            /// Position and Scale are multiplied by Game1.SCALE here, so callers pass design units.
            /// darknees goes to Color's float constructor, which works on 0 to 1, so the default
            /// 255 clamps to full brightness while 0.65 darkens the sprite.
            /// </summary>
            public DrawBlock(Rectangle rect, Vector2 position, float speed, float Scale, float darknees = 255)
            { 
                IsActive = true;
                this.position = position *Game1.SCALE;
                this.rect = rect;
                // The stored speed is the layer's parallax factor against the level scroll; e.g.
                // 0.25 is stored as 0.2.
                this.speed = speed * 0.8f;
                origin.X = 0;
                // Bottom-left origin: position marks where the sprite's base sits, so buildings
                // stand on the given Y.
                origin.Y = rect.Height;
                this.Scale = Scale * Game1.SCALE;
                color = new Color(darknees, darknees, darknees, 255);
                texture = Level.CityTexture2;
            }

            public void Update(float miliseconds)
            {
                // speedV is the block's own horizontal velocity (used by cars), added on top of
                // the scroll movement.
                if (speedV!=0) position.X += speedV * miliseconds;
                // Scroll movement: with additionalSpeedVect.X = -0.2 and stored speed 0.2, a 16 ms
                // frame moves the block -0.64 px.
                position += Level.additionalSpeedVect * speed * miliseconds;
                // The first test uses the right edge (position plus scaled width). CityMid.Update
                // removes inactive blocks in the same frame.
                if ((position.X + rect.Width * Scale) < left) { IsActive = false; }
                if ((position.X - rect.Width * Scale) > (right)) { IsActive = false; }
            }

            public void Draw()
            {
                // Every block uses layerDepth 0, so stacking comes from the call order in DrawBtm.
                Game1.spriteBatch.Draw(texture, position, rect, color, 0, origin, Scale, effect, 0);
            }
        }

        public CityMid(Vector2 pos,int subType) : base(pos, Vector2.Zero, subType)
        {
            // Level 15 and its +1000 variant shift all layers 200 design units down; level 16 uses
            // no shift. On other levels the instance offsets stay zero, but the static offsetOut1
            // keeps whatever value it last had.
            if (PlayerVariables.currentLvl == 15 || PlayerVariables.currentLvl == 15 + 1000)
            {
                offsetOut1 = new Vector2(0, 200) * Game1.SCALE;
                OFFSETALL = new Vector2(0, 200 );
                offsetcar = new Vector2(0, 0) + OFFSETALL;
                offsetback1 = new Vector2(0, 0) + OFFSETALL;
                offsetback2 = new Vector2(0, 0) + OFFSETALL;
                offsetback3 = new Vector2(0, 0) + OFFSETALL;
                offsetmid1 = new Vector2(0, 0) + OFFSETALL;
                offsetmid2 = new Vector2(0, 0) + OFFSETALL;
            }

            if (PlayerVariables.currentLvl == 16 || PlayerVariables.currentLvl == 16 + 1000)
            {
                offsetOut1 = new Vector2(0, 0) * Game1.SCALE;
                OFFSETALL = new Vector2(0, 0);
                offsetcar = new Vector2(0, 0) + OFFSETALL;
                offsetback1 = new Vector2(0, 0) + OFFSETALL;
                offsetback2 = new Vector2(0, 0) + OFFSETALL;
                offsetback3 = new Vector2(0, 0) + OFFSETALL;
                offsetmid1 = new Vector2(0, 0) + OFFSETALL;
                offsetmid2 = new Vector2(0, 0) + OFFSETALL;
            }
            
            sky = 0;
            // zSpeed is set to 0 on the base decoration.
            zSpeed = 0;
            
            // The 6 is only a capacity hint; the loop below adds 20 layers.
            blocks = new List<List<DrawBlock>>(6);

            timers = new List<float>();

            effects = new List<List<BaseEf>>();
            effects.Add(new List<BaseEf>());

            for (int i = 0; i < 20; i++)
            {
                blocks.Add(new List<DrawBlock>(35));
                // 9999999 exceeds every spawn threshold, so each layer that has a rule spawns on
                // its first Update.
                timers.Add(9999999f);
                effects.Add(new List<BaseEf>());
            }

            faders = new List<Fader>();

            // These rectangles index Level.CityTexture2, the texture DrawBlock uses by default.
            // Sky rectangles are used with Level.CitySkyTexture, which Update assigns after
            // creating those blocks.
            backSource1 = Helper.FixFlickRect(new Rectangle(1046, 17, 171, 655));
            backSource2 = Helper.FixFlickRect(new Rectangle(1235, 211, 303, 461));

            frontSource1 = Helper.FixFlickRect(new Rectangle(0, 0, 277, 672));
            frontSource2 = Helper.FixFlickRect(new Rectangle(277, 227, 301, 445));
            frontSource3 = Helper.FixFlickRect(new Rectangle(593, 296, 440, 376));
            
            frontSource = new List<Rectangle>();
            frontSource.Add(frontSource1);
            frontSource.Add(frontSource2);
            frontSource.Add(frontSource3);


            skySource = new List<Rectangle>();
            skySource.Add(Helper.FixFlickRect(new Rectangle(0, 0, 525, 149)));
            skySource.Add(Helper.FixFlickRect(new Rectangle(0, 166, 578, 184)));
            skySource.Add(Helper.FixFlickRect(new Rectangle(544, 10, 285, 139)));
            skySource.Add(Helper.FixFlickRect(new Rectangle(590, 181, 279, 130)));


            // Car sprites; each spawn picks one at random.
            cars = new List<Rectangle>();
            cars.Add(Helper.FixFlickRect(new Rectangle(632, 25, 47, 20)));
            cars.Add(Helper.FixFlickRect(new Rectangle(683, 35, 29, 11)));
            cars.Add(Helper.FixFlickRect(new Rectangle(718, 36, 26, 9)));
            cars.Add(Helper.FixFlickRect(new Rectangle(638, 51, 24, 11)));
            cars.Add(Helper.FixFlickRect(new Rectangle(667, 51, 24, 10)));
            cars.Add(Helper.FixFlickRect(new Rectangle(700, 52, 24, 10)));
            cars.Add(Helper.FixFlickRect(new Rectangle(633, 69, 91, 22)));
            cars.Add(Helper.FixFlickRect(new Rectangle(638, 94, 74, 12)));
            cars.Add(Helper.FixFlickRect(new Rectangle(717, 96, 27, 9)));
            cars.Add(Helper.FixFlickRect(new Rectangle(637, 113, 75, 12)));
            cars.Add(Helper.FixFlickRect(new Rectangle(717, 115, 26, 9)));

            // Warm-up: start switches smoke spawning to random X positions, and the scroll is
            // forced to -0.2 times Scaler1600 so scenery spreads across the screen before the
            // first real frame.
            start = true;
            var tmpVect = Level.additionalSpeedVect;
            Level.additionalSpeedVect = new Vector2(-0.2f, 0)* Game1.Scaler1600;
            // 150 ticks of 1000 ms. Each tick raises every layer timer by 1000 * 0.2 = 200. Layer
            // 0 spawns on tick 1, resets to 0, and passes 26200 again at 26400, on tick 133. Car
            // timers gain 1000 per tick, which always crosses lane 1's 950 threshold.
            for (int i = 0; i < 150; i++)
            {
                Update(1000);
            }
            start = false;
            // Restores the real scroll so the warm-up value does not leak into the level.
            Level.additionalSpeedVect = tmpVect;

            if (fog)
            if (Game1.Graphics>2)
            for (int i = 0; i < 7; i++)
            {
                    spawn = new Vector2(300*i, Rand(100f, 350f)) * Game1.Scaler1600;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FogSmoke, spawn, Rand(60f, 70f), new Color(161, 115, 130));
                    Game1.effectManager.GetLastCreated().speedLevelKoef = Rand(0.4f, 0.55f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(199);
                Game1.effectManager.GetLastCreated().StopDrawCurrentParticles();
                effects[11].Add(Game1.effectManager.GetLastCreated());
            }

            if (fog)
            for (int i = 0; i < 7; i++)
            {
                spawn = new Vector2(300 * i, Rand(100f, 350f)) * Game1.Scaler1600;
                    if (Game1.Graphics > 1)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FogSmoke, spawn, Rand(60f, 70f), new Color(161, 115, 130));
                    Game1.effectManager.GetLastCreated().speedLevelKoef = Rand(0.55f, 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                }
            }
        }

        /// <summary>
        /// Scales both bounds by 1000, truncates them and takes random.Next (upper bound
        /// exclusive), giving [min, max) in 0.001 steps. Bounds may be given in either order.
        /// Rand(0, 3) gives 0 to 2.999.
        /// </summary>
        private float Rand(float x, float y) { if (y < x) return (float)(random.Next((int)(y * 1000), (int)(x * 1000)) / 1000f); else return (float)(random.Next((int)(x * 1000), (int)(y * 1000)) / 1000f); }

        public override void Update(float miliseconds)
        {
            // Car timers count real milliseconds, unlike the layer timers, so traffic keeps coming
            // even when the scroll stops.
            carTimer1 += miliseconds;
            carTimer2 += miliseconds;
            carTimer3 += miliseconds;
            carTimer4 += miliseconds;

            // Far lane on layer 1 spawns a pair: one entering at X 1400 and driving left, and one
            // mirrored car entering at -100 and driving right more slowly. The explicit grey
            // colour with alpha 230 overrides the tint built from 0.15.
            if (carTimer1 > 950)
            {
                // The timer restarts at a random value instead of 0, which shortens the next
                // interval by up to 150 ms.
                carTimer1 = Helper.Rand(0, 150);

                blocks[1].Add(new DrawBlock(cars[(int)Helper.Rand(0, cars.Count)], new Vector2(1400, 440) + offsetcar, 0.1f, 0.2f, 0.15f));
                blocks[1][blocks[1].Count - 1].effect = SpriteEffects.None;
                blocks[1][blocks[1].Count - 1].MidOrigin();
                blocks[1][blocks[1].Count - 1].speedV = -0.14f * Game1.Scaler1600;
                blocks[1][blocks[1].Count - 1].color = new Color(130, 130, 130, 230);

                blocks[1].Add(new DrawBlock(cars[(int)Helper.Rand(0, cars.Count)], new Vector2(-100, 460) + offsetcar, 0.1f, 0.2f, 0.15f));
                blocks[1][blocks[1].Count - 1].effect = SpriteEffects.FlipHorizontally;
                blocks[1][blocks[1].Count - 1].MidOrigin();
                blocks[1][blocks[1].Count - 1].speedV = 0.06f * Game1.Scaler1600;
                blocks[1][blocks[1].Count - 1].color = new Color(130, 130, 130, 230);
            }

            // Middle lane on layer 3: a single right-to-left car every 2100 ms minus the random
            // restart value.
            if (carTimer2 > 2100)
            {
                carTimer2 = Helper.Rand(0, 750);

                blocks[3].Add(new DrawBlock(cars[(int)Helper.Rand(0, cars.Count)], new Vector2(1400,480) + offsetcar, 0.2f, 0.6f, 0.65f));
                blocks[3][blocks[3].Count - 1].effect = SpriteEffects.None;
                blocks[3][blocks[3].Count - 1].MidOrigin();
                blocks[3][blocks[3].Count - 1].speedV = -0.15f * Game1.Scaler1600;
            }

            // Near lane on layer 4, which also holds case 4 buildings. Cars and buildings share
            // the list and are drawn in insertion order.
            if (carTimer3 > 1600)
            {
                carTimer3 = Helper.Rand(0, 500);

                blocks[4].Add(new DrawBlock(cars[(int)Helper.Rand(0, cars.Count)], new Vector2(-100, 510) + offsetcar, 0.2f, 0.6f, 0.65f));
                blocks[4][blocks[4].Count - 1].effect = SpriteEffects.None;
                blocks[4][blocks[4].Count - 1].MidOrigin();
                blocks[4][blocks[4].Count - 1].speedV = 0.15f * Game1.Scaler1600;
                blocks[4][blocks[4].Count - 1].effect = SpriteEffects.FlipHorizontally;
            }


            // Smoke timers advance only while fog is on and warm-up is over.
            if (fog)
            if (!start)
            {
                timerSmoke1 += miliseconds;
                timerSmoke2 += miliseconds;
            }

               if (timerSmoke1 > 5000)
            {
                    timerSmoke1 = Rand(0f, 500f);
                if (!start)
                    spawn = new Vector2(2200, Rand(100f, 350f) ) * Game1.Scaler1600;
                else
                    spawn = new Vector2(Rand(-100f, 1700f), Rand(100f, 350f)) * Game1.Scaler1600;
                  if (Game1.Graphics > 2)
                { 
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FogSmoke, spawn, Rand(60f, 70f), new Color(161,115,130));
                    Game1.effectManager.GetLastCreated().speedLevelKoef = Rand(0.4f,0.55f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(199);
                    Game1.effectManager.GetLastCreated().StopDrawCurrentParticles();
                    effects[11].Add(Game1.effectManager.GetLastCreated());
                }
            }

               if (timerSmoke2 > 4500)
            {
                timerSmoke2 = Rand(0f, 500f);

                if (!start)
                    spawn = new Vector2(2200, Rand(100f, 350f)) * Game1.Scaler1600;
                else
                    spawn = new Vector2(Rand(-100f, 1700f), Rand(100f, 350f)) * Game1.Scaler1600;
                   if (Game1.Graphics > 1)
                { 
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FogSmoke, spawn, Rand(60f, 70f), new Color(161, 115, 130));
                    Game1.effectManager.GetLastCreated().speedLevelKoef = Rand(0.55f, 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                }
            }


            // After RemoveAt, j-- makes the loop revisit the same index, so the element that
            // shifted into it is not skipped.
            for (int i = 0; i < blocks.Count; i++)
            {
                for (int j = 0; j < blocks[i].Count; j++)
                {
                    blocks[i][j].Update(miliseconds);
                    if (!blocks[i][j].IsActive)
                    {
                        blocks[i].RemoveAt(j);
                        j--;
                    }
                }
            }
            
            for (int i = 0; i < timers.Count; i++)
            {
                // Counters grow with leftward scroll: X / Scaler1600 removes screen scaling, so at
                // X = -0.2 * Scaler1600 a 16 ms frame adds 3.2. Spawns therefore follow distance
                // travelled, pause when scrolling stops, and count back down when the scroll moves
                // right.
                timers[i] -= miliseconds * Level.additionalSpeedVect.X/Game1.Scaler1600;

                switch (i) 
                {
                    case 0:
                        // Cases 0, 2 and 4 reset to exactly 0, so their buildings are evenly
                        // spaced. At the warm-up rate, case 2's 9000 takes 46 ticks.
                        if (timers[i] > 26200)
                        {
                            timers[i] = 0;
                            blocks[i].Add(new DrawBlock(Helper.FixFlickRect(new Rectangle(9, 1241, 1760, 248)), new Vector2(1700, 680)+offsetback1, 0.1f, 1.0f, 255));
                        }
                        break;
                    case 2:
                        if (timers[i] > 9000)
                        {
                            timers[i] = 0;
                            blocks[i].Add(new DrawBlock(Helper.FixFlickRect(new Rectangle(4, 687, 1552, 538)), new Vector2(1700, 850)+offsetback2, 0.2f, 0.8f, 0.85f));
                        }
                        break;
                    case 4:
                        if (timers[i] > 6500)
                        {
                            timers[i] = 0;
                            blocks[i].Add(new DrawBlock(Helper.FixFlickRect(new Rectangle(4, 687, 1552, 538)), new Vector2(1700, 1050)+offsetback3, 0.25f, 1f, 0.75f));
                        }
                        break;

                    case 7:
                        if (timers[i] > 5000)
                        {
                            // The sky and building cases below restart at a random value, which
                            // jitters their spacing.
                            timers[i] = Rand(0f,1000f);
                            // Rand(0, 1) returns 0 to 0.999, so speeder falls in 0.1 to 0.15 and
                            // scaler in 0.6 to 0.8.
                            speeder = (0.1f + 0.05f * Rand(0, 1));
                            scaler = (0.6f + 0.2f * Rand(0, 1));
                            // Toggles between 0 and 1.
                            sky++;
                            if (sky > 1) sky = 0;

                            blocks[i].Add(new DrawBlock(skySource[sky], new Vector2(1700, Rand(200, 400)), speeder, scaler, 200));
                            blocks[i][blocks[i].Count - 1].texture = Level.CitySkyTexture;
                        }
                        break;
                    case 8:
                        if (timers[i] > 5000)
                        {
                            timers[i] = Rand(0f, 1000f);
                            speeder = (0.125f + 0.05f * Rand(0, 1));
                            scaler = (0.9f + 0.2f * Rand(0, 1));
                            sky++;
                            if (sky > 1) sky = 0;

                            blocks[i].Add(new DrawBlock(skySource[sky], new Vector2(1700, Rand(200, 400)), speeder, scaler, 255));
                            blocks[i][blocks[i].Count - 1].texture = Level.CitySkyTexture;
                        }
                        break;
                    case 9:
                        if (timers[i] > 5000)
                        {
                            timers[i] = Rand(0f, 1000f);
                            speeder = (0.15f + 0.05f * Rand(0, 1));
                            scaler = (0.8f + 0.2f * Rand(0, 1));
                            sky++;
                            if (sky > 1) sky = 0;

                            // sky + 2 selects the third or fourth sky rectangle, so layers 9 and
                            // 10 use different shapes from layers 7 and 8.
                            blocks[i].Add(new DrawBlock(skySource[sky+2], new Vector2(1700, Rand(100, 400)), speeder, scaler, 255)); 
                            blocks[i][blocks[i].Count - 1].texture = Level.CitySkyTexture;
                        }
                        break;
                    case 10:
                        if (timers[i] > 3500)
                        {
                            timers[i] = Rand(0f, 1000f);
                            speeder = (0.2f + 0.05f * Rand(0, 1));
                            scaler = (1.0f + 0.2f * Rand(0, 1));
                            sky++;
                            if (sky > 1) sky = 0;

                            blocks[i].Add(new DrawBlock(skySource[sky+2], new Vector2(1700, Rand(100, 400)), speeder, scaler, 255)); 
                            blocks[i][blocks[i].Count - 1].texture = Level.CitySkyTexture;
                        }
                        break;
                    case 11:
                    case 12:
                    case 13:
                        if (timers[i] > 2000)
                        {
                            // tmp is 0 to 2 for layers 11 to 13. Nearer layers are lighter, faster
                            // and larger. For tmp 2: darkness (100 + 103.3) / 255 ≈ 0.80 times 0.8
                            // to 1, speed 0.32, scale 1.0.
                            int tmp = i - 11;
                            timers[i] = Rand(0,1000);
                            darknees = (100 + 155 * (float)tmp / 3) * Rand(0.8f, 1f) / 255f;
                            speeder = (0.25f + 0.035f * tmp);
                            scaler = 0.4f + 0.3f * tmp;
                            
                            // Helper.TrueOrFalse picks the sprite. The taller backSource1 is
                            // placed lower, at Y 1150 to 1250, and the shorter one at 950 to 1150,
                            // both anchored by their bottom edge.
                            if (Helper.TrueOrFalse())
                                blocks[i].Add(new DrawBlock(backSource1, new Vector2(1700, Rand(1150, 1250))+offsetmid1, speeder, scaler, darknees));
                            else
                                blocks[i].Add(new DrawBlock(backSource2, new Vector2(1700, Rand(950, 1150))+offsetmid1, speeder, scaler,darknees));
                        }
                        break;
                    case 14:
                    case 15:case 16:case 17:
                        if (timers[i] > 2550)
                        {
                            // tmp is 0 to 3 for layers 14 to 17. At tmp 3: darkness (100 + 116.25)
                            // / 255 ≈ 0.85 before the random factor, speed 0.425, scale 1.1.
                            int tmp = i-14;
                            timers[i] = Rand(0, 500);
                            darknees = (100 + 155 * (float)tmp / 4)* Rand(0.8f,1f) / 255f;
                            speeder = (0.35f + 0.025f * tmp);
                            scaler = 0.5f + 0.2f * tmp;
                            // Truncating Rand(0, 3) gives 0, 1 or 2, matching the three
                            // frontSource entries.
                            int rand = (int)Rand(0, 3);
                            blocks[i].Add(new DrawBlock(frontSource[rand], new Vector2(1700, Rand(950, 1020))+offsetmid2, speeder, scaler, darknees));
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Reuses the normal layer drawing, so the sun mask follows the same silhouettes.
        /// </summary>
        public override void DrawSunMask()
        {
                DrawBtm();           
        }

        public override void DrawBtm()
        {
           // Draw order follows list index, so layer 0 is drawn first and layer 17 last.
           for (int i = 0; i < blocks.Count; i++)         
            {
                for (int j = 0; j < blocks[i].Count;j++ )
                {
                    blocks[i][j].Draw();
                }
                // Guards the index because effects and blocks are separate lists.
                if (effects.Count > i)
                    for (int j = 0; j < effects[i].Count; j++)
                    {
                        // Effects past the left margin are told to Die. The removal on the same
                        // pass happens only once IsActive reads false; until then they are still
                        // drawn.
                        if (effects[i][j].GetEffectPostion().X < -200 * Game1.Scaler1600) effects[i][j].Die();
                        if (!effects[i][j].IsActive)
                        {
                            effects[i].RemoveAt(j);
                            j--;
                        }
                        else effects[i][j].DrawNoCheck(Game1.spriteBatch);
                    }
           }
        }
    }
}
