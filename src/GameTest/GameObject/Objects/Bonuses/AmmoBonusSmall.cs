/*
 * A pickup bonus that drifts at a constant speed and draws a stack of sprites: two
 * counter-rotating cube layers, two glows and a central atom, with alpha, scale and tilt driven by
 * several FaderS animations. It owns a particle effect created in the constructor, moves and
 * scales it every Update, lets it die on pickup and destroys it in DieLeft. PickUpBonus spawns
 * splash effects and fades faderAll out over 0.5, so every layer shrinks with it. It then marks
 * the bonus inactive and zombie with a 0.5 death time.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Interface;
using GameTest.Core;

using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.Bonuses
{
    class AmmoBonusSmall : Bonus
    {
        float rotation = 0f;
        Vector2 bigGlowPosition;

        Texture2D texture;
        Rectangle source;
        Vector2 origin;

        Rectangle cube1;
        Vector2 cube1ORigin;

        Rectangle cube2;
        Vector2 cube2Origin;

        /// <summary>
        /// Index 0 holds the glow sprite and index 1 the circle sprite; the origins at the same
        /// index belong to them.
        /// </summary>
        Rectangle[] glow = new Rectangle[2];
        Vector2[] glowOrigin = new Vector2[2];

        FaderS lights1 = new FaderS();
        FaderS lights2 = new FaderS();

        /// <summary>
        /// Its Alpha multiplies every layer's scale and the particle effect's scale, so fading it
        /// out shrinks the whole bonus at once.
        /// </summary>
        FaderS faderAll = new FaderS();
        FaderS faderRotator = new FaderS();
        FaderS fader = new FaderS();

        FaderS cube1fader = new FaderS();
        FaderS cube2fader = new FaderS();
        
        float rotation2 = 0;
        BaseEf diti;

        public AmmoBonusSmall(Vector2 setposition, Vector2 setspeed, bool fixpos = true)
            : base(setposition)
        {
            bonusType = Game1.BonusType.AmmoBonusSmall;
            texture = Game1.objectsTexture;
            // Scale follows window width against a 1600-pixel baseline: a 1280-wide window gives
            // 0.8.
            scale = Game1.windowWidth / 1600f;
            speed = setspeed;
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.BonusAtom);
            origin = new Vector2(source.Width / 2f, source.Height / 2f);
            // With fixpos the caller's point is treated as the sprite's top-left corner and moved
            // to its centre, since drawing and boundRect are centred on position.
            if (fixpos) position += origin * Game1.Scaler1600;



            cube1 = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.BonusAtomMany);
            // Each origin is read straight after the GetPlayer call whose rectangle it
            // accompanies.
            cube1ORigin = BasicLevelTexture.GetLastOrigin;
            cube2 = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.BonusAtomMany);
            cube2Origin = BasicLevelTexture.GetLastOrigin;

            glow[0] = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.BonusAtomGlow);
            glowOrigin[0] = BasicLevelTexture.GetLastOrigin;

            glow[1] = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.BonusAtomCircle);
            glowOrigin[1] = BasicLevelTexture.GetLastOrigin;


            bigGlowPosition = new Vector2(0, 0) * Game1.Scaler1600;

            Width = (int)(scale * source.Width);
            Height = (int)(scale * source.Height);

            // Centred on position: a 64 by 64 source at scale 0.8 gives Width 51 and X =
            // position.X - 25.
            boundRect = new Rectangle((int)(position.X - Width / 2),
                                               (int)(position.Y - Height / 2), Width, Height);

            isAlive = true;

            // Each duration gets up to 0.25 of random jitter either way, here 0.75 to 1.25, so
            // several bonuses do not pulse in step.
            fader.Start(1f + 0.25f * Helper.Rand(-1f, 1f), true, 0f, 0f, 0.8f, 1f);
            fader.Alpha = 0.75f;

            cube1fader.Start(2f + 0.25f * Helper.Rand(-1f, 1f), true, 0f, 0f, 0.1f, 0.5f);
            cube1fader.Alpha = 0.75f;


            lights1.Start(1f + 0.25f * Helper.Rand(-1f, 1f), true, 0f, 0f, 0.7f, 1f);
            lights2.Start(2f + 0.25f * Helper.Rand(-1f, 1f), true, 0f, 0f, 0.7f, 1f);

            cube2fader.Start(2.75f + 0.25f * Helper.Rand(-1f, 1f), true, 1f, 0f, 0.1f, 0.5f);

            faderAll.Start(1.25f);


            Game1.effectManager.CreateEffect(EffectManager.Effects.AtomIdle, position, speed, 35f, Color.Gold);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            // The effect is kept so Update can follow it, PickUpBonus can let it die and DieLeft
            // can destroy it.
            diti = Game1.effectManager.GetLastCreated();

            faderRotator.Start(0f + 0.25f * Helper.Rand(-1f, 1f), true, 0f, 0f, 0.5f, 0.5f);
            faderRotator.Alpha = 0.5f;
        }

        public override void Update(float dts, Vector2 playerPosition)
        {
            if (diti != null)
            {
                diti.SetParticlesPosition(position);
                // Position is synced before this frame's movement, and the effect's scale tracks
                // faderAll so it shrinks with the sprites after pickup.
                diti.SetScale(faderAll.Alpha);
            }

            position += speed * dts;

            if (isZombie)
            {
                // Spins at 8 times dts per update only while zombie; otherwise it is reset to
                // zero.
                rotation += 8 * dts;
            }
            else
                rotation = 0f;
            // Drives the cube and glow layers, which turn in opposite directions from this one
            // angle.
            rotation2 += 0.75f * dts;

            boundRect.X = (int)(position.X - Width / 2);
            boundRect.Y = (int)(position.Y - Height / 2);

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
            

            // Both branches draw the same layers in the same order. The zombie branch turns the
            // outer cube with rotation2 instead of against it, holds the circle glow still and
            // draws the glow sprite at lights1's alpha.
            if (!isZombie)
            {
                
                Game1.spriteBatch.Draw(texture, position + bigGlowPosition,
                    new Nullable<Rectangle>(cube2), Color.White * cube2fader.Alpha, -rotation2, cube2Origin, scale * faderAll.Alpha, SpriteEffects.None, 0f);

                Game1.spriteBatch.Draw(texture, position,
                    new Nullable<Rectangle>(cube1), Color.White * cube1fader.Alpha, rotation2, cube1ORigin, scale * faderAll.Alpha, SpriteEffects.None, 0f);
                Game1.spriteBatch.Draw(texture, position,
                    new Nullable<Rectangle>(glow[1]), Color.White * lights2.Alpha, -rotation2, glowOrigin[1], scale * faderAll.Alpha, SpriteEffects.None, 0f);

                Game1.spriteBatch.Draw(texture, position,
                    new Nullable<Rectangle>(glow[0]), Color.White * lights1.Alpha * 0f, 0.18f - 0.36f * faderRotator.Alpha, glowOrigin[0], scale * faderAll.Alpha, SpriteEffects.None, 0f);

                // The atom rocks between 0.18 radians at faderRotator alpha 0 and -0.18 at alpha
                // 1, level at 0.5, and pulses in size with fader.
                Game1.spriteBatch.Draw(texture, position,
                    new Nullable<Rectangle>(source), Color.White, 0.18f - 0.36f * faderRotator.Alpha, origin, scale * fader.Alpha * faderAll.Alpha, SpriteEffects.None, 0f);
            }
            else
            {
                
                Game1.spriteBatch.Draw(texture, position + bigGlowPosition,
                    new Nullable<Rectangle>(cube2), Color.White * cube2fader.Alpha, rotation2, cube2Origin, scale * faderAll.Alpha, SpriteEffects.None, 0f);

                Game1.spriteBatch.Draw(texture, position,
                    new Nullable<Rectangle>(cube1), Color.White * cube1fader.Alpha, rotation2, cube1ORigin, scale * faderAll.Alpha, SpriteEffects.None, 0f);
                
                Game1.spriteBatch.Draw(texture, position,
                    new Nullable<Rectangle>(glow[1]), Color.White * lights2.Alpha, 0f, glowOrigin[1], scale * faderAll.Alpha, SpriteEffects.None, 0f);

                Game1.spriteBatch.Draw(texture, position,
                    new Nullable<Rectangle>(glow[0]), Color.White * lights1.Alpha, 0.18f - 0.36f * faderRotator.Alpha, glowOrigin[0], scale * faderAll.Alpha, SpriteEffects.None, 0f);

                Game1.spriteBatch.Draw(texture, position,
                    new Nullable<Rectangle>(source), Color.White, 0.18f - 0.36f * faderRotator.Alpha, origin, scale * fader.Alpha * faderAll.Alpha, SpriteEffects.None, 0f);
            }
        }

        public override void DieLeft()
        {
            diti.Destroy();
            base.DieLeft();
        }

        public override void PickUpBonus()
        {

            // The isZombie check keeps a second pickup from spawning the effects and fade again,
            // although the flags and deathTime below are set on every call.
            if (!isZombie)
            {
                // The splash velocity adds the level's additional speed vector times 1000 to the
                // bonus's own speed.
                Game1.effectManager.CreateEffect(EffectManager.Effects.AtomTakeSplash, position, speed + Level.additionalSpeedVect * 1000f, 20f, Color.White * 0.1f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                faderAll.FadeOut(0.5f);

                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, speed, 25f, Color.White * 0.2f);

                if (diti != null)
                    diti.Die(1000f);
            }

            isActive = false;
            isZombie = true;
            deathTime = 0.5f;
        }
    }
}
