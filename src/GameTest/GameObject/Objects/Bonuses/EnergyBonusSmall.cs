/*
 * A small energy pickup that drifts at a fixed speed, pulses through several independent faders
 * and carries a gold distortion particle effect with it. The constructor sizes and centers the
 * sprite, starts the faders with slightly randomized periods and creates the distortion. Update
 * moves the pickup, keeps the distortion and bounding box on it and advances every fader.
 * PickUpBonus switches it to a zombie state in which Draw spins the big glow and fades everything
 * out over half a second.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GameTest.Core;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.Bonuses
{
    class EnergyBonusSmall : Bonus
    {
        Texture2D texture;
        Rectangle source;
        Vector2 origin;
        float rotation;
        Vector2 bigGlowPosition;
        Rectangle glow;
        Vector2 glowOrigin;
        Rectangle bigGlow;
        Vector2 bigGlowOrigin;

        /// <summary>
        /// Particle effect held by this bonus. Update moves it to the bonus every frame, and
        /// DieLeft or PickUpBonus end it.
        /// </summary>
        BaseEf distortion;

        FaderS faderAll = new FaderS();
        FaderS faderRotator = new FaderS();
        FaderS fader = new FaderS();
        FaderS faderGlow = new FaderS();
        FaderS faderBig = new FaderS();
        /// <summary>
        /// Spin angle of the core sprite; it grows by one radian per second in every state.
        /// </summary>
        float rotation2 = 0f;

        public EnergyBonusSmall(Vector2 setposition, Vector2 setspeed,bool fixpos = true)
            : base(setposition)
        {
            bonusType = Game1.BonusType.EnergyBonusSmall;
            texture = Game1.objectsTexture;

            // Scale follows window width against a 1600-wide layout; for example, a 1280-pixel
            // window gives 0.8.
            scale = Game1.windowWidth / 1600f;
            speed = setspeed;
            source = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.BonusEnergy);
            origin = new Vector2(source.Width / 2f, source.Height / 2f);
            // With fixpos the given position is taken as the sprite's top-left corner and moved to
            // its center, because drawing and bounds both work from the center.
            if(fixpos)position += origin * Game1.Scaler1600;
            glow = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.BonusEnergyGlow);
            glowOrigin = Utlities.BasicLevelTexture.GetLastOrigin;

            bigGlow = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.BonusEnergyBigGlows);
            bigGlowOrigin = Utlities.BasicLevelTexture.GetLastOrigin;
            bigGlowPosition = new Vector2(0, -5) * Game1.Scaler1600;

            // Scaled pixel size; a 40-pixel-wide source at scale 0.8 gives a Width of 32.
            Width = (int)(scale * source.Width);
            Height = (int)(scale * source.Height);

            // The box is centered on position and is recomputed every Update as the bonus moves.
            boundRect = new Rectangle((int)(position.X - Width / 2),
                (int)(position.Y - Height / 2), Width, Height);

            isAlive = true;
            // Each looping fader gets a base period plus up to a quarter second either way from
            // Rand, so neighbouring bonuses do not pulse in step.
            fader.Start(1f + 0.25f * Utlities.Helper.Rand(-1f, 1f),
                true, 0f, 0f, 0.8f, 1f);
            fader.Alpha = 0.75f;

            faderGlow.Start(2f + 0.25f * Utlities.Helper.Rand(-1f,1f),
                true, 0f, 0f, 0.75f, 1f);
            faderGlow.Alpha = 0.75f;

            faderBig.Start(1.75f + 0.25f * Utlities.Helper.Rand(-1f, 1f),
                true, 0f, 0f, 0.7f, 0.8f);
            faderBig.Alpha = 0.7f;

            faderAll.Start(1.25f);

            // The new effect is read back with GetLastCreated straight after creation, so no other
            // effect may be created between these calls.
            Game1.effectManager.CreateEffect(EffectManager.Effects.EnergyDistortion,position, speed, 35, Color.Gold);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            distortion = Game1.effectManager.GetLastCreated();

            faderRotator.Start(2f + 0.25f * Utlities.Helper.Rand(-1f, 1f), true, 0f, 0f, 0f, 1f);
            faderRotator.Alpha = 0.75f;
        }

        /// <summary>
        /// Destroys the distortion before the base removal so the effect does not outlive the
        /// bonus.
        /// </summary>
        public override void DieLeft()
        {
            distortion.Destroy();
            base.DieLeft();
        }

        public override void Update(float dts, Vector2 playerPosition)
        {
            // Position moves first so the distortion and bounding box below line up with this
            // frame's position.
            position += speed * dts;
            if (distortion != null) distortion.SetParticlesPosition(position);
            // Only a picked-up bonus spins its big glow, at 8 radians per second; otherwise the
            // angle is held at zero.
            if(isZombie)
            {
                rotation += 8 * dts;
            }
            else rotation = 0f;
            rotation2 += 1 * dts;
            boundRect.X = (int)(position.X - Width / 2);
            boundRect.Y = (int)(position.Y - Height / 2);
            faderRotator.Update(dts);
            fader.Update(dts);
            faderGlow.Update(dts);
            faderBig.Update(dts);
            faderAll.Update(dts);
            base.Update(dts, playerPosition);
        }

        public override void Draw()
        {
            // In the idle state the big glow is sized by faderBig, the inner glow's brightness
            // follows faderGlow, and all three layers are scaled by faderAll.
            if (!isZombie)
            {
                Game1.spriteBatch.Draw(texture, position + bigGlowPosition, bigGlow, Color.White, 0f, bigGlowOrigin,
                    scale * faderBig.Alpha * faderAll.Alpha, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(texture, position, glow, Color.White * faderGlow.Alpha, 0f, glowOrigin,
                    scale * faderAll.Alpha, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(texture, position, source, Color.White, rotation2,
                    origin, scale* faderAll.Alpha, SpriteEffects.None, 0);
            }
            else
            {
                // After pickup every layer is also tinted by faderAll, so the 0.5-second FadeOut
                // makes it vanish, while the big glow turns opposite to the growing rotation.
                Game1.spriteBatch.Draw(texture, position + bigGlowPosition, bigGlow, Color.White * faderAll.Alpha, -rotation, bigGlowOrigin,
                    scale * faderBig.Alpha * faderAll.Alpha, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(texture, position, glow, Color.White * faderGlow.Alpha * faderAll.Alpha, 0f, glowOrigin,
                    scale, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(texture, position, source, Color.White * faderAll.Alpha, rotation2,
                    origin, scale* faderAll.Alpha, SpriteEffects.None, 0);
            }
        }

        public override void PickUpBonus()
        {

            // The effect and fade happen only on the first pickup; later calls just set the flags
            // and deathTime again.
            if (!isZombie)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, speed, 20f, Color.White * 0.1f);
                faderAll.FadeOut(0.5f);
                // Die(0f) ends the distortion at once instead of leaving it to trail after the
                // bonus.
                if (distortion != null)  distortion .Die(0f);
            }
            isActive = false;
            isZombie = true;
            // Set to the same half second as the FadeOut above.
            deathTime = 0.5f;
        }
    }
}
