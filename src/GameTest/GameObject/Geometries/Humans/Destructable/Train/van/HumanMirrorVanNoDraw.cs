/*
 * Builds a train van that relies on its base class for drawing and adds twelve separately placed
 * pieces, each with its own fader. The constructor takes each piece's sprite and offset from
 * consecutive human-sprite entries, and it shifts the van up and chains the next van at its right
 * edge. GoAction offsets each piece's rectangle by the current van position and starts that
 * piece's fader on the first overlap with the given rectangle. Update advances only the faders
 * that have not reached full alpha. Update also resets the hit points on every frame after the
 * base update.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Enemy.ComplexEnemies;

using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Humans.Destructable.Train.van
{
    class HumanMirrorVanNoDraw : BasicVan
    {
        public class Laser
        {
            public Vector2 position;
            public float rotation;
            public FirstLaserRotatedShoots weapon;
            public float energy;

            public bool isWorking = true;
        }

        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;
                      
        Rectangle glow1;
        Rectangle glow2;
        Vector2 glow1Pos;
        Vector2 glow2Pos;
        Vector2 glowDist = new Vector2(45, 0)*Game1.Scaler1600;
        Fader fader = new Fader();
        Fader distFader = new Fader();

        BaseEf lightef;
        int explosionType;
        bool parts;
        Vector2 weaponPos = new Vector2(0,0)*Game1.Scaler1600;
        Vector2 lastWeaponPos = Vector2.Zero;

        int cannonType;

        FirstLaserRotated weapon;

        List<ShipGears> Shok;
        List<Fader> faders;

        float resetTimer = 0f;

        public HumanMirrorVanNoDraw(Vector2 position, Vector2 speed, int type, bool undestr, BasicVan left, bool BtmLaser)
            : base(position, speed, type, undestr, left)
        {
            Scale = Game1.Scaler1600;

            int v = 275;
            Shok = new List<ShipGears>();
            faders = new List<Fader>();
            // Each of the 12 pieces uses sprite entry i + 275, so piece 0 reads entry 275 and
            // piece 11 reads entry 286. Each rectangle is padded by 2.5 scaled units above and
            // below the sprite, so it is 5 scaled units taller than the sprite.
            for (int i = 0; i < 12; i++)
            {
                Shok.Add(new ShipGears());
                Shok[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i+v));
                // GetLastPlacement returns the placement of the GetHumans call just above, so the
                // two calls must stay in this order.
                Shok[i].position = BasicLevelTexture.GetLastPlacement*Scale;
                faders.Add(new Fader());
                Shok[i].parametr = 0f;
                Shok[i].rect.X = (int)Shok[i].position.X;
                Shok[i].rect.Y = (int)(Shok[i].position.Y - 2.5f * Scale);
                Shok[i].rect.Width = (int)(Shok[i].source.Width * Scale);
                Shok[i].rect.Height = (int)(Shok[i].source.Height*Scale + 5*Scale);
                // Each piece is flipped vertically at random, with equal odds if TrueOrFalse is a
                // coin toss.
                if (Helper.TrueOrFalse()) Shok[i].spriteEffects = SpriteEffects.FlipVertically; else Shok[i].spriteEffects = SpriteEffects.None;
            }

            texture = Level.levelGeometryTexture;
            sourceMain = new Rectangle(543, 467, 200, 80);
            // The light is placed at the constructor argument, before the van is shifted up on a
            // later line.
            Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLightRespawnable, position, new Vector2(20, 10) * Scale / Game1.Scaler1600, new Color(254, 200, 75)*0.85f, 0.015f, 0.2f);
            // GetLastCreated hands back the light made on the line above, so nothing may be
            // created between the two calls.
            lightef = Game1.effectManager.GetLastCreated();
            lightef.SetLayerDepth(254);

            weapon = new FirstLaserRotated(null, this.position, 1, Game1.Ownership.Enemy, 0f, Color.Red, true, 0.1f);

            IsNonAdditionalOffset = false;

            MainRect = sourceMain;
            // The bound rectangle is the scaled source size moved to the origin, so it is relative
            // to the van position.
            BoundRectLeft = Helper.MultiplyRect(MainRect, Scale);
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            glow1 = new Rectangle(542, 444, 27, 21);
            glow1Pos = new Vector2(66, 17) * Game1.Scaler1600;
            glow2Pos = new Vector2(66, 42) * Game1.Scaler1600;

            fader.Start(1.0f/1000.0f, true, 0, 0, 0.5f, 1);
            fader.waitPause = Helper.Rand(0f, 500f);
            // A random wait and a random starting alpha keep several vans built together from
            // pulsing in step.
            fader.Alpha = Helper.Rand(0f, 1f);
            distFader.Start(1.0f/ 40.0f/10.0f, true, 0);
            distFader.waitPause = Helper.Rand(0f, 500f);

            cannonType = type;

            // The shift of 18 scaled units up is applied after the base constructor has already
            // used the unshifted position.
            this.position += new Vector2(0, -18) * Game1.Scaler1600;
            parts = true;
            delta = Vector2.Zero;
            lightingPos.X = -5 * Game1.Scaler1600;
            // The next van attaches at this van's right edge, which is 200 source pixels times
            // Scaler1600.
            nextVagonPos.X = sourceMain.Width * Game1.Scaler1600;
            nextVagonPos.Y = 0;

            midleRect = false;
            rightRect = false;
            hpLeft = 95550f;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            last = true;
            RectsAdd();
            lighting.powerFader.FadeOut(1);
        }

        /// <summary>
        /// The angle is recorded only when the effect exists, moves left (negative X speed) and is
        /// a PassiveLaserRotated. Atan2 followed by the conversion gives degrees, so a speed of
        /// (-1, 0) yields 180 and a speed of (-1, -1) yields -135.
        /// </summary>
        protected override void AdditionalHitEffect(EffectManager.Effects effect, Rectangle rect, BaseEf eff)
        {
            if (eff != null) if (eff.GetEffectSpeed().X < 0)
                if (effect == EffectManager.Effects.PassiveLaserRotated)
                {
                    angle = (float)Math.Atan2(eff.GetEffectSpeed().Y, eff.GetEffectSpeed().X);
                    angle = (float)Helper.RadiansToDegree(angle);
                    whos = -1;
                    dontChangeAngle = false;
                }
        }

        public override void DieLeft()
        {
            base.DieLeft();
        }

        public override void Update(float miliseconds)
        {
            // A fader whose alpha is exactly 1 is no longer updated. A fader started in GoAction
            // therefore runs until it reaches full alpha and then stops.
            for (int i = 0; i < faders.Count; i++)
                if (faders[i].Alpha != 1)
                    faders[i].Update(miliseconds);
            base.Update(miliseconds);
            // This runs after base.Update, so any damage applied during that update is wiped
            // before the next frame.
            hpLeft = 999999;

            
            distFader.Update(miliseconds);
            // The glow fader advances only while leftRect is set.
            if (leftRect) fader.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }



        Vector2 tmpCenterRect;
        Rectangle tmpRect;
        float energy;
        int whos;
        bool dontChangeAngle;
        float angle;

        /// <summary>
        /// Pieces 0 to 5 put the hit point on the van's top edge, and pieces 6 to 11 put it on the
        /// bottom edge, which is 80 scaled source pixels lower. The X of the hit point is the
        /// centre of the incoming rectangle, so X = 100 with Width = 40 gives 120. Casting to int
        /// truncates the piece offsets.
        /// </summary>
        public override void GoAction(Rectangle rect)
        {
            for (int i = 0; i < Shok.Count; i++)
            {
                tmpRect = Shok[i].rect;

                tmpRect.X = (int)(tmpRect.X + position.X);
                tmpRect.Y = (int)(tmpRect.Y + position.Y);
                if (tmpRect.Intersects(rect))
                {
                    if (i < 6)
                    {
                        tmpCenterRect.Y = position.Y;
                        tmpCenterRect.X = rect.X + rect.Width / 2;
                    }
                    else
                    {
                        tmpCenterRect.Y = position.Y + sourceMain.Height * Scale;
                        tmpCenterRect.X = rect.X + rect.Width / 2;
                    }
                    // The fader is started only while its alpha is 0, so overlaps during a fade do
                    // not restart it.
                    if (faders[i].Alpha == 0f) faders[i].Start(0.035f);
                }
            }
            base.GoAction(rect);
        }
    }
}
