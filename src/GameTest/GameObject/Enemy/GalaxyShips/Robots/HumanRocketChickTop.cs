/*
 * A rocket-riding enemy descends with an engine flame, a smoke trail and a flickering light, and
 * detonates once it passes a fixed height. Update sets up the effects once, then keeps them on the
 * sprite and respawns smoke while the rocket is not in its map-zombie state. Crossing the height
 * calls the base MapZombieMod. Its AdditionalMapZombieMod hook starts deathFader and picks one of
 * two detonations based on the last damage type. deathFader's Alpha both slows movement and fades
 * the sprite, and EffectsGG releases the attached effects on each of the three death paths.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem;
using GameTest.ParticleSys;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class HumanRocketChickTop:Enemy
    {
        #region Fields
        Rectangle source;
        Vector2 origin;

        BaseEf engine1;
        BaseEf smokeBtm;
        BaseEf lights;
        /// <summary>
        /// Alpha scales movement and draw colour by (1 - Alpha). At 0 the rocket has full speed and
        /// opacity; at 1 it is stopped and invisible.
        /// </summary>
        Fader deathFader = new Fader();

        /// <summary>
        /// Потдержка дыма
        /// </summary>
        Vector2 engPosition1;
        float timer;

        //clusterbomb
        static int clusterNumber;
        /// <summary>
        /// These statics are scratch space for Detonate2, which sets clusterNumber, clusterGrad and
        /// both random angles before its loop. clusterVel is the base mine velocity, and its X is
        /// also the divisor in the fuse-time formula.
        /// </summary>
        static Vector2 clusterVel = new Vector2(Helper.TrueResolutionFix(500), 0);
        static Vector2 clusterTempVel;
        static int clusterGrad;
        static float timeBlow;
        static float randDegree;
        static float randDegree2;

        #endregion

        BaseEf b;

        public HumanRocketChickTop(Vector2 setposition, Vector2 setspeed)
            :base(null, setposition, setspeed,0,false)
        {
            texture = Level.levelShips;
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.HumanRocket);
            origin = new Vector2(source.Width / 2, source.Height / 2);
            Scale = Scale * Game1.windowWidth / 1600f;
            // origin is the sprite centre, so setposition is treated as the top-left corner and
            // position holds the centre. The bounding rectangle below subtracts half the size to
            // get back to the corner.
            position = setposition + origin * Scale;
            speed = setspeed * Game1.SCALE;
            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X - Width / 2, (int)position.Y - Height / 2, Width, Height);
            mapZombieMaxTimer = .25f;

            Health = 50;
            enemyScore = Game1.EnemyScore.s10;

            spellPower = .05f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Both timers advance every frame, including after the map-zombie state begins, so the
            // fade keeps running while the rocket detonates.
            MapZombieUpdate(dts);
            deathFader.Update(EnemyManager.elapsedMiliseconds);            

            if (startState)
            {
                // The effect anchor is 35 scaled units above the sprite centre; the engine, smoke
                // and light all use it.
                engPosition1 = new Vector2(0, -35) * Game1.Scaler1600;
                Game1.effectManager.CreateEffect(EffectManager.Effects.EnginesSmallFire, position + engPosition1, 15f, Color.White);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                engine1.SetRotationEffect(0);
                engine1.SetPower(Helper.ResolutionFixPosY(150f));
                engine1.GiveImpulse(speed);

                Game1.effectManager.CreateEffect(EffectManager.Effects.PathSmokeBigRocket, engPosition1 + position, speed, Scale*40f, new Color(90,90,90,175));
                smokeBtm = Game1.effectManager.GetLastCreated();
                smokeBtm.SetLayerDepth(2);

                Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, engPosition1 + position, 0, new Color(214, 226, 77,205), new Vector2(4, 1), 0);
                lights = Game1.effectManager.GetLastCreated();
                lights.faderLight.Start(0.005f, true, 0, 0, 0.75f, 0.8f);
                lights.faderLight.Alpha = 0.75f;
                // With its origin at the texture's left edge and vertical middle and a -90°
                // rotation, the light extends out from the anchor instead of being centred on it.
                lights.origin.X = 0.0f;
                lights.origin.Y = EffectManager.flameRocketLight.Height / 2;
                lights.Figure = EffectManager.flameRocketLight;
                lights.SetLayerDepth(255);
                lights.SetRotation((float)Helper.DegreeToRadians(-90));

                startState = false;
            }

            if (lights != null) { lights.SetParticlesPosition(position + engPosition1); }
            if (engine1!=null) { engine1.SetParticlesPosition(position + engPosition1); }            

            timer += dts;
            // Smoke respawns at most every 0.025 s and stops once the map-zombie state begins. Its
            // velocity is a fifth of the rocket's speed plus the level scroll vector times 1000.
            if(!inMapZombie)
            if (timer > .025f)
            {                
                if (smokeBtm != null) { smokeBtm.Respawn(speed/5 + Core.Level.additionalSpeedVect * 1000, engPosition1+position); timer = 0; }                
            }
                        

            // Once below 200 scaled units, MapZombieMod is called again on every later frame.
            if (position.Y > 200 * Game1.Scaler1600) { MapZombieMod(); }

            // For example, with Alpha 0.5 the rocket moves at half speed, and Draw uses the same
            // (1 - Alpha) factor for opacity.
            Position += Speed * dts * (1 - deathFader.Alpha);
            UpdateBoundRect();


        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // A rotation of 3.14 radians draws the sprite turned about half a turn around its
            // centre.
            spriteBatch.Draw(texture, position, source, color * (1-deathFader.Alpha), 3.14f, origin, Scale, SpriteEffects.None, 0f);
        }
        
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            EffectsGG();
            IsAlive = false;
        }
        public override void DieByCrash()
        {
            EffectsGG();
            base.DieByCrash();
        }

        public override void DieLeft()
        {
            EffectsGG();
        }

        /// <summary>
        /// Each effect is released once and its field set to null, so repeat calls and the null
        /// checks in Update skip it. The light fades and dies over 1000, and the engine stops and
        /// dies over 250. The smoke only stops emitting and is pushed with the level scroll.
        /// </summary>
        private void EffectsGG()
        {
            if (lights != null) { lights.Die(1000f); lights.faderLight.FadeOut(.0006f, 0);lights.GiveImpulse(Core.Level.additionalSpeedVect * 1000); lights = null; }
            if (engine1 != null)
            {
                engine1.StopActivity();
                engine1.Die(250f);
                engine1 = null;
            }
            if (smokeBtm != null)
            {
                smokeBtm.StopActivity();
                smokeBtm.GiveImpulse(speed * .1f + Core.Level.additionalSpeedVect * 1000);
                smokeBtm = null;
            }
        }

        protected override void AdditionalMapZombieMod()
        {
            deathFader.Start(0.005f);
            // A crash kill uses the compact Detonate2 with its mine ring; every other damage type
            // uses the long column blast of Detonate. The smoke is then stopped, but unlike in
            // EffectsGG its field is kept.
            if(lastDamageType!= Game1.DamageType.Crash)
                Detonate();
            else
                Detonate2();

            if (smokeBtm != null)
            {
                smokeBtm.StopActivity();
                smokeBtm.GiveImpulse(speed * .1f + Core.Level.additionalSpeedVect * 1000);                
            }
        }

        private void Detonate()
        {
            Game1.PostEffect.bloom.BloomFadeInFadeOut(0.3f, 8f, 0, 2);
            Vector2 toos;
            Vector2 posi = position;


            Game1.PostEffect.shake.CreateShake(.75f, 7.5f, 0.0f, .85f, 8);

            Vector2 add = new Vector2();
            add.X = 0.0f;
            add.Y = 80;

            float offset = 0.0375f;
            float spaceChange = 45;
            short pi = 0;

            Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position, 285f, new Color(255, 255, 200) * 0.8f, .2f, .2f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            // Ten steps 80 unscaled pixels apart run from 0 to 720 below position. Step delays are
            // 0.0375 × (i - 1), up to 0.3375, and sizes are 45 - 1.35 × i, from 43.65 down to
            // 31.5. Even steps add distortion lines, and pi adds tall smoke on steps 5 and 10. The
            // smoke and main explosion sit half a step (40 pixels) lower.
            for (int i = 1; i <= 10; i++)
            {
                if (i % 2 == 0)
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlowLines, posi + add * (i - 1), spaceChange - i * 1.35f, Color.White * .35f, offset * (i - 1), 90f);

                Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, posi + add * (i - 1), spaceChange - i * 1.35f, Color.White, offset * (i - 1));


                pi++;

                if (pi > 4) 
                { 
                    Game1.effectManager.CreateEffect(EffectManager.Effects.TallSmokeMediumTime, posi + add * .5f + add * (i - 1), spaceChange * 1.75f - i, new Color(105, 105, 105), 0.065f + offset * (i - 1));
                    pi = 0;
                }

                Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, posi + add * .5f + add * (i - 1), spaceChange - i * 1.35f, Color.White, 0.065f + offset * (i - 1));
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                Game1.effectManager.CreateDebrisNoResFix(3f, .6f, EffectManager.Effects.DebrisExplosion, posi + add * (i - 1), Vector2.Zero,Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, offset * (i - 1));
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            }

            add.X = 0.0f;
            add.Y = 10;

            AudioManager.PlayDelaySound(0, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(0, "sfx_explosion_generic_regular_1");

            // 75 pairs of scaled empty explosions at 10-pixel steps run from 0 to 740 down,
            // shifted by half of the 95×20 box. Delays grow by 0.035 / 3 × 0.45 = 0.00525 per
            // step, reaching about 0.389. Each pair has a Neutral-owned 95×20 area and a
            // Player-owned 115×40 area, with different values in the next argument.
            for (int i = 1; i <= 75; i++)
            {                
                Game1.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, posi + add * (i - 1) - new Vector2(95, 20) * Game1.Scaler1600/2, new Vector2(95, 20) * Game1.Scaler1600, Game1.Ownership.Neutral, 20, 0.035f * (i - 1) / 3 * .45f, Vector2.Zero);
                
                Game1.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, posi + add * (i - 1) - new Vector2(95, 20) * Game1.Scaler1600 / 2, new Vector2(115, 40) * Game1.Scaler1600, Game1.Ownership.Player, 155, 0.035f * (i - 1) / 3 * .45f, Vector2.Zero);
            }
                                                
            // Twelve more explosion sounds follow at delays 0, 100, … 1100, after the two played
            // at once above.
            for (int i = 0; i < 12; i++)
            {
                AudioManager.PlayDelaySound(100 * i, "sfx_explosion_generic_regular_1");
            }
        }

        private void Detonate2()
        {
            // Ten sounds at delays 0 to 675, in steps of 75.
            for (int i = 0; i < 10; i++)
            {
                AudioManager.PlayDelaySound(75 * i, "sfx_explosion_generic_regular_1");
            }

            Game1.PostEffect.bloom.BloomFadeInFadeOut(0.3f, 8f, 0, 2);

            Game1.effectManager.CreateBullet(EffectManager.Effects.NewExplosionNoOrange, position, Game1.Ownership.Enemy, 60 * Scale, 0, 1);        
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            Game1.effectManager.CreateDebrisNoResFix(20f, 1.5f, EffectManager.Effects.DebrisExplosion, position, Vector2.Zero, Helper.FixX(18.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 85f, Color.White * .5f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 75f, Color.White * .5f, .35f, 0);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 75f, Color.White * .5f, .75f, 0);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, position, .5f, Color.White * .75f, new Vector2(75, 75), 0f);
            Game1.PostEffect.shake.CreateShake(.01f, 5.0f, 0.0f, .7f, 6);


            // Three Neutral-owned rings of radius 200, 150 and 100 × Scale, then three
            // Player-owned rings with the same radii but a larger value in the fifth argument,
            // each ring with its own delay.
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Neutral, 200 * Scale, 10, 0, .15f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Neutral, 150 * Scale, 10, 0, .1f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Neutral, 100 * Scale, 20, 0, .05f);

            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Player, 200 * Scale, 150, 0, .075f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Player, 150 * Scale, 150, 0, .05f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Player, 100 * Scale, 150, 0, .025f);


            Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position, 235f, new Color(255, 255, 200) * 0.8f, .2f, .2f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

            // Five directions 72° apart give two mines each. The first set is rotated by
            // randDegree and the second by randDegree2.
            clusterNumber = 5;
            clusterGrad = 360 / clusterNumber;
            randDegree = Helper.Rand(-360f, 360f);
            randDegree2 = Helper.Rand(-360f, 360f);
            for (int i = 0; i < clusterNumber; i++)
            {
                clusterTempVel = Helper.RotateVector(Vector2.Zero, clusterVel, (double)(i * clusterGrad + randDegree)) * Helper.Rand(.5f, 1.5f);
                // Fuse time is 0.35 divided by the mine's |x|+|y| speed relative to clusterVel.X.
                // A mine moving along an axis at base speed gets 0.35, and one at 1.5× speed gets
                // about 0.233. One on a 45° diagonal at base speed has |x|+|y| ≈ 1.41× base and
                // gets about 0.247.
                timeBlow = 0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X);
                bulletManager.RobotRandomMine(position, clusterTempVel, -clusterTempVel * .5f, .75f, Game1.Ownership.Enemy, 0f, 1, timeBlow,2);

                clusterTempVel = Helper.RotateVector(Vector2.Zero, clusterVel, (double)(i * clusterGrad + randDegree2)) * Helper.Rand(.5f, 1.5f);
                timeBlow = 0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X);
                // The second set's fuse is computed before its speed is halved, so these mines
                // move half as fast but keep the fuse of the full-speed vector.
                clusterTempVel *= .5f;
                bulletManager.RobotRandomMine(position, clusterTempVel, -clusterTempVel * .5f, .75f, Game1.Ownership.Enemy, 0f, 1, timeBlow, 1);
            }
        }
    }
}
