/*
 * Implements a stationary field-generator cannon. While active, it spreads an aura around its core
 * and drains the player's energy (type 0) or ammo (any other type) when the player is inside it. A
 * shoot fader with work and rest times switches the field through Start and Stop, which stagger or
 * fade out fifteen faders. Fader 14 sets both the aura power and the size of the drain rectangle.
 * Gears hold absolute positions and are moved by the frame offset each update. After the zombie
 * swap, the core becomes debris and the aura references are dropped.
 */
using ParticleSystem.ParticleSys;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class PoliceBossField : RobotBaseCannon
    {
        List<ShipGears> gears;

        Vector2 posRect;
        /// <summary>
        /// Its Alpha being exactly 1 turns the field on; any other value turns it off.
        /// </summary>
        Fader shootFader;

        Rectangle fon;
        Vector2 fonPos;
        float fonScale;

        /// <summary>
        /// Roles set up in Start: fader 12 scales gear 0's spin, and fader 14 scales the aura power
        /// and the drain rectangle.
        /// </summary>
        List<Fader> faders;

        bool isEnergy; bool isSuck;
        Rectangle hitRect;

        float rotationSpeed1, rotationSpeed2, rotationSpeed3;

        bool working;

        /// <summary>
        /// Aura effects created on the first update. light2 is only set and cleared together with
        /// light1, so Update checks light1 alone.
        /// </summary>
        BaseEf light1;
        BaseEf light2;

        Vector2 effPos;

        Color tempColor;
        Color colorFon;

        bool TurnIntoZombie; float zombietimer; bool DrawZombie;

        Vector2 slider;

        public PoliceBossField(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition, byte type
            , int WaitBeforeStartMiliseconds = 1000, int WorkMiliseconds = 6000, int WaitBeforeNextMiliseconds = 6000)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            spriteEffect = SpriteEffects.None;
            tempRect = new Rectangle(0, 0, 600, 600);

            texture = Level.levelShips;

            if (type == 0) isEnergy = true;
            else isEnergy = false;

            // For example, with Scale 1 and a 1280-pixel window this gives 0.64.
            Scale = Scale * Game1.windowWidth / 1600f * 0.8f;

            faders = new List<Fader>();
            for (int i = 0; i < 15; i++)
            {
                faders.Add(new Fader());
            }

            gears = new List<ShipGears>();

            // Called only to load the offset placement; with fixposition it is subtracted, so the
            // passed point lines up with that piece's placement.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonGeneratorOffset);

            drawLevel = 3;
            if (fixposition)
            {
                position.X -= BasicLevelTexture.GetLastPlacement.X * Scale;
                position.Y -= BasicLevelTexture.GetLastPlacement.Y * Scale;
                drawLevel = 2;
                geom = false;
            }

            int i2 = 228;
            for (int i = 0; i < 9; i++)
            {
                gears.Add(new ShipGears());

                // Gear positions are absolute, already including position, so Update has to move
                // every gear along with the object.
                gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + i2));
                gears[i].position = position + BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }

            switch (type)
            {
                case 0:
                    gears[0].color = new Color(98, 188, 255);
                    gears[1].color = new Color(90, 180, 255);
                    gears[2].color = new Color(255, 255, 255);
                    // Gear 3, the core, gets no color here, and a type other than 0 or 1 sets no
                    // colors and keeps gear 8's sprite from the loop.
                    gears[4].color = gears[5].color = gears[6].color = gears[7].color = new Color(255, 255, 255);
                    colorFon = new Color(14, 58, 102);
                    gears[8].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonGeneratorGlowBlue);
                    break;
                case 1:
                    gears[0].color = new Color(220, 80, 113);
                    gears[1].color = new Color(220, 80, 113);
                    gears[2].color = new Color(255, 255, 255);
                    gears[4].color = gears[5].color = gears[6].color = gears[7].color = new Color(255, 255, 255);
                    colorFon = new Color(103, 14, 24);
                    gears[8].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonGeneratorGlowRed);
                    break;
            }

            fonPos = new Vector2(5, 5) * Scale;
            fonScale = 1.3f * Scale;
            fon = new Rectangle(479, 49, 58, 56);

            boundRect = gears[3].source;
            posRect.X = gears[3].position.X;
            posRect.Y = gears[3].position.Y;
            // The collision box is zero-sized, and Update places it at (1700, 1700) every frame.
            boundRect.Width = boundRect.Height = 0;

            isTurnZombie = true;
            isGeometryCollisioned = false;

            Health = 100;
            enemyScore = Game1.EnemyScore.s50;

            spellPower = 0.05f;

            shootFader = new Fader();
            shootFader.Start(.1f, false, WorkMiliseconds, WaitBeforeNextMiliseconds);
            shootFader.waitPause = WaitBeforeStartMiliseconds;

            // Integer division happens before scaling, so a 41-pixel width gives 20 times Scale.
            effPos.X = gears[3].source.Width / 2 * Scale;
            effPos.Y = gears[3].source.Height / 2 * Scale;

            // Replaces the 600-square value set at the top; hitRect scales this 700 size by fader
            // 14.
            tempRect = Helper.FixRect1600(new Rectangle(0, 0, 700, 700));
        }

        SpriteEffects spriteEffect;
        Rectangle tempRect;
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            base.Update(dts, playerPosition, playerSpeed);

            if (TurnIntoZombie)
            {
                // dts is in seconds, since the faders below get dts times 1000, so the debris swap
                // happens once 0.3 s have passed.
                zombietimer += dts;
                if (zombietimer > 0.3f)
                {
                    gears[3].source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonGeneratorDebris);
                    gears[3].position = position + BasicLevelTexture.GetLastPlacement * Scale;
                    // The object position jumps to the debris piece. Clearing light1 and light2
                    // below stops all aura handling from then on.
                    position = gears[3].position;

                    TurnIntoZombie = false;
                    DrawZombie = true;
                    efOffset.Add(new Vector2(15, 25) * Scale);
                    CreateEf();
                    light1 = null; light2 = null;
                }
            }

            if (!DrawZombie)
            {
                // hitRect is centred on gear 3's middle and grows with fader 14. For example, with
                // tempRect 700 wide and Alpha 0.5, it is 350 wide and starts 175 left of that
                // middle.
                hitRect.X = (int)(gears[3].position.X - tempRect.Width / 2 * faders[14].Alpha + gears[3].source.Width * Game1.Scaler1600 / 2f);
                hitRect.Y = (int)(gears[3].position.Y - tempRect.Height / 2 * faders[14].Alpha + gears[3].source.Height * Game1.Scaler1600 / 2f);
                hitRect.Width = (int)(tempRect.Width * faders[14].Alpha);
                hitRect.Height = (int)(tempRect.Height * faders[14].Alpha);

                if (startState)
                {
                    // GetLastCreated is read straight after each CreateEffect, so each pair of
                    // calls must stay together and in this order.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SuckAura, gears[3].position + effPos, 375, gears[1].color);
                    light1 = Game1.effectManager.GetLastCreated();
                    light1.SetLayerDepth(0);
                    light1.SetParametrs(0f);

                    Game1.effectManager.CreateEffect(EffectManager.Effects.SuckAuraTop, gears[3].position + effPos, 375, gears[1].color);
                    light2 = Game1.effectManager.GetLastCreated();
                    light2.SetLayerDepth(0);

                    startState = false;
                }
            }

            if (light1 != null)
            {
                light1.SetParticlesPosition(effPos + gears[3].position);
                light2.SetParticlesPosition(effPos + gears[3].position);
                light1.SetPower(faders[14].Alpha);
                light2.SetPower(faders[14].Alpha);

                // Draining needs both overlap and fader 14 above 0.5, so it happens only while the
                // field is more than half grown. The suck call's result is passed on to
                // SetParametrs.
                if (Level.playerCopy.BoundRect.Intersects(hitRect) && faders[14].Alpha > 0.5f)
                {
                    if (isEnergy) isSuck = Level.playerCopy.EnergySuck();
                    else isSuck = Level.playerCopy.AmmoSuck();

                    if (!isSuck) light1.SetParametrs(false);
                    else light1.SetParametrs(true);
                }
                else
                {
                    light1.SetParametrs(false);
                }

                light1.Hit(playerPosition);
            }

            for (int i = 0; i < faders.Count; i++) faders[i].Update(dts * 1000);
            shootFader.Update(dts * 1000);

            // Start and Stop check working, so their bodies run only when the state changes
            // between on and off, not every frame.
            if (shootFader.Alpha == 1) Start();
            else Stop();

            // The spin is added per frame, not scaled by dts.
            gears[0].rotation += rotationSpeed1 * faders[12].Alpha;

            offset = speed * dts;
            // When geom is set, the level's extra scroll is added to both the frame offset and
            // position.
            if (geom)
            {
                offset.X += Level.additionalOffset; position.X += Level.additionalOffset;
            }
            for (int i = 0; i < gears.Count; i++) gears[i].position += offset;
            posRect += offset;

            boundRect.X = 1700; boundRect.Y = 1700;
        }

        void Start()
        {
            if (!working)
            {
                working = true;

                // Gives each activation a spin between 0.08 and 0.1 per frame.
                rotationSpeed1 = 0.1f * Helper.Rand(0.8f, 1f);

                // Faders get staggered waitPause delays so the parts light up in sequence; faders
                // 6 to 9 start 400 ms apart.
                faders[0].Start(0.0005f, true, 0f); faders[0].startFrom0 = true;

                faders[1].Start(0.001f, true, 0); faders[1].startFrom0 = true; faders[1].waitPause = 400;
                faders[2].Start(0.001f, true, 0); faders[2].startFrom0 = true; faders[2].waitPause = 800;
                faders[3].Start(0.001f, true, 0, 0); faders[3].waitPause = 0;
                faders[4].Start(0.001f, true, 0, 0); faders[4].waitPause = 500;
                faders[5].Start(0.001f, true, 100, 0); faders[5].waitPause = 1000;

                for (int i = 0; i < 4; i++)
                {
                    faders[i + 6].Start(0.002f, true, 150, 250); faders[i + 6].waitPause = 400 * i;
                }

                faders[10].Start(0.0005f, true, 0, 0);
                faders[11].Start(0.001f, true, 0, 0, 0.25f, 1f);

                faders[12].Start(0.0001f);
                faders[13].Start(0.00025f);
                faders[14].Start(0.00095f); faders[14].waitPause = 0f;
            }
        }
        void Stop()
        {
            if (working)
            {
                working = false;
                for (int i = 0; i < faders.Count; i++)
                {
                    // Every fader gets a random fade-out length of 750 to 1500. As fader 14 falls,
                    // the drain area shrinks, and draining stops once it is no longer above 0.5.
                    faders[i].FadeOut(1500 * Helper.Rand(0.5f, 1f));
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        public override void DieLeft()
        {
            IsAlive = false;
            base.DieLeft();
        }

        /// <summary>
        /// Leaves zombie handling empty, so the base version does not run.
        /// </summary>
        public override void ZombieMod()
        {

        }
    }
}
