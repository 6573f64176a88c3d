/*
 * A van that catches incoming rotated lasers and fires them back from its own top or bottom edge,
 * and lights up small sprites along its body when something touches them. AdditionalHitEffect
 * turns each qualifying laser hit into a slot in lasers, storing an angle, an offset and one more
 * shot. Every frame, Update passes each slot's angle and offset to its FirstLaserRotatedShoots
 * effect, and it frees the slot once the effect's shots run out. GoAction fades in any touched
 * Shok sprite and moves the single respawnable light to the touched edge. Draw renders the body,
 * the two glows and the sprites, all relative to position.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Weapons.EnemyWeapons;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Bosses.SawBoss.Blocks;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanMirrorVan : BasicVan
    {
        Texture2D texture;

        float Scale;
        Rectangle glow1;
        Rectangle glow2;
        Vector2 glow1Pos;
        Vector2 glow2Pos;

        BaseEf lightef;
        int explosionType;
        bool parts;
        int cannonType;
        FirstLaserRotated weapon;
        
        Fader fader = new Fader();
        SpriteEffects spriteEffects = 0;

        Vector2 glowDist = new Vector2(45f, 0f) * Game1.Scaler1600;
        Fader distFader = new Fader();
        /// <summary>
        /// One mirror slot. position is an offset from the van's position, rotation is in degrees
        /// as computed in AdditionalHitEffect, and isWorking marks the slot as taken until its
        /// weapon's shot count drops to zero or below.
        /// </summary>
        public class Laser
        {
            public Vector2 position;
            public float rotation;
            public FirstLaserRotatedShoots weapon;
            public float energy;

            public bool isWorking = true;
        }
        List<Laser> lasers;

        Color red = new Color(255, 0, 0);

        List<ShipGears> Shok;
        List<Fader> faders;
        /// <summary>
        /// Horizontal tolerances in unscaled pixels. A hit within maxDist2 of a slot with the same
        /// angle reuses that slot, and a slot only jumps to a new hit's X when it is more than
        /// maxDist1 away.
        /// </summary>
        float maxDist1 = 25;
        float maxDist2 = 15;
        float energy;
        /// <summary>
        /// Scratch state for AdditionalHitEffect: the index of the chosen slot (-1 for none) and
        /// whether it matched an existing angle.
        /// </summary>
        int whos;
        bool dontChangeAngle;
        float angle;

        public HumanMirrorVan(Vector2 position, Vector2 speed, int type, bool undestr, BasicVan left, bool BtmLaser)
            : base(position, speed, type, undestr, left)
        {
            Scale = Game1.Scaler1600; 
            
            // The Shok sprites use consecutive Humans entries starting at this index, 275 through
            // 286 for the twelve sprites.
            int tmp = 275; 
            Shok = new List<ShipGears>(); 
            faders = new List<Fader>();
            for (int i = 0; i < 12; i++)
            {
                Shok.Add(new ShipGears());
                Shok[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + tmp));
                // Read right after the matching GetHumans call; the offset is relative to the van
                // and is scaled.
                Shok[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                faders.Add(new Fader());
                Shok[i].parametr = 0;
                Shok[i].rect.X = (int)(Shok[i].position.X);
                // The hit rectangle is 5 scaled pixels taller than the sprite, split half above
                // and half below. For example, at Scale 1 a 20-pixel sprite gets a 25-pixel rect
                // starting 2.5 pixels above it, truncated to int.
                Shok[i].rect.Y = (int)(Shok[i].position.Y - 2.5f * Scale);
                Shok[i].rect.Width = (int)(Shok[i].source.Width * Scale);
                Shok[i].rect.Height = (int)(Shok[i].source.Height * Scale + 5 * Scale);
                if (Helper.TrueOrFalse()) Shok[i].spriteEffects = SpriteEffects.FlipHorizontally;
                else Shok[i].spriteEffects = SpriteEffects.None;
            }

            lasers = new List<Laser>();
            // Four idle slots are created up front and AdditionalHitEffect only claims existing
            // ones, so at most four reflected beams exist at once.
            for (int i = 0; i < 4; i++)
            {
                lasers.Add(new Laser());
                lasers[i].weapon =
                    new FirstLaserRotatedShoots(Level.StaticBulletManager,
                    position, 1, Game1.Ownership.Enemy, 0, SawBossLaser.laserColor, false, 0.1f);
                lasers[i].position = new Vector2(0, 0);
                lasers[i].rotation = 0;
                lasers[i].isWorking = false;
            }

            texture = Level.levelGeometryTexture;
            sourceMain = new Rectangle(543, 467, 200, 80);
            // GetLastCreated is called directly after CreateLight so that it returns this light.
            Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLightRespawnable,
                position, new Vector2(20f, 10f) * Scale / Game1.Scaler1600, new Color(254, 200, 75) * 0.85f, 0.015f, 0.2f);
            lightef = Game1.effectManager.GetLastCreated();
            lightef.SetLayerDepth(254);
            weapon = new FirstLaserRotated(null, this.position, 1,
                Game1.Ownership.Enemy, 0, Color.Red, true, 0.1f);
            IsNonAdditionalOffset = false;
            
            MainRect = sourceMain;
            // The bounds are the scaled source size placed at the local origin (0,0).
            BoundRectLeft = Helper.MultiplyRect(MainRect, Scale);
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            
            glow1 = new Rectangle(542, 444, 27, 21);
            glow1Pos = new Vector2(66, 17) * Game1.Scaler1600;
            glow2Pos = new Vector2(66, 42) * Game1.Scaler1600;

            // The random pause and starting alpha put each van's glow pulse at a different phase.
            fader.Start(0.001f, true, 0, 0, 0.5f, 1);
            fader.waitPause = Helper.Rand(0, 500);
            fader.Alpha = Helper.Rand(0, 1f);
            distFader.Start(0.0025f, true, 0f);
            distFader.waitPause = Helper.Rand(0, 500);
            
            cannonType = type;
            
            // The van is shifted up 18 scaled pixels after the base constructor has already used
            // the original position.
            this.position += new Vector2(0, -18f) * Game1.Scaler1600;

            parts = true;
            delta = Vector2.Zero;

            lightingPos.X = -5 * Game1.Scaler1600;

            // nextVagonPos is one scaled body width (200 source pixels) to the right.
            nextVagonPos.X = sourceMain.Width  * Game1.Scaler1600;
            nextVagonPos.Y = 0 * Game1.Scaler1600;

            midleRect = false;
            rightRect = false;
            
            hpLeft = 95550f;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            last = true;

            RectsAdd();
            lighting.powerFader.FadeOut(1);
        }

        Vector2 weaponPos = new Vector2(0, 0) * Game1.Scaler1600;
        Vector2 lastWeaponPos = Vector2.Zero;
        float resetTimer = 0;
        protected override void AdditionalHitEffect(EffectManager.Effects effect, Rectangle rect, BaseEf eff)
        {
            // Only hits that carry an effect, are not in the non-mirrored laser color, and move
            // left (negative X speed) are considered.
            if (eff != null)
            if(eff.color != SawBossLaser.laserColorNoMiror)
            if (eff.GetEffectSpeed().X < 0)
            {
                if (effect == EffectManager.Effects.PassiveLaserRotated)
                {
                    // For example, an incoming speed of (-100, 0) gives Atan2 = pi, so the angle
                    // is 180 degrees; a speed of (-100, -100) gives -135 degrees.
                    angle = (float)Math.Atan2(eff.GetEffectSpeed().Y, eff.GetEffectSpeed().X);
                    angle = (float)Helper.RadiansToDegree(angle);
                    whos = -1;
                    dontChangeAngle = false;
                    // First, look for any slot that already holds nearly the same angle (within 1
                    // degree) and lies within maxDist2 of the hit's X relative to the van. Such a
                    // slot keeps its angle and just gains a shot.
                    for (int i = 0; i < lasers.Count; i++)
                    {
                        if (angle >= lasers[i].rotation - 1 && angle <= lasers[i].rotation + 1 && Math.Abs(lasers[i].position.X -
                            (rect.X - position.X)) < maxDist2 * Game1.Scaler1600)
                        {
                            whos = i;
                            dontChangeAngle = true;
                            break;
                        }
                    }
                    // Otherwise take the first idle slot; if all four slots are busy, the hit is
                    // dropped.
                    if (whos < 0)
                    {
                        for (int i = 0; i < lasers.Count; i++)
                        {
                            if (!lasers[i].isWorking)
                            {
                                whos = i;
                                break;
                            }
                        }
                    }
                    
                    if (!(whos < 0))
                    {
                        if (!dontChangeAngle)
                            lasers[whos].rotation = angle;
                        // Each accepted hit adds one shot to the slot's effect, and Update frees
                        // the slot when that count falls to zero or below.
                        lasers[whos].weapon.laser.shots++;
                        lasers[whos].isWorking = true;
                        // Small drifts are ignored: the slot only moves when the hit is more than
                        // maxDist1 scaled pixels away. At scale 1, a hit 30 pixels off moves it
                        // and one 20 pixels off does not.
                        if (Math.Abs(lasers[whos].position.X - (rect.X - position.X)) > maxDist1 * Game1.Scaler1600)
                            lasers[whos].position.X = rect.X - position.X;
                        // Beams with a negative Y speed are placed on the bottom edge, 78 scaled
                        // pixels down; all others go on the top edge.
                        if (eff.GetEffectSpeed().Y < 0)
                            lasers[whos].position.Y = 78 * Game1.Scaler1600;
                        else lasers[whos].position.Y = 0;
                    }
                }
            }
        }
        public override void DieLeft()
        {
            // Releases each slot's effect before the base death handling runs.
            for (int i = 0; i < lasers.Count; i++)
            {
                lasers[i].weapon.WeaponDestroy();
            }
            base.DieLeft();
        }
            
        public override void Update(float miliseconds)
        {
            // Shok faders are no longer updated once they reach full alpha, so a touched sprite
            // stays lit.
            for (int i = 0; i < faders.Count; i++)
                if (faders[i].Alpha != 1) faders[i].Update(miliseconds);
            for (int i = 0; i < lasers.Count; i++)
			{
                // energy is capped at 5 and drains by 0.016 per millisecond, so it goes from 5 to
                // 0 in about 312 ms.
                if (lasers[i].energy > 5) lasers[i].energy = 5;
                lasers[i].energy -= 0.016f * miliseconds;
                // The rotation is set before weapon.Update. The effect is placed at the van's
                // position plus the slot offset and moves at the level scroll speed plus the van's
                // own speed.
                lasers[i].weapon.laser.SetParticleRotation(lasers[i].rotation);
                lasers[i].weapon.Update(miliseconds / 1000, position + lasers[i].position, Level.additionalSpeedVect + speed);
                // An exhausted slot goes back to idle with zero angle and offset, so
                // AdditionalHitEffect can claim it again.
                if (lasers[i].weapon.laser.shots <= 0)
                {
                    lasers[i].rotation = 0;
                    lasers[i].position = Vector2.Zero;
                    lasers[i].isWorking = false;
                }
			}
            base.Update(miliseconds);
            // hpLeft is overwritten after base.Update every frame, so it is back at 999999 before
            // the next frame's hits.
            hpLeft = 999999f;
            distFader.Update(miliseconds);
            // The glow pulse only advances while leftRect is set.
            if(leftRect) fader.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);
                if (energy > 0)
                {
                    // The two glows slide in opposite directions. With distFader.Alpha at 0.25,
                    // the first sits 0.25·glowDist past glow1Pos and the second 0.75·glowDist past
                    // glow2Pos; both use glow1's source rect.
                    spriteBatch.Draw(texture, position + glow1Pos + distFader.Alpha * glowDist, glow1, Color.White * fader.Alpha,
                    0, Vector2.Zero, Scale, spriteEffects, 0);
                    spriteBatch.Draw(texture, position + glow2Pos + (1 - distFader.Alpha) * glowDist, glow1, Color.White * fader.Alpha,
                                    0, Vector2.Zero, Scale, spriteEffects, 0);
                }
            }
            for (int i = 0; i < Shok.Count; i++)
            {
                Game1.spriteBatch.Draw(Level.levelGeometryTexture, position + Shok[i].position, Shok[i].source, Shok[i].color * faders[i].Alpha,
                        0, Vector2.Zero, Scale, Shok[i].spriteEffects, 0);
            }
            for (int i = 0; i < Shok.Count; i++)
            {
                tmpRect = Shok[i].rect;
                tmpRect.X = (int)(tmpRect.X + position.X);
                tmpRect.Y = (int)(tmpRect.Y + position.Y);
            }

            spriteBatch.Draw(Game1.Effects, BoundRectMid, EffectManager.boundRectTexture, Color.White);
            base.Draw(spriteBatch);
        }

        Rectangle tmpRect;
        Vector2 tmpCenterRect;
        /// <summary>
        /// Tests rect against every Shok hit rectangle moved into world space. For indices below 6
        /// the light goes to the van's top edge, and otherwise to its bottom edge, always at rect's
        /// horizontal center.
        /// </summary>
        public override void GoAction(Rectangle rect)
        {
            for (int i = 0; i < Shok.Count; i++)
            {
                tmpRect = Shok[i].rect;
                tmpRect.X = (int)(tmpRect.X + position.X);
                tmpRect.Y = (int)(tmpRect.Y + position.Y);
                if (tmpRect.Intersects(rect))
                {
                    if (i < 6)
                    {
                        tmpCenterRect.Y = position.Y;
                        tmpCenterRect.X = rect.X + rect.Width / 2;
                    }
                    else
                    {
                        tmpCenterRect.Y = position.Y + sourceMain.Height * Scale;
                        tmpCenterRect.X = rect.X + rect.Width / 2;
                    }
                    // A fade starts only from full transparency, so repeated overlaps don't
                    // restart a fade in progress.
                    if(faders[i].Alpha == 0)faders[i].Start(0.035f);
                    // The single light is moved and respawned for every overlapping sprite, so the
                    // last overlap in the loop decides where it ends up.
                    lightef.SetEffectPosition(tmpCenterRect);
                    lightef.Respawn();
                }
            }
            base.GoAction(rect);
        }
    }
}
