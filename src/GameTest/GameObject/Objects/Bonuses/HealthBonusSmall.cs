/*
 * A small health pickup that moves by its speed each Update and is drawn as five stacked sprites
 * from Game1.objectsTexture. Seven FaderS instances animate these layers independently: most cycle
 * between their own limits, while faderAll grows in once, holds, and scales every layer. A
 * particle effect made in the constructor follows the pickup. That effect is told to die on pickup
 * and is destroyed in DieLeft. Picking up fades faderAll out over half a second, matching the
 * deathTime set at the same moment.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.GameObject.Objects.Bonuses
{
    class HealthBonusSmall : Bonus
    {
        Texture2D texture;

        Rectangle source;
        Vector2 origin;

        float rotation;

        Vector2 bigGlowPosition;

        Rectangle[] glow = new Rectangle[2];
        Vector2[] glowOrigin = new Vector2[2];

        Rectangle cube1;
        Vector2 cube1ORigin;

        

        Rectangle cube2;
        Vector2 cube2Origin;

        FaderS lights1 = new FaderS();
        FaderS lights2 = new FaderS();
        FaderS faderAll = new FaderS();
        FaderS faderRotator = new FaderS();
        FaderS fader = new FaderS();
        FaderS cube1fader = new FaderS();
        FaderS cube2fader  = new FaderS();


        float rotation2 =0f;


        ParticleSystem.ParticleSys.BaseEf diti = null;
        public HealthBonusSmall(Vector2 setposition, Vector2 setspeed, bool fixpos = true) :
                    base(setposition)
        {
            bonusType = Game1.BonusType.HealthBonusSmall;
            texture = Game1.objectsTexture;
            scale = Game1.windowWidth / 1600f;
            speed = setspeed;

            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.BonusPlus);
            origin = new Vector2(source.Width / 2f, source.Height / 2f);
            // Moves the given position by half the sprite size, so a position given as the
            // top-left corner becomes the center that the centered origins and boundRect use.
            if (fixpos)
                position += origin * Game1.Scaler1600;



            cube1 = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.BonusPlusCubes1);
            cube1ORigin = BasicLevelTexture.GetLastOrigin;

            cube2 = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.BonusPlusCubes2);
            cube2Origin = BasicLevelTexture.GetLastOrigin;

            glow[0] = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.BonusPlus2);
            glowOrigin[0] = BasicLevelTexture.GetLastOrigin;
            
            glow[1] = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.BonusPlusGlow);
            glowOrigin[1] = BasicLevelTexture.GetLastOrigin;

            bigGlowPosition = new Vector2(0.0f, 0.0f)  * Game1.Scaler1600;


            // The collision box uses the base scaled size centered on position and does not follow
            // the fader pulse or the pickup shrink.
            Width = (int)(scale * source.Width);
            Height = (int)(scale * source.Height);
            boundRect = new Rectangle((int)(position.X - Width / 2),
                                      (int)(position.Y - Height / 2),
                                                  Width, Height);
            isAlive = true;

            // Pulses the main sprite's size between 0.8 and 1.0 of scale. The preset Alpha of 0.75
            // sits below that range, so the first fade in starts from there.
            fader.Start(1f + 0.25f * Helper.Rand(-1f, 1f), true, 0.0f, 0.00f, 0.8f, 1.0f);
            fader.Alpha = 0.75f;

            // Each speed is offset by 0.25 times a Helper.Rand result, so separate instances pulse
            // at different rates. The cube layers swing between 0.1 and 0.5 opacity, and
            // cube2fader also holds 1 s at its top.
            cube1fader.Start(2f + 0.25f * Helper.Rand(-1f, 1f), true, 0.00f, 0.00f, 0.1f, 0.5f);
            cube1fader.Alpha = 0.75f;


            lights1.Start(1f + 0.25f * Helper.Rand(-1f, 1f), true, 0.00f, 0.00f, 0.7f, 1.0f);
            lights2.Start(2f + 0.25f * Helper.Rand(-1f, 1f), true, 0.00f, 0.00f, 0.7f, 1.0f);

            cube2fader.Start(2.75f + 0.25f * Helper.Rand(-1f, 1f), true, 1f, 0.00f, 0.1f, 0.5f);

            // Unlimited start: Alpha climbs from 0 at 1.25 per second, reaches 1 after 0.8 s, and
            // holds until PickUpBonus calls FadeOut.
            faderAll.Start(1.25f);

            Game1.effectManager.CreateEffect(EffectManager.Effects.PlusIdle, position, speed, 35f, Color.Gold);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            diti = Game1.effectManager.GetLastCreated();

            // Equal limits of 0.5 make the computed fadeSpeed 0, so Alpha stays at the preset 0.5.
            // The tilt in Draw, 0.18 - 0.36 × 0.5, then comes out as 0.
            faderRotator.Start(0f + 0.25f * Helper.Rand(-1f, 1f), true, 0.00f, 0.00f, 0.5f, 0.5f);
            faderRotator.Alpha = 0.5f;
        }




        public override void DieLeft()
        {
            diti.Destroy();
            base.DieLeft();
        }



        public override void Update(float dts, Vector2 playerPosition)
        {
            // The particles and boundRect are moved after the position, so all three agree within
            // the same frame.
            position += speed * dts;

            if (diti != null)
                diti.SetParticlesPosition(position);

            if (isZombie)
            {
                rotation += 8f * dts;

            }
            else
                rotation = 0;

            // The two cube layers spin at 0.75 radians per second.
            rotation2 += 0.75f * dts;


            boundRect.X = (int)(position.X - Width / 2);
            boundRect.Y = (int)(position.Y - Height / 2);

            // Every fader advances here, before base.Update and before Draw reads the Alpha
            // values.
            faderRotator.Update(dts);
            
            fader.Update(dts);
            cube1fader.Update(dts);
            cube2fader.Update(dts);
            lights1.Update(dts);
            lights2.Update(dts);

            faderAll.Update(dts);

            base.Update(dts, playerPosition);
        }
        public override void Draw()
        {
            // Layers are drawn back to front: the spinning cubes, the two glows, then the fully
            // opaque main sprite, whose size rather than transparency is pulsed by fader. Every
            // scale is multiplied by faderAll.Alpha, so all layers grow in together and shrink to
            // nothing during the pickup fade.
            if (!isZombie)
            {
                // glow
                Game1.spriteBatch.Draw(texture, position + bigGlowPosition, cube2, Color.White * cube2fader.Alpha,
                 rotation2, cube2Origin, scale * faderAll.Alpha, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(texture, position, cube1, Color.White * cube1fader.Alpha,
                 rotation2, cube1ORigin, scale * faderAll.Alpha, SpriteEffects.None, 0);


                // MID GLOW
                Game1.spriteBatch.Draw(texture, position, glow[1], Color.White * lights2.Alpha,
                     0, glowOrigin[1], scale * faderAll.Alpha, SpriteEffects.None, 0);

                // The tilt maps faderRotator.Alpha from 0 to 1 onto 0.18 to -0.18 radians.
                Game1.spriteBatch.Draw(texture, position, glow[0], Color.White * lights1.Alpha,
                  0.18f - 0.36f * faderRotator.Alpha, glowOrigin[0], scale * faderAll.Alpha, SpriteEffects.None, 0);


                // MAIN
                Game1.spriteBatch.Draw(texture, position, source, Color.White,
                     0.18f - 0.36f * faderRotator.Alpha, origin, scale * fader.Alpha * faderAll.Alpha, SpriteEffects.None, 0);
            }
            else
            {
                Game1.spriteBatch.Draw(texture, position + bigGlowPosition, cube2, Color.White * cube2fader.Alpha,
                 rotation2, cube2Origin, scale * faderAll.Alpha, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(texture, position, cube1, Color.White * cube1fader.Alpha,
                 rotation2, cube1ORigin, scale * faderAll.Alpha, SpriteEffects.None, 0);


                // MID GLOW
                Game1.spriteBatch.Draw(texture, position, glow[1], Color.White * lights2.Alpha,
                     0, glowOrigin[1], scale * faderAll.Alpha, SpriteEffects.None, 0);

                Game1.spriteBatch.Draw(texture, position, glow[0], Color.White * lights1.Alpha,
                  0.18f - 0.36f * faderRotator.Alpha, glowOrigin[0], scale * faderAll.Alpha, SpriteEffects.None, 0);


                // MAIN
                Game1.spriteBatch.Draw(texture, position, source, Color.White,
                     0.18f - 0.36f * faderRotator.Alpha, origin, scale * fader.Alpha * faderAll.Alpha, SpriteEffects.None, 0);
            }
        }
        /// <summary>
        /// Only the first pickup makes the splash and starts the fades; a repeated call on a zombie
        /// skips them but still resets deathTime.
        /// </summary>
        public override void PickUpBonus()
        {
            if (!isZombie)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.PlusTakeSplash, position, speed, 20, Color.White * 0.1f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                // From the held Alpha of 1, this fades at 2 per second and reaches 0 after 0.5 s,
                // the same as the deathTime below.
                faderAll.FadeOut(0.5f);

                if (diti != null)
                    diti.Die(1000f);
            }
            isActive = false;
            isZombie = true;
            deathTime = 0.5f;
        }
    }
}
