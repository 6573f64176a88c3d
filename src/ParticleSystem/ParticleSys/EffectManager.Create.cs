using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    /// <summary>
    /// Короткие формы создания эффектов. Без "NoResFix" размер проходит через Helper.ResolutionFix,
    /// с "NoResFix" - берётся как есть (вызывающий уже умножил на Helper.FixX).
    /// rotation у эффекта - его параметр (у обломков - число частиц, у света - не используется).
    /// </summary>
    public partial class EffectManager
    {
        Vector2 Fix(float size)
        {
            return Helper.ResolutionFix(new Vector2(size, size));
        }

        //эффект со скоростью
        public void CreateEffect(Effects effect, Vector2 position, Vector2 velocity, float size, Color? color = null)
        {
            Chooser(effect, position, Fix(size), 0, velocity, color ?? Color.White, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, 0, 0);
        }

        //с задержкой (сек.) и поворотом
        public void CreateEffect(Effects effect, Vector2 position, float size, Color? color = null, float delay = 0, float rotation = 0)
        {
            Chooser(effect, position, Fix(size), rotation, Vector2.Zero, color ?? Color.White, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, delay, 0);
        }

        public void CreateEffect(Effects effect, Vector2 position, float size, float rotation, Color color)
        {
            Chooser(effect, position, Fix(size), rotation, Vector2.Zero, color, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, 0, 0);
        }

        public void CreateEffect(Effects effect, Vector2 position, float size, Vector2 velocity, float delay, float rotation, Color color)
        {
            Chooser(effect, position, Fix(size), rotation, velocity, color, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, delay, 0);
        }

        //масштаб по осям задан вектором
        public void CreateEffect(Effects effect, Vector2 position, float rotation, Color color, Vector2 scale, float delay = 0)
        {
            Chooser(effect, position, scale, rotation, Vector2.Zero, color, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, delay, 0);
        }

        public void CreateEffect(Effects effect, Vector2 position, Vector2 scale, Color color)
        {
            Chooser(effect, position, scale, 0, Vector2.Zero, color, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, 0, 0);
        }

        public void CreateEffect(float rotation, Effects effect, Vector2 position, float size, Color? color = null, float delay = 0, float rotateSpeed = 0)
        {
            Chooser(effect, position, Fix(size), rotation, Vector2.Zero, color ?? Color.White, Vector2.Zero, rotateSpeed, 0, 5, 5, 1, Game1.Ownership.None, 0, false, delay, 0);
        }

        public void CreateEffect(float rotation, Effects effect, Vector2 position, Vector2 velocity, float size, Color color)
        {
            Chooser(effect, position, Fix(size), rotation, velocity, color, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, 0, 0);
        }

        public void CreateRotationEffect(Effects effect, float rotation, float rotateSpeed, float rotateAcceleration, Vector2 position, Vector2 velocity, float size, Color color)
        {
            Chooser(effect, position, Fix(size), rotation, velocity, color, Vector2.Zero, rotateSpeed, rotateAcceleration, 5, 5, 1, Game1.Ownership.None, 0, false, 0, 0);
        }

        #region NoResFix
        public void CreateEffectNoResFix(float rotation, Effects effect, Vector2 position, Vector2 velocity, float size, Color color, int level = 0)
        {
            Chooser(effect, position, new Vector2(size, size), rotation, velocity, color, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, 0, level);
        }

        public void CreateEffectNoResFix(float rotation, Effects effect, Vector2 position, float size, Color color, int level = 0)
        {
            Chooser(effect, position, new Vector2(size, size), rotation, Vector2.Zero, color, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, 0, level);
        }

        public void CreateEffectNoResFix(float rotation, float rotateSpeed, float rotateAcceleration, Effects effect, Vector2 position, Vector2 velocity, float size, Color color, int level = 0)
        {
            Chooser(effect, position, new Vector2(size, size), rotation, velocity, color, Vector2.Zero, rotateSpeed, rotateAcceleration, 5, 5, 1, Game1.Ownership.None, 0, false, 0, level);
        }

        public void CreateEffectNoResFix(Effects effect, Vector2 position, float size, Color color, float delay = 0)
        {
            Chooser(effect, position, new Vector2(size, size), 0, Vector2.Zero, color, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, delay, 0);
        }

        public void CreateEffectNoResFix(Effects effect, Vector2 position, Vector2 velocity, float size, Color color)
        {
            Chooser(effect, position, new Vector2(size, size), 0, velocity, color, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, 0, 0);
        }

        public void CreateEffectNoResFix(Effects effect, Vector2 position, float size, float rotation, Color color)
        {
            Chooser(effect, position, new Vector2(size, size), rotation, Vector2.Zero, color, Vector2.Zero, 0, 0, 5, 5, 1, Game1.Ownership.None, 0, false, 0, 0);
        }

        /// <summary>
        /// Обломки: rotation - число обломков, debrisScale - размер мелких и крупных кусков
        /// </summary>
        public void CreateDebrisNoResFix(float rotation, float debrisScale, Effects effect, Vector2 position, Vector2 velocity, float size, Color color, int level = 8, float delay = 0)
        {
            Chooser(effect, position, new Vector2(size, size), rotation, velocity, color, Vector2.Zero, debrisScale, debrisScale, 5, 5, 1, Game1.Ownership.None, 0, false, delay, level);
        }
        #endregion

        #region Light
        /// <summary>
        /// Вспышка света: fadeIn - время появления, fadeOut - время угасания (сек.)
        /// </summary>
        public void CreateLight(float rotation, Effects effect, Vector2 position, Vector2 size, Color color, float fadeIn, float fadeOut)
        {
            Chooser(effect, position, Helper.ResolutionFix(size), rotation, Vector2.Zero, color, Vector2.Zero, fadeOut, fadeIn, 5, 5, 1, Game1.Ownership.None, 0, false, 0, 0);
        }

        public void CreateLight(float rotation, Effects effect, Vector2 position, float size, Color color, float fadeIn, float fadeOut)
        {
            CreateLight(rotation, effect, position, new Vector2(size, size), color, fadeIn, fadeOut);
        }

        public void CreateLight(float rotation, Effects effect, Vector2 position, Vector2 velocity, float size, Color color, float fadeIn, float fadeOut = 1)
        {
            Chooser(effect, position, Fix(size), rotation, velocity, color, Vector2.Zero, fadeOut, fadeIn, 5, 5, 1, Game1.Ownership.None, 0, false, 0, 0);
        }
        #endregion

        public void CreateBullet(Effects effect, Vector2 position, Game1.Ownership ownership, float size = 1, float damage = 0)
        {
            Chooser(effect, position, new Vector2(size, size), 0, Vector2.Zero, Color.White, Vector2.Zero, 0, 0, 5, 5, 1, ownership, damage, false, 0, 0);
        }

        public void CreateBullet(Effects effect, Vector2 position, Vector2 velocity, Vector2 acceleration, Game1.Ownership owner, float size, float damage,
            BaseBulletEf.Bullets bullet, Color color, float rotation = 0)
        {
            CreateBullet(effect, position, velocity, acceleration, owner, size, damage, (int)bullet, color, rotation);
        }
    }
}
