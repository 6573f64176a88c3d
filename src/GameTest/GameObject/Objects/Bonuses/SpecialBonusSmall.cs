/*
 * Drives a small special bonus that moves at a set speed and draws nine atlas layers with their
 * own offsets, origins, faders and spin rates. The constructor loads the layers and starts eight
 * faders, which Update advances together in milliseconds before moving the bounds and calling the
 * base update. Draw walks the layers in order and spends one rotation angle per draw slot.
 * PickUpBonus shrinks the bonus, speeds up its spin and leaves it for base handling as a zombie
 * with a 0.5-second death time.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.Core;
using GameTest.Utlities;

namespace GameTest.GameObject.Objects.Bonuses
{
    class SpecialBonusSmall : Bonus
    {
        Texture2D texture;
        Rectangle[] sources;
        Vector2[] positions, origins;
        List<Interface.Fader> faders;
        Fader allSize, setka1, setka2, setka3, scaler1, scaler2, scaler3, scaler4;
        float[] rotations, rotSpeed;
        float respawn;

        public SpecialBonusSmall(Vector2 setposition, Vector2 setspeed, bool fixpos = true)
            : base(setposition)
        {
            isAlive = true;
            bonusType = Game1.BonusType.SpecialSmall;
            texture = Game1.objectsTexture;
            // Unlike the kits, scale is set directly to windowWidth / 1600, not multiplied in.
            scale = Game1.windowWidth / 1600f;

            sources = new Rectangle[9];
            positions = new Vector2[9];
            origins = new Vector2[9];
            faders = new List<Fader>();

            rotations = new float[25];
            rotSpeed = new float[25];

            speed = setspeed;

            #region Load
            for (int a = 0; a < sources.Length; a++)
            {
                // Loads nine consecutive Player entries starting at enum value 68. Index a in
                // sources, positions and origins lines up with spr in Draw.
                sources[a] = Utlities.BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(68 + a));
                // Placement offsets are scaled so the layers keep their layout at any window
                // width.
                positions[a] = BasicLevelTexture.GetLastPlacement * scale;
                origins[a] = BasicLevelTexture.GetLastOrigin;
            }
            // With fixpos false, position is moved back by layer 4's origin times Scaler1600.
            if (!fixpos)
                position -= origins[4]*Game1.Scaler1600;
            #endregion

            // The pickup size comes from layer 5's region.
            Width = (int)(scale * sources[5].Width);
            Height = (int)(scale * sources[5].Height);

            // The starting bounds are centred on position, but Update recomputes X and Y from
            // layer 4's origin.
            boundRect = new Rectangle((int)(position.X - Width / 2), (int)(position.Y - Height / 2), Width, Height);

            #region Faders
            allSize = new Fader();
            // allSize's alpha scales and fades most layers and is faded out on pickup.
            allSize.Start(0.002f);
            faders.Add(allSize);

            scaler1 = new Fader();
            scaler1.Start(0.0025f, true, 0, 0, 0.75f, 1);
            faders.Add(scaler1);

            scaler2 = new Fader();
            scaler2.Start(0.0025f, true, 0, 0, 0.75f, 1);
            scaler2.waitPause = 200;
            faders.Add(scaler2);

            scaler4 = new Fader();
            scaler4.Start(0.0015f, true, 0, 0, 0.75f, 1);
            scaler4.waitPause = 100;
            faders.Add(scaler4);

            scaler3 = new Fader();
            scaler3.Start(0.0005f);
            faders.Add(scaler3);

            setka1 = new Fader();
            // Each of the three grid faders gets its own Helper.Rand(100, 500) values, so their
            // timing differs.
            setka1.Start(0.01f, true, Utlities.Helper.Rand(100,500), Utlities.Helper.Rand(100, 500));
            setka1.waitPause = 0;
            faders.Add(setka1);

            setka2 = new Fader();
            setka2.Start(0.01f, true, Utlities.Helper.Rand(100, 500), Utlities.Helper.Rand(100, 500));
            setka2.waitPause = 0;
            faders.Add(setka2);

            setka3 = new Fader();
            setka3.Start(0.01f, true, Utlities.Helper.Rand(100, 500), Utlities.Helper.Rand(100, 500));
            setka3.waitPause = 0;
            faders.Add(setka3);
            #endregion

            #region rotSpeeds
            // Entries 3 and 10 to 24 stay 0, so those angles never change, even after the 15x
            // pickup boost. This covers draw slot 3 and layers 2 to 8 (slots 10 to 16).
            rotSpeed[0] = 1;
            rotSpeed[1] = 2;
            rotSpeed[2] = -2;

            rotSpeed[4] = 0.5f;
            rotSpeed[5] = 0.5f;
            rotSpeed[6] = 1f;
            rotSpeed[7] = 2f;
            rotSpeed[8] = 3f;
            rotSpeed[9] = 4f;
            #endregion
        }

        public override void DieLeft()
        {
            base.DieLeft();
        }

        public override void Die()
        {
            base.Die();
        }

        public override void Update(float dts, Vector2 playerPosition)
        {
            #region Faders Per position
            position += speed * dts;

            respawn += dts;

            // scaler3 restarts each time it passes 0.9, so Draw's two copies of layer 5 pulse in a
            // repeating cycle.
            if (scaler3.Alpha > 0.9f)
            {
                scaler3.StopOut();
                scaler3.Start(0.0005f);
            }
         
            // A delta over one second counts as zero for faders and spins. Position and respawn
            // have already taken the full delta.
            if (dts > 1) { dts = 0; }
            for (int a = 0; a < faders.Count; a++)
            {
                // Faders expect milliseconds. Inside this loop the three grid faders are restarted
                // with new Rand(0..300, 0..200) values on every pass.
                faders[a].Update(dts*1000);
                setka1.Start(0.01f, true, Utlities.Helper.Rand(0, 300), Utlities.Helper.Rand(0, 200));
                setka2.Start(0.01f, true, Utlities.Helper.Rand(0, 300), Utlities.Helper.Rand(0, 200));
                setka3.Start(0.01f, true, Utlities.Helper.Rand(0, 300), Utlities.Helper.Rand(0, 200));
            }
            for (int a = 0; a < rotations.Length; a++)
            {
                // Angles are in radians for SpriteBatch, so rotSpeed 2 turns a slot about 2
                // radians per second.
                rotations[a] += rotSpeed[a] * dts;
            }
            // The bounds' top-left sits half of layer 4's scaled origin past position, while Width
            // and Height stay fixed.
            boundRect.X = (int)(position.X + origins[4].X*Game1.Scaler1600/2);
            boundRect.Y = (int)(position.Y + origins[4].Y * Game1.Scaler1600/2);

            base.Update(dts, playerPosition);
            #endregion
        }

        public override void Draw()
        {
            // spr picks the layer and rot the rotation slot. Layer 0 uses slots 0 to 4, layer 1
            // uses slots 5 to 9, and each later layer uses one slot.
            int spr = 0, rot = 0;
            #region Draw
            // Layer 0 cross-fades in size: scaler1 at 0.75 gives 0.8625 times scale * allSize
            // here, and 0.3875 for the counter-rotating copies below.
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White, rotations[rot], origins[spr], scale * allSize.Alpha * scaler1.Alpha * 1.15f, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White, -rotations[rot], origins[spr], scale * allSize.Alpha * (1 - scaler1.Alpha) * 1.55f, SpriteEffects.None, 0);
            for (int a = 0; a < 4; a++)
            {
                rot++;
                Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White, -rotations[rot], origins[spr], scale * allSize.Alpha * (1 - scaler1.Alpha) * 1.55f, SpriteEffects.None, 0); 
            }

            spr++; rot++;
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White*allSize.Alpha, rotations[rot], origins[spr], scale, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White*allSize.Alpha, -rotations[rot], origins[spr], scale, SpriteEffects.None, 0);

            rot++;
            // Four faint counter-rotating pairs of layer 1 spin at 0.5, 1, 2 and 3 rad/s from
            // slots 6 to 9.
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * 0.25f, rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0); //blur
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * 0.25f, -rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0);

            rot++;
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * 0.25f, rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0); //blur
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * 0.25f, -rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0);


            rot++;
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * 0.25f, rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0); //blur
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * 0.25f, -rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0);

            rot++;
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * 0.25f, rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0); //blur
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * 0.25f, -rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0);
            spr++; rot++;
            // Layer 2 grows up to 20 percent above scale as scaler2 rises.
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * allSize.Alpha, rotations[rot], origins[spr], scale + scale * scaler2.Alpha * 0.2f, SpriteEffects.None, 0);

            spr++; rot++;
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White, rotations[rot], origins[spr], scale * allSize.Alpha * scaler4.Alpha, SpriteEffects.None, 0);

            spr++; rot++;
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White, rotations[rot], origins[spr], scale * allSize.Alpha * 1, SpriteEffects.None, 0);

            spr++; rot++;
            // The two copies of layer 5 add 0.4 to scale outside the scale factor, one shrinking
            // and one growing as scaler3 rises.
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * allSize.Alpha, rotations[rot], origins[spr], scale + 0.4f * (1 - scaler3.Alpha), SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * (allSize.Alpha * 0.5f), rotations[rot], origins[spr], scale + 0.4f * scaler3.Alpha, SpriteEffects.None, 0);

            spr++; rot++;
            // The grid layers 6 to 8 take their opacity from the setka faders.
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * setka1.Alpha, rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0);

            spr++; rot++;
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * setka2.Alpha, rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0);

            spr++; rot++;
            Game1.spriteBatch.Draw(texture, positions[spr] + position, sources[spr], Color.White * setka3.Alpha, rotations[rot], origins[spr], scale * allSize.Alpha, SpriteEffects.None, 0);
            #endregion

        }

        public override void PickUpBonus()
        {
            // The isZombie guard means the distortion effect, fade-out and spin boost run only on
            // the first pickup. The flags below are set on every call.
            if (!isZombie)
            {
                // The effect is placed at layer 4's scaled origin from position and moves with the
                // bonus speed.
                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position + origins[4]*Game1.Scaler1600, speed, 15, Color.White * 0.2f);

                allSize.FadeOut(300);
                for (int a = 0; a < rotSpeed.Length; a++)
                {
                    // Spin speeds grow fifteenfold, so slot 9 goes from 4 to 60 rad/s while
                    // allSize fades out.
                    rotSpeed[a] *= 15;
                }
            }

            isActive = false;
            isZombie = true;
            deathTime = 0.5f;
        }
    }
}
