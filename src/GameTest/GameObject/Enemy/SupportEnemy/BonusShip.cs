/*
 * An enemy ship, tinted by the bonus it carries, that flies in a straight line and drops that
 * bonus when it dies. The constructor sizes it from the enemy texture at 0.75 scale and rescales
 * it when the screen is not 1280x720. It then maps the bonus type to a tint. Each update moves it
 * by speed times elapsed time and refreshes the bounding rectangle that Draw fills. Both death
 * paths spawn an explosion and the bonus at the ship's center. Only Die also awards score.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class BonusShip : Enemy
    {
        Game1.BonusType bonus;
        Color colorbonus;

        public BonusShip(ContentManager content, BulletManager bulletManager, Vector2 position, Vector2 speed,
        int timeSpawn, bool delay, Game1.BonusType bonusType) : base(bulletManager, position, speed, timeSpawn, delay)
        {
            texture = content.Load<Texture2D>("Sprites/Enemies/enemy");
            Width = texture.Width;
            Height = texture.Height;
            Scale = 0.75f;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            // The texture metrics above are in 1280x720 terms, so any other resolution needs
            // FixResolution.
            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }
            Health = 50;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.1f;

            // Only MedKit, AmmoKit and EnergyKit are mapped, to green, red and blue. Any other
            // type leaves bonus and colorbonus at their default values.
            if (bonusType == Game1.BonusType.MedKit)
            {
                bonus = Game1.BonusType.MedKit;
                colorbonus = Color.Green;
            }
            else if (bonusType == Game1.BonusType.AmmoKit)
            {
                bonus = Game1.BonusType.AmmoKit;
                colorbonus = Color.Red;
            }
            else if (bonusType == Game1.BonusType.EnergyKit)
            {
                bonus = Game1.BonusType.EnergyKit;
                colorbonus = Color.Blue;
            }
        }

        public override void Update(float dts, Microsoft.Xna.Framework.Vector2 playerPosition, Microsoft.Xna.Framework.Vector2 playerSpeed)
        {
            Position += Speed * dts;
            // The tint is reapplied every frame, so anything that changes color in between is
            // overwritten on the next update.
            color = colorbonus;
            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, boundRect, null, color, 0, Vector2.Zero, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, Center, 75, Color.White);
            IsAlive = false;
            BonusManager.AddBonus(bonus, Center, speed, true, false);
        }

        /// <summary>
        /// Crashing into the ship still drops the bonus, but unlike Die it creates no score point.
        /// </summary>
        public override void DieByCrash()
        {
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, Center, 75, Color.White);
            IsAlive = false;
            BonusManager.AddBonus(bonus, Center, speed, true, false);
        }
    }
}
