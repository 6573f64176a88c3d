/*
 * Runs one rocket pad of the police boss, which turns to face the player, fires its rockets one at
 * a time in volleys and tracks the rockets it owns. StartShoot arms a countdown, and Update turns
 * the pad, counts down to shooting, launches a rocket every 600 ms until Ammo runs out and reloads
 * after 2500 ms. Launch and Charge both spawn PoliceBossMiniRocket objects. These go into the
 * local rockets list, which this class draws and prunes, and also into the level's enemy manager.
 * The middle gear's rotation drives both the drawn barrel and the direction of every rocket, smoke
 * puff and light.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using GameTest.AudioPlayer;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class PoliceBossLauncher
    {
        //Sprite of cannon
        Rectangle main;

        //Gears
        List<ShipGearsHard> Gears;
        /// <summary>
        /// Every fader in this list is advanced at the end of Update; the charge-slot faders are
        /// registered here so they animate without separate calls.
        /// </summary>
        List<Fader> faders;
        float Scale;

        /// <summary>
        /// Chooses the bottom pad's sprites and mirrors the pad's rotation limits and its fixed
        /// opening-volley angle.
        /// </summary>
        bool btm;

        /// <summary>
        /// Position of the pad's pivot point; it is public so the owner can move the pad before
        /// Update and Draw.
        /// </summary>
        public Vector2 position;

        /// <summary>
        /// Live rockets launched from this pad; dead ones are removed in Update, and DrawRockets
        /// and DrawRocketsShadows draw the rest.
        /// </summary>
        List<PoliceBossMiniRocket> rockets;
        /// <summary>
        /// Holds only the three rockets from the latest Charge call, because Charge replaces the
        /// list each time.
        /// </summary>
        List<PoliceBossMiniRocket> launchRockets;

        /// <summary>
        /// The three loading slots, spaced 11 units apart vertically before scaling; they are
        /// rotated with the pad in GetRocketPos.
        /// </summary>
        List<Vector2> listOfPos;
        /// <summary>
        /// How far a charged rocket moves back along the barrel as its slot fader's Alpha rises.
        /// </summary>
        Vector2 chargeDistance = new Vector2(-20f, 0) * Game1.Scaler1600;

        /// <summary>
        /// One fader per slot; slot i uses fader i, so its Alpha sets that rocket's backward
        /// offset.
        /// </summary>
        List<Fader> chargeDistanceFaders;

        float[] timers = new float[3];
        int launchNum = 0;

        // Actual Rotation
        float rotation, cannonAngle;
        // Check Angles
        float x, y, angle, difference;

        // Rocket Launching
        Vector2 rocketShootTopPos1;
        Vector2 rocketShootTopPos2;
        /// <summary>
        /// Both smoke effects are created once in the constructor and reused, being moved and
        /// respawned on each Launch.
        /// </summary>
        ParticleSystem.ParticleSys.BaseEf rocketSmokeTop1;
        ParticleSystem.ParticleSys.BaseEf rocketSmokeTop2;
        /// <summary>
        /// Recomputed on each Launch by turning defSmokeSpeedTop to the pad's current angle, so the
        /// smoke drifts along the barrel.
        /// </summary>
        Vector2 smokeSpeedTop = new Vector2(66, 0) * Game1.Scaler1600;
        Vector2 defSmokeSpeedTop = new Vector2(66, 0) * Game1.Scaler1600;
        Vector2 topPadLights;

        // Old code part, setting up speed and acceleration
        Vector2 defaultSpeed = new Vector2(-650, 0) * Game1.Scaler1600;
        Vector2 defaultAccel = new Vector2(-150, 0) * Game1.Scaler1600;
        /// <summary>
        /// Scratch vector shared by GetSpeed and GetAcceleration; each one overwrites it before
        /// use, so their results do not affect each other.
        /// </summary>
        Vector2 tmpAcl;

        // Variables to set up shooting
        bool shooting;
        bool prepareToShot;
        float beforeShootTimer;
        /// <summary>
        /// Static, so it counts StartShoot calls across every launcher instance.
        /// </summary>
        static int cc;
        float shootTimer;
        float rechargingTimer;
        /// <summary>
        /// Rockets left in the current volley; Update launches one and decrements this until it
        /// reaches zero, then starts the reload timer.
        /// </summary>
        int Ammo;

        // First rockets zalp
        bool firstZalp;
        /// <summary>
        /// firstZalp is true from StartShoot until the first reload; while either flag is set, the
        /// pad holds a fixed angle and rockets get a wider random spread and a randomised last
        /// constructor value.
        /// </summary>
        bool secondZalp;

        public PoliceBossLauncher(Vector2 pos, bool btm)
        {
            faders = new List<Fader>();
            // Common parts
            Gears = new List<ShipGearsHard>();
            int ID = (int)BasicLevelTexture.Humans.PoliceBoss_Rocket_Pad1;
            // The bottom pad reads its three sprites starting from a different texture ID, while
            // gear construction is otherwise the same.
            if (btm) ID = (int)BasicLevelTexture.Humans.PoliceBoss_Rocket_PadBtm1;
            Scale = Game1.Scaler1600;
            this.btm = btm;
            for (int i = 0; i < 3; ++i)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + ID));
                // The placement, origin and rotation are read right after the GetHumans lookup for
                // gear i, so that call must come first.
                Gears[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }

            // Rockets
            rockets = new List<PoliceBossMiniRocket>();
            launchRockets = new List<PoliceBossMiniRocket>();

            listOfPos = new List<Vector2>();
            listOfPos.Add(new Vector2(0, 11)*Game1.Scaler1600);
            listOfPos.Add(new Vector2(0, 0)*Game1.Scaler1600);
            listOfPos.Add(new Vector2(0, -11)*Game1.Scaler1600);

            chargeDistanceFaders = new List<Fader>();
            for (int i = 0; i < 3; ++i)
            {
                chargeDistanceFaders.Add(new Fader());
                faders.Add(chargeDistanceFaders[i]);
            }

            // Rocket Launching
            rocketShootTopPos1 = new Vector2(-20, 0) * Game1.Scaler1600;
            rocketShootTopPos2 = new Vector2(0, 0) * Game1.Scaler1600;
            topPadLights = new Vector2(0, 0) * Game1.Scaler1600;
            // The effect is created at whatever position holds at construction time; Launch moves
            // it with SetParticlesPosition before respawning it.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RocketShootSmoke, this.position, 0, Color.White, new Vector2(40, 40), 0);
            rocketSmokeTop1 = Game1.effectManager.GetLastCreated();
            rocketSmokeTop1.SetLayerDepth(1);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.CannonShootSmoke, this.position, 0, Color.White, new Vector2(40, 40), 0);
            rocketSmokeTop2 = Game1.effectManager.GetLastCreated();
            rocketSmokeTop2.SetLayerDepth(1);
        }

        private Vector2 GetRocketPos(int number)
        {
            // The slot point is its offset plus chargeDistance times the slot's fader Alpha,
            // turned by the barrel angle around the pivot position + Gears[1].DefaultPosition. At
            // Alpha 0 the rocket sits on its slot; at Alpha 1 it is 20 scaled units further along
            // -X before rotation.
            return Utlities.Helper.RotateVector(Gears[1].rotation, position + Gears[1].DefaultPosition, position + Gears[1].DefaultPosition + listOfPos[number] + chargeDistance * chargeDistanceFaders[number].Alpha);
        }

        public void Charge(float pause)
        {
            // A new list is made instead of clearing the old one, so earlier charged rockets stay
            // in rockets and the enemy manager.
            launchRockets = new List<PoliceBossMiniRocket>();
            for (int i = 0; i < 3; ++i)
            {
                // Rockets are built from the current barrel angle and slot position; the last
                // argument is random between 500 and 2000 during the opening volleys, and 7500
                // otherwise.
                launchRockets.Add(new PoliceBossMiniRocket(Core.Level.StaticBulletManager, GetSpeed(), GetAcceleration(), GetRocketPos(i), Gears[1].rotation, (firstZalp || secondZalp) ? Helper.Rand(500f, 2000f) : 7500));
                launchRockets[i].rotation = Gears[1].rotation;
                
                rockets.Add(launchRockets[i]);
                Core.Level.StaticEnemyManager.enemies.Add(launchRockets[i]);
                chargeDistanceFaders[i].StopOut();
                chargeDistanceFaders[i].Start(0.005f);
                // The slots start one after another; for example, with pause 1000 they begin at
                // 1000, 1250 and 1500 ms.
                chargeDistanceFaders[i].waitPause = pause + 250 * i;
            }
        }

        private Vector2 RotateZ(Vector2 v)
        {
            // Turns an offset by the barrel angle around the origin, so pad-local offsets can be
            // added to the pivot.
            return Utlities.Helper.RotateVector(Gears[1].rotation, Vector2.Zero, v);
        }

        public void Launch(int pattern)
        {
            // Converts the barrel angle to degrees for the particle system, mirrored around 180;
            // an unrotated barrel (0 rad) gives 180.
            float tmpangle = 180 - (float)Utlities.Helper.RadiansToDegree(Gears[1].rotation);
            Vector2 pos = position + Gears[1].DefaultPosition;

            // Launch uses only the middle slot (index 1) for its single rocket and aims its muzzle
            // smoke with the barrel.
            smokeSpeedTop = Utlities.Helper.RotateVector(Gears[1].rotation, Vector2.Zero, defSmokeSpeedTop);
            if (firstZalp || secondZalp)
                rockets.Add(new PoliceBossMiniRocket(Core.Level.StaticBulletManager, GetSpeed(), GetAcceleration(), GetRocketPos(1), Gears[1].rotation, Helper.Rand(500f, 2000f)));
            else
                rockets.Add(new PoliceBossMiniRocket(Core.Level.StaticBulletManager, GetSpeed(), GetAcceleration(), GetRocketPos(1), Gears[1].rotation, 7500));
            // The new rocket is the last one added, so the enemy manager gets that same instance.
            Core.Level.StaticEnemyManager.enemies.Add(rockets[rockets.Count-1]);
            AudioManager.Play("sfx_enemy_rocket_launch_2");
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium, pos + topPadLights, smokeSpeedTop, 24, new Color(140,140,140)*0.5f);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium, pos + topPadLights, smokeSpeedTop, 35, new Color(120, 120, 120) * 0.7f);
            // GetLastCreated refers to the most recent CreateEffect or CreateLight call, so each
            // SetLayerDepth must come right after the call it applies to.
            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            Game1.effectManager.CreateLight(0.05f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, pos + topPadLights, new Vector2(30,30), new Color(255,196,46)*0.825f, 0.075f, 0.15f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            // The second, smaller light sits 45 scaled units along the barrel axis from the pad.
            Game1.effectManager.CreateLight(0.05f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, pos + topPadLights - Utlities.Helper.RotateVector(Gears[1].rotation, Vector2.Zero, new Vector2(45,0)*Game1.Scaler1600), new Vector2(9, 9), new Color(255, 196, 46)*0.85f, 0.075f, 0.15f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RocketShoot, pos + RotateZ(rocketShootTopPos1), new Vector2(25, 25)*Game1.FRY, tmpangle, Vector2.Zero, Color.White, Vector2.Zero, 0, 1.3f, 5, 5, 1);
            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            rocketSmokeTop1.SetParticlesPosition(pos + RotateZ(rocketShootTopPos1));
            rocketSmokeTop1.Respawn(tmpangle);
            rocketSmokeTop2.SetParticlesPosition(pos + RotateZ(rocketShootTopPos2));
            // The second smoke effect is respawned at the opposite angle, so its particles come
            // out the back of the pad.
            rocketSmokeTop2.Respawn(tmpangle + 180);
        }

        private Vector2 GetSpeed()
        {
            // The base speed points along -X and gets a random sideways Y component, ±120 scaled
            // during the opening volleys and ±50 otherwise; it is then turned to the barrel angle.
            tmpAcl = defaultSpeed;
            if (firstZalp || secondZalp)
                tmpAcl.Y = Helper.Rand(-120f, 120f) * Game1.Scaler1600;
            else
                tmpAcl.Y = Helper.Rand(-50f, 50f) * Game1.Scaler1600;
            return Helper.RotateVector(Gears[1].rotation, Vector2.Zero, tmpAcl);
        }

        private Vector2 GetAcceleration()
        {
            // Same scheme as GetSpeed: a fixed -X acceleration plus a random Y of ±150 during the
            // opening volleys or ±50 otherwise, rotated with the barrel.
            tmpAcl = defaultAccel;
            if (firstZalp || secondZalp)
                tmpAcl.Y = Helper.Rand(-150f, 150f) * Game1.Scaler1600;
            else
                tmpAcl.Y = Helper.Rand(-50f, 50f) * Game1.Scaler1600;
            return Helper.RotateVector(Gears[1].rotation, Vector2.Zero, tmpAcl);
        }

        public void StartShoot(float pause)
        {
            beforeShootTimer = pause;
            prepareToShot = true;
            // Resets the barrel sprite to unrotated; Update then overwrites it each frame from the
            // aiming rotation.
            Gears[1].rotation = 0;
            cc++;
            firstZalp = true;
            secondZalp = false;
            // The opening volley size grows with difficulty: (int)Game1.Difficulty 0 gives 1
            // rocket and 2 gives 5.
            Ammo = 1 + (int)Game1.Difficulty*2;
        }

        public void StopShoot()
        {
            // Stops both the countdown and the firing; Ammo and the reload timer keep their values
            // for the next StartShoot.
            beforeShootTimer = 0;
            prepareToShot = false;
            shooting = false;
        }

        public void Update(float miliseconds)
        {
            x = Core.Level.playerCopy.position.X - position.X;
            y = Core.Level.playerCopy.position.Y - position.Y;
            // Adding π to the direction toward the player turns the pad's -X face, which rockets
            // are fired along, toward the player.
            angle = 3.14f + (float)Math.Atan2(y, x);
            cannonAngle = rotation;

            difference = Helper.CalcAngle(angle - cannonAngle);
            // Turn speed is capped at 0.02 × 0.0625 rad per ms; a 16 ms frame can turn at most
            // 0.02 rad.
            difference = MathHelper.Clamp(difference, -0.02f, 0.02f);
            rotation += difference * 0.0625f * miliseconds;

            // During the opening volleys the aim is overridden with a fixed tilt, with the sign
            // depending on which pad this is.
            if (firstZalp || secondZalp)
            {
                if (btm)
                    rotation = -0.35f;
                else
                    rotation = 0.35f;
            }

            // The barrel sprite takes this frame's rotation before the limits below are applied to
            // the stored value.
            Gears[1].rotation = rotation;

            if (btm)
            {
                // The bottom pad's turning is limited to -3.6..0.25 rad, and the top pad's below
                // is limited to the mirror range -0.25..3.6.
                if (rotation < -3.6f) rotation = -3.6f;
                if (rotation > 0.25f) rotation = 0.25f;
            }
            else
            {
                if (rotation > 3.6f) rotation = 3.6f;
                if (rotation < -0.25f) rotation = -0.25f;
            }
            

            if (prepareToShot)
            {
                beforeShootTimer -= miliseconds;
                // Shooting begins on the first frame after the pause set by StartShoot has fully
                // elapsed.
                if (beforeShootTimer < 0)
                {
                    prepareToShot = false;
                    shooting = true;
                }
            }

            if (shooting)
            {
                if (Ammo <= 0)
                {
                    rechargingTimer += miliseconds;
                    // After 2500 ms without ammo the pad reloads and clears shootTimer, so the
                    // next rocket follows 600 ms later.
                    if (rechargingTimer >= 2500)
                    {
                        rechargingTimer = 0;
                        if (firstZalp || secondZalp)
                        {
                            // Traced at difficulty 1: StartShoot gives 3 rockets; the first reload
                            // (firstZalp still set) gives 4 and clears firstZalp; every later
                            // reload takes the branch below and gives 3.
                            Ammo = 2 + (int)Game1.Difficulty * 2;
                        }
                        else
                        {
                            Ammo = 2 + (int)Game1.Difficulty;
                        }
                        
                        if (!firstZalp)
                        {
                            secondZalp = false;
                            Ammo = 2 + (int)Game1.Difficulty;
                        }
                        if (firstZalp)
                            firstZalp = false;
                        shootTimer = 0;
                    }
                }
                else
                {
                    shootTimer += miliseconds;
                    // One rocket is launched per 600 ms of accumulated time while Ammo is above
                    // zero.
                    if (shootTimer > 600)
                    {
                        shootTimer = 0;
                        Launch(0);
                        Ammo--;
                    }
                }
            }

            for (int i = 0; i < rockets.Count; ++i)
            {
                if (!rockets[i].IsAlive)
                {
                    rockets.RemoveAt(i);
                    // Stepping i back after RemoveAt makes the element that moved into slot i get
                    // checked too.
                    --i;
                }
            }

            // Faders are advanced last, so GetRocketPos and the glow use the Alpha values from the
            // previous frame until Charge or the next Update.
            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);
        }

        public void DrawRockets()
        {
            for (int i = 0; i < rockets.Count; ++i)
            {
                // Rockets are drawn here through their boss-specific draw call; the pad's own
                // sprites are drawn separately by Draw.
                rockets[i].DrawBoss();
            }
        }

        public void DrawRocketsShadows()
        {
            for (int i = 0; i < rockets.Count; ++i)
            {
                // Shadows have their own pass, so a caller can draw them before the rockets and
                // the pad.
                rockets[i].DrawShadowBoss();
            }
        }

        public void Draw()
        {
            // Gears are drawn from the last to the first, so gear 0 is submitted last, and every
            // gear is placed relative to the pad position.
            for (int i = Gears.Count - 1; i >= 0; --i)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Core.Level.bossTexture, Gears[i].DefaultPosition + position + Gears[i].position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }
        }
    }
}
