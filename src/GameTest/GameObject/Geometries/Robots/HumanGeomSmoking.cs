/*
 * A small destructible tank that rests on, or falls onto, other level geometry while trailing
 * colored smoke. After a half-second delay, each Update tests a thin strip under its bottom edge
 * against every other geometry. With nothing there it drops with growing speed; otherwise it
 * stops. A smoke effect created in the constructor follows the tank until it dies or explodes. The
 * explosion spawns particles, debris, three tinted lights, a camera shake and burning smoke, all
 * inheriting the level scroll plus part of the tank's speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.ParticleSys.MySystem;
using Microsoft.Xna.Framework.Media;
using GameTest.AudioPlayer;
using GameTest.Core;



namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomSmoking : DestructableGeom
    {
        Texture2D texture;
        Rectangle btmChecker;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float xSpeed = 0.010f * Game1.Scaler1600;
        bool check;
        bool faling;
        float timer2;
        float Scale;

        Vector2 realSpeed;
        Vector2 smoke1Pos;
        Vector2 smoke3Pos;
        BaseEf smoke1, smoke2, smoke3;
        Color tankColor;
        
        public HumanGeomSmoking(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;



            // typeNumber1 picks the sprite and the tint used for smoke and lights. Any other value
            // leaves sourceMain empty and tankColor at transparent black.
            switch (typeNumber1)
            {
                case 0:
                    sourceMain = new Rectangle(148, 114, 27, 36);
                    tankColor = new Color(100, 200, 100);
                    break;
                case 1:
                    sourceMain = new Rectangle(170, 78, 27, 36);
                    tankColor = new Color(100, 150, 255);
                    break;
            }

            // smoke3Pos is still zero here, so the smoke starts at the spawn point. Update moves
            // it to position + smoke3Pos from the first frame on.
            Game1.effectManager.CreateRotationEffect(EffectManager.Effects.BarrelSmoke, 3, -3, Helper.Rand(4, 18), position + smoke3Pos, Vector2.Zero, Helper.Rand(15, 17), tankColor * 0.5f);
            smoke3 = Game1.effectManager.GetLastCreated();
            smoke3.SetLayerDepth(0);
            

            smoke1Pos = new Vector2(14, 18) * Game1.Scaler1600;
            smoke3Pos.X = 14 * Game1.Scaler1600;
            smoke3Pos.Y = 8 * Game1.Scaler1600;

            // MainRect keeps only the sprite's size, giving bounds relative to position.
            MainRect = sourceMain;
            MainRect.X = 0;
            MainRect.Y = 0;
            BoundRectLeft = Helper.FixRect1600(MainRect);

            // btmChecker is a strip one scaled pixel tall lying just under the bounds and 20
            // pixels narrower. Update places it starting 20 pixels in from the left edge.
            btmChecker.X = 0;
            btmChecker.Y = BoundRectLeft.Height;
            btmChecker.Width = BoundRectLeft.Width - 20;
            btmChecker.Height = (int)(1 * Game1.Scaler1600);

            fliped = true;

            midleRect = false;
            rightRect = false;

            hpLeft = 10;
            // Type comes from the base class; type 3 gets three times the hit points.
            if (Type == 3) hpLeft = 30;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            // The source rectangle grows by one pixel each way after MainRect was copied. The
            // drawn sprite therefore includes a one-pixel margin that the bounds leave out.
            sourceMain.X -= 1;
            sourceMain.Y -= 1;
            sourceMain.Width += 2;
            sourceMain.Height += 2;

            position.X += 1 * Game1.Scaler1600;
            position.Y += 1 * Game1.Scaler1600;

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            timer2 += miliseconds;

            check = false;
            btmChecker.X = (int)position.X + 20;
            btmChecker.Y = (int)position.Y + BoundRectLeft.Height;
            
            // The ground check only starts 500 ms after spawn and only while the left part exists.
            // Geometries are compared by reference so the tank never finds itself.
            if (timer2 > 500)
                if (leftRect)
                {
                    for (int i = 0; i < Level.StaticEnemyManager.geometries.Count; i++)
                    {
                        if (Level.StaticEnemyManager.geometries[i] != this)
                        if (Level.StaticEnemyManager.geometries[i].BoundRectLeft.Intersects(btmChecker))
                        {
                            xSpeed = 0;
                            check = true;
                            break;
                        }
                    }
                    // With no support the tank falls, and its speed grows by 0.0005 per ms each
                    // frame: with 16 ms frames, speed grows by 0.008 per frame. Frames of 20 ms or
                    // more skip the step. On landing the speed resets to 0, so a later fall starts
                    // from rest.
                    if (!check)
                    if (miliseconds < 20)
                    {
                        position.Y += xSpeed * miliseconds;
                        faling = true;
                        xSpeed += 0.000005f * 100 * miliseconds;
                    }
                }

            base.Update(miliseconds);

            

            // smoke3 is null after ExplodeLeft, so the smoke stops following from then on.
            if (smoke3 != null)
            {
                smoke3.SetParticlesPosition(position + smoke3Pos);
            }
        }

        public override void DieLeft()
        {
            if (smoke3 != null)
            {
                smoke3.Die();
            }
            base.DieLeft();
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            // All explosion effects originate at slider, the same (14, 18) offset as smoke1Pos.
            slider = new Vector2(14, 18) * Game1.Scaler1600;

            ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(position + slider, Core.Level.additionalSpeedVect * 1000, 0.5f);

            timerLeft = 250;
            Game1.PostEffect.shake.CreateShake(0.1f, 2, 0, 0.5f, 3);

            // Effects inherit the level scroll plus 70% of the tank's own speed, both scaled by
            // 1000 like the other effect velocities.
            realSpeed = Core.Level.additionalSpeedVect * 1000 + speed * 0.7f * 1000;

            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosionEmpty, position + slider, 
                realSpeed, 35f * Helper.Rand(0.9f, 1.1f), Color.White,
                ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, 5);


            // Осколки
            Game1.effectManager.CreateEffectNoResFix(10, EffectManager.Effects.DebrisExplosion,
            position + slider, realSpeed, Helper.FixX(12) * Helper.Rand(0.7f, 0.8f), Color.White, 8);
            // GetLastCreated refers to the effect just created, so each configuration call must
            // directly follow its create call.
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            

            // Света
            Game1.effectManager.CreateLight(1,
            EffectManager.Effects.HardLight, position + slider, 
            new Vector2(35, 35), new Color(255, 255, 255, 200), 0.17f, 0.3f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            Game1.effectManager.GetLastCreated().GiveImpulse(realSpeed);

            Game1.effectManager.CreateLight(1,
            EffectManager.Effects.HardLight, position + slider,
            new Vector2(25, 25), tankColor * 0.75f, 0.45f, 4.1f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(0);
            Game1.effectManager.GetLastCreated().GiveImpulse(realSpeed);


            Game1.effectManager.CreateLight(1,
            EffectManager.Effects.HardLight, position + slider,
            new Vector2(15, 15), tankColor * 0.65f, 0.35f, 1.4f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            Game1.effectManager.GetLastCreated().GiveImpulse(realSpeed);


            // Подгорающее
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DangerZoneSmoke, position + slider,realSpeed, 65, tankColor * 0.75f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            // The trailing smoke fades out over 500 and is pushed along with the explosion.
            // Clearing the field stops Update and DieLeft from touching it again.
            smoke3.Die(500);
            smoke3.GiveImpulse(realSpeed);
            smoke3 = null;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0, Vector2.Zero, 
                    Scale, spriteEffects, 0);
            }

            
            // Flash entry 0 is refilled with the tank sprite each frame, whether or not the sprite
            // itself is drawn.
            Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.5f);
            base.Draw(spriteBatch);
        }

    }
}
