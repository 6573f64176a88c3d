/*
 * Models one fire-spewing van car. It builds its sprite parts and four flame-gun particle effects,
 * pulses each gun on a staggered fader, and tears the effects down when its left section is
 * exploded or dies. The constructor reads sprite rectangles and their offsets from the level
 * texture atlas, then creates the four effects already stopped. Update advances the faders,
 * switches each gun on while its fader is above half opacity, and drags the effects along with the
 * van. ExplodeLeft stops, kills and nulls the effects, and Update and DieLeft test for that null
 * before touching them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van; using GameTest.Core;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanFireVan : BasicVan
    {
        Texture2D texture;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float Scale;

        Rectangle toplivo1;
        Rectangle toplivo2;
        Rectangle toplivo3;
        Rectangle toplivo4;

        Rectangle glass1;
        Rectangle glass2;

        Vector2 toplivo1Pos;
        Vector2 toplivo2Pos;
        Vector2 toplivo3Pos;
        Vector2 toplivo4Pos;

        Vector2 glassPos1;
        Vector2 glassPos2;

        /// <summary>
        /// Pulse fader given a random pause and starting alpha in the constructor so separate vans
        /// do not pulse in step; it only advances while the left section exists.
        /// </summary>
        Fader fader = new Fader();
        /// <summary>
        /// One fader per gun: its Alpha is both the opacity of the matching toplivo flame sprite in
        /// Draw and the on/off switch for the matching gun effect in Update.
        /// </summary>
        Fader fireFader1;
        Fader fireFader2;
        Fader fireFader3;
        Fader fireFader4;

        BaseEf fireGun1;
        BaseEf fireGun2;
        BaseEf fireGun3;
        BaseEf fireGun4;

        Vector2 fireGun1Pos;
        Vector2 fireGun2Pos;
        Vector2 fireGun3Pos;
        Vector2 fireGun4Pos;

        int explosionType = 0;
        bool parts = true;
        /// <summary>
        /// Copied into timerLeft by every branch of ExplodeLeft.
        /// </summary>
        float timerDie = 300;

        public HumanFireVan(Vector2 position, Vector2 speed, int type, BasicVan left)
            : base(position, speed, type, false, left)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;
            IsNonAdditionalOffset = false;

            // Source rectangle of the hit area; BoundRectLeft is its resolution-scaled form.
            this.MainRect = new Rectangle(0, 19, 185, 46);
            BoundRectLeft = Helper.FixRect1600(MainRect);

            glass1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanFireGlass1);
            // Each GetLastPlacement read is taken right after its GetHumans lookup, so these pairs
            // must stay in this order; offsets are scaled to the current resolution like every
            // other position here.
            glassPos1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glass2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanFireGlass2);
            glassPos2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            toplivo1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanFire1);
            toplivo1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            toplivo2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanFire2);
            toplivo2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            toplivo3 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanFire3);
            toplivo3Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            toplivo4 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanFire4);
            toplivo4Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            fader.Start(0.01f, true, 500, 500);
            // A random pause of 0 to 500 and a random alpha of 0 to 1 give each van a different
            // starting point in its pulse.
            fader.waitPause = Helper.Rand(0f, 500f);
            fader.Alpha = Helper.Rand(0f, 1f);

            // The upward shift must happen before the effects below are created, because they are
            // spawned at position plus each gun offset.
            this.position += new Vector2(0, -44) * Game1.Scaler1600;

            // Guns 1 and 2 sit on the upper row (y 31) and guns 3 and 4 on the lower row (y 55),
            // matching the 0 and 180 rotations given to their effects below.
            fireGun1Pos = new Vector2(58, 31) * Game1.Scaler1600;
            fireGun2Pos = new Vector2(129, 31) * Game1.Scaler1600;
            fireGun3Pos = new Vector2(58, 55) * Game1.Scaler1600;
            fireGun4Pos = new Vector2(129, 55) * Game1.Scaler1600;

            fireFader1 = new Fader();
            fireFader2 = new Fader();
            fireFader3 = new Fader();
            fireFader4 = new Fader();

            // All four faders share speed and timing; only the initial waitPause differs: 0, 2000,
            // 1000 and 3000 for guns 1 to 4. The guns therefore light up in the order 1, 3, 2, 4,
            // one waiting step apart. coef scales the fade speed of all four at once.
            int waiting = 1000;
            int waitingPause = 2000;
            int coef = 1;
            fireFader1.Start(0.001f * coef, true, waiting, waitingPause);
            fireFader1.waitPause = 0;
            fireFader2.Start(0.001f * coef, true, waiting, waitingPause);
            fireFader2.waitPause = waiting * 2;
            fireFader3.Start(0.001f * coef, true, waiting, waitingPause);
            fireFader3.waitPause = waiting;
            fireFader4.Start(0.001f * coef, true, waiting, waitingPause);
            fireFader4.waitPause = waiting * 3;

            //effect
            Game1.effectManager.CreateBullet(EffectManager.Effects.FireGunRotated90Small, position + fireGun1Pos, Game1.Ownership.Enemy, 50 * Game1.Scaler1600, 0.01f, 1);
            // GetLastCreated returns the effect just made by CreateBullet, so each create and get
            // pair must stay adjacent. The effect is stopped at once, and Update turns it on only
            // when its fader is bright enough.
            fireGun1 = Game1.effectManager.GetLastCreated();
            fireGun1.SetLayerDepth(0);
            // Effect speed is the van's speed plus the level scroll speed, both multiplied by
            // 1000, the same scaling Update reapplies every frame.
            fireGun1.SetEffectSpeed(speed * 1000f + Level.additionalSpeedVect * 1000);
            fireGun1.StopActivity();
            fireGun1.SetRotationEffect(0, 1);

            Game1.effectManager.CreateBullet(EffectManager.Effects.FireGunRotated90Small, position + fireGun2Pos, Game1.Ownership.Enemy, 50 * Game1.Scaler1600, 0.01f, 1);
            fireGun2 = Game1.effectManager.GetLastCreated();
            fireGun2.SetLayerDepth(0);
            fireGun2.SetEffectSpeed(speed * 1000f + Level.additionalSpeedVect * 1000);
            fireGun2.StopActivity();
            fireGun2.SetRotationEffect(0, 1);

            Game1.effectManager.CreateBullet(EffectManager.Effects.FireGunRotated90Small, position + fireGun3Pos, Game1.Ownership.Enemy, 50 * Game1.Scaler1600, 0.01f, 1);
            fireGun3 = Game1.effectManager.GetLastCreated();
            fireGun3.SetLayerDepth(0);
            fireGun3.SetEffectSpeed(speed * 1000f + Level.additionalSpeedVect * 1000);
            fireGun3.StopActivity();
            fireGun3.SetRotationEffect(180, 1);

            Game1.effectManager.CreateBullet(EffectManager.Effects.FireGunRotated90Small, position + fireGun4Pos, Game1.Ownership.Enemy, 50 * Game1.Scaler1600, 0.01f, 1);
            fireGun4 = Game1.effectManager.GetLastCreated();
            fireGun4.SetLayerDepth(0);
            fireGun4.SetEffectSpeed(speed * 1000f + Level.additionalSpeedVect * 1000);
            fireGun4.StopActivity();
            fireGun4.SetRotationEffect(180, 1);

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanFire);

            lightingPos.X = -7 * Game1.Scaler1600;
            lightingPos.Y = 25 * Game1.Scaler1600;

            // The next car attaches at the right edge of the scaled main sprite.
            nextVagonPos.X = sourceMain.Width * Game1.Scaler1600;
            nextVagonPos.Y = 0;

            // Only the left section takes part: the middle and right rects are disabled and the
            // left one gets 50 hit points.
            midleRect = false;
            rightRect = false;
            hpLeft = 50;

            this.enemyScore = Game1.EnemyScore.s10;

            this.spellPower = 0.01f;

            RectsAdd();
        }

        public override void GoDamageLeft()
        {
            // Base damage handling runs first. Then two debris pieces are spawned at their atlas
            // placements relative to the van.
            base.GoDamageLeft();
            Vector2 pos;
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanFireDebris1);
            pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The first piece moves left with an x velocity of -25 to -5, while the second drifts
            // with -5 to 5 on both axes. Both carry 60% of the van's speed at the same ×1000 scale
            // the guns use.
            Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0, Level.StaticEnemyManager,
                this.position + pos,
                new Vector2(Helper.Rand(-25f, -5f), Helper.Rand(-5f, 5f)),
                new Vector2(0, 0), 0, Helper.Rand(0.1f, -0.1f), 1, this.speed * 0.6f * 1000, BasicLevelTexture.Humans.vanFireDebris1, 0));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanFireDebris2);
            pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0, Level.StaticEnemyManager,
                this.position + pos,
                new Vector2(Helper.Rand(-5f, 5f), Helper.Rand(-5f, 5f)),
                new Vector2(0, 0), 0, Helper.Rand(0.1f, -0.1f), 1, this.speed * 0.6f * 1000, BasicLevelTexture.Humans.vanFireDebris2, 0));
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            // The effects are stopped, killed and nulled as a group. Update and DieLeft test only
            // fireGun1 for null, so all four must be cleared together.
            fireGun1.StopActivity();
            fireGun2.StopActivity();
            fireGun3.StopActivity();
            fireGun4.StopActivity();

            fireGun1.Die();
            fireGun2.Die();
            fireGun3.Die();
            fireGun4.Die();

            fireGun1 = null;
            fireGun2 = null;
            fireGun3 = null;
            fireGun4 = null;

            // explosionType 0 adds a chain effect moving with the van and plays an explosion
            // sound. Every branch sets timerLeft to timerDie (300).
            switch (explosionType)
            {
                case 0://chain
                    this.chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanFireVanChain, this.position, this.speed * 1000 + Level.additionalSpeedVect * 1000);
                    AudioManager.Play("sfx_explosion_generic_regular_1");
                    this.timerLeft = timerDie;
                    break;
                default:
                    this.timerLeft = timerDie;
                    break;
            }
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            // All four faders advance every frame, whether or not the gun effects still exist.
            this.fireFader1.Update(miliseconds);
            this.fireFader2.Update(miliseconds);
            this.fireFader3.Update(miliseconds);
            this.fireFader4.Update(miliseconds);
            if (this.fireGun1 != null)
            {
                // A gun emits only while its fader alpha is above 0.5, the brighter part of each
                // pulse.
                if (fireFader1.Alpha > 0.5f)
                    this.fireGun1.StartActivity();
                else
                    this.fireGun1.StopActivity();

                if (fireFader2.Alpha > 0.5f)
                    this.fireGun2.StartActivity();
                else
                    this.fireGun2.StopActivity();

                if (fireFader3.Alpha > 0.5f)
                    this.fireGun3.StartActivity();
                else
                    this.fireGun3.StopActivity();

                if (fireFader4.Alpha > 0.5f)
                    this.fireGun4.StartActivity();
                else
                    this.fireGun4.StopActivity();

                // The effects follow the van only while the left section is present and undamaged.
                // Otherwise they keep their last position and speed.
                if (leftRect && !damagedLeft)
                {
                    this.fireGun1.SetParticlesPosition(this.position + this.fireGun1Pos);
                    this.fireGun1.SetEffectPosition(this.position + fireGun1Pos);
                    this.fireGun1.SetEffectSpeed(this.speed * 1000 + Level.additionalSpeedVect * 1000);

                    this.fireGun2.SetParticlesPosition(this.position + this.fireGun2Pos);
                    this.fireGun2.SetEffectPosition(this.position + fireGun2Pos);
                    this.fireGun2.SetEffectSpeed(this.speed * 1000 + Level.additionalSpeedVect * 1000);

                    this.fireGun3.SetParticlesPosition(this.position + this.fireGun3Pos);
                    this.fireGun3.SetEffectPosition(this.position + fireGun3Pos);
                    this.fireGun3.SetEffectSpeed(this.speed * 1000 + Level.additionalSpeedVect * 1000);

                    this.fireGun4.SetParticlesPosition(this.position + this.fireGun4Pos);
                    this.fireGun4.SetEffectPosition(this.position + fireGun4Pos);
                    this.fireGun4.SetEffectSpeed(this.speed * 1000 + Level.additionalSpeedVect * 1000);
                }
            }
            if (leftRect)
                fader.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            // Once the left section is damaged, the body, flames and glass are no longer drawn,
            // but the flash below is still set up from the main sprite.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0, Vector2.Zero,
                    Scale, spriteEffects, 0);
                // Each flame sprite fades with the fader of the gun at the same index.
                spriteBatch.Draw(texture, position + toplivo1Pos, toplivo1, Color.White * fireFader1.Alpha, 0, Vector2.Zero,
                    Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + toplivo2Pos, toplivo2, Color.White * fireFader2.Alpha, 0, Vector2.Zero,
                    Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + toplivo3Pos, toplivo3, Color.White * fireFader3.Alpha, 0, Vector2.Zero,
                    Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + toplivo4Pos, toplivo4, Color.White * fireFader4.Alpha, 0, Vector2.Zero,
                    Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + glassPos1, glass1, Color.White, 0, Vector2.Zero,
                    Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + glassPos2, glass2, Color.White, 0, Vector2.Zero,
                    Scale, spriteEffects, 0);
            }
            // listOfDrawFlash must already hold an entry at index 0.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 1.15f);
        }

        public override void DieLeft()
        {
            // After ExplodeLeft the guns are null, so this guard keeps them from being stopped and
            // killed a second time.
            if (fireGun1 != null)
            {
                fireGun1.StopActivity();
                fireGun2.StopActivity();
                fireGun3.StopActivity();
                fireGun4.StopActivity();

                fireGun1.Die();
                fireGun2.Die();
                fireGun3.Die();
                fireGun4.Die();
            }
            base.DieLeft();
        }
    
    }
}
