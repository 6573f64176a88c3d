/*
 * A projectile drawn as a chain of six glowing circles spaced along the x axis. Fades stretch the
 * chain in and make a glow pulse along it. The constructor takes sprite rectangles, origins and
 * offsets from BasicLevelTexture, starts four faders and attaches a MagicTrail effect. Update
 * respawns that trail on a timer, advances the faders, spins the rings and adds ck * dts to the
 * speed until a horizontal limit is reached. Draw and DrawAddBeforeAlpha read the fader values
 * that Update left. Die leaves a distortion, a light and a plasma hit at the trail's point.
 */
namespace GameTest.GameObject.Bullets
{
    using GameTest.GameObject.Interface;
    using GameTest.GameObjectManager;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using ParticleSystem.ParticleSys;
    using ParticleSystem;
    using Effects = ParticleSystem.ParticleSys.EffectManager.Effects;

    internal class SpringBullet : Bullet
    {
        #region Members
        private Texture2D texture;
        private Rectangle source;
        private Rectangle glow;
        private Vector2 origin;
        private Vector2 glowOrigin;
        private Vector2 sPos;
        private Vector2 glowPos;
        private Rectangle sparkle;
        private Vector2 sparklePos;
        private Vector2 sparkleOrigin;
        private Vector2 sparkleScale;

        /// <summary>
        /// Gap between neighbouring circles: 15 pixels at a scale of 1, along x only.
        /// </summary>
        private Vector2 distance;

        /// <summary>
        /// Share of the glow fader's range given to each circle: 1/6 with six circles.
        /// </summary>
        private float gradientPercent;

        private float rotation;

        /// <summary>
        /// Per-axis draw scale. Y is fixed in the constructor, and X is reset each Draw from
        /// screeFader so the circles widen as they appear.
        /// </summary>
        private Vector2 scaleN;
        private int realNumber;
        private int realNumber2;

        private Fader glowFader = new Fader();
        private Fader glowFader2 = new Fader();
        private Fader screeFader = new Fader();
        private Fader screeFader2 = new Fader();

        private int numberOfCircles = 6;

        /// <summary>
        /// Offset of the trail and death effects from position, in 1600-base pixels. It is scaled
        /// once in the constructor.
        /// </summary>
        private Vector2 effectPos = new Vector2(-40, 32);

        private BaseEf trail;
        private float respawner = 0;
        #endregion

        public SpringBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            // The parameter named scale hides the field, so this.scale is needed here and in the
            // lines that follow.
            this.scale = Game1.Scaler1600 * scale;
            texture = Game1.objectsTexture;
            source = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.BlueCircle);

            // GetLastOrigin refers to the lookup just before it, so each origin or placement read
            // must stay right after its own GetBullets call.
            origin = BasicLevelTexture.GetLastOrigin;
            sPos = origin * Scale;

            glow = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.BlueCircleGlow);
            glowPos = BasicLevelTexture.GetLastPlacement*Scale;
            glowOrigin = BasicLevelTexture.GetLastOrigin;

            sparkle = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.Sparkle);

            sparkleOrigin = BasicLevelTexture.GetLastOrigin;
            // The sparkle pivots on its centre, which replaces the origin just read.
            sparkleOrigin.X = sparkle.Width / 2;
            sparkleOrigin.Y = sparkle.Height / 2;

            //posun kvuli spawnu
            this.position -= new Vector2(40, 33)*Scale;

            distance = new Vector2(15, 0) * this.scale;
            scaleN.Y = Scale;

            damageType = Game1.DamageType.Kinetic;
            IsAlive = true;
            glowFader.Start(0.003f, true, 0);
            glowFader.startFrom0 = true;

            // With numberOfCircles at 6 this is about 0.1667.
            gradientPercent = 1.0f / numberOfCircles;

            // screeFader2 is slower than screeFader, so the chain stretches to full width before
            // all its circles have appeared.
            screeFader.Start(0.01f);
            screeFader2.Start(0.0075f);
            glowFader2.Start(0.002f, true, 0);

            //efekt na zacatek tela strely
            Game1.effectManager.CreateEffect(Effects.MagicTrail, position, 10, Color.White);

            // The trail is kept so that Update can move and respawn it. It must be read right
            // after CreateEffect.
            trail = Game1.effectManager.GetLastCreated();
            trail.SetLayerDepth(2);

            effectPos *= Scale; 

            // Width covers all six circles and Height twice one circle. The hit box takes half the
            // width and a quarter of the height.
            Width = (int)(source.Width * this.scale * numberOfCircles);
            Height = (int)(source.Height * this.scale * 2);

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width / 2, Height / 4);
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            respawner += EnemyManager.elapsedMiliseconds;
            // The trail is respawned whenever more than 15 ms have built up since the last
            // respawn, then the count restarts.
            if (respawner > 15)
            {
                respawner = 0;
                trail.Respawn();
            }

            trail.SetEffectPosition(position + effectPos);

            glowFader.Update(EnemyManager.elapsedMiliseconds);
            glowFader2.Update(EnemyManager.elapsedMiliseconds);
            screeFader.Update(EnemyManager.elapsedMiliseconds);
            screeFader2.Update(EnemyManager.elapsedMiliseconds);
            rotation += 5.2f * dts;
            speed += ck * dts;
            // Once the horizontal speed falls below -400 scaled, ck.X is zeroed, so speed.X stops
            // changing from then on.
            if (speed.X < -400 * Game1.Scaler1600) ck.X = 0;
            Position += Speed * dts;

            UpdateBoundRect();

            // Set on every update. Before the first Update they are zero, so a DrawAddBeforeAlpha
            // call at that point would draw the sparkle at zero scale.
            sparkleScale = new Vector2(1.125f, 0.75f) * Game1.Scaler1600;
            sparklePos = new Vector2(25, 15) * Game1.Scaler1600;
        }

        public override void DrawAddBeforeAlpha(SpriteBatch spriteBatch)
        {
            Game1.spriteBatch.Draw(texture, position + sparklePos, sparkle, new Color(100, 225, 255) * (screeFader.Alpha * 0.8f + 0.15f * glowFader2.Alpha), 0, sparkleOrigin, sparkleScale * screeFader.Alpha, SpriteEffects.None, 0);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            scaleN.X = screeFader.Alpha * Scale;

            // Circles appear one at a time as screeFader2 rises. For example, at an alpha of 0.5,
            // realNumber is (int)(6 * 0.5) = 3 and realNumber2 is (int)(5 * 0.5) = 2.
            realNumber = (int)(numberOfCircles * screeFader2.Alpha);
            realNumber2 = (int)((numberOfCircles - 1) * screeFader2.Alpha);

            // Rings are drawn from the second circle up to realNumber2 - 1. Even and odd positions
            // spin in opposite directions, each with one ring at half speed. Their brightness
            // rises and falls in turn with glowFader2.
            for (int i = 1; i < realNumber2; i++)
            {
                if (i % 2 == 0)
                {
                    Game1.spriteBatch.Draw(texture, position + sPos + (distance) * i, source, Color.White * ((0.15f + 0.35f * glowFader2.Alpha) * screeFader.Alpha), rotation, origin, scaleN, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(texture, position + sPos + (distance) * i, source, Color.White * ((0.15f + 0.35f * glowFader2.Alpha) * screeFader.Alpha), rotation * 0.5f, origin, scaleN, SpriteEffects.None, 0);
                }
                else
                {
                    Game1.spriteBatch.Draw(texture, position + sPos + (distance) * i, source, Color.White * ((0.15f + 0.35f * (1 - glowFader2.Alpha)) * screeFader.Alpha), -rotation, origin, scaleN, SpriteEffects.None, 0);
                    Game1.spriteBatch.Draw(texture, position + sPos + (distance) * i, source, Color.White * ((0.15f + 0.35f * (1 - glowFader2.Alpha)) * screeFader.Alpha), -rotation * 0.5f, origin, scaleN, SpriteEffects.None, 0);
                }
            }

            // Circle i gets the glow fader window from i/6 to (i+1)/6. For example, circle 2 uses
            // 0.333 to 0.5, so each circle reacts to its own slice of the glow cycle.
            for (int i = 0; i < realNumber; i++)
            {
                Game1.spriteBatch.Draw(texture, position + glowPos + (distance) * i, glow, Color.White * (Helper.GradientWithStart(glowFader.Alpha, gradientPercent * i, (gradientPercent + gradientPercent * i)) * screeFader.Alpha), 0, glowOrigin, scaleN, SpriteEffects.None, 0);
            }

            for (int i = 0; i < realNumber; i++)
            {
                // The cores grow by up to 10 percent of scaleN, driven by the same per-circle glow
                // window as the glow sprites.
                Game1.spriteBatch.Draw(texture, position + sPos + (distance) * i, source, Color.White * ((0.5f + 0.5f * glowFader2.Alpha) * screeFader.Alpha), 0, origin, ((scaleN * 1) + scaleN * 0.1f * Helper.GradientWithStart(glowFader.Alpha, gradientPercent * i, (gradientPercent + gradientPercent * i))), SpriteEffects.None, 0);
            }
        }

        public override void Die()
        {
            // The death effects sit at the trail's offset rather than at position. The plasma hit
            // moves backwards at one seventh of the speed.
            IsAlive = false;
            Game1.effectManager.CreateEffect(Effects.DistortionTornado, position + effectPos, Vector2.Zero, 15, Color.White*0.4f);

            Game1.effectManager.CreateLight(0.05f, Effects.SoftLight, position + effectPos, new Vector2(40, 40), new Color(50, 220, 255) * 0.8f, 0.075f, 0.8f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);

            Game1.effectManager.CreateEffect(Effects.PlasmaHit, position + effectPos, -speed / 7, 45, new Color(25, 200, 235));
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

      
        }

         public override void DieLeft()
        {
            IsAlive = false;
        }

         public override void UpdateBoundRect()
         {
             // The hit box top sits one eighth of Height below position. For example, with Height
             // at 80 the box is 20 tall and starts 10 pixels down.
             boundRect.X = (int)(position.X);
             boundRect.Y = (int)(position.Y + (Height / 8));
         }

    }
}
