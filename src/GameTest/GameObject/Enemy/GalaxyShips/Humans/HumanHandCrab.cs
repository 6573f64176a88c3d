/*
 * Drives a crab-like enemy that is built from ten separately drawn parts and a main body. It
 * drifts at a pulsing speed while it charges a ring of up to nine energy bullets, then fires them
 * at the player one at a time. Update advances the faders, turns their alpha values into part
 * rotations, moves the body and collision box, and runs the bullet cycle. Draw places the parts
 * relative to one another and caches the arm joint in tmpPos1, which the next Update uses to find
 * the ring center. speedFader is the shared pulse that scales movement, claw speed, joint motion
 * and ring spin, and the death handlers release any bullets still held in the ring.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;

using GameTest.ParticleSys.MySystem;

using GameTest.GameObject;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy;
using GameTest.Utlities;

using GameTest.GameObjectManager;

using GameTest.GameObject.Bullets;

using GameTest.AudioPlayer;

using GameTest.GameObject.Interface;

using GameTest.Core;

using System.Xml.Serialization;

using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanHandCrab : Enemy
    {
        Rectangle sourceMain;

        Vector2 origin;
        Vector2 offset;

        /// <summary>
        /// Restarted for each bullet spawned or fired. Its alpha tints glow parts 8 and 9.
        /// glow2Fader is updated but not read here.
        /// </summary>
        Fader glow1Fader = new Fader();
        Fader glow2Fader = new Fader();

        /// <summary>
        /// Looping pulse whose alpha, from 0 to 1, scales the crab's speed, claw snapping, joint
        /// motion and ring spin together.
        /// </summary>
        Fader speedFader = new Fader();

        /// <summary>
        /// Peak speed of clacFader. Update multiplies it by speedFader.Alpha, so the claw snaps
        /// faster as the crab speeds up.
        /// </summary>
        float clacFaderSpeed = 0.01f;
        Fader clacFader = new Fader();

        /// <summary>
        /// One fader per part slot. Alphas 0 to 5 drive the rotations of parts 0 to 5, and a fader
        /// that finishes is rerolled with new random timing.
        /// </summary>
        List<Fader> faders;
        /// <summary>
        /// Each fader's fade-in and fade-out speed as last rolled by InitFader. Update rescales
        /// from these base values every frame, so the scaling does not compound.
        /// </summary>
        List<float> defFadersSpeed1 = new List<float>();
        List<float> defFadersSpeed2 = new List<float>();

        /// <summary>
        /// Offset of the collision box from position, already scaled.
        /// </summary>
        Vector2 boundOffset;

        List<ShipGears> gears;

        bool state0;
        bool state1;

        Vector2 hand1TopCenter;

        /// <summary>
        /// Radius vector of the bullet ring. Each held bullet sits 55 scaled units from
        /// bulletsPosCenter, rotated to its slot angle.
        /// </summary>
        Vector2 bulletDist = new Vector2(0,-55) * Game1.Scaler1600;
        Vector2 bulletDist2 = new Vector2(0, 0) * Game1.Scaler1600;

        /// <summary>
        /// Starts negative, so the first bullet spawns after 1.75 of accumulated dts: 1.5 to reach
        /// zero, then the 0.25 spawn interval.
        /// </summary>
        float bulletTimer = -1.5f;
        float startPause = 1500;

        /// <summary>
        /// Bullets held in the ring, in spawn order. Index i sets the slot angle, and Shoot takes
        /// the last entry.
        /// </summary>
        List<BaseEf> Bullets;
        Vector2 bulletSpeed = new Vector2(-250, 0)* Game1.Scaler1600;
        /// <summary>
        /// Leftward base velocity that Shoot rotates toward the player.
        /// </summary>
        Vector2 DefBulletSpeed = new Vector2(-300, 0) * Game1.Scaler1600; 

        /// <summary>
        /// Speed at construction. Update derives speed from it every frame, so the modulation does
        /// not accumulate.
        /// </summary>
        Vector2 defSpeed;

        /// <summary>
        /// False while the ring is filling and true once it holds maxBullets. After that, Update
        /// only fires.
        /// </summary>
        bool isShoot;

        float timer1;
        float timer2;
        float timer3;

        /// <summary>
        /// Scratch values for Shoot's aiming: the offset from the player to the ring center, and
        /// its angle.
        /// </summary>
        float dx;
        float dy;
        float k;

        public HumanHandCrab(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, false)                
        {
            this.Bullets = new List<BaseEf>();

            this.Scale *= Game1.Scaler1600;

            faders = new List<Fader>(10);

            // Random starting alphas put the joints out of step. InitFader overwrites these
            // placeholder speeds further down.
            for (int i = 0; i < 10; i++)
            {
                this.faders.Add(new Fader());
                this.faders[i].Alpha = Helper.Rand(0f, 1f);
                this.defFadersSpeed1.Add(0.002f);
                this.defFadersSpeed2.Add(0.002f);
            }

            gears = new List<ShipGears>();

            texture = Level.levelShips;
            int next = 243;
            // Parts are looked up from consecutive Humans entries, one per part. Each part's
            // placement and origin are read right after its own lookup, so these calls must stay
            // in this order.
            for (int i = 0; i < 10; i++)
            {
                gears.Add(new ShipGears());
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + next));
                BasicLevelTexture.newSystem = true;
                // Placement is multiplied by the already-scaled Scale, so part offsets are in
                // screen units relative to position.
                gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
            }

            origin = new Vector2(0, 0);

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.krabMain); ;
            // Collision box is 47 by 53 texture units, shifted 28 right and 2 down from position,
            // all scaled.
            Width = (int)(47 * this.Scale);
            Height = (int)(53 * this.Scale);
            boundOffset.X = 28 * Scale;
            boundOffset.Y = 2 * Scale;
            boundRect = new Rectangle((int)boundOffset.X, (int)boundOffset.Y, Width, Height);
            boundRect.X = (int)(position.X + boundOffset.X);
            boundRect.Y = (int)(position.Y + boundOffset.Y);

            mapZombieMaxTimer = 0.1f;

            speedFader.Start(0.0005f, true, 500, 500);
            
            clacFader.Start(0.001f, true, 0,0);


            this.Health = 20;
            enemyScore = Game1.EnemyScore.s25;
            drawLevel = 0;
            this.defSpeed = this.Speed;

            // Rolls each fader's real timing and stores its base speeds in defFadersSpeed1 and
            // defFadersSpeed2.
            for (int i = 0; i < this.faders.Count; i++)
            {
                InitFader(this.faders[i], i);
            }

            // tmpPos1 is still zero here because only Draw sets it. This first ring center is
            // therefore not yet attached to the arm.
            lastPos = bulletsPosCenter = Helper.RotateVector(gears[1].rotation, Vector2.Zero, gears[7].position)+tmpPos1 -
                Helper.RotateVector(gears[1].rotation, Vector2.Zero, gears[1].origin * Game1.Scaler1600);

            // Ring capacity, and also the divisor for slot angles. Nine slots are 6.28 / 9 ≈ 0.70
            // rad apart.
            maxBullets = 9;
        }

        /// <summary>
        /// Restarts a joint fader with randomized fade speeds and alpha range. It records the
        /// fade-in and die speeds for slot num so Update can rescale them.
        /// </summary>
        public void InitFader(Fader f, int num)
        {
            f.Start(Helper.Rand(0.002f, 0.0035f), false, Helper.Rand(0f, 0f), Helper.Rand(0f, 0f), Helper.Rand(0f, 0.5f), Helper.Rand(0.6f, 1f), Helper.Rand(0.002f, 0.0035f));
            defFadersSpeed1[num] = f.fadeSpeed;
            defFadersSpeed2[num] = f.dieFadeSpeed;
        }


        Vector2 bulletsPosCenter;
        float bulletsRotation;
        Vector2 lastPos;

        int maxBullets;

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            glow1Fader.Update(EnemyManager.elapsedMiliseconds);
            glow2Fader.Update(EnemyManager.elapsedMiliseconds);
            clacFader.Update(EnemyManager.elapsedMiliseconds);
            speedFader.Update(EnemyManager.elapsedMiliseconds);

            // Speed runs from 30% of defSpeed at alpha 0 to 100% at alpha 1. For example, alpha
            // 0.5 gives 0.3 + 0.35 = 65%.
            speed = defSpeed * 0.3f + defSpeed * speedFader.Alpha * 0.7f;

            this.clacFader.fadeSpeed = this.clacFader.dieFadeSpeed = this.clacFaderSpeed * speedFader.Alpha;

            MapZombieUpdate(dts);

            for (int i = 0; i < this.faders.Count; i++)
            {
                faders[i].Update(EnemyManager.elapsedMiliseconds);
                // A finished one-shot fader is rerolled so its joint keeps moving with new timing.
                if (!faders[i].IsActive())
                {
                    InitFader(this.faders[i], i);
                }
                // Scaled between 0.3x and 2.0x of the rolled speed. For example, alpha 0.5 gives
                // 0.3 + 0.85 = 1.15x.
                faders[i].fadeSpeed = this.defFadersSpeed1[i] * 0.3f + this.defFadersSpeed1[i] * 1.7f * speedFader.Alpha;
                faders[i].dieFadeSpeed = this.defFadersSpeed2[i] * 0.3f + this.defFadersSpeed2[i] * 1.7f * speedFader.Alpha;
            }

            if (startState)
            {
                this.startState = false;
                state0 = true;

            }

            // Each joint angle is a linear map of its fader alpha; part 0 swings from -0.35 to
            // 0.55 rad. Parts 2 to 5 use 1 - alpha, so they move against their fader.
            gears[0].rotation = -0.35f + 0.9f * faders[0].Alpha;

            gears[1].rotation = -0.65f + 0.7f * faders[1].Alpha;

            gears[2].rotation = -0.35f + 0.75f * (1f - faders[2].Alpha);



            gears[3].rotation = -2.05f + 2.05f * (1f - faders[3].Alpha);

            gears[4].rotation = -0.95f + 1.25f * (1f - faders[4].Alpha);

            gears[5].rotation = -0.75f + 1.15f * (1f - faders[5].Alpha);

            // Parts 6 and 7 turn in opposite directions, each offset by 0.12 rad, driven by the
            // same clacFader alpha.
            gears[6].rotation = 0.6f * clacFader.Alpha - 0.12f;
            gears[7].rotation = -0.6f * clacFader.Alpha + 0.12f;

            this.offset = speed * dts;

            position += offset;

            boundRect.X = (int)(position.X + boundOffset.X);
            boundRect.Y = (int)(position.Y + boundOffset.Y);

            // The ring turns at 1.5 to 4.5 rad per unit of dts as speedFader rises, decreasing the
            // angle.
            bulletsRotation -= 3 * dts * speedFader.Alpha + 1.5f * dts;
            this.bulletTimer += dts;

            // Part 7's offset and part 1's origin are rotated by part 1's angle and placed around
            // the arm joint tmpPos1. tmpPos1 is written in Draw, so this uses the previous frame's
            // joint. Draw puts part 7 at this point.
            bulletsPosCenter = Helper.RotateVector(gears[1].rotation, Vector2.Zero, gears[7].position) + tmpPos1 -
                Helper.RotateVector(gears[1].rotation, Vector2.Zero, gears[1].origin * Game1.Scaler1600);

            gears[9].color = gears[8].color = Color.White * glow1Fader.Alpha;
            // Stored relative to position because Draw adds position back, which keeps glow part 9
            // on the ring center.
            gears[9].position = bulletsPosCenter - position;

            if (!isShoot)
            {
                // Filling phase adds one bullet every 0.25. The first tick after the ring is full
                // switches to firing instead of spawning.
                if (bulletTimer > 0.25f)
                {
                    this.bulletTimer = 0;
                    if (this.Bullets.Count < this.maxBullets)
                    {
                        glow1Fader.Start(0.0065f, false, 0);
                        // The new bullet takes slot Bullets.Count, so its angle matches where the
                        // repositioning loop below will keep it.
                        lastPos = Helper.RotateVector(-(bulletsRotation + 6.28f / maxBullets * Bullets.Count), Vector2.Zero, bulletDist);
                        Game1.effectManager.CreateBullet(EffectManager.Effects.EnergyBulletInList, bulletsPosCenter + lastPos, Game1.Ownership.Enemy, 30, 5, 5, new Color(77, 251, 38));
                        this.Bullets.Add(Game1.effectManager.GetLastCreated());
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        // Owner link. The repositioning loop, Shoot and DieBoolets only touch
                        // bullets whose Enemy is still this crab.
                        Bullets[Bullets.Count - 1].Enemy = this;
                    }
                    else
                    {
                      isShoot = true;
                    }
                }
            }
            else
            {
                // Firing phase releases one bullet every 0.15, so a full ring of nine empties in
                // about 1.35.
                if (bulletTimer > 0.15f)
                {
                    Shoot();
                    this.bulletTimer = 0;
                }
            }
            lastPos = Vector2.Zero;
            // Held bullets are pinned to their slots every frame. A bullet no longer owned here
            // keeps its index, so the other slots do not shift.
            for (int i = 0; i < Bullets.Count; i++)
            {
                if (Bullets[i].Enemy == this)
                {
                    lastPos = Helper.RotateVector(-(bulletsRotation + 6.28f / maxBullets * i), Vector2.Zero, bulletDist);
                    Bullets[i].SetParticlesPosition(bulletsPosCenter + lastPos);
                }
            }

        }
        bool detonated;

        public override void MapZombieEnd()
        {
            base.MapZombieEnd();
        }

        public override void MapZombieMod()
        {
            // The detonated flag makes the explosion and the base call happen once, even if this
            // runs again.
            if (!detonated)
            {
                RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidD, position + new Vector2(30, 30) * Game1.Scaler1600, Vector2.Zero, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
                detonated = true;
                base.MapZombieMod();
            }
        }

        Vector2 tmpPos1;
        /// <summary>
        /// Draws back to front: lower parts, arm, main body, glows, then the flash overlay. Parts 5
        /// and 3 pivot around parts 4 and 2 by those parts' angles.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            int k = 5;
            spriteBatch.Draw(texture,
                Helper.RotateVector(gears[4].rotation, gears[4].position + this.position, gears[5].position + this.position),
               gears[k].source,
                gears[k].color, gears[k].rotation, gears[k].origin, this.Scale, 0, 0);


            k = 4;
            spriteBatch.Draw(texture,
                gears[k].position + this.position,
               gears[k].source,
                gears[k].color, gears[k].rotation, gears[k].origin, this.Scale, 0, 0);

            k = 3;
            spriteBatch.Draw(texture,
                Helper.RotateVector(gears[2].rotation, gears[2].position + this.position, gears[3].position + this.position),    
               gears[k].source,
                gears[k].color, gears[k].rotation, gears[k].origin, this.Scale, 0, 0);

            k = 2;
            spriteBatch.Draw(texture,
                gears[k].position + this.position,
               gears[k].source,
                gears[k].color, gears[k].rotation, gears[k].origin, this.Scale, 0, 0);

                // Arm joint: part 1's placement rotated around part 0 by part 0's angle. Update
                // reads this cached value for the ring center, and parts 6, 7 and 1 are placed
                // from it, so it must be set first.
                tmpPos1 =  Helper.RotateVector(gears[0].rotation, gears[0].position + this.position, gears[1].position + this.position);
            k = 6;
            // Same formula Update uses for the ring center, applied to part 6's own offset.
            spriteBatch.Draw(texture,
                 Helper.RotateVector(gears[1].rotation, Vector2.Zero, gears[k].position) + tmpPos1 -
                Helper.RotateVector(gears[1].rotation, Vector2.Zero, gears[1].origin * Game1.Scaler1600),
               gears[k].source,
                gears[k].color, gears[k].rotation, gears[k].origin, this.Scale, 0, 0);


            k = 7;
            spriteBatch.Draw(texture,
               bulletsPosCenter,
               gears[k].source,
                gears[k].color, gears[k].rotation, gears[k].origin, this.Scale, 0, 0);

            k = 0;
            spriteBatch.Draw(texture,
                gears[k].position + this.position,
               gears[k].source,
                gears[k].color, gears[k].rotation, gears[k].origin, this.Scale, 0, 0);

            k = 1;
            spriteBatch.Draw(texture,
                tmpPos1,
               gears[k].source,
                gears[k].color, gears[k].rotation, gears[k].origin, this.Scale, 0, 0);
            



            //main body

            spriteBatch.Draw(texture,
                position,
               sourceMain,
                color, 0, origin, this.Scale, 0, 0);

            k = 8;
            spriteBatch.Draw(texture,
                gears[k].position + this.position,
               gears[k].source,
                gears[k].color, gears[k].rotation, gears[k].origin, this.Scale, 0, 0);

            k = 9;
            spriteBatch.Draw(texture,
                gears[k].position + this.position,
               gears[k].source,
                gears[k].color, gears[k].rotation, gears[k].origin, this.Scale, 0, 0);

            // The flash entry is initialised with the body sprite and drawn twice, with different
            // second arguments to DrawFlash.
            listOfDrawFlash[0].Init(this.texture,
                position,
               sourceMain,
                0, this.Scale,
                origin, SpriteEffects.None);
            DrawFlash(1, 0.8f);

            listOfDrawFlash[0].Init(this.texture,
                position,
               sourceMain,
                0, this.Scale,
                origin, SpriteEffects.None);
            DrawFlash(1, 1f);
        }

        public override void Die()
        {
            IsAlive = false;
            // Releases ring bullets with staggered deaths before the explosion sound.
            DieBoolets();
            AudioManager.Play("sfx_explosion_generic_regular_1");
        }

        public override void DieByCrash()
        {
            DieBoolets();
            AudioManager.Play("sfx_explosion_generic_regular_1");
            IsAlive = false;
        }

        /// <summary>
        /// Leaving the screen only flags the crab dead; held bullets are not released here.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
        }

        /// <summary>
        /// Fires the newest held bullet toward the player and drops it from the ring. An empty ring
        /// makes this a no-op.
        /// </summary>
        public void Shoot()
        {
            if (Bullets.Count > 0)
            {
                glow1Fader.Start(0.0065f, false, 0);
                if (Bullets[Bullets.Count - 1].Enemy == this)
                {
                    // The aim vector runs from the player to the ring center. Rotating the
                    // leftward DefBulletSpeed by its angle sends the bullet along the line between
                    // them.
                    dx = this.bulletsPosCenter.X - Level.playerCopy.Center.X;
                    dy = this.bulletsPosCenter.Y - Level.playerCopy.Center.Y;

                    k = (float)Math.Atan2(dy, dx);

                    this.bulletSpeed = Helper.RotateVector(k, Vector2.Zero, this.DefBulletSpeed);

                    Bullets[Bullets.Count - 1].SetEffectSpeed(this.bulletSpeed);
                    // The impulse is randomized to between 80% and 120% of the aimed speed.
                    Bullets[Bullets.Count - 1].GiveImpulse(this.bulletSpeed * Helper.Rand(0.8f,1.2f));
                    Bullets[Bullets.Count - 1].SetPAcceleration(bulletSpeed);
                }

                // The last entry is removed even if another owner has claimed it, so each call
                // shrinks the ring by one.
                Bullets.RemoveAt(Bullets.Count - 1);
            }
        }

        /// <summary>
        /// Bullet i dies after 150 + 50·i, so the ninth (i = 8) goes after 550. Setting isShoot and
        /// clearing the list stops any further spawning or firing.
        /// </summary>
        private void DieBoolets()
        {
            for (int i = 0; i < this.Bullets.Count; i++)
            {
                if (Bullets[i].Enemy == this)
                    Bullets[i].Die(150 + i * 50);
            }
            this.isShoot = true;
            this.Bullets.Clear();
        }
    }
}
