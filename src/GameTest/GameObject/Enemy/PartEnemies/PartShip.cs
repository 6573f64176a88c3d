/*
 * Builds a two-part enemy ship and drives it with a small timed state machine. The constructor
 * loads both part textures, sizes and scales them, and lines the parts up side by side. Update
 * first creates both weapons on its first call, then advances the states with the accumulated
 * time, moves the ship and refreshes its bounds. Destroying part 1 through DiePart ends the laser
 * attack, and the next Update switches the ship to leaving the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Weapons;
using GameTest.Core;
using GameTest.Utlities;


namespace GameTest.GameObject.Enemy.PartEnemies
{
    class PartShip : PartEnemy
    {
 
        public PartShip(ContentManager content, BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            //инициализация корпуса
            ship.Add(new PartModule());
            // Part 0 is the left hull and part 1 sits directly to its right. Later code indexes
            // these two entries by position, so their order matters.
            ship.Add(new PartModule());
            ship[0].texture = content.Load<Texture2D>("Sprites/Enemies/dummy");
            ship[1].texture = content.Load<Texture2D>("Sprites/Enemies/enemy");
            ship[0].Width = ship[0].texture.Width;
            ship[1].Width = ship[1].texture.Width;
            ship[0].Height = ship[0].texture.Height;
            ship[1].Height = ship[1].texture.Height;
            // The combined width spans both parts, while the height is taken from part 0 only.
            // These are unscaled texture sizes until Scale is applied below.
            Width = ship[0].Width+ship[1].Width;
            Height = ship[0].Height;
            Scale = 0.75f;
            // This offset is computed from the base scale of 0.75, before the resolution
            // correction, so vertical moves use the same offset at every screen width.
            speedOffset = Scale * Helper.FixY(200);
            //корректируем, если разрешение другое
            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                // Values are authored for a 1280x720 layout and stretched to the real screen. At
                // 1920 wide, Scale becomes 0.75*1.5=1.125 and an X of 100 becomes 150. Y is also
                // shifted down by Game1.Top.
                Scale *= Game1.Width / 1280f;
                this.position.X = position.X* Game1.Width / 1280f;
                this.position.Y = Game1.Top+position.Y * Game1.Height / 720f;
                this.speed.X = speed.X* Game1.Width / 1280f;
                this.speed.Y = speed.Y * Game1.Height / 720f;
            }
            // Every size is truncated to an int only after the final Scale is known, so rounding
            // happens once.
            Width = (int)(Width * Scale);
            Height = (int)(Height * Scale);
            for (int i = 0; i < ship.Count; i++)
            {
                ship[i].Width = (int)(ship[i].Width * Scale);
                ship[i].Height = (int)(ship[i].Height * Scale);
            }
            //создаем корабль и его корпус
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            ship[0].position.X = this.position.X;
            // Part 1 starts exactly one scaled part-0 width to the right, which keeps the two
            // parts touching.
            ship[1].position.X = this.position.X + ship[0].Width;
            ship[0].position.Y = this.position.Y;
            ship[1].position.Y = this.position.Y;
            ship[0].boundRect = new Rectangle((int)position.X, (int)position.Y, ship[0].Width, ship[0].Height);
            ship[1].boundRect = new Rectangle((int)position.X + ship[0].Width, (int)position.Y, ship[1].Width, ship[1].Height);
            ship[0].speed = this.speed;
            ship[1].speed = this.speed;
            ship[0].isActive = false;
            ship[1].isActive = true;
            ship[0].isWork = true;
            ship[1].isWork = true;
            //у части 2 есть собственное ХП
            ship[1].Health = 100;
            //нормальное ХП
            Health = 100;
            enemyScore = Game1.EnemyScore.s100;
            spellPower = 0.3f;
        }

        GameObject.Weapons.Weapon fireweapon;
        bool state;
        #region FSM

        bool state0, state1, state2, state3, state4;
        float speedOffset;
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            //однократное изменение состояния FSM
            if (startState)
            {
                // The weapons are created on the first Update, not in the constructor, so their
                // start points come from the positions set above.
                weapon = new FirstLaser(bulletManager, GetCannonPos(), 1, Game1.Ownership.Enemy);
                fireweapon = new FireGunWeapon(bulletManager, GetFireGunPosition(), 1, Game1.Ownership.Enemy, new Vector2(0, 0));
                startState = false;
                state0 = true;
            }

            //-----
            //FSM
            //-----
            cb += dts;
            // This check runs before the stage blocks. Once part 1 is gone, every attack stage is
            // cleared, so the laser is never updated again after DiePart destroys it.
            if (!ship[1].isWork)
            {
                state0 = state1 = state2 = state3 = false;
                state4 = true;
            }
            //1 стадия - полет вперед(встречаем игрока)
            if (state0)
            {
                // Stages run in order within one frame, but each transition resets cb to 0. A
                // stage entered this frame therefore cannot also fire its own threshold in the
                // same frame.
                if (cb > 6f)
                {
                    speed.X = 0;
                    ship[0].speed.X = ship[1].speed.X = 0;
                    cb = 0;
                    state0 = false;
                    state1 = true;
                }
             }
            //2 стадия - движение в угол
            if (state1)
            {
                // After a 4-unit pause, part 1 alone starts sliding down; the hull does not move
                // with it.
                if (cb > 4f)
                {
                    ship[1].speed.Y = speedOffset;
                    cb = 0;
                    state1 = false;
                    state2 = true;
                }
            }
            //3 стадия - стрельба
            if (state2)
            {
                if (cb > 0.5f)
                {
                    ship[1].speed.Y = 0;
                    // The laser updates only between 0.5 and 5 units into this stage. Weapon
                    // timing is in units 1000 times dts, so dts is converted on each call.
                    weapon.Update(1000 * dts, GetCannonPos(), playerPosition, true);
                }
                if (cb > 5f)
                {
                    ship[1].speed.Y = -speedOffset;
                    // One final update with false stops the laser before part 1 reverses upward.
                    // Stage 4 then returns the ship to the pause stage, repeating the cycle.
                    weapon.Update(1000 * dts, GetCannonPos(), playerPosition, false);
                    state2 = false;
                    state3 = true;
                    cb = 0;
                }
            }
            //4 стадия - выход из угла
            if (state3)
            {
                if (cb > 0.5f)
                {
                    ship[1].speed.Y = 0;
                    state3 = false;
                    state1 = true;
                    cb = 0;
                }
            }  
            if (state4)
            {
                // Only the hull and the whole ship get the leaving speed, because part 1 no longer
                // works.
                ship[0].speed.X = speed.X = -speedOffset;
            }
            //обновление состояния корабля
            MoveShip(dts);
            //-----
            //weapon update
            //-----
            fireweapon.Update(1000 * dts, GetFireGunPosition(), playerPosition, true);

            //-----
            //обновление параметров
            //-----
            for (int i=0;i<ship.Count;i++)  ship[i].color = Color.White;
            //обновляем прямоугольники, ограничивающие весь корабль и каждую его часть  
            UpdateBoundShip();
        }

        #endregion
        public override void Draw(SpriteBatch spriteBatch)
       {

            for (int i = 0; i < ship.Count; i++)
            {
                // корпус
               if (ship[i].isWork) spriteBatch.Draw(ship[i].texture, ship[i].position, null, ship[i].color, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
           }
          
        }
        //уничтожение игроком
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, Center, 250, Color.White);
            IsAlive = false;
        }
        //уничтожение сталкновением
        public override void DieByCrash()
        {
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, Center, 250, Color.White);
            IsAlive = false;
        }
        //уничтожение без взрыва и очков
        public override void DieLeft()
        {
            // Both weapons are torn down here because the ship leaves without an explosion or
            // points.
            weapon.WeaponDestroy();
            fireweapon.WeaponDestroy();
            IsAlive = false;
        }
        //положение пушки
        private Vector2 GetCannonPos()
        {
            // The laser fires from the left edge of part 1, halfway down its bounds.
            return new Vector2(ship[1].position.X, ship[1].position.Y+ship[1].boundRect.Height/2);
        }
        private Vector2 GetFireGunPosition()
        {
            // The fire gun sits at the center of part 0.
            return new Vector2(ship[0].position.X+ship[0].Width/2, ship[0].position.Y + ship[0].boundRect.Height / 2);
        }

        /// <summary>
        /// Marks a part as no longer working. Only part 1 gets extra handling here.
        /// </summary>
        public override void DiePart(int i)
        {
            ship[i].isWork = false;
            if (i == 1)
            {
                // A smaller explosion than the full ship's, placed at part 1's center.
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, new Vector2(ship[1].position.X + ship[1].boundRect.Width / 2, ship[1].position.Y + ship[1].boundRect.Height / 2), 75, Color.White);
                // The ship's bounds shrink to part 0 alone, so hits and collisions no longer count
                // the destroyed part.
                boundRect.Width = ship[0].boundRect.Width;
                boundRect.Height = ship[0].boundRect.Height;
                weapon.WeaponDestroy();
            }
        }
    }
}
