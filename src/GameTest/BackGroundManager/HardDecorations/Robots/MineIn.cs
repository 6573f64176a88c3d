/*
 * Builds a horizontally scrolling mine interior out of sprite pieces kept in twenty layered lists,
 * plus twenty-one lists of particle effects. The constructor lays out a left wall, a given number
 * of repeating middle segments with columns and props, and a right wall. Update moves every piece
 * by the level's scroll speed and drops pieces that have left the screen. While the last middle
 * segment is still to the right, Update also spawns stalactites, stalagmites and crystals off
 * screen at random intervals. The draw passes split the lists: lists 0–5 form the sun and shadow
 * masks, lists 0–18 are the mid layer with effects drawn between them, and list 19 is drawn on
 * top.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject;
using GameTest.Utlities;
using GameTest.GameObject.Player;
using GameTest.GameObject.Enemy;
using GameTest.BackGroundManager;
using ParticleSystem.ParticleSys;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class MineIn : HardDecoration
    {
        /// <summary>
        /// One sprite piece: a source rectangle on a texture that scrolls with the level and can
        /// carry a second, fading overlay rectangle.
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
            bool wasinscreen;
            public Rectangle second;
            public Fader fader;
            public Vector2 secondPos;
            public void MidOrigin()
            {
                origin.X = 0;
                origin.Y = rect.Height / 2;
            }
            /// <summary>
            /// Horizontal limits, in screen units, past which a piece that has been on screen is
            /// deactivated.
            /// </summary>
            float left = -500 * Game1.Scaler1600;
            float right = 1900 * Game1.Scaler1600;
            /// <summary>
            /// Position and scale are given in 1600-wide design units and converted here with
            /// Scaler1600; darknees sets equal red, green and blue tint values.
            /// </summary>
            public DrawBlock(Rectangle rect, Vector2 position, float speed, float Scale, float darknees = 255)
            {
                IsActive = true;
                this.position = position * Game1.Scaler1600;
                this.rect = rect;
                // Level 101 keeps the full parallax speed, while every other level moves pieces at
                // 80 percent.
                if (PlayerVariables.currentLvl == 101)
                    this.speed = speed * 1;
                else
                this.speed = speed * 0.8f;
                origin.X = 0;
                origin.Y = 0;
                this.Scale = Scale * Game1.Scaler1600;
                color = new Color(darknees, darknees, darknees, 255);
                texture = Level.mine1;
                wasinscreen = false;
            }
            /// <summary>
            /// Puts the origin at the bottom-left corner, so the position marks where the sprite's
            /// bottom edge sits.
            /// </summary>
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
                // Scrolling is speed times level speed times elapsed milliseconds, so pieces with
                // a larger speed factor move faster and read as nearer.
                position += Level.additionalSpeedVect * speed * miliseconds;
                // A piece is only removed after it has entered the screen; without this, pieces
                // spawned to the right of the screen would be dropped at once.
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
                else
                    if (position.X < 1600 * Game1.Scaler1600)
                        wasinscreen = true;
            }
            public void Draw(bool shadows = false)
            {
                if (!shadows)
                    Game1.spriteBatch.Draw(texture
                        , position
                        , rect
                        , color , rotation
                        , origin, Scale, effect, 0);
                else
                    Game1.spriteBatch.Draw(texture
                        , position + new Vector2(25,25) * Game1.Scaler1600
                        , rect
                        , color, rotation
                        , origin, Scale, effect, 0);
                // The overlay uses the same origin, rotation and scale as the main sprite, and its
                // tint is multiplied by the fader's alpha.
                if (fader != null)
                {
                    Game1.spriteBatch.Draw(texture
                        , position + secondPos
                        , second
                        , color * fader.Alpha, rotation
                        , origin, Scale, effect, 0);
                }
            }
        }
        /// <summary>
        /// A fixed seed gives every instance the same sequence from Rand.
        /// </summary>
        Random random = new Random(1);
        Rectangle main;
        public static bool Top;
        List<Fader> faders;
        /// <summary>
        /// Index is the draw layer; list 19 is drawn by DrawTop and lists 0–18 by DrawMid.
        /// </summary>
        List<List<DrawBlock>> blocks;
        List<float> timers;
        Vector2 OFFSETALL;
        Vector2 offsetcar;
        Vector2 offsetback1;
        Vector2 offsetback2;
        Vector2 offsetback3;
        Vector2 offsetmid1;
        Vector2 offsetmid2;
        public static Vector2 offsetOut1;
        bool fog;
        float spawntimer;
        Rectangle tmpRect;
        float darknees;
        float speeder;
        float scaler;
        bool start;
        float timerSmoke1;
        float timerSmoke2;
        Vector2 spawn;
        int random1;
        float timerTopCrystal = 0;
        float timerBtmCrystal = 0;
        float timerTopStalogmit = 0;
        float timerBtmStalogmit = 0;
        float lifetimer;
        List<List<BaseEf>> effects;
        Rectangle stalogmit1 = new Rectangle(-1, -1, 159, 513);
        Rectangle stalogmit2 = new Rectangle(-1, 520, 97, 382);
        Rectangle stalogmit3 = new Rectangle(162, -1, 83, 310);
        Rectangle[] stalogmit;
        Rectangle crystal1 = new Rectangle(243, -2, 550, 161);
        Rectangle crystal2 = new Rectangle(19, 1184, 431, 282);
        Rectangle crystal3 = new Rectangle(-1, 1468, 586, 282);
        Rectangle[] crystal;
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
        public MineIn(Vector2 pos, int subType, int lenth)
            : base(pos, new Vector2(0), subType)
        {
            // The layout is built in unscaled units and converted back to SCALE at the end of the
            // constructor.
            position = pos = pos / Game1.SCALE;
            fog = true;
            sky = 0;
            zSpeed = 0;
            // Twenty lists are added below, so the capacity only sets the initial allocation.
            blocks = new List<List<DrawBlock>>(6);
            timers = new List<float>();
            effects = new List<List<BaseEf>>();
            effects.Add(new List<BaseEf>());
            // The list in which besides bg particles will be stored must always be on 11-th position in effects list 
            for (int i = 0; i < 20; i++)
            {
                // Each layer gets a block list, a timer and an effect list. Because effects
                // already has one entry, it ends with 21 lists and effects[11] is the twelfth.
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


            float offsetX = 0;
            // Left sode
            blocks[5].Add(new DrawBlock(leftSode, new Vector2(pos.X + offsetX, pos.Y), 1, 1, 255));
            blocks[5][blocks[5].Count - 1].texture = Level.mine1;
            // The next piece starts 2 units before the end of this one, so neighbouring pieces
            // overlap and no seam shows.
            offsetX += blocks[5][blocks[5].Count - 1].rect.Width - 2 ;

            // Example with lenth = 2: left wall at X, offsetX 865; segment 0 at 865 with a column
            // at 1365, offsetX 2662; segment 1 at 2662, offsetX 4459; right wall at 4459.
            for (int i = 0; i < lenth; i++)
            {
                // Only segments 0, 1 and 3 get props in list 7; segment 2 and any later ones have
                // only a column and the wall piece.
                switch (i)
                {
                    case 0:
                        blocks[7].Add(new DrawBlock(shlang, new Vector2(pos.X + offsetX + 800, pos.Y - 30), 1, 1, 255));
                        blocks[7][blocks[7].Count - 1].texture = Level.mine1;
                        blocks[7].Add(new DrawBlock(knopka, new Vector2(pos.X + offsetX + 1000, pos.Y + 500), 1, 1, 255));
                        blocks[7][blocks[7].Count - 1].texture = Level.mine1;
                        // The light overlay sits at a fixed offset inside the button sprite and is
                        // scaled the same way as positions.
                        blocks[7][blocks[7].Count - 1].secondPos = new Vector2(34, 227) * Game1.Scaler1600;
                        blocks[7][blocks[7].Count - 1].fader = new Fader();
                        blocks[7][blocks[7].Count - 1].fader.Start(0.0025f, true, 350, 350);
                        blocks[7][blocks[7].Count - 1].second = new Rectangle(614, 1311, 33, 36);
                        break;
                    case 1:
                        blocks[7].Add(new DrawBlock(shlang, new Vector2(pos.X + offsetX + 400, pos.Y - 30), 1, 1, 255));
                        blocks[7][blocks[7].Count - 1].texture = Level.mine1;
                        blocks[7].Add(new DrawBlock(knopka, new Vector2(pos.X + offsetX + 800, pos.Y + 400), 1, 1, 255));
                        blocks[7][blocks[7].Count - 1].texture = Level.mine1;
                        blocks[7][blocks[7].Count - 1].secondPos = new Vector2(34, 227) * Game1.Scaler1600;
                        blocks[7][blocks[7].Count - 1].fader = new Fader();
                        blocks[7][blocks[7].Count - 1].fader.Start(0.0025f, true, 350, 350);
                        blocks[7][blocks[7].Count - 1].second = new Rectangle(614, 1311, 33, 36);
                        break;
                    case 3:
                        blocks[7].Add(new DrawBlock(shlang, new Vector2(pos.X + offsetX + 800, pos.Y - 30), 1, 1, 255));
                        blocks[7][blocks[7].Count - 1].texture = Level.mine1;
                        blocks[7].Add(new DrawBlock(pen, new Vector2(pos.X + offsetX + 1000, pos.Y + 750), 1, 1, 255));
                        break;
                    default:
                        break;
                }
                // Columns move at 1.05 times speed, slightly faster than the walls in list 5,
                // which gives a little depth.
                blocks[8].Add(new DrawBlock(kolonna, new Vector2(pos.X + offsetX + 500, pos.Y), 1.05f, 1, 255));
                blocks[8][blocks[8].Count - 1].texture = Level.mine1;
                // Each middle segment is 1800 units wide, and offsetX grows by 1797 so consecutive
                // segments overlap by 3 units.
                blocks[5].Add(new DrawBlock(new Rectangle(1, 0, 1800, 1011), new Vector2(pos.X + offsetX, pos.Y), 1, 1 , 255));
                blocks[5][blocks[5].Count - 1].texture = Level.mine2;
                offsetX += 1797 ;
            }
            blocks[5].Add(new DrawBlock(rightSode, new Vector2(pos.X + offsetX, pos.Y), 1, 1, 255));
            blocks[5][blocks[5].Count - 1].texture = Level.mine1;

            // Restores the original position; the pieces already hold their own converted screen
            // positions.
            position = pos = pos * Game1.SCALE;
        }
        /// <summary>
        /// Returns a value in the range between the two bounds at 0.001 granularity, in either
        /// order; for example Rand(800, 900) uses Next(800000, 900000) / 1000. Equal bounds return
        /// that bound.
        /// </summary>
        private float Rand(float x, float y)
        {
            if (y < x)
                return (random.Next((int)(y * 1000), (int)(x * 1000)) / 1000f);
            else
                return (random.Next((int)(x * 1000), (int)(y * 1000)) / 1000f);
        }
        static int sky = 0;
        public override void Update(float miliseconds)
        {
            lifetimer -= miliseconds;
            
            // blocks[5] holds walls and segments, and its second-to-last entry is the last middle
            // segment. Spawn timers advance only while that segment's left edge is right of x =
            // 100 design units, so props stop appearing near the end of the mine.
            if (blocks[5].Count > 2)
            if (blocks[5][blocks[5].Count - 2].position.X > 100 * Game1.Scaler1600)
            {
                timerTopStalogmit += miliseconds;
                timerBtmStalogmit += miliseconds;
                timerTopCrystal += miliseconds;
                timerBtmCrystal += miliseconds;
                if (fog)
                    if (!start)
                    {
                    }
            }
            if (timerTopStalogmit >= 4000)
            {
                // Resetting to a value from 0 to 1000 instead of 0 makes the next spawn come after
                // 3000–4000 ms of advancing time.
                timerTopStalogmit = Helper.Rand(0, 1000);
                // Truncation picks an index into the three-entry stalogmit array.
                random1 = (int)(Helper.Rand(0, 2.9f));
                // Spawned at x = 1700 design units, just past the right edge, in the top layer
                // with a speed of 1.25–1.375, so it passes in front of the walls.
                blocks[19].Add(new DrawBlock(stalogmit[random1], new Vector2(1700, Helper.Rand(-60,-250)), 1.25f * Helper.Rand(1,1.1f), 1, 255));
                blocks[19][blocks[19].Count - 1].texture = Level.mine1;
                blocks[19][blocks[19].Count - 1].effect = SpriteEffects.FlipVertically;
            }
            if (timerBtmStalogmit >= 4000)
            {
                timerBtmStalogmit = Helper.Rand(0, 1000);
                random1 = (int)(Helper.Rand(0, 2.9f));
                blocks[19].Add(new DrawBlock(stalogmit[random1], new Vector2(1700, Helper.Rand(1000, 1250)), 1.25f * Helper.Rand(1, 1.1f), 1, 255));
                blocks[19][blocks[19].Count - 1].texture = Level.mine1;
            }
            if (timerTopCrystal >= 4000)
            {
                timerTopCrystal = Helper.Rand(0, 1000);
                random1 = (int)(Helper.Rand(0, 2.9f));
                // Crystals go into list 9, drawn in the mid pass, and move at 1.15 times speed or
                // a little more.
                blocks[9].Add(new DrawBlock(crystal[random1], new Vector2(1700, -20), 1.15f * Helper.Rand(1,1.1f), 1, 255));
                blocks[9][blocks[9].Count - 1].texture = Level.mine1;
                blocks[9][blocks[9].Count - 1].effect = SpriteEffects.FlipVertically;
            }
            if (timerBtmCrystal >= 4000)
            {
                timerBtmCrystal = Helper.Rand(0, 1000);
                random1 = (int)(Helper.Rand(0, 2.9f));
                blocks[9].Add(new DrawBlock(crystal[random1], new Vector2(1700, 990), 1.15f * Helper.Rand(1, 1.1f), 1, 255));
                blocks[9][blocks[9].Count - 1].texture = Level.mine1;
                // With the bottom origin at y = 990 the crystal's lower edge sits at that height,
                // while the top crystals hang down from y = -20.
                blocks[9][blocks[9].Count - 1].BtmOrigin();
            }

            if (timerSmoke1 > 4000)
            {
                timerSmoke1 = Rand(0, 500);
                if (!start)
                    spawn = new Vector2(2200, Rand(800, 900)) * Game1.Scaler1600;
                else
                    spawn = new Vector2(Rand(-100, 1700), Rand(800, 900)) * Game1.Scaler1600;
                // The graphics setting gates smoke: this stream needs a level above 2 and the
                // second one a level above 1.
                if (Game1.Graphics > 2)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FogSmoke,
                        spawn
                        , Rand(60, 70),
                        new Color(90, 110, 80));
                    Game1.effectManager.GetLastCreated().speedLevelKoef = Rand(0.4f, 0.55f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(199);
                    // Particles of this effect are not drawn by the effect manager; they are
                    // stored in effects[11] and drawn by DrawMid between block layers.
                    Game1.effectManager.GetLastCreated().StopDrawCurrentParticles();
                    effects[11].Add(Game1.effectManager.GetLastCreated());
                }
            }
            if (timerSmoke2 > 3500)
            {
                timerSmoke2 = Rand(0, 500);
                if (!start)
                    spawn = new Vector2(2200, Rand(800, 900)) * Game1.Scaler1600;
                else
                    spawn = new Vector2(Rand(-100, 1700), Rand(800, 900)) * Game1.Scaler1600;
                if (Game1.Graphics > 1)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FogSmoke,
                        spawn
                        , Rand(60, 70),
                        new Color(90, 110, 80));
                    Game1.effectManager.GetLastCreated().speedLevelKoef = Rand(0.55f, 0.75f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                }
            }
            // Every layer, including the top list 19, is updated here.
            for (int i = 0; i < blocks.Count; i++)
            {
                for (int j = 0; j < blocks[i].Count; j++)
                {
                    blocks[i][j].Update(miliseconds);
                    if (!blocks[i][j].IsActive)
                    {
                        // Stepping j back after RemoveAt keeps the element that shifted into slot
                        // j from being skipped.
                        blocks[i].RemoveAt(j);
                        j--;
                    }
                }
            }
        }
        public override void DrawShadowsMask()
        {
            // Only lists 0–5, the wall and segment layers, are drawn into the shadow mask.
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < blocks[i].Count; j++)
                {
                    blocks[i][j].Draw();
                }
            }
        }
        public override void DrawSunMask()
        {
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < blocks[i].Count; j++)
                {
                    blocks[i][j].Draw();
                }
            }
        }
        public override void DrawTop()
        {
            // Starts at the last index, so only list 19 with the spawned stalactites and
            // stalagmites is drawn on top.
            for (int i = blocks.Count - 1; i < blocks.Count; i++)
            {
                for (int j = 0; j < blocks[i].Count; j++)
                {
                    blocks[i][j].Draw();
                }
            }
        }
        public override void DrawShadowOnMid()
        {
         for (int i = blocks.Count - 1; i < blocks.Count; i++)
            {
                for (int j = 0; j < blocks[i].Count; j++)
                {
                }
            }
        }
        public override void DrawMid()
        {
            // Stops before the last list, which DrawTop draws instead.
            for (int i = 0; i < blocks.Count - 1; i++)
            {
                for (int j = 0; j < blocks[i].Count; j++)
                {
                    blocks[i][j].Draw();
                }

                // After each block layer its effect list is drawn, so effects in list 11 appear
                // above block layers 0–11 and below 12–18.
                if (effects.Count > i)
                {
                    for (int k = 0; k < effects[i].Count; k++)
                    {
                        // Effects that drift past x = -200 design units are told to die, and are
                        // removed once they report inactive.
                        if (effects[i][k].GetEffectPostion().X < -200 * Game1.Scaler1600)
                        effects[i][k].Die();


                        if (!effects[i][k].IsActive)
                        {
                            effects[i].RemoveAt(k);
                            k--;
                        }
                        else 
                            effects[i][k].DrawNoCheck(Game1.spriteBatch);
                    }
                }
            }
        }
    }
}
