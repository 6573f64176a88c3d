/*
 * Drives a rail that releases wagons along its length on a schedule: each update counts down the
 * first pause and, when it runs out, spawns the next wagon code from the list. Wagon codes pick a
 * saw, or a back cradle plus a gatling, laser or cargo front piece linked to it, all added to the
 * static enemy manager. The rail sprite is drawn centred, rotated by the angle given in degrees.
 */
using System.Collections.Generic;

using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomBackRailFront : DestructableGeom
    {

        Texture2D texture;

        float Scale;

        SpriteEffects spriteEffects = SpriteEffects.None;

        /// <summary>
        /// Static value copied into zSpeed at construction, so it must be set before a rail is
        /// created.
        /// </summary>
        public static float AddSpeedKoef;

        //vars

        Vector2 origin;


        float rotation;
        float addSpeed;


        List<float> pauses;

        List<int> vagons;

        Vector2 vagonSpeed;
        Vector2 spawnPoint;

        HumanGeomLulkaBack humanGeomLulkaBack;



        public HumanGeomBackRailFront(Vector2 position, Vector2 speed, int rotation, int addSpeed,
            List<int> vagons = null, List<float> pauses = null)
            : base(position, speed / 1000f, 0, 0, 0)
        {
            zSpeed = AddSpeedKoef;

            texture = Level.levelBackGeometryTexture;
            Scale = Game1.Scaler1600;

            this.rotation = rotation;
            this.addSpeed = addSpeed;

            // Wagons move along the rail's local Y axis, scaled by addSpeed and turned by the rail
            // angle; e.g. addSpeed 2 at Scaler1600 1 gives (0, 0.02) before rotation.
            vagonSpeed = new Vector2(0f, 0.01f) * Game1.Scaler1600 * addSpeed;
            if (rotation != 0) vagonSpeed = Helper.RotateVector(Vector2.Zero, vagonSpeed, -rotation);

            sourceMain = new Rectangle(9, 11, 223, 1192);

            origin = new Vector2(sourceMain.Width / 2, sourceMain.Height / 2);

            // The source rectangle is padded by one pixel on each side after the origin was taken
            // from the unpadded size.
            sourceMain.X -= 1;
            sourceMain.Y -= 1;
            sourceMain.Width += 2;
            sourceMain.Height += 2;

            // The given position is the top-left corner; adding the scaled origin turns it into
            // the centre used for drawing.
            this.position += origin * Game1.Scaler1600;

            spawnPoint.X = 0;
            spawnPoint.Y = origin.Y * Game1.Scaler1600;
            // Half the rail length, rotated with the rail and flipped for negative addSpeed, so
            // the spawn point at position minus spawnPoint lies at the end wagons move away from.
            spawnPoint = Helper.RotateVector(Vector2.Zero, spawnPoint, -rotation);

            if (addSpeed < 0) spawnPoint *= -1;


            this.vagons = vagons;
            this.pauses = pauses;
            leftRect = false;
            midleRect = false;
            rightRect = false;
            // The angle is kept in degrees for the vector rotations above and only converted to
            // radians here for drawing.
            this.rotation = (float)Helper.DegreeToRadians(rotation);

            RectsAdd();
        }




        public override void Update(float miliseconds)
        {

            // Only the first pause counts down; when it reaches zero it is removed and the next
            // wagon spawns, so pauses are consecutive gaps. Time spent below zero is not carried
            // into the next pause.
            if (pauses != null)
            if (pauses.Count > 0)
            {
                pauses[0] -= miliseconds;

                if (pauses[0] <= 0)
                {
                    pauses.RemoveAt(0);

                    if (vagons.Count > 0)
                    {
                        CreateVagon(vagons[0]);
                        vagons.RemoveAt(0);
                    }

                }
            }



            base.Update(miliseconds);

        }



        /// <summary>
        /// Code 8 spawns a saw only; codes 71 to 79 a gatling cradle, 2001 to 2999 a laser cradle,
        /// and any other code a cargo cradle, each paired with a back piece. All spawns get the
        /// wagon speed plus the rail's own speed.
        /// </summary>
        void CreateVagon(int who)
        {

            if (who == 8) Level.StaticEnemyManager.geometries.Add(new Humans.HumanGeomSaw2(-spawnPoint + this.position, vagonSpeed  + base.speed, 0f, 1f, 1f));
            else
            {
                humanGeomLulkaBack = new HumanGeomLulkaBack(-spawnPoint + this.position, vagonSpeed  + base.speed);
                Level.StaticEnemyManager.backGeometries.Add(humanGeomLulkaBack);

                if (who > 70 && who < 80)
                {
                    Level.StaticEnemyManager.geometries.Add(new HumanGatlingLulka(-spawnPoint + this.position, vagonSpeed + base.speed, who, false, humanGeomLulkaBack));
                }
                else if (who > 2000 && who < 3000)
                {
                    Level.StaticEnemyManager.geometries.Add(new HumanLaserLulka(-spawnPoint + this.position, vagonSpeed + base.speed, who, false, humanGeomLulkaBack));
                }
                else Level.StaticEnemyManager.geometries.Add(new HumanCargoLulka(-spawnPoint + this.position, vagonSpeed + base.speed, who, false, humanGeomLulkaBack));
            }
        }


        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
        }



        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, sourceMain, Color.White, rotation, origin, Scale, spriteEffects, 0f);

        }



    }







}
