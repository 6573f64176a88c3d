/*
 * Draws a long rotated background rail and, when a wagon delay is given, spawns small decorative
 * wagons that ride along it. The constructor derives the depth tint, scale and wagon velocity from
 * the layer and speed arguments, and places a spawn point at the rail's upstream end. Update
 * drives GeomUpdate, which spawns wagons on a timer, updates them, tracks whether they are visible
 * and removes them once they pass a doubled border. Draw paints the rail first and its wagons over
 * it. HumanLulkaBackDecoration is one wagon kind: it picks a random sprite variant and draws an
 * optional shadow beneath it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.Utlities;
using Game1 = GameTest.Game1;

using GameTest.Core;
using GameTest.GameObject.Geometries.Humans;

namespace GameTest.GameObject.Geometries.Robots
{
    class BackRail : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;


        Vector2 origin;


        /// <summary>
        /// Wagons owned by this rail; they are updated, drawn and removed only here.
        /// </summary>
        List<Geometry> geometries = new List<Geometry>(100);

        float rotation;
        float addSpeed;
        Vector2 vagonSpeed;
        Vector2 spawnPoint;
        float vagonsDelay;
        float spawnTimer;
        bool spawnAble;
        float addScale;

        int layer;

        int type;
        Color color;

        HumanLulkaBackDecoration humanGeomLulkaBack;
        HumanGeomSaw2Dec humanGeomSaw2Dec;


        public BackRail(Vector2 position, Vector2 speed, int rotation, int addSpeed, int type, int layer, int scale,
            int delayVagons)
            : base(position, speed, 0, 0, 0)
        {
            this.rotation = rotation;
            this.addSpeed = addSpeed;
            this.addScale = scale / 100f;
            this.layer = layer;
            this.type = type;
            color = Color.White;
            // Layers 0 to 3 map to depth factors 0.6 to 0.9; any other layer leaves zSpeed at
            // whatever the base constructor set.
            switch (layer)
            {
                case 0:
                    zSpeed = 0.6f;
                    break;
                case 1:
                    zSpeed = 0.7f;
                    break;
                case 2:
                    zSpeed = 0.8f;
                    break;
                case 3:
                    zSpeed = 0.9f;
                    break;
            }
            // Darkens the tint with depth: layer 2 gives 0.8 * 0.7 = 0.56, so white becomes about
            // 143 per channel. The multiply also scales alpha, so alpha is set back to 255 to keep
            // the rail opaque.
            color *= zSpeed * 0.7f;


            color.A = 255;

            // Sprite scale shrinks with depth, then the depth factor itself is reduced for use as
            // the movement factor; for example, scale 100 on layer 0 gives addScale 0.6 and zSpeed
            // 0.36 before the AddSpeedKoef multiplier.
            addScale *= zSpeed;
            zSpeed *= 0.6f;

            zSpeed *= HumanGeomBackRailFront.AddSpeedKoef;

            texture = Level.levelBackGeometryTexture;
            Scale = Game1.Scaler1600 * addScale;

            // Base wagon velocity points along +Y and is turned by the rail's rotation, which is
            // still in degrees at this point; a negative addSpeed reverses the velocity.
            vagonSpeed = new Vector2(0, 0.01f) * Game1.Scaler1600 * addSpeed;


            if (rotation != 0) vagonSpeed = Helper.RotateVector(Vector2.Zero, vagonSpeed, -rotation);



            // Wagons spawn only when delayVagons is positive; otherwise spawnAble stays false and
            // GeomUpdate does nothing. The delay uses integer arithmetic and shrinks as speed
            // grows: delayVagons 3 and addSpeed 4 give 120000 / 4 = 30000 ms between wagons.
            if (delayVagons > 0)
            {
                vagonsDelay = delayVagons * 40000 / Math.Abs(addSpeed);
                spawnAble = true; 
            }


            sourceMain = new Rectangle(851, 11, 156, 1915);



            // The origin is the rail's centre, computed before the region is padded by one pixel
            // on every side.
            origin = new Vector2(sourceMain.Width / 2, sourceMain.Height / 2);
            sourceMain.X--;
            sourceMain.Y--;
            sourceMain.Width += 2;
            sourceMain.Height += 2;
            
            
            // Shifts position by the scaled half-size, so the constructor's position argument acts
            // as the top-left of the unrotated rail while drawing rotates about its centre.
            this.position += origin * Scale;

            
            // The spawn offset is half the rail length along its axis. It is scaled by Scaler1600
            // only, not by the layer scale, and is then rotated like the wagon velocity.
            spawnPoint.X = 0;
            spawnPoint.Y = origin.Y * Game1.Scaler1600;

            spawnPoint = Helper.RotateVector(Vector2.Zero, spawnPoint, -rotation);

            // Flipping by the sign of the speed keeps position - spawnPoint on the end the wagons
            // move away from, because vagonSpeed carries the same sign.
            if (addSpeed < 0) spawnPoint *= -1;


            leftRect = false;
            midleRect = false;
            rightRect = false;

            // Converted to radians only now, for SpriteBatch.Draw, after the degree value was used
            // for vagonSpeed and spawnPoint.
            this.rotation = (float)Helper.DegreeToRadians(rotation);
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);

            GeomUpdate(miliseconds);
        }

        /// <summary>
        /// Runs only for rails with spawning enabled. Each call advances the spawn timer, then
        /// updates every wagon, refreshes its on-screen flag and removes it when it is finished or
        /// far off screen.
        /// </summary>
        private void GeomUpdate(float miliseconds)
        {
            if (spawnAble)
            {
                spawnTimer += miliseconds;
                // The timer resets to zero rather than subtracting the delay, so time left over
                // from the frame is dropped.
                if (spawnTimer > vagonsDelay)
                {
                    spawnTimer = 0;
                    CreateDecoVag();
                }


                for (int a = 0; a < geometries.Count; a++)
                {
                    geometries[a].Update(miliseconds);

                    if (
                        geometries[a].BoundRectLeft.X + geometries[a].allRectWidth > Game1.Left
                        && geometries[a].BoundRectLeft.Left < Game1.Right && geometries[a].BoundRectLeft.Bottom > Game1.Top
                        && geometries[a].BoundRectLeft.Top < Game1.Bottom
                        )
                    {
                        // isUsed is set the first time a wagon is visible and is never cleared
                        // here; this arms the removal check below.
                        geometries[a].IsOnScreen = true;
                        geometries[a].isUsed = true;
                    }
                    else geometries[a].IsOnScreen = false;

                    // A wagon that has never been on screen is kept even when it lies outside the
                    // limits, so wagons spawned off screen survive until they scroll into view.
                    // Once used, a wagon is removed when flagged delete, when it is past twice the
                    // enemy manager's left or top border, or when it is past twice the screen
                    // width or height.
                    if (geometries[a].isUsed && (geometries[a].delete
                        || geometries[a].BoundRectLeft.Right < 2 * Level.StaticEnemyManager.LeftOutBorder
                        || geometries[a].BoundRectLeft.Left > 2 * Game1.Width
                        || geometries[a].BoundRectLeft.Bottom < 2 * Level.StaticEnemyManager.TopOutBorder
                        || geometries[a].BoundRectLeft.Top > 2 * Game1.Height
                        )
                    )
                    {
                        geometries[a].DieLeft();
                        // DieLeft runs before removal, and the index steps back so the element
                        // shifted into this slot is not skipped.
                        geometries.RemoveAt(a);
                        a--;
                    }
                }
            }
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            
            // The rail is drawn first, so the wagons drawn in the loop below appear on top of it.
            spriteBatch.Draw(texture, position, sourceMain, color, rotation, origin, Scale, spriteEffects, 0f);

            for (int a = 0; a < geometries.Count; a++)
            {
                geometries[a].Draw(Game1.spriteBatch);
            }
        }

        /// <summary>
        /// Spawns one wagon at the upstream end with the rail's velocity, tint and depth factor.
        /// Type 1 makes a swing decoration at 0.9 of the rail scale, type 2 makes a saw at 0.8, and
        /// any other type spawns nothing.
        /// </summary>
        private void CreateDecoVag()
        {
            switch (type)
            {
                case 1:
                    
                    humanGeomLulkaBack = new HumanLulkaBackDecoration(-spawnPoint + position, vagonSpeed, addScale * 0.9f, color, zSpeed);
                    geometries.Add(humanGeomLulkaBack);
                    break;
                case 2:

                    // The fourth argument is the sign of the wagon's vertical velocity (Abs(y) / y
                    // gives plus or minus 1) times a random factor between 0.9 and 1.1.
                    humanGeomSaw2Dec = new HumanGeomSaw2Dec(-spawnPoint + position, vagonSpeed, 0, 1f * (Math.Abs(vagonSpeed.Y) / vagonSpeed.Y) * Helper.Rand(0.9f, 1.1f),
                        addScale * 0.8f, color, zSpeed);
                    geometries.Add(humanGeomSaw2Dec);
                    break;
            }
        }
    }

    /// <summary>
    /// A single wagon: it picks one of several sprite regions at random, sets its draw origin and
    /// optional shadow, and draws tinted with the colour of the rail that spawned it.
    /// </summary>
    class HumanLulkaBackDecoration : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;

        Vector2 origin;

        Rectangle shadow;

        Color color = Color.White;

        Vector2 shadowPos;
        float scalerAdd = 1;
        Color cc;

        bool noShadow;



        public HumanLulkaBackDecoration(Vector2 position, Vector2 speed, float scale, Color cc, float zSpeed)
            : base(position, speed, 0, 0, 0)
        {
            this.cc = cc;

            texture = Level.levelBackGeometryTexture;
            Scale = Game1.Scaler1600 * scale;
            scalerAdd = scale;
            this.zSpeed = zSpeed;


            // The random value is truncated to an int. Cases 0 to 8 choose specific regions, and
            // any other value falls to the default, which repeats case 3's region and origin.
            switch ((int)Helper.Rand(0f, 11f))
            {
                case 0:
                    sourceMain = new Rectangle(373, 2, 116, 51);
                    origin.X = 60;
                    origin.Y = 10;
                    break;
                case 1:
                    sourceMain = new Rectangle(493, 2, 116, 51);
                    origin.X = 60;
                    origin.Y = 10;
                    break;
                case 2:
                    sourceMain = new Rectangle(614, 3, 116, 51);
                    origin.X = 60;
                    origin.Y = 10;
                    break;
                case 3:
                    sourceMain = new Rectangle(735, 81, 116, 51);
                    origin.X = 60;
                    origin.Y = 10;
                    break;
                case 4:
                    sourceMain = new Rectangle(440, 57, 116, 51);
                    origin.X = 60;
                    origin.Y = 10;
                    break;
                case 5:
                    sourceMain = new Rectangle(560, 57, 116, 51);
                    origin.X = 60;
                    origin.Y = 10.5f;
                    break;
                case 6:
                    sourceMain = new Rectangle(732, 2, 116, 75);
                    origin.X = 60;
                    origin.Y = 34f;
                    break;
                case 7:
                    sourceMain = new Rectangle(320, 62, 116, 68);
                    origin.X = 60;
                    origin.Y = 27f;
                    break;
                case 8:
                    sourceMain = new Rectangle(320, 4, 49, 51);
                    origin.X = 23;
                    origin.Y = 8f;
                    // This smaller variant is drawn without a shadow.
                    noShadow = true;
                    break;
                default:
                    sourceMain = new Rectangle(735, 81, 116, 51);
                    origin.X = 60;
                    origin.Y = 10;
                    break;
            }

            shadow = new Rectangle(445, 114, 100, 19);
            // The shadow offset is fixed in texture pixels and scaled along with the wagon.
            shadowPos = new Vector2(-50, 36) * Scale;

            // Pads the region by one pixel on every side after the origin was set, so the origin
            // is now measured from the padded corner.
            sourceMain.Y--;
            sourceMain.X--;
            sourceMain.Width += 2;
            sourceMain.Height += 2;


            MainRect = sourceMain;
            BoundRectLeft = Helper.multiPlyRect(BoundRectLeft, Scale);
            midleRect = false;
            rightRect = false;

            RectsAdd();
        }
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The shadow is drawn first, beneath the wagon, with its opacity scaled by the wagon's
            // scale factor.
            if (!noShadow) spriteBatch.Draw(texture, position + shadowPos, shadow, Color.White * scalerAdd, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            spriteBatch.Draw(texture, position, sourceMain, cc, 0f, origin, Scale, spriteEffects, 0f);
        }
    }
}
