/*
 * Runs a robot carrying a medkit, ammo kit or energy kit that crosses the screen at a fixed
 * velocity and drops that kit as a bonus when destroyed. The constructor picks the fill sprite for
 * the kit type. It then uses the sign of the horizontal speed to mirror the sprite and place the
 * fill panel on the matching side. The first Update creates two engine effects angled by that same
 * facing. Later updates move the body and panel together and keep the engines on their offsets.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem;
using GameTest.AudioPlayer;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotBonus : Enemy
    {
        private Rectangle source;
        private Vector2 origin;
        private Rectangle sourceFill;
        private Vector2 positionFill;
        private Rectangle sourceGlow;
        private SpriteEffects effects;
        /// <summary>
        /// Kit type that is dropped when the robot is destroyed.
        /// </summary>
        private Game1.BonusType bonus;
        private BaseEf engine1;
        private Vector2 engPosition1;
        private BaseEf engine2;
        private Vector2 engPosition2;
        /// <summary>
        /// Set when the horizontal speed is positive. It selects the flipped sprite, the engine
        /// angles and the engine offsets.
        /// </summary>
        private bool left;

        public RobotBonus(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, Game1.BonusType bonusType)
            : base (bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            texture = Core.Level.levelShips;
            origin = new Vector2(0, 0);
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.RobotMedkit);
            sourceGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.RobotMedkitGlow);
            bonus = bonusType;
            // Only these three types set a fill sprite; any other type leaves sourceFill as a
            // default empty rectangle.
            if (bonusType == Game1.BonusType.MedKit)
            {
                sourceFill = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.RobotMedkitHealth);
            }
            if (bonusType == Game1.BonusType.AmmoKit)
            {
                sourceFill = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.RobotMedkitAmmo);
            }
            if (bonusType == Game1.BonusType.EnergyKit)
            {
                sourceFill = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.RobotMedkitEnergy);
            }
            // Multiplies the inherited Scale by the window-width ratio: with an inherited Scale of
            // 1, a 1280-wide window gives 0.8.
            Scale = Scale * Game1.windowWidth / 1600f;
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            // Moving right flips the sprite and puts the fill panel at (-2, 20) scaled. Moving
            // left, or a zero horizontal speed, leaves the sprite unflipped with the panel at (75,
            // 20).
            if (speed.X > 0){
                positionFill.X = position.X - 2 * Scale;
                positionFill.Y = position.Y + 20 * Scale;
                effects = SpriteEffects.FlipHorizontally;
                left = true;
            }
            else{
                positionFill.X = position.X + 75 * Scale;
                positionFill.Y = position.Y + 20 * Scale;
                effects = SpriteEffects.None;            
            }

            Health = 25;
            enemyScore = Game1.EnemyScore.s50;
            // A very low spellPower compared with the 1 used by the drone.
            spellPower = 0.01f;
            
        }

        /// <summary>
        /// The position and speed parameters are not read. Movement uses the Position and Speed
        /// properties, and the engine helpers read the position field.
        /// </summary>
        public override void Update(float dts, Vector2 position, Vector2 speed)
        {
            if (startState)
            {
                // Each CreateEffect is followed at once by GetLastCreated to capture that effect,
                // so the pairs cannot be reordered.
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition1(), 22, Color.White);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition2(), 22, Color.White);
                engine2 = Game1.effectManager.GetLastCreated();
                engine2.SetLayerDepth(2);
                // Exhaust angles mirror with facing: plus or minus 135 when flipped, plus or minus
                // 45 otherwise.
                if (left)
                {
                    engine2.SetParticleRotation(135);
                    engine1.SetParticleRotation(-135);
                }
                else 
                { 
                    engine2.SetParticleRotation(45);
                    engine1.SetParticleRotation(-45);
                }
                startState = false;
            }
            cb += dts;
            Position += Speed * dts;
            // The fill panel moves by the same velocity so it stays aligned with the body.
            positionFill += Speed * dts;
            
            
            engine1.SetParticlesPosition(GetEnginePosition1());
            engine2.SetParticlesPosition(GetEnginePosition2());
            UpdateBoundRect();

            if (IsOnScreen)
            {


            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The fill is drawn first so the body sprite is layered over it; both use the same
            // flip.
            spriteBatch.Draw(texture, positionFill, sourceFill, color, 0f, origin, Scale, effects, 0f);
            spriteBatch.Draw(texture, position, source, color, 0f, origin, Scale, effects, 0f);
            Enemy.listOfDrawFlash[0].Init(texture, position, source, 0f, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 6);
        }

        /// <summary>
        /// Awards score, explodes and releases both engines, then spawns the carried kit at the
        /// centre with the robot's velocity.
        /// </summary>
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidD, Center, Vector2.Zero, 1.2f, EffectManager.EffectProfile.Robots, 0, true);
            AudioManager.Play("sfx_explosion_electrical_light_1");
            engine1.Die();
            engine2.Die();
            IsAlive = false;
            BonusManager.AddBonus(bonus, Center, speed, true, false);
        }

        /// <summary>
        /// A crash does the same as Die except for the score point; the kit still drops.
        /// </summary>
        public override void DieByCrash()
        {
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidD, Center, Vector2.Zero, 1.2f, EffectManager.EffectProfile.Robots, 0, true);
            AudioManager.Play("sfx_explosion_electrical_light_1");
            engine1.Die();
            engine2.Die();
            IsAlive = false;
            BonusManager.AddBonus(bonus, Center, speed, true, false);
        }

        /// <summary>
        /// Leaving the screen releases both engines and leaves the rest to the base class, with no
        /// bonus drop.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Die();
            engine2.Die();
            base.DieLeft();
        }

        /// <summary>
        /// Upper engine point: x is 58 when flipped and 60 otherwise, y is 17, all scaled. At Scale
        /// 0.8 and flipped, that is (46.4, 13.6) from the top-left.
        /// </summary>
        public Vector2 GetEnginePosition1()
        {
            if (left)
            {
                engPosition1.X = position.X + 58 * Scale;
                engPosition1.Y = position.Y + 17 * Scale;
                return engPosition1;
            }
            else
            {
                engPosition1.X = position.X + 60 * Scale;
                engPosition1.Y = position.Y + 17 * Scale;
                return engPosition1;
            }
        }

        /// <summary>
        /// Lower engine point: same x as the upper one with y at 57 scaled, so the two engines sit
        /// 40 scaled units apart vertically.
        /// </summary>
        public Vector2 GetEnginePosition2()
        {
            if (left)
            {
                engPosition2.X = position.X + 58 * Scale;
                engPosition2.Y = position.Y + 57 * Scale;
                return engPosition2;
            }
            else
            {
                engPosition2.X = position.X + 60 * Scale;
                engPosition2.Y = position.Y + 57 * Scale;
                return engPosition2;
            }
        }
    }
}
