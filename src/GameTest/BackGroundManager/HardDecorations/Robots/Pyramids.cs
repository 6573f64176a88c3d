/*
 * Scrolls a background of rotated pyramid sprites and low fog smoke, spawned on timers and moved
 * by the level's shared scroll speed. Two timers add DrawBlock sprites to the back and front slots
 * of blocks. Two more create fog effects, and one of those effects is kept in effects for local
 * drawing. Each frame every block is advanced and pruned, and DrawBtm draws the slots in index
 * order, each slot's blocks before its effects. The constructor replays Update at a fixed scroll
 * speed so the scene starts populated.
 */
using GameTest.Core;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using ParticleSystem.ParticleSys;
using System;
using System.Collections.Generic;


namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Pyramids : HardDecoration
    {
        #region Fields
        Rectangle main;
        public static bool Top;
        List<Fader> faders;
        List<List<DrawBlock>> blocks;
        List<float> timers;
        /// <summary>
        /// The fixed seed makes the private Rand return the same sequence in every run, unlike
        /// Helper.Rand, which is used for the pyramid spawns.
        /// </summary>
        Random random = new Random(1);
        float timerTopCrystal = 0;
        float timerBtmCrystal = 0;
        float timerBackPyramids = 0;
        float timerFrontPyramids = 0;
        Vector2 OFFSETALL;
        Vector2 offsetcar;
        Vector2 offsetback1;
        Vector2 offsetback2;
        Vector2 offsetback3;
        Vector2 offsetmid1;
        Vector2 offsetmid2;
        public static Vector2 offsetOut1;
        #region
        Rectangle stalogmit1 = new Rectangle(-1, -1, 159, 513);
        Rectangle stalogmit2 = new Rectangle(-1, 520, 97, 382);
        Rectangle stalogmit3 = new Rectangle(162, -1, 83, 310);

        Rectangle crystal1 = new Rectangle(243, -2, 550, 161);
        Rectangle crystal2 = new Rectangle(19, 1184, 431, 282);
        Rectangle crystal3 = new Rectangle(-1, 1468, 586, 282);

        Rectangle pen = new Rectangle(1, 1839, 449, 210);
        Rectangle burrels = new Rectangle(607, 1598, 169, 141);
        Rectangle shlang = new Rectangle(630, 1381, 124, 175);
        Rectangle knopka = new Rectangle(1775, 1679, 246, 370);
        Rectangle knopkalight = new Rectangle(613, 1310, 35, 38);

        Rectangle pyramid1 = new Rectangle(1687, 19, 142, 1017);
        Rectangle pyramid2 = new Rectangle(1862, 19, 142, 1017);

        Rectangle kolonna = new Rectangle(257, 158, 458, 1015);

        Rectangle leftSode = new Rectangle(801, 5, 867, 1013);
        Rectangle rightSode = new Rectangle(801, 1028, 945, 1013);

        Rectangle tmpRect;

        Rectangle[] stalogmit, crystal;
        #endregion
        static int sky = 0;
        float darknees = 0;
        float speeder = 0;
        float scaler = 0;
        /// <summary>
        /// start is true only during the constructor's warm-up. While it is set the smoke timers do
        /// not advance, so no smoke is created during warm-up.
        /// </summary>
        bool start = true;

        bool fog = true;
        float spawntimer = 0;
        float timerSmoke1 = 0;
        float timerSmoke2 = 0;
        Vector2 spawn;
        int random1 = 0;
        float lifetimer = 0;

        /// <summary>
        /// These effect slots run parallel to blocks; DrawBtm draws effects[i] right after
        /// blocks[i].
        /// </summary>
        List<List<BaseEf>> effects;
        #endregion

        #region Constructor & Update
        public Pyramids(Vector2 pos, int subType, int lenth) : base(pos, Vector2.Zero, subType)
        {

            sky = 0;
            this.zSpeed = 0;

            // There are 20 block slots and 21 effect slots, because one extra list is added before
            // the loop. Only slots 0 and 1 receive blocks and only slot 11 receives effects. The
            // capacity of 6 is only a starting size.
            blocks = new List<List<DrawBlock>>(6);
            timers = new List<float>();
            effects = new List<List<BaseEf>>();
            effects.Add(new List<BaseEf>());

            for (int i = 0; i < 20; i++)
            {
                blocks.Add(new List<DrawBlock>(35));
                timers.Add(9999999);
                effects.Add(new List<BaseEf>());
            }

            faders = new List<Fader>();

            crystal = new Rectangle[3];
            crystal[0] = crystal1;
            crystal[1] = crystal2;
            crystal[2] = crystal3;

            stalogmit = new Rectangle[3];
            stalogmit[0] = stalogmit1;
            stalogmit[1] = stalogmit2;
            stalogmit[2] = stalogmit3;

            start = true;

            // Warm-up swaps the level scroll speed for a fixed leftward (-0.2, 0) scaled, runs 250
            // updates of 1000 ms and then restores the saved speed. A back pyramid with size
            // factor 1.1 has speed 0.22, so it moves -0.2 x 0.22 x 1000 = -44 scaled units per
            // step.
            Vector2 spe = Level.additionalSpeedVect;
            Level.additionalSpeedVect = new Vector2(-0.2f, 0) * Game1.Scaler1600;

            for (int i = 0; i < 250; i++)
            {
                Update(1000);
            }
            start = false;

            Level.additionalSpeedVect = spe;
        }

        /// <summary>
        /// Returns a random float between the two bounds, given in either order, with three
        /// decimals. Rand(60, 70) calls Next(60000, 70000), and a draw of 64321 gives 64.321. The
        /// upper bound is exclusive, and equal bounds return that bound.
        /// </summary>
        private float Rand(float x, float y)
        {
            if (y < x)
                return (((float)random.Next((int)(y * 1000), (int)(x * 1000)) / 1000));
            else
                return (((float)random.Next((int)(x * 1000), (int)(y * 1000)) / 1000));
        }

        public override void Update(float miliseconds)
        {
            lifetimer -= miliseconds;
          
            timerBackPyramids += miliseconds;
            timerFrontPyramids += miliseconds;

            if (fog)
            if (!start)
            {
                timerSmoke1 += miliseconds;
                timerSmoke2 += miliseconds;
            }
         
            // A back pyramid is added to slot 0 every 8000 ms. Restarting the timer at
            // Helper.Rand(0, 1000) instead of zero staggers the spawns: a restart at 500 makes the
            // next one due 8 warm-up steps later.
            if (timerBackPyramids >= 8000)
            {
                timerBackPyramids = Helper.Rand(0, 1000);

                random1 = (int)Helper.Rand(0f, 2.9f);


                #region Krest
                // It spawns at X 1700 and Y 1000 plus jitter, both scaled inside DrawBlock, with a
                // random size factor and a turn of -90 degrees. Its speed factor of 0.25, against
                // 0.35 for front pyramids, makes it scroll slower.
                blocks[0].Add(new DrawBlock(pyramid2, new Vector2(1700, 1000 + Helper.Rand(-25, 25)), 0.25f * Helper.Rand(1f, 1.2f), 1 * Helper.Rand(1f, 1.2f), 255f));
                blocks[0][blocks[0].Count - 1].texture = Level.mine1;
                blocks[0][blocks[0].Count - 1].rotation = (float)Helper.DegreeToRadians(-90);
                #endregion
            }
            // Front pyramids follow the same pattern on a 7000 ms period in slot 1, so DrawBtm
            // draws them over the back ones.
            if (timerFrontPyramids >= 7000)
            {
                timerFrontPyramids = Helper.Rand(0, 1000);

                random1 = (int)Helper.Rand(0f, 2.9f);


                #region Krest
                blocks[1].Add(new DrawBlock(pyramid1, new Vector2(1700, 1000 + Helper.Rand(-25, 25)), 0.35f * Helper.Rand(1f, 1.2f), 1 * Helper.Rand(1f, 1.2f), 255f));
                blocks[1][blocks[1].Count - 1].texture = Level.mine1;
                blocks[1][blocks[1].Count - 1].rotation = (float)Helper.DegreeToRadians(-90);
                #endregion
            }
            // Smoke 1 spawns off the right edge at X 2200 every 3500-4000 ms, and only when
            // Game1.Graphics is above 2. It gets layer depth 199 and is stored in effects[11].
            // DrawBtm draws it with DrawNoCheck and kills it once it passes X -200.
            if (timerSmoke1 > 4000)
            {

                timerSmoke1 = Rand(0, 500);
                if (!start)
                    spawn = new Vector2(2200, Rand(800, 900))*Game1.Scaler1600;
                else
                    spawn = new Vector2(Rand(-100, 1700), Rand(800, 900)) * Game1.Scaler1600;

                if (Game1.Graphics > 2)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FogSmoke, spawn, Rand(60, 70), new Color(90, 110, 80));
                    Game1.effectManager.GetLastCreated().speedLevelKoef = Rand(0.4f, 0.55f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(199);
                    Game1.effectManager.GetLastCreated().StopDrawCurrentParticles();
                    effects[11].Add(Game1.effectManager.GetLastCreated());
                }
            }
            // Smoke 2 fires every 3000-3500 ms when Game1.Graphics is above 1. It is not kept
            // here, so Pyramids neither draws nor removes it.
            if (timerSmoke2 > 3500)
            {
                timerSmoke2 = Rand(0, 500);
                if (!start)
                    spawn = new Vector2(2200, Rand(800, 900))*Game1.Scaler1600;
                else
                    spawn = new Vector2(Rand(-100, 1700), Rand(800, 900)) * Game1.Scaler1600;

                if (Game1.Graphics > 1)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FogSmoke, spawn, Rand(60, 70), new Color(90, 110, 80));
                    Game1.effectManager.GetLastCreated().speedLevelKoef = Rand(0.55f, 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                }
            }

            // Blocks report IsActive false once they scroll out. Removing them and stepping x back
            // keeps the next block from being skipped.
            for (int i = 0; i < blocks.Count; i++)
            {
                for (int x = 0; x < blocks[i].Count; x++)
                {
                    blocks[i][x].Update(miliseconds);
                    if (!blocks[i][x].IsActive)
                    {
                        blocks[i].RemoveAt(x);
                        x--;
                    }
                }
            }

        }
        #endregion

        #region Draw
        /// <summary>
        /// Nothing from this decoration goes into the shadow mask.
        /// </summary>
        public override void DrawShadowsMask()
        {
          
        }
        public override void DrawSunMask()
        {
            // The sun mask covers slots 0-5, which include both pyramid slots.
            for (int i = 0; i < 6; i++)
            {
                for (int x = 0; x < blocks[i].Count; x++)
                {
                    blocks[i][x].Draw();
                }
            }
        
        }
        public override void DrawBtm()
        {
            // Slots 0 to 18 are drawn in index order, each slot's blocks then its effects. effects
            // has 21 lists, so the Count check always passes here.
            for (int i = 0; i < blocks.Count - 1; i++)
            {
                for (int x = 0; x < blocks[i].Count; x++)
                {
                    blocks[i][x].Draw();
                }
                if (effects.Count > i)
                {
                    for (int x = 0; x < effects[i].Count; x++)
                    {

                        // Smoke is ended once its position passes -200 scaled units, and only
                        // effects that are still active get drawn. A dead effect is removed and x
                        // is stepped back.
                        if (effects[i][x].GetEffectPostion().X < -200 * Game1.Scaler1600)
                            effects[i][x].Die();
                        if (!effects[i][x].IsActive)
                        {
                            effects[i].RemoveAt(x);
                            x--;
                        }
                        else
                            effects[i][x].DrawNoCheck(Game1.spriteBatch);
                    }

                }
            }
        }
     
    
        #endregion
        /// <summary>
        /// Represents one scrolling sprite: a source rectangle on a texture with position, scale,
        /// tint and rotation. It can also carry a second rectangle faded by its own Fader.
        /// </summary>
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
            public float rotation;
            public float speedV;
            public Texture2D texture;
            #region TwoParts
            public void MidOrigin()
            {
                origin.X = 0;
                origin.Y = rect.Height / 2;
            }
            bool wasinscreen;
            public Rectangle second;
            public Fader fader;
            public Vector2 secondPos;
            /// <summary>
            /// These are the horizontal bounds for deactivating a block. They are checked only
            /// after the block has once been on screen.
            /// </summary>
            float left = -950 * Game1.Scaler1600;
            float right = 1900 * Game1.Scaler1600;
            #endregion

            public DrawBlock(Rectangle rect, Vector2 position, float speed, float Scale, float darknees = 255f)
            {
                IsActive = true;
                // Position and scale arrive in 1600-based units and are converted here. The speed
                // is cut to 80%, and the default darkness of 255 gives an untinted white.
                this.position = position * Game1.Scaler1600;
                this.rect = rect;
                this.speed = speed * 0.8f;
                origin.X = 0;
                origin.Y = 0;
                this.Scale = Scale * Game1.Scaler1600;
                color = new Color(darknees, darknees, darknees, 255);
                texture = Level.mine1;
                wasinscreen = false;
            }

            public void BtmOrigin()
            {
                origin.X = 0;
                origin.Y = rect.Height;
            }

            public void Update(float miliseconds)
            {
                if (fader != null)
                {
                    fader.Update(miliseconds);
                }
                // Movement is a multiple of the level's shared scroll vector, so the fixed warm-up
                // speed set by the constructor applies to every block.
                position += Level.additionalSpeedVect * speed * miliseconds;

                // Culling starts only after the block has once been left of X 1600 scaled, so a
                // block spawned at 1700 is not removed before it enters. For example, width 142 at
                // size factor 1.1 spans 156.2 scaled units, so the block goes inactive once X
                // drops below -1106.2.
                if (wasinscreen)
                {
                    if (position.X + rect.Width * Scale < left)
                    {
                        IsActive = false;
                    }
                    if (position.X - rect.Width * Scale > right)
                    {
                        IsActive = false;
                    }
                }
                else if (position.X < 1600 * Game1.Scaler1600)
                    wasinscreen = true;
            }
            public void Draw(bool shadows = false)
            {
                // The shadow variant is the same sprite offset by 25 scaled units on both axes.
                if (!shadows)
                    Game1.spriteBatch.Draw(texture, position, rect, color, rotation, origin, Scale, effect, 0);
                else
                    Game1.spriteBatch.Draw(texture, position + new Vector2(25, 25) * Game1.Scaler1600, rect, color, rotation, origin, Scale, effect, 0);
                // When a fader is set, the second rectangle is drawn at position + secondPos with
                // the same rotation, origin and scale. Its tint is multiplied by the fader's
                // Alpha.
                if (fader != null)
                {
                    Game1.spriteBatch.Draw(texture, position+ secondPos, second, color * fader.Alpha, rotation, origin, Scale, effect, 0);
                }
            }

        }
    }
}
