/*
 * Moves a glowing circular projectile and draws it from seven stacked sprite layers cut from the
 * shared objects texture. The constructor builds the layers and four faders. Update advances the
 * faders on the enemy manager's millisecond clock, adds acceleration to velocity and velocity to
 * position, spins three layers and re-centres the hit rectangle. Draw multiplies layer scales and
 * colours by the fader alphas. Draw picks layers 0–6 and faders 0–3 by index, so their order in
 * the constructor must be kept.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework.Audio;
using GameTest.GameObject.Interface;

using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Bullets
{
     class MediumCircleBullet : Bullet
    {
        Texture2D texture;
        /// <summary>
        /// Seven sprite layers, indexed 0 to 6; Draw treats each index differently, so the list
        /// order is part of the look.
        /// </summary>
        List<ShipGears> gears;

        /// <summary>
        /// Four faders whose alphas Draw uses as scale and opacity multipliers: 0 for the grow-in,
        /// 1 for the circle pulse, 2 for the cross-fade of layer 2 and 3 for the size pulse of
        /// layer 3.
        /// </summary>
        List<Fader> faders;

        /// <summary>
        /// Stored separately and added to speed on every Update, scaled by dts.
        /// </summary>
        Vector2 acceleration;

        Vector2 boundREctPos;

        public MediumCircleBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl, Color color)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            texture = Game1.objectsTexture;
            this.acceleration = acceleration;
            // The layer scales below are taken from this value (argument times Scaler1600); the
            // field is replaced further down once the layers are built.
            this.scale *= Game1.Scaler1600;

            gears = new List<ShipGears>();

            int i = 0;

            gears.Add(new ShipGears());
            gears[i].source = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.Sparkle);
            gears[i].origin = BasicLevelTexture.GetLastOrigin;
            gears[i].scale = this.scale;
            gears[i].rotation = 0;
            // Colour and default colour get the same value; layer 0 is the tinted sparkle at 65%
            // of the given colour.
            gears[i].color = gears[i].defColor = color * 0.65f;

            i = 1;

            gears.Add(new ShipGears());
            gears[i].source = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.Shafts);
            gears[i].origin = BasicLevelTexture.GetLastOrigin;
            gears[i].scale = this.scale;
            gears[i].rotation = 0;
            gears[i].color = gears[i].defColor = color * 1f;

            i = 2;

            gears.Add(new ShipGears());
            gears[i].source = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.Shafts);
            gears[i].origin = BasicLevelTexture.GetLastOrigin;
            gears[i].scale = this.scale;
            // Layers 1–3 share the shafts sprite; different starting rotations (0, 1 and 2
            // radians) and spin rates in Update keep them out of step.
            gears[i].rotation = 1;
            gears[i].color = gears[i].defColor = Color.White;

            i = 3;
            gears.Add(new ShipGears());
            gears[i].source = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.Shafts);
            gears[i].origin = BasicLevelTexture.GetLastOrigin;
            gears[i].scale = this.scale;
            gears[i].rotation = 2;
            gears[i].color = gears[i].defColor = Color.White;

            i = 4;
            gears.Add(new ShipGears());
            gears[i].source = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.Sparkle);
            gears[i].origin = BasicLevelTexture.GetLastOrigin;
            // Layers 4 and 5 are smaller centre sparkles, at 35% and 25% of the layer scale.
            gears[i].scale = this.scale * 0.35f;
            gears[i].rotation = 0;
            gears[i].color = gears[i].defColor = color * 0.8f;

            i = 5;
            gears.Add(new ShipGears());
            gears[i].source = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.Sparkle);
            gears[i].origin = BasicLevelTexture.GetLastOrigin;
            gears[i].scale = this.scale * 0.25f;
            gears[i].rotation = 0;
            gears[i].color = gears[i].defColor = Color.White;

            i = 6;
            gears.Add(new ShipGears());
            gears[i].source = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.Circle);
            gears[i].origin = BasicLevelTexture.GetLastOrigin;
            gears[i].scale = this.scale * 0.65f;
            gears[i].rotation = 0;
            // Layer 6, a faint circle at 20% white, is drawn only by the first loop in Draw and
            // not by the layer switch.
            gears[i].color = gears[i].defColor = Color.White * 0.2f;
            
            faders = new List<Fader>();
            faders.Add(new Fader());
            faders.Add(new Fader());
            faders.Add(new Fader());
            faders.Add(new Fader());

            // Fader 0 is started with a single rate; faders 1–3 get the extra arguments and
            // slowSoft.
            faders[0].Start(0.01f);
            
            faders[1].Start(0.003f, true, 0f);
            faders[1].slowSoft = true;
            faders[2].Start(0.002f, true, 0f);
            faders[2].slowSoft = true;
            faders[3].Start(0.002f, true, 0f);
            faders[3].slowSoft = true;
 
            // Built from the constructor argument, not from the Scaler1600-adjusted field, so the
            // layers keep their own scale while the hit size and the Die effects use this one.
            // Example: scale 1 on a 1600-wide window gives 0.8, so Width and Height are (int)(70 ×
            // 0.8) = 56.
            this.scale = 0.8f * scale * Game1.windowWidth / 1600;
            Width = (int)(70 * this.scale);
            Height = (int)(70 * this.scale);
                        
            // Placed at the raw position for now; UpdateBoundRect centres it on the first Update.
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            damageType = Game1.DamageType.Kinetic;

            IsAlive = true;

            boundREctPos.Y = boundREctPos.X = -35f * this.scale;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            for (int i = 0; i < faders.Count; i++ )
            {
                // Faders run on the enemy manager's elapsed milliseconds rather than on dts.
                faders[i].Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            }

            // Velocity is updated before position, so this frame's acceleration already moves the
            // bullet this frame.
            speed += acceleration * dts;
            Position += Speed * dts;

            // Layers 1 and 2 spin in opposite directions at 3 radians per unit of dts, and layer 3
            // at 1.
            gears[1].rotation += dts * 3f;
            gears[2].rotation += -dts * 3f;

            gears[3].rotation += dts * 1f;

            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {

            // Only layer 6 is drawn here, in four passes. With fader 1 alpha a, the first two
            // scale by a and by (1 − 0.5a), so one ring grows while the other shrinks. The last
            // two fade their colour by (1 − a).
            for (int i = 6; i < 7; i++)
            {
                spriteBatch.Draw(texture, position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, gears[i].scale * faders[0].Alpha * faders[1].Alpha, 
                    SpriteEffects.None, 0);
                spriteBatch.Draw(texture, position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, gears[i].scale * faders[0].Alpha * (1f - faders[1].Alpha * 0.5f), 
                    SpriteEffects.None, 0);
                spriteBatch.Draw(texture, position, gears[i].source, gears[i].color * (1f - faders[1].Alpha), gears[i].rotation, gears[i].origin, gears[i].scale * faders[0].Alpha, 
                    SpriteEffects.None, 0);
                spriteBatch.Draw(texture, position, gears[i].source, gears[i].color * (1f - faders[1].Alpha), gears[i].rotation, gears[i].origin, gears[i].scale * faders[0].Alpha * (1f - faders[2].Alpha), 
                    SpriteEffects.None, 0);

            }


            // Layers 0–5, each drawn only while its isDrawable flag is set.
            for (int i = 0; i < 6; i++)
            {
                if (gears[i].isDrawable)
                {
                    switch (i)
                    {
                        // Drawn twice with opposite rotations and opacities a and 1 − a from fader
                        // 2, so the layer cross-fades between spinning one way and the other.
                        case 2:
                            spriteBatch.Draw(texture, position, gears[i].source, gears[i].color * faders[2].Alpha, gears[i].rotation, gears[i].origin, gears[i].scale, SpriteEffects.None, 0);
                            spriteBatch.Draw(texture, position, gears[i].source, gears[i].color * (1f - faders[2].Alpha), -gears[i].rotation, gears[i].origin, gears[i].scale, SpriteEffects.None, 0);
                            break;
                        case 3:
                            // Scale is scale × (0.5 + 0.5a) with fader 3 alpha a: a = 0 gives half
                            // size and a = 1 full size.
                            spriteBatch.Draw(texture, position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, gears[i].scale * faders[3].Alpha * 0.5f + gears[i].scale * 0.5f, SpriteEffects.None, 0);
                            break;
                        default:
                            // The remaining layers grow in with fader 0.
                            spriteBatch.Draw(texture, position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, gears[i].scale * faders[0].Alpha, SpriteEffects.None, 0);
                            break;
                    }
                }
            }
        }

        public override void Die()
        {
            IsAlive = false;
            // Effect sizes divide the final scale by Scaler1600. The plasma hit moves at a seventh
            // of the reversed velocity, so it drifts back along the bullet's path.
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow2,
                position, Vector2.Zero, 25f * scale / Game1.Scaler1600, Color.White * 0.3f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit,
                position, -speed / 7f, 65f * scale / Game1.Scaler1600, new Color(100, 220, 255));
        }

        public override void DieLeft()
        {
            // Marks the bullet dead without spawning any effect.
            IsAlive = false;
        }

        public override void UpdateBoundRect()
        {
            // Centres the rectangle on position; Width / 2 is integer division, so Width 57 at
            // position.X 100.4 gives X = (int)(100.4 − 28) = 72.
            boundRect.X = (int)(position.X - Width / 2);
            boundRect.Y = (int)(position.Y - Height / 2);
        }
    }
}
