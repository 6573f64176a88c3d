/*
 * Runs one train van: a destructible body that drifts on two looping shake faders, carries child
 * Geometry pieces moved along with it, owns a HumanSmallLighting drawn behind it, and can own a
 * HumanGeomKlesh made by CreateKlesh. Vans link through Left and Right: the right neighbour
 * decides when this van's light goes out, and NoLeft passes from Left to this van. PushTop and
 * GoBtm schedule vertical moves that Update plays back through moveTimer, accelerationTimer and
 * tmpvel while opening or closing the klesh. The left explode and die calls are passed on to the
 * child pieces.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.Core;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Decorations;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Geometries.Humans.Decoration;

namespace GameTest.GameObject.Geometries.Humans.Destructable.Train.van
{
    class BasicVan : DestructableGeom
    {
        protected Vector2 acceleration;
        public Vector2 nextVagonPos;
        public HumanGeomKlesh klesh;

        public List<Geometry> geometry = new List<Geometry>(5);
        Vector2 shake;
        float accelerationTimer;
        protected BasicVan Left;
        public BasicVan Right;
        public HumanSmallLighting lighting;
        protected Vector2 lightingPos;
        float rotation;
        public bool last;
        float shakeTimer;
        bool findish;
        Vector2 tmpvel;
        public bool IsKlesh;

        /// <summary>
        /// Shake amplitude: the van is offset by delta times each shake fader's alpha, up to 5 by 3
        /// units times Scaler1600.
        /// </summary>
        public Vector2 delta = new Vector2(5, 3) * Game1.Scaler1600;
        public Fader shakeFaderX = new Fader();
        public Fader shakeFaderY = new Fader();

        public bool NoLeft;

        public bool undestr;

        /// <summary>
        /// left links this van to its left neighbour; Right is not set here and must be assigned
        /// from outside.
        /// </summary>
        public BasicVan(Vector2 position, Vector2 speed, int type, bool undestr, BasicVan left = null) :
            base(position, speed, 0, 0, 0)
        {
            this.Left = left;
            this.undestr = undestr;

            lighting = new HumanSmallLighting(Vector2.Zero, 0, 1, 1);

            // Each axis gets a randomised rate, pause values and initial waitPause, so vans on one
            // train do not shake in unison.
            shakeFaderX.Start(0.0015f * Helper.Rand(0.75f, 1), true, Helper.Rand(0, 150), Helper.Rand(0, 150));
            shakeFaderX.waitPause = Helper.Rand(0, 1500);
            shakeFaderY.Start(0.0015f * Helper.Rand(0.75f, 1), true, Helper.Rand(0, 150), Helper.Rand(0, 150));
            shakeFaderY.waitPause = Helper.Rand(0, 1500);
        }
        public bool enablePhysis = false;
        float counter;
        public override void Update(float miliseconds)
        {
            if (IsOnScreen)
            {
                // counter keeps rising while on screen, so this runs once, on the fourth on-screen
                // update, marking each child dontCheckBtm unless enablePhysis is set.
                counter++;
                if (counter == 4)
                {
                    if (!enablePhysis)
                    {
                        for (int a = 0; a < geometry.Count; a++)
                        {
                            geometry[a].dontCheckBtm = true;
                        }
                    }
                }
            }

            // Health is refilled every update while undestr is set.
            if (undestr)
                hpLeft = 99999;

            if (!findish)
            {
                findish = true;
            }
            // The shake offset is removed before the faders advance and added back after, so the
            // van and its children move only by the change in offset. Example: with delta.X 5 and
            // alpha going from 0.2 to 0.6, X shifts by +2 times Scaler1600, and no offset builds
            // up.
            position.X -= delta.X * shakeFaderX.Alpha;
            position.Y -= delta.Y * shakeFaderY.Alpha;

            if (delta != Vector2.Zero)
            {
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
            }
            position.X += delta.X * shakeFaderX.Alpha;
            position.Y += delta.Y * shakeFaderY.Alpha;

            if (shakeTimer > 20)
            {
                position -= shake;
                shakeTimer -= 20;
                if (shakeTimer > 150)
                    shakeTimer = 16;
                shake.Y = Helper.Rand(-0.5f, +0.5f) * Game1.Scaler1600;
                position += shake;
            }

            // Light size follows the shake of this van against its right neighbour, within 0.75 to
            // 1.25: own alpha 1 with Right at 0 gives 0.75.
            if (Right != null && !last)
            {
                lighting.addScale = 1 - 0.25f * shakeFaderX.Alpha + 0.25f * Right.shakeFaderX.Alpha;
            }

            // Once the right neighbour's leftRect is cleared, this van becomes last and its light
            // fades out over 150.
            if (Right != null && !Right.leftRect)
            {
                last = true;
                lighting.powerFader.FadeOut(150);
            }

            // NoLeft is copied from the left neighbour, so it travels rightwards along the Left
            // links.
            if (Left != null)
                if (Left.NoLeft && !NoLeft)
                {
                    NoLeft = true;
                }

            // The light is repositioned before its own Update and Draw so it follows the shaken
            // van.
            lighting.position = lightingPos + position;
            lighting.rotation = rotation;

            lighting.Update(miliseconds);

            base.Update(miliseconds);

            // After the base update, children either copy the van's speed or, when geomOffsetable
            // is set, are shifted by offsetNoLevelSpeed and given the speed as effSpeed.
            if (!geomOffsetable)
            {
                for (int a = 0; a < geometry.Count; a++)
                {
                    geometry[a].speed = speed;
                }
            }
            else
            {
                for (int a = 0; a < geometry.Count; a++)
                {
                    geometry[a].position += offsetNoLevelSpeed;
                    geometry[a].effSpeed = speed;
                }
            }

            // With a klesh present, speed is overridden every update: moveTimer counts down first,
            // then tmpvel applies while accelerationTimer lasts, then speed is zero. moveTimer
            // starts at 0, so without a push the van is stopped from its second update.
            if (klesh != null)
            {
                if (moveTimer < 0)
                {
                    if (accelerationTimer > 0)
                    {
                        speed = tmpvel;
                        accelerationTimer -= miliseconds;
                    }
                    else
                    {

                        speed = Vector2.Zero;
                    }
                }
                else
                    moveTimer -= miliseconds;
                // The klesh is kept at kleshPos from the van.
                klesh.position = position + kleshPos;

                kleshFader.Update(miliseconds);
                klesh.shadowsIntencity = (float)Helper.GradientWithStart(kleshFader.Alpha, -0.1f, 0.1f);
                klesh.shadowsIntencity = 1;
            }
        }
        /// <summary>
        /// Turns the light off at once, unlike the 150 fade used when the right neighbour loses its
        /// left part.
        /// </summary>
        public void MakeLast()
        {
            last = true;
            lighting.powerFader.Alpha = 0;
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // The light is drawn before the body, so it sits underneath.
            lighting.Draw();
            base.Draw(spriteBatch);
        }

        /// <summary>
        /// Besides setting NoLeft and fading the light, each child whose left part still has health
        /// is zeroed, exploded and hit with 10 Crash damage on its own BoundRectLeft, before the
        /// base explosion.
        /// </summary>
        protected override void ExplodeLeft()
        {
            NoLeft = true;
            lighting.powerFader.FadeOut(150);

            for (int a = 0; a < geometry.Count; a++)
            {
                    if (geometry[a].leftRect && geometry[a].hpLeft > 0)
                    {
                        geometry[a].hpLeft = 0;


                        geometry[a].PublicExplodeLeft();
                        geometry[a].GeometrySimpleIntersect(geometry[a].BoundRectLeft, 10, Game1.DamageType.Crash, EffectManager.Effects.none, null);
                    }
            }

            base.ExplodeLeft();
        }
        protected override void AdditionalDamageLeft()
        {
            for (int a = 0; a < geometry.Count; a++)
            {
                geometry[a].deleteAfterDeath = true;
            }
            base.AdditionalDamageLeft();
        }

        float moveTimer = 0;
        /// <summary>
        /// CreateKlesh must run first, since klesh is used directly. After additionalPause the van
        /// rises at 0.2 * range * Scaler1600 for 1000 ms, and the klesh starts opening after 750
        /// plus the pause. Example: PushTop(500, 2) waits 500, then rises at 0.4 * Scaler1600 for
        /// 1000 ms.
        /// </summary>
        public void PushTop(float additionalPause, float range)
        {
            moveTimer = 0 + additionalPause;
            tmpvel.Y = -0.2f * range * Game1.Scaler1600;
            rangeY *= range;
            acceleration.Y = 0;
            finitableAcceleration = true;
            accelerationTimer = 1000;

            kleshFader.Start(0.001f);
            kleshFader.waitPause = 2000 + additionalPause;


            klesh.Open(1, 0.75f * 1000 + additionalPause);
        }

        /// <summary>
        /// Reverse of PushTop: the klesh closes after 750 plus the pause, and the van waits 2000
        /// plus the pause before moving down at 0.2 * Scaler1600. The 200000 ms accelerationTimer
        /// keeps it moving until another push.
        /// </summary>
        public virtual void GoBtm(float additionalPause)
        {
            kleshFader.FadeOut(1000);
            kleshFader.waitPause = additionalPause;

            klesh.Close(1, 0.75f * 1000 + additionalPause);

            moveTimer = 2000 + additionalPause;

            acceleration.Y = 0;
            tmpvel.Y = 0.2f * Game1.Scaler1600;
            accelerationTimer = 200000;
            finitableAcceleration = true;
        }
        float rangeY = 200 * Game1.Scaler1600;

        /// <summary>
        /// Each child dies along with the van.
        /// </summary>
        public override void DieLeft()
        {
            for (int a = 0; a < geometry.Count; a++)
            {
                geometry[a].DieLeft();
            }
            base.DieLeft();
        }

        /// <summary>
        /// The klesh is placed at kleshPos from the van and added to StaticEnemyManager.geometries,
        /// not to this van's geometry list.
        /// </summary>
        public void CreateKlesh()
        {
            klesh = new HumanGeomKlesh(position + kleshPos);
            Level.StaticEnemyManager.geometries.Add(klesh);
        }

        Fader kleshFader = new Fader();
        Vector2 kleshPos = new Vector2(45, 30) * Game1.Scaler1600;
        /// <summary>
        /// Same child explosion as ExplodeLeft, but without touching NoLeft, the light or the van's
        /// own explosion.
        /// </summary>
        public virtual void DieGeometry()
        {
            for(int a=0;a<geometry.Count;a++)
            {
                if (geometry[a].leftRect && geometry[a].hpLeft > 0)
                {
                    geometry[a].hpLeft = 0;


                    geometry[a].PublicExplodeLeft();
                    geometry[a].GeometrySimpleIntersect(geometry[a].BoundRectLeft, 10, Game1.DamageType.Crash, EffectManager.Effects.none, null);
                }
            }
        }
    }
}
