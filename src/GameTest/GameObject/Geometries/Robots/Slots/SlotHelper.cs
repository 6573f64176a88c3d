/*
 * Turns a numeric slot code into a robot cannon or plug enemy and adds it to the level's static
 * enemy manager. Codes 1 to 6 are cannons, and 11, 21, 31 and 41 are the flip variants of 1 to 4.
 * Codes 50 to 55 are plugs, and 60 to 65 are their flip variants, each ten higher. Nothing is
 * returned: the caller passes only a position and a speed, and the new enemy is reachable only
 * through the enemy list.
 */
using GameTest.GameObject.Geometries;
using GameTest.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Bullets;
using GameTest.Utlities;
using GameTest.GameObject.Enemy;

namespace GameTest.GameObject.Geometries.Robots.Slots
{
    static class SlotHelper
    {
        /// <summary>
        /// Static scratch field shared by every call. It is reset to null at the start of each call
        /// so that a code with no case cannot add the enemy left from the previous call.
        /// </summary>
        static Enemy.Enemy tmpEnemy;
        /// <summary>
        /// fixPos defaults to true and is passed unchanged to every constructor; RobotSlotTop does
        /// not pass it, so it uses that default. For example, slot 21 builds a RobotCannonLaserFlip
        /// at the given position.
        /// </summary>
        public static void CreateCannon(int slot, Vector2 position, Vector2 speed, bool fixPos =true)
        {
            tmpEnemy = null;
            // The constructors need different arguments. Codes 1 to 3 and 11, 21 and 31 take only
            // the bullet manager, while 4 to 6 and 41 also take the enemy manager. The plug codes
            // take neither manager, and both tank plugs are given Color.White.
            switch (slot)
            {
                case 1:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonMachineGun(Core.Level.StaticBulletManager, position, speed, fixPos);
                    break;
                case 2:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannonLaser(Core.Level.StaticBulletManager, position, speed, fixPos);
                    break;
                case 3:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonPlasma(Core.Level.StaticBulletManager, position, speed, fixPos);
                    break;
                case 4:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonMissile(Core.Level.StaticEnemyManager, Core.Level.StaticBulletManager, position, speed, fixPos);
                    break;
                case 5:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonRockets(Core.Level.StaticEnemyManager, Core.Level.StaticBulletManager, position, speed, fixPos);
                    break;
                case 6:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonDiskThrower(Core.Level.StaticEnemyManager, Core.Level.StaticBulletManager, position, speed, fixPos);
                    break;

                case 11:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonMachineGunFlip(Core.Level.StaticBulletManager, position, speed, fixPos);
                    break;
                case 21:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonLaserFlip(Core.Level.StaticBulletManager, position, speed, fixPos);
                    break;
                case 31:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonPlasmaFlip(Core.Level.StaticBulletManager, position, speed, fixPos);
                    break;
                case 41:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonMissileFlip(Core.Level.StaticEnemyManager, Core.Level.StaticBulletManager, position, speed, fixPos);
                    break;

                    //Plugs case 50
                case 50:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugAntenna(position, speed, fixPos);
                    break;
                case 51:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugTank(position, speed, fixPos, Color.White);
                    break;
                case 52:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugPlata(position, speed, fixPos);
                    break;
                case 53:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugPumper(position, speed, fixPos);
                    break;
                case 54:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugSlider(position, speed, fixPos);
                    break;
                case 55:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugLab(position, speed, fixPos);
                    break;

                case 60:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugAntennaFlip(position, speed, fixPos);
                    break;
                case 61:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugTankFlip(position, speed, fixPos, Color.White);
                    break;
                case 62:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugPlataFlip(position, speed, fixPos);
                    break;
                case 63:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugPumperFlip(position, speed, fixPos);
                    break;
                case 64:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugSliderFlip(position, speed, fixPos);
                    break;
                case 65:
                    tmpEnemy = new Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugLabFlip(position, speed, fixPos);
                    break;
            }
            // Any code without a case, 0 included, leaves tmpEnemy null, so nothing is added and
            // no error is raised; slot 7 or 42, for example, does nothing.
            if (slot != 0 && tmpEnemy!=null)
                Core.Level.StaticEnemyManager.enemies.Add(tmpEnemy);
        }
    }
}
