/*
 * FaderLight draws one sprite itself instead of spawning particles. Draw2 renders the
 * Game1.Effects texture at the effect position with the colour multiplied by one fader's alpha and
 * each scale axis multiplied by its own fader's alpha. UpdateAddon advances the three faders each
 * frame, and AddPArticleAddon replaces them with fresh ones, X and Y at alpha 1, and raises the
 * activity flag that Destroy clears.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using Microsoft.Xna.Framework.Content;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class FaderLight : BaseEf
    {
        Vector2 scaleFader;
        public FaderLight()
        {
            diferents = 2;
            damageType = Game1.DamageType.Plasma;
            bulletType = BulletType.Simple;
            faderLight = new Fader();
            faderX = new Fader();
            faderY = new Fader();
        }
        public override bool IsActiveManager
        {
            set
            {
            }
            get
            {

                return bp;
            }
        }
        public override bool IsActive
        {
            set
            {
            }
            get
            {

                return bp;
            }
        }

        public override void AddPArticleAddon()
        {
            bp = true;
            faderLight = new Fader();
            faderX = new Fader();
            faderY = new Fader();
            faderX.Alpha = 1f;
            faderY.Alpha = 1f;
        }
        public override void Draw2()
        {
            scaleFader.X = scale.X * faderX.Alpha;
            scaleFader.Y = scale.Y * faderY.Alpha;
            Game1.spriteBatch.Draw(Game1.Effects, position, Figure, color * faderLight.Alpha, rotation, origin, scaleFader, SpriteEffects.None, 0f);
        }
        /// <summary>
        /// Takes degrees and stores radians, the unit SpriteBatch.Draw takes, so 90 becomes about
        /// 1.571.
        /// </summary>
        public override void SetRotationEffect(float angleDegree)
        {
            rotation = (float)Helper.DegreeToRadians(angleDegree);
        }

        protected override void UpdateAddon(float miliseconds)
        {
            faderLight.Update(miliseconds);
            faderX.Update(miliseconds);
            faderY.Update(miliseconds);

        }

        /// <summary>
        /// No particle ranges are set; the sprite in Draw2 uses position, scale, colour and
        /// rotation directly.
        /// </summary>
        public override void InitConstants(int selector)
        {

        }
        public override void Die()
        {
            base.Die();
        }
        public override void Destroy()
        {
            bp = false;
            base.Destroy();
        }
    }

    
}
