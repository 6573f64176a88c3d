/*
 * Drives a continuous beam weapon. A per-level table sets damage, energy use, colour and beam
 * width. Update creates one beam effect on its first call and then moves it with the gun. While
 * firing is requested, it shows the beam, creates a light once and brightens it over time, and
 * scales energy use by a value read from the beam. When firing stops, the light fades, the beam is
 * hidden and gamepad vibration is cleared.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObjectManager;
using GameTest.Core;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.GameObject.Weapons
{
    class LaserScrollWeapon : PlayerWeapon
    {
        /// <summary>
        /// Beam effect, created on the first Update and reused afterwards; it stays null until
        /// then, which is why WeaponDestroy checks it.
        /// </summary>
        BaseEf Laser;
        private Vector2 laserEnd;

        private bool isActiveDelay;
        /// <summary>
        /// Hold time for the firing latch. At 0, any frame with positive dts clears isActiveDelay,
        /// so the latch follows that frame's isActive.
        /// </summary>
        private float laserDelay = 0;
        private float timeDelay;
        /// <summary>
        /// Minimum gap between firing ticks: 60 / 50000 = 0.0012 s, so nearly every frame passes
        /// the check.
        /// </summary>
        private float ReloadTime;

        private float timelaser;

        private Color color;

        private Vector2 gunposoffset;

        private float levelScaler;
        /// <summary>
        /// Table value kept because Update overwrites energyEat every frame from it.
        /// </summary>
        private float maxEnergyEat;

        private int minusTower;
        private bool shoot;

        private Fader lightFader;
        private float nagrev;
        /// <summary>
        /// Levels 1–7 and 11–17 share a row, and levels above 10 get the shorter gun offset. A
        /// level with no row keeps damage 0.1 and energyEat 2.5, and color and levelScaler keep
        /// their defaults.
        /// </summary>
        public LaserScrollWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel) : base(bulletManager, position, weaponLevel, null)
        {
            rateOfFire = 50000f;
            ReloadTime = 60f / rateOfFire;
            laserDelay = 0;
            damage = 0.1f;
            ammoEatType = Game1.AmmoEatType.Energy;
            energyEat = 2.5f;
            matterEat = 0f;

            switch (weaponLevel)
            {
                case 1:
                case 11:
                    damage = 0.9f;
                    energyEat = 0.4f;
                    color = new Color(135, 206, 250) * 0.65f;
                    levelScaler = 22f;
                    break;
                case 2:
                case 12:
                    damage = 1f;
                    energyEat = 0.45f;
                    color = new Color(135, 206, 250) * 0.65f;
                    levelScaler = 25f;
                    break;
                case 3:
                case 13:
                    damage = 1.1f;
                    energyEat = 0.53f;
                    color = new Color(135, 206, 250) * 0.65f;
                    levelScaler = 28f;
                    break;
                case 4:
                case 14:
                    damage = 1.2f;
                    energyEat = 0.58f;
                    color = new Color(135, 206, 250) * 0.65f;
                    levelScaler = 31f;
                    break;
                case 5:
                case 15:
                    damage = 1.3f;
                    energyEat = 0.63f;
                    color = new Color(135, 206, 250) * 0.75f;
                    levelScaler = 34f;
                    break;
                case 6:
                case 16:
                    damage = 1.45f;
                    energyEat = 0.67f;
                    color = new Color(125, 170, 255) * 0.85f;
                    levelScaler = 37f;
                    break;
                case 7:
                case 17:
                    damage = 1.6f;
                    energyEat = 0.7f;
                    color = new Color(100, 160, 255);
                    levelScaler = 40f;
                    break;
            }
            speed = new Vector2(0, 0);
            acceleration = new Vector2(0, 0);
            if (weaponLevel <= 10)
            {
                gunposoffset.X = 84f;
                gunposoffset.Y = 30f;
            }
            else
            {
                gunposoffset.X = 53f;
                gunposoffset.Y = 20f;
            }
            gunposoffset *= Game1.Scaler1600;
            time = rateOfFire;
            // The beam's far end is fixed here: X comes from resolution-adjusted 1500 and Y from
            // the construction position.
            laserEnd.X = Helper.ResolutionFixPosX(1500);
            laserEnd.Y = position.Y;
            maxEnergyEat = energyEat;
            
        }

        public override void WeaponDestroy()
        {
            // The beam lives in the shared effect manager, so it is destroyed here before the base
            // cleanup.
            if (Laser != null) Laser.Destroy();
            base.WeaponDestroy();
        }

        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            position += gunposoffset;
            if (Laser == null)
            {
                if (weaponLevel > 10) minusTower = 10; else minusTower = 0;
                // The beam is fetched as the manager's last created effect, so no other effect may
                // be created between these two calls.
                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.LaserScroll, position, Game1.Ownership.Player, levelScaler * Game1.Scaler1600, damage, weaponLevel);
                Laser = Game1.effectManager.GetLastCreated();
                Laser.SetColor(color);
                Laser.SetDamage(damage);
                Laser.SetLayerDepth(2);
                Laser.SetStatEndPoints(position, laserEnd);
                Laser.IsDrawble = true;
            }
            else
            {
                Laser.SetEffectPosition(position);
                if (weaponLevel <= 10)
                    Laser.SetEffectSpeed(playerspeed);
            }
            // Energy use runs from a quarter of the table value up to the full value as the beam's
            // first float goes from 0 to 1. For example, maxEnergyEat 0.4 gives 0.1 at 0 and 0.4
            // at 1.
            if (Laser != null) energyEat = maxEnergyEat * 0.25f + 0.75f * maxEnergyEat*Laser.GetFloat(0);
            timelaser += dts;
            timeDelay += dts;
            if(timeDelay > laserDelay)
            {
                timeDelay -= laserDelay;
                isActiveDelay = false;
            }
            // This is set after the latch reset above, so a firing frame is not cleared in the
            // same frame.
            if (isActive) isActiveDelay = true;
            if ((isActiveDelay)&&(timelaser > ReloadTime))
            {
                timelaser = 0;
                nagrev += dts;
                if (lightFader == null)
                {
                    lightFader = Level.playerCopy.MakeLight(0.001f, 0f, 0.001f, color, tower, false, true);
                    lightFader.StopOut();
                    lightFader.Start(0.004f, true, 0f, 0f, 0.5f, 1f);

                }
                // Max alpha = 0.5 + nagrev × 0.25, clamped to 0.5–1. nagrev 1 gives 0.75, and
                // nagrev 2 or more gives 1.
                lightFader.maxAlpha = MathHelper.Clamp((0.5f+(nagrev/2)*0.5f),0.5f, 1f);
                shoot = true;
                if (!Laser.IsDrawble)Laser.IsDrawble = true;
            }
            else
            {
                // Teardown runs only while the beam is shown, so it happens once per stop rather
                // than on every idle frame.
                if ((!isActiveDelay) && (Laser != null) && Laser.IsDrawble)
                {

                    if ((lightFader != null) && (lightFader.IsActive()))
                    {
                        lightFader.FadeOut(500f);
                        // Dropping the reference lets the next burst create a new light while this
                        // one fades.
                        lightFader = null;
                    }
                    shoot = false;
                    Laser.IsDrawble = false;
                    GamePad.SetVibration(PlayerIndex.One, 0f, 0f);

                }
            }
        }
    }
}
