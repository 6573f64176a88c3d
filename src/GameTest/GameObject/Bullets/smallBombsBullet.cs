/*
 * A player bomb that moves with acceleration and deals no direct hit damage. The damage given to
 * the constructor is kept back and handed over to an explosion when the bomb dies. Update adds ck
 * * dts to the speed, moves the bomb and keeps the unscaled-offset hit box on position. Die plays
 * an explosion sound. For weapon levels 1 to 7, and for 11 to 17, it also spawns a BombExplosion
 * damage area that grows with the level, plus debris. From level 2 up it adds a ring effect. Any
 * other level gives only the sound.
 */
namespace GameTest.GameObject.Bullets
{
    using GameTest.AudioPlayer;
    using GameTest.GameObject.Interface;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using ParticleSystem.ParticleSys;
    using ParticleSystem;
    using Effects = ParticleSystem.ParticleSys.EffectManager.Effects;

    internal class SmallBombsBullet : Bullet
    {
        #region Members
        private Texture2D texture;
        private Vector2 hitposition;
        private Vector2 origin;
        /// <summary>
        /// Holds the damage that the explosion will deal. The bullet's own damage is set to zero.
        /// </summary>
        private float bombdamage;
        private Rectangle source;
        #endregion

        public SmallBombsBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            texture = Game1.objectsTexture;
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.SmallBomb1);

            // Drawing from the top-left corner keeps the sprite lined up with the hit box, which
            // also starts at position.
            origin = new Vector2(0, 0);

            // Unlike the other bullets, this uses the given scale as it is, with no window-width
            // factor.
            this.scale = scale;
            Width = (int)(source.Width * this.scale);
            Height = (int)(source.Height * this.scale);
            // The hit box is the full sprite size with no inset.
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            bombdamage = damage;
            // Zeroed after bombdamage is saved, so a direct hit does nothing and only the
            // explosion made in Die does harm.
            BulletDamage = 0;
            damageType = Game1.DamageType.Kinetic;
            IsAlive = true;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // The speed changes before the position, so this frame's movement already includes
            // this frame's change.
            speed += ck * dts;
            Position += Speed * dts;
            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Game1.spriteBatch.Draw(texture, position, source, Color.White, 0.0f, origin, scale, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            IsAlive = false;
            // The sound plays for every weapon level, even one with no case below.
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

            // Levels n and n + 10 share a case. The explosion size is 35 + 5 * (n - 1) times
            // scale: for example, level 3 or 13 gives 45 * scale.
            switch (weaponLvl)
            {
                case 1:
                case 11:
                    #region Lvl 1
                    // Each GetLastCreated call must follow the effect it changes, because it
                    // refers to whatever was created most recently.
                    Game1.effectManager.CreateBullet(Effects.BombExplosion, position, Game1.Ownership.Player, 35 * scale, bombdamage, 1);
                    Game1.effectManager.CreateEffectNoResFix(15, Effects.DebrisExplosion, position, Vector2.Zero, 15, Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                    #endregion
                case 2:
                case 12:
                    #region Lvl 2
                    Game1.effectManager.CreateBullet(Effects.BombExplosion, position, Game1.Ownership.Player, 40 * scale, bombdamage, 1);
                    // The ring size runs from 11 at level 2 up to 16 at level 7. Its depth is set
                    // on the line below.
                    Game1.effectManager.CreateCircle3D(position, Vector2.Zero, 11, 0, 1.7f, new Color(255, 195, 34));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffectNoResFix(15, Effects.DebrisExplosion, position, Vector2.Zero, 18, Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                    #endregion
                case 3:
                case 13:
                    #region Lvl 3
                    Game1.effectManager.CreateBullet(Effects.BombExplosion, position, Game1.Ownership.Player, 45 * scale, bombdamage, 1);
                    Game1.effectManager.CreateCircle3D(position, Vector2.Zero, 12, 0, 1.7f, new Color(255, 195, 34));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffectNoResFix(15, Effects.DebrisExplosion, position, Vector2.Zero, 20, Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                    #endregion
                case 4:
                case 14:
                    #region Lvl 4
                    Game1.effectManager.CreateBullet(Effects.BombExplosion, position, Game1.Ownership.Player, 50 * scale, bombdamage, 1);
                    Game1.effectManager.CreateCircle3D(position, Vector2.Zero, 13, 0, 1.7f, new Color(255, 195, 34));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // From here the debris effect's first argument drops from 15 to 12, and then
                    // to 10 at levels 5 to 7.
                    Game1.effectManager.CreateEffectNoResFix(12, Effects.DebrisExplosion, position, Vector2.Zero, 25, Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                    #endregion
                case 5:
                case 15:
                    #region Lvl 5
                    Game1.effectManager.CreateBullet(Effects.BombExplosion, position, Game1.Ownership.Player, 55 * scale, bombdamage, 1);
                    Game1.effectManager.CreateCircle3D(position, Vector2.Zero, 14, 0, 1.7f, new Color(255, 195, 34));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffectNoResFix(10, Effects.DebrisExplosion, position, Vector2.Zero, 30, Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                    #endregion

                case 6:
                case 16:
                    #region Lvl 6
                    Game1.effectManager.CreateBullet(Effects.BombExplosion, position, Game1.Ownership.Player, 60 * scale, bombdamage, 1);
                    Game1.effectManager.CreateCircle3D(position, Vector2.Zero, 15, 0, 1.7f, new Color(255, 195, 34));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffectNoResFix(10, Effects.DebrisExplosion, position, Vector2.Zero, 35, Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                    #endregion
                case 7:
                case 17:
                    #region Lvl 7
                    // Level 7 gives a larger explosion and ring than level 6, but the same debris
                    // settings.
                    Game1.effectManager.CreateBullet(Effects.BombExplosion, position, Game1.Ownership.Player, 65 * scale, bombdamage, 1);
                    Game1.effectManager.CreateCircle3D(position, Vector2.Zero, 16, 0, 1.7f, new Color(255, 195, 34));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffectNoResFix(10, Effects.DebrisExplosion, position, Vector2.Zero, 35, Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    break;
                    #endregion
            }
        }

        public override void DieLeft()
        {
            // A bomb leaving the screen does not explode and deals no damage.
            IsAlive = false;
        }

        public override void UpdateBoundRect()
        {
            // Position is the top-left corner, matching the constructor's box and the zero draw
            // origin.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }
    }
}
