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
    class RobotMachineGunBullet : Bullet
    {
        private Texture2D texture; //текстура
        private Rectangle source; //координаты текстуры снаряда для отрисовки
        private Vector2 origin; //центр текстуры
        private float rotation; //угол поворота текстуры на лету
        private Vector2 hitposition; //положение попадания снаряда
        private Vector2 boundPos = new Vector2(-12, -10) * Game.Scaler1600;

        public RobotMachineGunBullet(ContentManager content, Vector2 position, float setrotation, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            texture = Game.objectsTexture; //привязка к тестуре
            source = TextureSource.GetRectangle(TextureSource.ObjectType.MashineGunBullet1); //задает координаты текстуры снаряда
            origin = new Vector2(source.Width / 2, source.Height / 2); //центр объекта
            
            this.scale = scale;
            this.Width = (int)(source.Width * this.scale); //ширина объекта в мире
            this.Height = (int)(source.Height * this.scale); //высота объекта в мире
            this.boundRect = new Rectangle((int)position.X, (int)position.Y + Width, Width / 5, Height/5);
            this.damageType = Game1.DamageType.Kinetic;
            this.IsAlive = true; //живой или нет
            this.rotation = setrotation;
        }

        /// <summary>
        /// Обновление данных о снаряде
        /// </summary>
        /// <param name="dts">Время обновления в секундах</param>
        /// <param name="playerPosition">Положение игрока в мире</param>
        /// <param name="playerSpeed">Текущяя скорость игрока</param>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            this.Position += this.Speed * dts;
            this.UpdateBoundRect();
        }

        /// <summary>
        /// Отрисовывает снаряд
        /// </summary>
        /// <param name="spriteBatch">поток отрисовки спрайтов, приходит из общего потока</param>
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, Color.White,rotation, origin, scale, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            this.IsAlive = false;
            if (this.speed.X > 0) hitposition = new Vector2(this.position.X + Width, this.position.Y);
            else hitposition = new Vector2(this.position.X, this.position.Y);
            Game.effectManager.CreateEffect(EffectManager.Effects.MetalHit, hitposition, this.speed, 50, Color.White);
            
        }
        public override void DieLeft()
        {
            this.IsAlive = false;
        }
        public override void UpdateBoundRect()
        {
            this.boundRect.X = (int)(this.position.X + this.boundPos.X);
            this.boundRect.Y = (int)(this.position.Y + this.boundPos.Y);
        }
    }
}
