/*
 * Serves as the shared base for robot cannon enemies: it holds the list of attached damage effects
 * and keeps their velocity and position in step with the cannon. The geom flag selects whether
 * motion includes the level's scrolling. When geom is set, effects move at speed plus
 * Level.levelSpeed and GetDieSpeed adds the level's extra speed vector; otherwise only the
 * cannon's own speed counts. CreateEf places effects at the first entry of efOffset, so efOffset
 * needs at least one entry before it is called.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy;
using GameTest.GameObjectManager;
using GameTest.GameObject.Player;
using GameTest.Core;
using GameTest.AudioPlayer;
using GameTest.Utlities;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotBaseCannon : Enemy
    {
        protected Vector2 offset;
        /// <summary>
        /// When non-zero, each Update shifts every attached effect by this vector.
        /// </summary>
        public Vector2 offset2; // для поминания кораблей
        protected Vector2 actualSpeed;
        protected bool geom = true;

        protected List<BaseEf> ef = new List<BaseEf>();
        protected List<Vector2> efOffset = new List<Vector2>();

        public bool IsShootAllowed = true;

        public RobotBaseCannon(BulletManager bulletManager, Vector2 position,
                            Vector2 speed, int Rotation, bool visualRotation)
            : base(bulletManager, position, speed, 0, false)
        {
            IsShootAllowed = true;
            armor.koefKinetic = 1f;
            // The plasma damage coefficient is twice the kinetic one.
            armor.koefPlasma = 2;
            isGeomChecker  = true;
        }

        public override void Update(float dts, Vector2 plposition, Vector2 plspeed)
        {
            // actualSpeed uses the same level vector, scaled by 1000, as GetDieSpeed.
            if (geom) actualSpeed = Level.additionalSpeedVect * 1000;
            else actualSpeed = speed; 

            for (int a = 0; a < ef.Count; a++)
            {
                if (geom)
                {
                    ef[a].SetParticlesVel(speed + Level.levelSpeed);
                }
                else
                {
                    ef[a].SetParticlesVel(speed);
                }
                if (offset2 != Vector2.Zero) ef[a].SetParticlesPosition(ef[a].GetEffectPostion() + offset2);
            }
        }

        protected void CreateEf(bool flip = false)
        {
            // A call adds an effect only when Helper.TrueOrFalse returns true, so it may add
            // nothing.
            if (Helper.TrueOrFalse())
            {
                if (!flip)
                {
                    RandomDamage.RandomDamageRobots(ef, position + efOffset[0], speed, Helper.Rand(0.8f, 1.1f),100, 0);
                    // The count check guards against an empty list; the newest effect is put on
                    // layer depth 0.
                    if (ef.Count > 0) ef.Last().SetLayerDepth(0);
                }
                else
                {
                    RandomDamage.RandomDamageRobotsFlip(ef, position + efOffset[0], speed, Helper.Rand(0.8f, 1.1f),100, 0);
                    if (ef.Count > 0) ef.Last().SetLayerDepth(0);
                }
            }
        }

        public override void DieLeft()
        {
            // Each attached effect is ended with Die(1000).
            for (int a = 0; a < ef.Count; a++) ef[a].Die(1000);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }

       public override Vector2 GetDieSpeed()
        {
            if (geom) return speed + Level.additionalSpeedVect * 1000;
            else return speed;
        }
    }
}
