/*
 * Drives an enemy rocket that steers vertically toward the player while three attached effects
 * follow its tail: engine fire, trail smoke and a flickering light. Update re-anchors these each
 * frame and checks two endings. Coming within distance1 of the player calls Die for a single
 * blast. Otherwise, once cl passes TimeMax, Detonate lays a line of staggered blasts along the
 * flight path and then calls DieLeft. DiebyBullet adds three detail bullets after Die unless
 * dontTree is set.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;

using Game = GameTest.Game1;
using static GameTest.Core.Level;
using AudioManager = GameTest.AudioPlayer.AudioManager;
using GameTest.GameObject.Player;
using GameTest.GameObject.Weapons;
using ParticleSystem;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Bullets
{
    class RobotRocketLong : Bullet
    {
        private BaseEf smoke;
        private BaseEf engineFire;
        private Texture2D texture; //текстура
        private Rectangle source; //координаты текстуры ракеты для отрисовки
        private Vector2 origin; //центр текстуры ракета
        /// <summary>
        /// Vertical steering rate: speed.Y changes by this much per second while the rocket is off
        /// the player's line.
        /// </summary>
        private float offset;
        private double distance;
        private double distance1;
        /// <summary>
        /// Time limit compared against cl in Update; when passed, Detonate runs.
        /// </summary>
        private float TimeMax=1f;
        private  float changeTime = 0.5f;
        private  float timer2 = 0;
        /// <summary>
        /// When true, DiebyBullet skips the three detail bullets.
        /// </summary>
        public bool dontTree = false;
        private BaseEf lights;

        public RobotRocketLong(Vector2 position, Vector2 setspeed, Vector2 setacceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl,float TimeMax,float changeTime = 0.5f, bool donttree = false)
            : base(position, setspeed, setacceleration, scale, owner, damage, weaponLvl)
        {
            this.dontTree = donttree;
            texture = Game.objectsTexture; //привязка к тестуре
            source = TextureSource.GetRectangle(TextureSource.ObjectType.Missile); //задает координаты текстуры для ракеты
            origin = new Vector2(0,0); //центр объекта
            this.TimeMax = TimeMax;
            // Drawing scale includes the resolution factor and a 1.2 enlargement; Width and Height
            // follow from it.
            this.scale = Game.Scaler1600 * scale * 1.2f;
            this.Width = (int)(source.Width * this.scale); //ширина объекта в мире
            this.Height = (int)(source.Height * this.scale); //высота объекта в мире
            this.changeTime = changeTime;
            this.boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            // Proximity radius: being this close to the player triggers Die instead of the timed
            // detonation.
            this.distance1 = 85 * Game.SCALE;
            this.offset = 20 * Game.SCALE;
            // Each effect is fetched with GetLastCreated right after creation, so the
            // configuration calls reach the right effect.
            Game.effectManager.CreateEffect(EffectManager.Effects.EnginesSmallFire, this.GetRocketBack(), new Vector2(0, 0),16, Color.White);
            engineFire = Game.effectManager.GetLastCreated();
            engineFire.SetPower(Helper.ResolutionFixPosY(650f));
            engineFire.GiveImpulse(this.speed);
            engineFire.SetRotationEffect(-90f);
            engineFire.SetLayerDepth(0);



            Game.effectManager.CreateEffect(EffectManager.Effects.PathSmoke2, GetRocketBack(), speed / 2,21, new Color(200,200,200,255));
            smoke = Game.effectManager.GetLastCreated();
            // The smoke effect is only emitted later through Respawn calls in Update.
            smoke.StopDrawCurrentParticles();
            smoke.SetLayerDepth(0);

            Game.effectManager.CreateEffect(EffectManager.Effects.FaderLight, GetRocketBack(), 0, new Color(255, 205, 125, 170), new Vector2(1.45f, 1.15f), 0);
            lights = Game.effectManager.GetLastCreated();
            lights.faderLight.Start(0.01f, true, 0f, 0f, 0.7f, 0.8f);
            lights.faderLight.waitPause = 50f;
            lights.Figure = ParticleSystem.ParticleSys.EffectManager.flameRocketLight;
            lights.SetLayerDepth(254);

            this.damageType = Game1.DamageType.Kinetic;
            this.IsAlive = true; //живой или нет
            this.drawLevel = 1;
            AudioManager.Play("sfx_enemy_rocket_launch_4");
        }
        /// <summary>
        /// Обновление данных о снаряде
        /// </summary>
        /// <param name="dts">Время обновления в секундах</param>
        /// <param name="playerPosition">Положение игрока в мире</param>
        /// <param name="playerSpeed">Текущяя скорость игрока</param>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {



            this.timer2 += dts;
            
            // The smoke is re-emitted once timer2 passes 0.01 s, at most once per frame.
            if (this.timer2 > 0.01f)
            {
                this.smoke.Respawn(this.speed / 2.25f, this.GetRocketBack());
                this.timer2 = 0;
            }
            this.cl += dts;
            
                // Outside a band of ±10·Scale around the player's Y, speed.Y is nudged toward the
                // player. Because the nudge accumulates in speed, the rocket curves rather than
                // snapping.
                if (position.Y > playerPosition.Y + (10 * Scale)) this.speed.Y =
                    this.speed.Y - offset * dts;
                else if (position.Y < playerPosition.Y - (10 * Scale)) this.speed.Y = this.speed.Y + offset * dts;
            
            

            this.lights.SetParticlesPosition(this.GetRocketBack());
            this.lights.SetRotationEffect((float)Helper.RadiansToDegree(0));


            // speed.X only changes while its magnitude is under 800.
            if (Math.Abs(this.speed.X) < 800) this.speed.X += this.ck.X * dts;

            this.engineFire.SetParticlesPosition(this.GetRocketBack());
            this.engineFire.GiveImpulse(this.speed);

            this.distance = Helper.Distance(position, playerPosition);


            // Proximity wins over the timer. Position and the bound rectangle still advance this
            // frame after either ending.
            if (this.distance <= this.distance1) this.Die();
            else if(this.cl > TimeMax){Detonate(dts);}
            this.Position += this.Speed * dts;

            this.UpdateBoundRect();
        }

        /// <summary>
        /// Отрисовывает ракету
        /// </summary>
        /// <param name="spriteBatch">поток отрисовки спрайтов, приходит из общего потока</param>
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Origin is (0,0), so position is the sprite's top-left corner; this matches the box
            // set in UpdateBoundRect.
            Game1.spriteBatch.Draw(texture, position, source, Color.White, 0, origin, scale, SpriteEffects.None, 0);
        }


        private void Detonate(float dts)
        {
            // Five copies of the explosion sound, each with a larger delay value, so the blasts
            // sound staggered.
            AudioManager.PlayDelaySound(0, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(200, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(300, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(400, "sfx_explosion_generic_regular_1");
            Game.PostEffect.shake.CreateShake(0.2f, 5f, 0f, 0.65f, 6f);

            Vector2 Move = new Vector2(0, 0);
            // Move spans about 11 frames of travel at 0.016 s each. For speed (−600, 0) it is
            // (−105.6, 0), so the four blast groups sit at 0, −105.6, −211.2 and −316.8, each 0.1
            // s later than the last.
            Move.X += 11 * this.speed.X * 0.016f;
            Move.Y += 11 * this.speed.Y * 0.016f;
            for (int i = 1; i <= 4; i++)
            {
                Game.effectManager.CreateEffect(EffectManager.Effects.DistortionBlowLines, this.position + Move * (i - 1), 37, Color.White * 0.35f, 0.1f * (i - 1));
                Game.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, this.position + Move * (i - 1), 37, Color.White, 0.1f * (i - 1));
                Game.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, this.position + Move*0.5f + Move*(i-1), 37, Color.White, 0.065f +0.1f*(i - 1));
                Game.effectManager.GetLastCreated().SetLayerDepth(100);
                Game.effectManager.CreateDebrisNoResFix(15, 0.6f, EffectManager.Effects.DebrisExplosion, this.position + Move * (i - 1), Vector2.Zero, Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0.1f * (i - 1));
                Game.effectManager.GetLastCreated().SetLayerDepth(3);
            }

            Move.X = 2.7f * this.speed.X * 0.016f / 3f;
            Move.Y = 2.7f * this.speed.Y * 0.016f / 3f;
            // Step (−8.64, 0) for speed (−600, 0); the 51 scaled 11×95 boxes reach −432. Each is
            // centred on its point and delayed 0.035·(i−1)/3, up to about 0.58 s.
            for (int i = 1; i <= 51; i++)
            {
                Game.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, this.position + Move * (i - 1) - new Vector2(11f, 95f) * Game.Scaler1600 / 2, new Vector2(11f, 95f) * Game.Scaler1600, Game.Ownership.Enemy, 1.4f, 0.035f * (i - 1)  / 3, Vector2.Zero);
            }



            if(this.smoke!= null) this.smoke.GiveImpulse(this.speed /35f);
            // DieLeft, not Die, so the single-blast effects of Die do not also play.
            this.DieLeft();
        }
   
        /// <summary>
        /// After the normal Die blast, three detail bullets fan out at scaled speeds (−300,−60),
        /// (−325,0) and (−300,60).
        /// </summary>
        public override void DiebyBullet()
        {
           Die();
           if (!dontTree)
           {
               StaticBulletManager.FireDetailBullet(this.position + new Vector2(20, 0) * Game.Scaler1600, new Vector2(-300f, -60 + 0) * Game.Scaler1600, new Vector2(0, 0) * Game.Scaler1600, 1, Game1.Ownership.Enemy, 10f, 1);
               StaticBulletManager.FireDetailBullet(this.position , new Vector2(-325f, 0 + 0) * Game.Scaler1600, new Vector2(0, 0) * Game.Scaler1600, 1, Game1.Ownership.Enemy, 10f, 1);
               StaticBulletManager.FireDetailBullet(this.position + new Vector2(20, 0) * Game.Scaler1600, new Vector2(-300f, 60 + 0) * Game.Scaler1600, new Vector2(0, 0) * Game.Scaler1600, 1, Game1.Ownership.Enemy, 10f, 1);
           }
           
        }
        public override void Die()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            if (this.lights != null) this.lights.Die(50);
            // The 250×250 scaled empty explosion is centred on position by subtracting half its
            // size.
            Game.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, this.position - new Vector2(250f, 250f) * Game.Scaler1600 / 2, new Vector2(250f, 250f) * Game.Scaler1600, Game.Ownership.Enemy, 35f, 0.25f, Vector2.Zero);
            Game.PostEffect.shake.CreateShake(0.15f, 5f, 0.2f, 0.65f, 6f);
            Game.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, this.position, 45, Color.White);
            Game.effectManager.GetLastCreated().SetLayerDepth(100);
            Game.effectManager.CreateDebrisNoResFix(25, 0.7f, EffectManager.Effects.DebrisExplosion, this.position, Vector2.Zero, Helper.FixX(14f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
            Game.effectManager.GetLastCreated().SetLayerDepth(4);
            Game.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, this.position, 0.85f, Color.White * 0.75f, new Vector2(40, 40) * 2.25f);
            Vector2 blastOffset = new Vector2(60f, 0f) * Game.Scaler1600;
            // The four blue blasts sit 60 scaled pixels out, at startAngle plus 0°, 72°, 144° and
            // 216°, each 0.035 s after the previous one.
            float angleStep = 72f;
            float startAngle = Helper.Rand(0f, 360f);
            for (int i = 0; i < 4; i++)
            {
                Game.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, this.position + Helper.RotateVector(Vector2.Zero, blastOffset, angleStep * i + startAngle), 25, Color.White, 0.035f * i);
                Game.effectManager.GetLastCreated().SetLayerDepth(2);
            }


            this.IsAlive = false;
            if (this.engineFire != null) this.engineFire.Die();
        }
        /// <summary>
        /// Quiet removal: only the light and engine fire are ended, with no blast or sound.
        /// </summary>
        public override void DieLeft()
        {
            if (this.lights != null) this.lights.Die(50);
            this.IsAlive = false;
            if (this.engineFire != null) this.engineFire.Die();
        }
        /// <summary>
        /// Only the corner moves; width and height keep the values set in the constructor.
        /// </summary>
        public override void UpdateBoundRect()
        {
            this.boundRect.X = (int)this.position.X;
            this.boundRect.Y = (int)this.position.Y;
        }
        /// <summary>
        /// Point near the right edge of the sprite, inset by 18·Scale and centred vertically. All
        /// three tail effects are anchored here.
        /// </summary>
        private Vector2 GetRocketBack()
        {
            return new Vector2(this.position.X + Width - 18 * Scale, this.Position.Y + Height/2);
        }

    }
}
