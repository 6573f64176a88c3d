using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.Bonuses
{
    // Серебряное (металлическое) яйцо: то же, что ScoreBonusSmall, но BonusType.ScoreEggMetal
    class MoneyBonusSmall : Bonus
    {
        Texture2D texture;
        Rectangle source;
        Vector2 origin;
        BaseEf light;

        FaderS faderAll = new FaderS();
        FaderS fader = new FaderS();
        FaderS faderRotator = new FaderS();

        public MoneyBonusSmall(Vector2 setposition, Vector2 setspeed, bool fixpos = true)
            : base(setposition)
        {
            bonusType = Game1.BonusType.ScoreEggMetal;
            texture = Game1.objectsTexture;

            scale = Game1.windowWidth / 1600f;
            speed = setspeed;
            source = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.BonusMetalEgg);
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

            Game1.effectManager.CreateEffect(EffectManager.Effects.MetalEggIdle, position, speed, 35f, Color.White);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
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
            light.SetParticlesPosition(position);
            if (faderAll.Alpha < 0.9f) light.SetScale(faderAll.Alpha);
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
            Game1.spriteBatch.Draw(texture, position, source, Color.White, 0.2f - 0.4f * faderRotator.Alpha,
                origin, scale * fader.Alpha * faderAll.Alpha, SpriteEffects.None, 0);
        }

        public override void PickUpBonus()
        {
            isActive = false;
            deathTime = 0.3f;
            Game1.interFaceManager.silverFader.Start(0.01f, false, 0f, 0f, 0f, 1f, 0.001f);
            if (!isZombie)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.BonusTakeSplash, position, speed, 55f, new Color(200, 210, 225));
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, speed, 25f, Color.White * 0.1f);
                faderAll.FadeOut(0.3f);
            }
            light.Die(800);

            isZombie = true;
        }
    }
}
