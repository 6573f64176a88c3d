/*
 * A gold-egg score pickup that drifts at a fixed speed, rocks and pulses through its faders, and
 * carries a glowing idle particle effect. The layerZero flag chooses which draw pass renders the
 * egg, Draw or Draw2. It also decides whether the light sits at layer depth 0 or 100. Picking it
 * up restarts the interface's gold fader, spawns a splash and a distortion once, fades the egg
 * over 0.3 seconds and lets the light die out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GameTest.Core;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.GameObject.Objects.Bonuses
{
    class ScoreBonusSmall : Bonus
    {
        Texture2D texture;
        Rectangle source;
        Vector2 origin;
        float rotation;
        BaseEf light;
        /// <summary>
        /// Chooses the rendering pass: false draws in Draw, true draws in Draw2.
        /// </summary>
        bool layerZero;

        FaderS faderAll = new FaderS();
        FaderS fader = new FaderS();
        FaderS faderRotator = new FaderS();

        public ScoreBonusSmall(Vector2 setposition, Vector2 setspeed, bool fixpos = true, bool layerZerro = false)
            : base(setposition)
        {
            bonusType = Game1.BonusType.ScoreEggGold;
            layerZero = layerZerro;
            texture = Game1.objectsTexture;

            scale = Game1.windowWidth / 1600f;
            speed = setspeed;
            source = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.BonusGoldEgg);
            // Integer division rounds the origin down for odd sizes; a 25-pixel-wide source gives
            // 12.
            origin = new Vector2(source.Width / 2, source.Height / 2);
            if (fixpos) position += origin * Game1.Scaler1600;

            Width = (int)(scale * source.Width);
            Height = (int)(scale * source.Height);

            boundRect = new Rectangle((int)(position.X - Width / 2),
                (int)(position.Y - Height / 2), Width, Height);

            isAlive = true;
            fader.Start(1f + 0.25f * Utlities.Helper.Rand(-1f, 1f), true, 0f, 0f, 0.8f, 1f);
            fader.Alpha = 0.75f;

            faderRotator.Start(1f + 0.25f * Utlities.Helper.Rand(-1f, 1f), true, 0f, 0f, 0f, 1f);
            faderRotator.Alpha = 0.75f;

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.GoldEggIdle,
                position, speed, 35f, Color.Gold);
            // The light's layer depth follows the same flag that picks the draw pass.
            if(!layerZerro)Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            else Game1.effectManager.GetLastCreated().SetLayerDepth(0);
            // Kept so the light can follow the egg and be released on pickup or in DieLeft.
            light = Game1.effectManager.GetLastCreated();

            faderAll.Start(1.25f);
        }
        public override void DieLeft()
        {
            light.Destroy();
            base.DieLeft();
        }
        public override void Update(float dts, Vector2 playerPosition)
        {
            if (light != null)
            {
                light.SetParticlesPosition(position);
                // The light shrinks along with faderAll only while that alpha is under 0.9; above
                // that it keeps whatever scale it last had.
                if (faderAll.Alpha < 0.9f) light.SetScale(faderAll.Alpha);
            }
            else light.SetScale(1f);
            position += speed * dts;
            boundRect.X = (int)(position.X - Width / 2);
            boundRect.Y = (int)(position.Y - Height / 2);
            fader.Update(dts);
            faderRotator.Update(dts);
            faderAll.Update(dts);
            base.Update(dts, playerPosition);
        }

        public override void Draw()
        {
            // A rotation of 0.2 - 0.4 × alpha swings from 0.2 rad at alpha 0 to -0.2 rad at alpha
            // 1, giving a rocking wobble, while size pulses with fader and faderAll.
            if(!layerZero) Game1.spriteBatch.Draw(texture, position, source, Color.White* 1f, 0.2f - 0.4f * faderRotator.Alpha,
                origin, scale * fader.Alpha * faderAll.Alpha, SpriteEffects.None, 0);
        }

        public override void Draw2()
        {
            // Same drawing as Draw, used only when layerZero is set so the egg lands in the other
            // pass.
            if (layerZero) Game1.spriteBatch.Draw(texture, position, source, Color.White * 1f, 0.2f - 0.4f * faderRotator.Alpha,
                origin, scale * fader.Alpha * faderAll.Alpha, SpriteEffects.None, 0);
        }

        public override void PickUpBonus()
        {
            isActive = false;
            deathTime = 0.3f;
            // The interface's gold fader is restarted on every call, even when the bonus is
            // already a zombie.
            Game1.interFaceManager.goldFader.Start(0.01f, false, 0f, 0f, 0f, 1f, 0.001f);
            // The splash, distortion and fade run only on the first pickup.
            if (!isZombie)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.BonusTakeSplash, position, speed, 55f, new Color(235, 200, 20));
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, speed, 25f, Color.White * 0.1f);
                faderAll.FadeOut(0.3f);
            }
            if (light != null)
            {
                // Die(800) lets the light fade out rather than vanish; this runs whenever a light
                // exists, not only on the first pickup.
                light.Die(800);
            }

            isZombie = true;
        }
    }
}
