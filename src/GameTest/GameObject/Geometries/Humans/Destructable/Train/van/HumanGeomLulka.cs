/*
 * Sways a destructable geometry together with a list of attached geometries, and destroys them
 * along with it. Two looping faders set an offset along delta. They start with random rates and
 * timings, so separate instances drift out of step. Each Update moves this object and every entry
 * of geometry by the change in that offset. When the left part explodes, lulkaBack is told to die
 * and every attached part still alive on the left is exploded; later damage marks them all for
 * deletion.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Interface;
using ParticleSystem;
using GameTest.Core;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Geometries.Robots;
namespace GameTest.GameObject.Geometries.Humans.Destructable.Train.van
{
    class BasicLulka : DestructableGeom
    {
        public bool undestr;

        /// <summary>
        /// Attached parts that move with this object and are exploded or deleted along with it; the
        /// capacity of 5 is only a starting size.
        /// </summary>
        public List<Geometry> geometry = new List<Geometry>(5);
        protected Vector2 acceleration = new Vector2();
        HumanGeomLulkaBack lulkaBack;
        public Fader shakeFaderX = new Fader();
        public Fader shakeFaderY = new Fader();
        /// <summary>
        /// Largest sway in X and Y, scaled by Game1.Scaler1600; the current offset is delta
        /// multiplied component-wise by the two fader alphas.
        /// </summary>
        public Vector2 delta = new Vector2(2, 1) * Game1.Scaler1600;
        Vector2 shake = new Vector2();
        float accelerationTimer = 0f;
        float rotation = 0f;
        public Vector2 nextVagonPos;
        public bool enablePhysis = false;
        public bool last;
        float shakeTimer = 0;

        bool findish;
        float counter;

        public BasicLulka(Vector2 position, Vector2 speed, int type, bool undestr, HumanGeomLulkaBack lulkaBack)
            : base(position, speed, 0, 0, 0)
        {
            this.undestr = undestr;
            this.lulkaBack = lulkaBack;

            // Each fader gets a rate between 0.75 and 1 times 0.0015, two random values from 0 to
            // 150 and a random waitPause up to 1500, so no two instances sway in step.
            shakeFaderX.Start(0.0015f * Utlities.Helper.Rand(0.75f, 1f), true, Utlities.Helper.Rand(0f, 150f), Utlities.Helper.Rand(0f, 150f));
            shakeFaderX.waitPause = Utlities.Helper.Rand(0f, 1500f);
            shakeFaderY.Start(0.0015f * Utlities.Helper.Rand(0.75f, 1f), true, Utlities.Helper.Rand(0f, 150f), Utlities.Helper.Rand(0f, 150f));
            shakeFaderY.waitPause = Utlities.Helper.Rand(0f, 1500f);
        }
        public override void Update(float miliseconds)
        {
            if (IsOnScreen)
                counter++;
            // With undestr set, hpLeft is refilled every frame before base.Update, so damage can
            // never add up across frames.
            if (undestr) hpLeft = 99999;
            if (!findish)
            {
                findish = true;
            }

            // Remove the old sway offset, advance the faders, then add the new one. The net move
            // is delta times the change in alpha: with X alpha going from 0.3 to 0.5, everything
            // moves +0.4 × Scaler1600 in X. The objects never drift away from their base spot.
            position.X -= delta.X * shakeFaderX.Alpha;
            position.Y -= delta.Y * shakeFaderY.Alpha;
            for (int a = 0; a < geometry.Count; a++)
            {
                geometry[a].position.X -= delta.X * shakeFaderX.Alpha;
                geometry[a].position.Y -= delta.Y * shakeFaderY.Alpha;
            }

            shakeFaderX.Update(miliseconds);
            shakeFaderY.Update(miliseconds);

            for (int a = 0; a < geometry.Count; a++)
            {
                geometry[a].position.X += delta.X * shakeFaderX.Alpha;
                geometry[a].position.Y += delta.Y * shakeFaderY.Alpha;
            }

            position.X += delta.X * shakeFaderX.Alpha;
            position.Y += delta.Y * shakeFaderY.Alpha;


            if (shakeTimer > 20)
            {
                position -= shake;
                shakeTimer -= 20;
                if (shakeTimer > 150) shakeTimer = 16;
                shake.Y = Utlities.Helper.Rand(-0.5f, 0.5f) * Game1.Scaler1600;
                position += shake;
            }
            base.Update(miliseconds);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        protected override void ExplodeLeft()
        {
            lulkaBack.InitDeath();
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            for (int a = 0; a < geometry.Count; a++)
            {
                // Parts already at zero hp are skipped, so none is exploded twice; only parts with
                // a live left rect are hit.
                if (geometry[a].leftRect && geometry[a].hpLeft > 0)
                {
                    geometry[a].hpLeft = 0;
                    geometry[a].PublicExplodeLeft();
                    geometry[a].GeometrySimpleIntersect(geometry[a].BoundRectLeft, 10,
                            Game1.DamageType.Crash, EffectManager.Effects.none, null);
                }
            }
            base.ExplodeLeft();
        }

        protected override void AdditionalDamageLeft()
        {
            for (int i = 0; i < geometry.Count; i++)
            {
                // Marks every attached part, alive or not, to be removed once dead.
                geometry[i].deleteAfterDeath = true;
            }

            base.AdditionalDamageLeft();
        }
    }
}
