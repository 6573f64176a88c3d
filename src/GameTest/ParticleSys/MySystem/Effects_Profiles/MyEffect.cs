/*
 * Two effects built on PlasmaHit. MahineGunShoot draws a brief muzzle flash, picking one of three
 * flash textures at random plus a sparkle, and once its warm-up calls are over it adds a soft
 * light at the muzzle through the effect manager. LaserEnemyControler runs a charge-then-fire
 * cycle: StartActivity begins a charge glow whose length comes from StartShootTimeSeconds, then
 * UpdateAddon places a passive laser beam and fires damaging laser bullets every 48 ms until
 * StopActivity. SetParametrs and SetParticlesPosition keep the muzzle point beside the emitter,
 * and both classes report activity through a flag set in AfterCreate and cleared in Destroy and
 * Die.
 */
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class MahineGunShoot : PlasmaHit
    {
        /// <summary>
        /// Constant Y acceleration given to every flash particle in RandomParticle; all speed
        /// ranges are zero, so this is their only motion.
        /// </summary>
        float scaler = Helper.FixX(100);
        float rand;
        bool isLight = true;
        /// <summary>
        /// Counts InitConstants calls while firstTime is set; AddPArticleAddon resets it to zero.
        /// </summary>
        int ttt;
        public override bool IsActive
        {
            get
            {
                return bp;
            }
            // Writes are ignored, so activity changes only through AfterCreate, Destroy and Die.
            set
            {
            }
        }

        public override bool IsActiveManager
        {
            get
            {
                return bp;
            }
        }
        
        public MahineGunShoot()
        {
            diferents = 2;
        }
        public override void AddPArticleAddon()
        {
            ttt = 0;
        }
        
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                   
                    type = ParticleType.FadeNoScale;

                    start = 0;
                    maxLifeTime = 0.075f;
                    minLifeTime = 0.075f;
                    maxParticles = 1.0f;
                    minParticles = 1.0f;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minPosition = maxPosition = position;
                    maxScale.Y = scale.Y * 3;
                    maxScale.X = maxScale.Y;
                    minScale = maxScale / 1.2f;
                    minRotation = maxRotation = rotation;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = -rotationAcceleration * 2;
                    square = 1;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minRotationSpeed = 0f;
                    maxRotationSpeed = 0f;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxSpeed *= 5 / animationSpeed;
                    minSpeed *= 5 / animationSpeed;
                    // The drawn value is compared with 1 and 2 to pick one of three textures: 0.7
                    // gives MashineGunShoot1, 1.4 gives MashineGunShoot2, 2.5 gives
                    // MashineGunShoot3.
                    rand = Helper.Rand(0f, 3f);
                    if (rand < 1) rectTexture = EffectManager.MashineGunShoot1;
                    else if (rand < 2) rectTexture = EffectManager.MashineGunShoot2;
                    else rectTexture = EffectManager.MashineGunShoot3;
                    color = Color.White;
                    color.A = 255;
                    // Origin at the left edge, halfway up the first flash texture, so the sprite
                    // turns about the muzzle point and stretches out along the rotation.
                    origin.X = 0;
                    origin.Y = EffectManager.MashineGunShoot1.Height / 2;
                    break;
                case 2:
                    type = ParticleType.FadeNoScale;

                    start = 0;
                    maxLifeTime = 0.085f;
                    minLifeTime = 0.0805f;
                    maxParticles = 1.0f;
                    minParticles = 1.0f;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    minPosition = maxPosition = position;
                    maxScale.Y = scale.Y * 3.5f;
                    maxScale.X = maxScale.Y;
                    minScale = maxScale / 1.2f;
                    minRotation = maxRotation = rotation;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = -rotationAcceleration * 2;
                    square = 1;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minRotationSpeed = 0f;
                    maxRotationSpeed = 0f;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxSpeed *= 5 / animationSpeed;
                    minSpeed *= 5 / animationSpeed;
                    rand = Helper.Rand(0f, 3f);
                    rectTexture = EffectManager.sparkle;
                    color = Color.White;
                    color.A = 195;
                    origin.X = 45;
                    origin.Y = 64;
                    break;

            }

            maxPosition = Helper.RotateVector(position, maxPosition, rotation);
            minPosition = Helper.RotateVector(position, minPosition, rotation);
            // Both bounds end equal to position, so every particle spawns exactly at the effect
            // position.
            minPosition = maxPosition = position;

            // Warm-up: while firstTime is set each call zeroes numberOfParticles, and on the
            // fourth call ttt reaches 4 and clears firstTime, so the first four calls after
            // AddPArticleAddon emit nothing.
            if (firstTime)
            {
                ttt++;
                numberOfParticles = 0;
                if (ttt > 3)
                    firstTime = false;
            }
            else
            {
                if (isLight)
                {
                    // Layer depth 4 gets a light with 12 instead of 20 and 55% instead of 65%
                    // colour; the new light is then moved to layer depth 255 through
                    // GetLastCreated, so nothing may be created between the two calls.
                    if (layerDepth == 4)
                        Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position, 12f, new Color(255, 155, 100) * 0.55f, 0.045f, 0.045f);
                    else
                        Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position, 20f, new Color(255, 155, 100) * 0.65f, 0.045f, 0.045f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                }
            }

        }

        /// <summary>
        /// AfterCreate sets isLight back to true, so turning the light off has to happen after
        /// creation each time the effect is reused.
        /// </summary>
        public override void SetParametrs(bool param)
        {
            isLight = param;
            base.SetParametrs(param);
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = new Vector2(0, scaler);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);



                    break;

            }
        }
        /// <summary>
        /// Does not call base.AfterCreate; it only raises the activity flag and re-enables the
        /// light.
        /// </summary>
        public override void AfterCreate()
        {
            bp = true;
            isLight = true;
        }

        public override void Destroy()
        {
            base.Destroy();
            bp = false;
        }
        public override void Die()
        {
            base.Die();
            bp = false;
        }
        /// <summary>
        /// Moves each busy particle except FastFadeNoScale ones, passing the new and the current
        /// position; position is updated only after the loop, so SetPosition gets the old position
        /// as its second argument.
        /// </summary>
        public override void SetParticlesPosition(Vector2 pos)
        {
            for(int a=0; a<ListOfBusy.Count; a++)
                if(particles[ListOfBusy[a]].type != ParticleType.FastFadeNoScale)
                    particles[ListOfBusy[a]].SetPosition(pos, position);

            position = pos;
        }
    }
    class LaserEnemyControler : PlasmaHit
    {
        /// <summary>
        /// Becomes the charge lifetime in InitConstants; UpdateAddon waits lifetime × 650, so the
        /// default 3 gives 1950.
        /// </summary>
        float startTime = 3f;
        int difCounter = 0;
        /// <summary>
        /// go marks the charge phase and ready the firing phase; every path here leaves at most one
        /// of them true.
        /// </summary>
        bool ready, go;
        int side = 1;
        private Vector2 tempPosition;
        float oldmiliseconds;
        float timeinshoots;
        Vector2 BulletSpeed;
        public override bool IsActive
        {
            get
            {
                return bp;
            }
            set
            {
            }
        }
        public override bool IsActiveManager
        {
            get
            {
                return bp;
            }
            set
            {
                base.IsActiveManager = value;
            }
        }
        public LaserEnemyControler()
        {
            diferents = 2;
        }
        public override void SetVariable(Variables variable, float set)
        {
            switch (variable)
            {
                case Variables.StartShootTimeSeconds:
                    {
                        startTime = set;
                        break;
                    }

            }
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.Flame;
                    start = 0;
                    maxLifeTime = startTime;
                    minLifeTime = startTime;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1f;
                    maxPosition = position;
                    minPosition = maxPosition = position;
                    maxScale.Y = scale.Y * 4;
                    maxScale.X = maxScale.Y;



                    square = 1;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minRotationSpeed = 0f;
                    maxRotationSpeed = 0f;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;
                    rectTexture = EffectManager.sparkle;
                    color = Color.White * 0.75f;

                    break;
                // Case 2 sets only scale and colour; every other range keeps the value currently
                // held in the shared fields, such as those case 1 set if it ran before.
                case 2:



                    maxScale.Y = scale.Y * 2;
                    maxScale.X = maxScale.Y;
                    minScale = maxScale;
                    color = TempColor;
                    break;

            }
            // While firstTime is set the first two calls produce no particles; difCounter reaching
            // 2 clears firstTime.
            if (firstTime)
            {
                difCounter++;
                numberOfParticles = 0;
                if (difCounter == 2) firstTime = false;
            }

        }
        public override void AfterCreate()
        {
            bp = true;
            ready = go = false;
        }

        public override void Destroy()
        {
            base.Destroy();
            bp = false;
        }
        public override void Die()
        {
            base.Die();
            bp = false;
        }
        /// <summary>
        /// Ignored while charging or firing, so repeated calls cannot restart the charge.
        /// </summary>
        public override void StartActivity()
        {
            if (!go && !ready)
            {
                go = true;
                Respawn();
            }
        }
        protected override void UpdateAddon(float miliseconds)
        {
            if (miliseconds > 64f) miliseconds = 64f;
            // Whenever the two differ the step is replaced by the EnemyManager.elapsedMiliseconds
            // stored on the previous call, so timing follows the manager's previous frame time.
            if (oldmiliseconds != miliseconds) miliseconds = oldmiliseconds;
            oldmiliseconds = EnemyManager.elapsedMiliseconds;
            if (go)
            {
                bm += miliseconds;
                // Subtracting instead of zeroing carries the overshoot into the firing phase: with
                // maxLifeTime 3 and bm at 1960, bm becomes 10.
                if (bm > maxLifeTime * 650f)
                {
                    go = false;
                    bm -= maxLifeTime * 650f;
                    ready = true;

                    // The manager's last-created pointer is saved here and restored after the
                    // bullet is made, so code reading GetLastCreated still sees the effect it had
                    // before.
                    TempEff = Game1.effectManager.GetLastCreated();
                    // This first PassiveLaser has no owner, zero damage and zero speed and is kept
                    // as SecondEf, which SetParticlesPosition moves with the emitter.
                    Game1.effectManager.CreateBullet(EffectManager.Effects.PassiveLaser, tempPosition, Vector2.Zero, Vector2.Zero, Game1.Ownership.None, scale.X, 0, weaponLevel, TempColor);
                    effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                    SecondEf = effectManager.GetLastCreated();
                    effectManager.SetLastEffect = TempEff;
                }
            }
            else if (ready)
            {
                timeinshoots += miliseconds;
                bm += miliseconds;
                // Every 48 of accumulated time fires a PassiveLaser with this effect's owner and
                // damage, moving at BulletSpeed plus this effect's speed; the remainder is kept
                // for the next shot.
                if (bm > 48f)
                {
                    timeinshoots = 0;
                    bm -= 48f;
                    TempEff = Game1.effectManager.GetLastCreated();
                    Game1.effectManager.CreateBullet(EffectManager.Effects.PassiveLaser, tempPosition, BulletSpeed + speed, Vector2.Zero, owner, scale.X, damage, weaponLevel, TempColor);
                    effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                    effectManager.SetLastEffect = TempEff;
                }
            }
        }
        public override void SetParametrs(bool param)
        {
            if (param)
            {
                side = 1;
                tempPosition = new Vector2(position.X - Helper.TrueResolutionFix(15f), position.Y);
            }
            else
            {
                side = -1;
                tempPosition = new Vector2(position.X - Helper.TrueResolutionFix(100f), position.Y);
            }
            // Horizontal speed is 1550 with the sign of side before ResolutionFix, so param false
            // gives -1550; the muzzle sits 15 or 100 units, before TrueResolutionFix, left of
            // position.
            BulletSpeed = Helper.ResolutionFix(new Vector2(1550 * (float)side, 0f));
        }
        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
            if (side == 1)
            {
                tempPosition = new Vector2(position.X - Helper.TrueResolutionFix(15f), position.Y);
            }
            else
            {
                tempPosition = new Vector2(position.X - Helper.TrueResolutionFix(100f), position.Y);
            }
            // The beam follows the muzzle only while charging or firing.
            if (SecondEf != null && (ready || go))
                SecondEf.SetParticlesPosition(tempPosition);
        }

        public override void StopActivity()
        {
            // Only the firing phase is stopped; a call during charging leaves go set, so the beam
            // is still created when the charge ends.
            if (ready)
            {
                bm = 0;
                go = false;
                ready = false;
                if (SecondEf != null) SecondEf.Destroy();
                SecondEf = null;
            }
        }
    }
}
