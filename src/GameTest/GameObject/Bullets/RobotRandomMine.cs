/*
 * Enemy mine that drifts at a constant speed, spins and expires after a given number of seconds.
 * Update moves it, turns it by a fixed random step, keeps the hitbox centered and counts down the
 * life timer, calling Die once the timer goes below zero. Die picks one of three explosion styles
 * from type, while DieLeft removes the mine silently.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;

namespace GameTest.GameObject.Bullets
{
    class RobotRandomMine : Bullet
    {
        Texture2D texture;
        Rectangle source;

        /// <summary>
        /// Rotation added per Update call, not scaled by dts, so the spin rate follows the frame
        /// rate.
        /// </summary>
        float rotateVel;
        float circle;
        Vector2 origin;

        float lifeSeconds;
        /// <summary>
        /// Explosion style used by Die; only 1, 2 and 3 produce effects.
        /// </summary>
        int type;

        public RobotRandomMine(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl, float lifeSeconds, int type)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            this.type = type;
            this.lifeSeconds = lifeSeconds;

            texture = Core.Level.levelShips;

            source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.MineSmall);

            // Outside the robot galaxy the source rectangle is moved to X -9999, away from the
            // mine sprite region.
            if (Core.Level.galaxyType != Core.Level.GalaxyType.Robots)
                source.X = -9999;

            origin = new Vector2(source.Width / 2, source.Height / 2);

            // The mine is drawn at 60% of the given scale.
            this.scale = 0.6f * scale;

            Width = (int)(source.Width * this.scale);
            Height = (int)(source.Height * this.scale);

            boundRect = new Rectangle(0, 0, 0, 0);
            FixResolution();

            rotateVel = (float)Utlities.Helper.Rand(-0.1f, 0.1f);

            damageType = Game1.DamageType.Kinetic;

            IsAlive = true;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            Position += Speed * dts;

            circle += rotateVel;

            UpdateBoundRect();

            lifeSeconds -= dts;

            // Die is reached only once the timer drops strictly below zero.
            if (lifeSeconds < 0)
                Die();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, source, Color.White, circle, origin, Scale, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            // Type 1 is an enemy-owned explosion bullet with sound. Type 2 is a light robot
            // explosion that adds smoke only when three coin flips all come up true, with a fourth
            // flip choosing low or medium smoke. Type 3 is an EMP explosion sized by Scale, plus
            // debris. Any other type shows nothing.
            switch(type)
            {
                case 1:
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosionNoOrange, position, Game1.Ownership.Enemy, 40, 0, 1);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                    break;
                case 2:
                    RandomDamage.RandomExplosion2RobotsLight(position, Vector2.Zero, 1, true);

                    // Gray level between 100 and 170, which fits in a byte.
                    byte brn = (byte)Helper.Rand(100f, 170f);
                    if(Helper.TrueOrFalse() && Helper.TrueOrFalse() && Helper.TrueOrFalse())
                    {
                        if (Helper.TrueOrFalse())
                            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium, position, 75, new Color(brn, brn, brn) * 0.55f);
                        else
                            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MediumSmokeMedium, position, 75, new Color(brn, brn, brn) * 0.45f);
                    }
                    break;
                case 3:
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.EmpExplosionNonBullett, position, Game1.Ownership.Enemy, 35 * Scale, 100, 1);

                    Game1.effectManager.CreateDebrisNoResFix(5, 0.6f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position, Vector2.Zero, Helper.FixX(10.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
            }

            // Every type, including unknown ones, ends with the mine marked dead.
            IsAlive = false;
        }

        public override void DieLeft()
        {
            IsAlive = false;
        }

        public override void UpdateBoundRect()
        {
            // Only X and Y move, offset by half the size so the box is centered on position; width
            // and height stay as set after construction.
            boundRect.X = (int)(position.X - Width / 2);
            boundRect.Y = (int)(position.Y - Height / 2);
        }
    }
}
