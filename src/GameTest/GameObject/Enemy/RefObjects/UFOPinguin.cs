/*
 * Drives a bonus enemy that flies in a straight line at its spawn speed and has no bullet manager.
 * Die plays two sounds and an explosion, grants an achievement, adds 250 to the player's money and
 * sets isPinguinAlive to 0. DieByCrash only marks it dead, with no reward, and DieLeft does
 * nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Player;

namespace GameTest.GameObject.Enemy.RefObjects
{
    class UFOPinguin : Enemy
    {
        private Rectangle source;
        private Vector2 origin;
        ParticleSystem.ParticleSys.BaseEf engine1;
        private Vector2 engPosition;

        public UFOPinguin(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            this.texture = Game1.objectsTexture;
            // The sprite comes from a fixed region of the shared objects texture, drawn at 0.7
            // times the window-adjusted scale.
            this.source = new Rectangle(1245, 192, 99, 72);
            this.origin = new Vector2(0, 0);
            this.Scale = 0.7f * Scale * Game1.windowWidth / 1600;

            // Spawn coordinates are layout units, scaled by SCALE and offset from the playfield's
            // top-left corner.
            this.position.X = Game1.Left + setposition.X * Game1.SCALE;
            this.position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            this.speed = setspeed * Game1.SCALE;

            this.Width = (int)(source.Width * Scale);
            this.Height = (int)(source.Height * Scale);
            this.boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            Health = 10;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 1f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // startState is only cleared here; no engine effect is created.
            if (startState)
            {   
                startState = false;
            }

            cb += dts;
            Position += Speed * dts;
            UpdateBoundRect();
            if (IsOnScreen)
            {
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, 0f,
               origin, Scale, SpriteEffects.None, 0);

        }
        public override void Die()
        {
            AudioManager.Play("sfx_explosion_electrical_light_1");
            AudioManager.Play("sfx_interface_scoreboard_egg_achieve_1");
            // Achive records this achievement only the first time, while the money reward below is
            // added on every kill.
            Achievements.Achive(Achievements.AchType.ACH_003_KillPinguin);
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidA, Center, Vector2.Zero, 1,
                                                      ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            PlayerVariables.money += 250;
            PlayerVariables.isPinguinAlive = 0;
            IsAlive = false;
        }

      
        public override void DieByCrash()
        {
            IsAlive = false;
        }

        public override void DieLeft()
        {

        }

        public Vector2 GetEnginePosition()
        {
            // A fixed (60, 50) point into the sprite, scaled like the sprite.
            engPosition.X = position.X + 60 * Scale;
            engPosition.Y = position.Y + 50 * Scale;
            return engPosition;
        }
    }
}
