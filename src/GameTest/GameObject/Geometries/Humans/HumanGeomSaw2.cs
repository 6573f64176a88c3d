/*
 * Draws a large saw made of seven gear sprites, with sparkles and a light that follow the blade
 * and one gear that pulses. Its hp is reset every frame. The constructor loads the gears from
 * consecutive sprite entries, turns two of them by the rotation argument and sizes the hit box
 * from gear 1. Update works like the smaller saw: it places the effects, respawns them on timers
 * gated by a crash fader, and turns two groups of gears at different speeds in opposite
 * directions. Draw paints the gears from last to first and leaves out gear 5.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots;
using GameTest.GameObject.Geometries.Robots;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Enemy.ComplexEnemies;

namespace GameTest.GameObject.Geometries.Humans
{
    class HumanGeomSaw2 : DestructableGeom
    {
        Texture2D texture;

        Fader fader = new Fader();
        /// <summary>
        /// Runs independently of hits; its Alpha tints gear 3 in Draw.
        /// </summary>
        Fader lightFader = new Fader();

        float Scale;

        BaseEf sparkles;
        BaseEf lightef;

        Vector2 sparklesPos1;

        SpriteEffects eff;

        float rotationSpeed1, rotationSpeed2;

        float oldHp;

        /// <summary>
        /// Always holds seven entries; indexes 0, 1, 3, 4, 5 and 6 are used directly in this class.
        /// </summary>
        List<ShipGears> Gears;
        float addScale;


        public HumanGeomSaw2(Vector2 position,
            Vector2 speed, float rotation, float rotationSpeed = 1.0f, float addScale = 1.0f)
            : base(position, speed, 0, 0, 0)
        {
            texture = Core.Level.levelGeometryTexture;

            Scale = Game1.Scaler1600;

            this.addScale = addScale;

            BlockLighting = true;

            // Gear i takes its sprite data from Humans enum value 253 + i, so entries 253 to 259
            // must be the saw's parts in this order.
            int stc = 253;

            Gears = new List<ShipGears> { };

            for (int i = 0; i < 7; i++)
            {
                Gears.Add(new ShipGears());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + stc));
                // Placements are scaled here, so Draw adds them to position without scaling again.
                Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }

            // Only gears 5 and 6 are turned by the constructor's rotation argument, about the
            // saw's own origin.
            Gears[5].position = Helper.RotateVector(rotation, Vector2.Zero,Gears[5].position);
            Gears[6].position = Helper.RotateVector(rotation, Vector2.Zero, Gears[6].position);

            // Gear 0 gets a fixed 31 by 31 source and sits exactly at position.
            Gears[0].source = new Rectangle(473, 416, 31, 31);
            Gears[0].position.X = 0;
            Gears[0].position.Y = 0;

            // A box the size of gear 1's source, centred on position, then shrunk by 0.65 and
            // moved 15 scaled units right and down.
            MainRect = new Rectangle(
                -Gears[1].source.Width / 2,
                -Gears[1].source.Height / 2,
                  Gears[1].source.Width,
                  Gears[1].source.Height);
            MainRect = Helper.multiPlyRect(MainRect, 0.65f);

            MainRect.X += (int)(15* Game1.Scaler1600);
            MainRect.Y += (int)(15 * Game1.Scaler1600);

            BoundRectLeft = Helper.FixRect1600(MainRect);

            // sparklesPos1 is still zero at this point, so both effects start at position until
            // Update moves them.
            Game1.effectManager.CreateEffect(EffectManager.Effects.SawSparkles, position + sparklesPos1, 60, Color.White);
            sparkles = Game1.effectManager.GetLastCreated();

            sparkles.SetLayerDepth(4);

            Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLightRespawnable, position + sparklesPos1, 15,
                new Color(254, 200, 75) * 0.75f, 0.075f, 0.1f);
            
            lightef = Game1.effectManager.GetLastCreated();
            lightef.SetLayerDepth(254);

            // A 55-unit offset before scaling, so sparkles sit farther from the centre than on the
            // small saw.
            sparklesPos1.X = -55;
            sparklesPos1.Y = 0;
            sparklesPos1 *= Game1.Scaler1600;
         
            fliped = true;

            midleRect = false;
            rightRect = false;

            hpLeft = 99999f;
           
            enemyScore = Game1.EnemyScore.s10;
            
            spellPower = 0.01f;
            eff = 0;
            
            // Two speeds with opposite signs. At rotationSpeed 1 over 16 ms, gear group 1 turns
            // about -0.128 rad and group 3 about +0.059 rad.
            rotationSpeed1 = -0.008f * rotationSpeed;
            rotationSpeed2 = 0.0037f * rotationSpeed;

            // Starts the pulse once here; Update only advances it.
            lightFader.Start(0.0035f, true, 250, 250, 0.15f, 1);
            
            RectsAdd();
            
            damageCrash = Game1.CrashDamagePower.Medium;

            // Unlike the small saw, the position shift comes after RectsAdd.
            this.position -= new Vector2(12,0) * Game1.Scaler1600;

            this.shadowAddDist = new Vector2(-15, -15) * Game1.Scaler1600;
        }

        float sparklesTimer2;
        float sparklesTimer;

        float dx, dy;
        float angle;

        Vector2 tempPos;


        public override void Update(float miliseconds)
        {
            // Same crash-hit check as the small saw: hp changed since the last frame and the fader
            // is not already running.
            if (hpLeft != oldHp && !fader.IsActive() && lastDamage == Game1.DamageType.Crash)
            {
                fader.Start(0.01f, false, 0.0f);
            }

            this.hpLeft = 99999f;

            // Driven by EnemyManager.elapsedMiliseconds, not the miliseconds argument, so the
            // pulse keeps its own clock.
            lightFader.Update(GameTest.GameObjectManager.EnemyManager.elapsedMiliseconds);

            sparkles.SetEffectSpeed(
                (speed * 1000) +
                 (Core.Level.additionalSpeedVect * 1000));

            lightef.SetEffectSpeed(
                (speed * 1000) +
                 (Core.Level.additionalSpeedVect * 1000));

            // Same angle as the small saw: the direction to lastRect's centre plus about pi, used
            // to rotate the sparkle offset.
            dx = lastRect.X + lastRect.Width / 2 - position.X;
            dy = lastRect.Y + lastRect.Height / 2 - position.Y;
            angle = (float)3.14f + (float)Math.Atan2(dy, dx);

            tempPos = position + Helper.RotateVector(angle, Vector2.Zero, sparklesPos1);

            lightef.SetEffectPosition(
                tempPos
                );

            sparkles.SetEffectPosition(
                tempPos
                );

            sparkles.SetRotation(-(float)Helper.RadiansToDegree(angle));

            fader.Update(miliseconds);

            // Gear 1 accumulates the angle and gear 5 copies it, so both always share one
            // rotation.
            Gears[5].rotation =
                Gears[1].rotation +=
                this.rotationSpeed1 * miliseconds * 1.0f;

            // Gear 3 accumulates the second speed; gears 4 and 6 copy it.
            Gears[6].rotation =
            Gears[4].rotation =
                Gears[3].rotation +=
                this.rotationSpeed2 * miliseconds * 1.0f;

            base.Update(miliseconds);

            // The timers only count down while the crash fader's Alpha is non-zero.
            if (fader.Alpha != 0f)
            {
                sparklesTimer2 -= miliseconds;
                sparklesTimer -= miliseconds;
            }

            if (sparklesTimer < 0)
            {
                sparklesTimer = 16;
                sparkles.Respawn();
            }
            // Every 36 ms this respawns the light and also adds an extra sparkle burst.
            if (sparklesTimer2 < 0)
            {
                lightef.Respawn();
                sparklesTimer2 = 36;
                sparkles.Respawn();
            }

            oldHp = hpLeft;

        }

        /// <summary>
        /// Left empty, so destroying the left part adds no explosion of its own here.
        /// </summary>
        protected override void ExplodeLeft()
        {
        }

        public override void DieLeft()
        {
            // Frees both effects before base.DieLeft.
            lightef.Destroy();
            sparkles.Destroy(); 
            base.DieLeft();
        }

        /// <summary>
        /// Draws object
        /// </summary>
        /// <param name="spriteBatch"></param>
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {

                // Going backwards draws gear 0 last of the set.
                for (int i = Gears.Count - 1; i >= 0; i--)
                {
                    switch (i)
                    {
                        // Gear 3 is drawn with its colour scaled by the pulsing lightFader.Alpha.
                        case 3:
                            GameTest.Game1.spriteBatch.Draw(GameTest.Core.Level.levelGeometryTexture,
                            position + Gears[i].position, Gears[i].source, Gears[i].color * lightFader.Alpha, 
                            Gears[i].rotation, Gears[i].origin, Scale, SpriteEffects.None, 0);
                            break;
                        // Gear 5 is never drawn, though Update still turns it.
                        case 5:
                            break;
                        default:
                            // Draws through Game1.spriteBatch, not through the spriteBatch
                            // parameter.
                            GameTest.Game1.spriteBatch.Draw(GameTest.Core.Level.levelGeometryTexture,
                            position + Gears[i].position, Gears[i].source,
                            Gears[i].color, Gears[i].rotation, Gears[i].origin, Scale, SpriteEffects.None, 0);
                            break;
                    }
                }
            }
            base.Draw(spriteBatch);
        }

        public override void DrawShadow()
        {
            base.DrawShadow();
        }
    }
}
