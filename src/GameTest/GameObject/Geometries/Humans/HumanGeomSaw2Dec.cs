/*
 * Builds a spinning saw decoration from seven atlas parts that form two gear sets turning at
 * different rates, with one part pulsing through a light fader. Its collision box is a shrunken,
 * shifted copy of gear 1's frame, and hit points are reset to a large value on every update. Parts
 * are drawn from the last index down to the first, then the base geometry draws.
 */
using System.Collections.Generic;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameTest.GameObject.Geometries.Humans
{
    class HumanGeomSaw2Dec : DestructableGeom
    {
        Texture2D texture;

        float Scale;

        float rotationSpeed1;
        float rotationSpeed2;

        List<ShipGears> Gears;

        float addScale;

        Color color;

        float oldHp;
        float dx, dy;
        float angle;
        Vector2 tempPos;

        float sparklesTimer2;
        float sparklesTimer;

        Fader fader = new Fader();

        Fader lightFader = new Fader();


        SpriteEffects eff = SpriteEffects.None;


        public HumanGeomSaw2Dec(Vector2 position, Vector2 speed, float rotation, float rotationSpeed, float addScale, Color color, float zspeed)
            : base(position, speed, 0, 0, 0)
        {

            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600 * addScale;
            this.addScale = addScale;

            // Darkens the tint by 50 per channel, e.g. (200,180,160) becomes (150,130,110); alpha
            // is forced to 255.
            this.color = new Color(color.R - 50, color.G - 50, color.B - 50, 255);
            zSpeed = zspeed;

            int c = 253;

            Gears = new List<ShipGears>();

            // Seven consecutive atlas entries starting at enum value c are loaded, each with its
            // scaled offset, origin and rotation read right after its lookup.
            for (int i = 0; i < 7; i++)
            {
                Gears.Add(new ShipGears());
                Gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + c));
                Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].color = this.color;
            }

            // Parts 2, 5 and 6 ignore the darkened tint and use white scaled by addScale, so they
            // fade as addScale drops below 1.
            Gears[2].color = Gears[5].color
                            = Gears[6].color
                            = Color.White * addScale;


            // Only parts 5 and 6 have their offsets turned by the rotation argument around the
            // saw's centre.
            Gears[5].position = Helper.RotateVector((double)rotation, Vector2.Zero, Gears[5].position);
            Gears[6].position = Helper.RotateVector((double)rotation, Vector2.Zero, Gears[6].position);
            Gears[0].source = new Rectangle(473, 416, 31, 31);
            Gears[0].position.X = 0;
            Gears[0].position.Y = 0;

            // The box is centred on gear 1's frame, shrunk to 65% by multiPlyRect, then moved 15
            // design units right and down.
            MainRect = new Rectangle(-Gears[1].source.Width / 2, -Gears[1].source.Height / 2, Gears[1].source.Width, Gears[1].source.Height);
            MainRect = Helper.multiPlyRect(MainRect, 0.65f);
            MainRect.X += (int)(15 * Game1.Scaler1600);
            MainRect.Y += (int)(15 * Game1.Scaler1600);


            BoundRectLeft = Helper.FixRect1600(MainRect);
            fliped = true;
            midleRect = false;
            rightRect = false;

            hpLeft = 99999f;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            eff = SpriteEffects.None;
            rotationSpeed1 = -0.008f * rotationSpeed;
            rotationSpeed2 = 0.00370f * rotationSpeed;

            lightFader.Start(0.0035f, true, 250f, 250f, 0.15f, 1f);

            RectsAdd();

            damageCrash = Game1.CrashDamagePower.Medium;

            this.position -= new Vector2(12f, 0f) * Game1.Scaler1600;
        }



        /// <summary>
        /// Hit points are restored before the base update, so damage from earlier frames never
        /// builds up.
        /// </summary>
        public override void Update(float miliseconds)
        {
            hpLeft = 99999f;

            fader.Update(miliseconds);



            // Parts 1 and 5 share one angle and parts 3, 4 and 6 another; the opposite-signed
            // factors spin the sets in opposite directions when rotationSpeed is positive. E.g.
            // rotationSpeed 1 over 16 ms turns gear 1 by -0.128 and gear 3 by about +0.059
            // radians.
            Gears[5].rotation = Gears[1].rotation = Gears[1].rotation + rotationSpeed1 * miliseconds * 1f;
            Gears[6].rotation = Gears[4].rotation = Gears[3].rotation = Gears[3].rotation + rotationSpeed2 * miliseconds * 1f;

            base.Update(miliseconds);
            oldHp = hpLeft;
           
        }

        public override void Draw(SpriteBatch spriteBatch)
        {

         

            // Drawing runs from index 6 down to 0, so gear 0 is submitted last.
            for (int i = Gears.Count -1; i >= 0; i--)
         
            {
                switch (i)
                {
                    // Part 3 alone is tinted by the light fader's alpha, giving the pulsing glow.
                    case 3:
                        Game1.spriteBatch.Draw(Level.levelGeometryTexture, position + Gears[i].position, Gears[i].source, Gears[i].color * lightFader.Alpha, Gears[i].rotation,
                        Gears[i].origin, Scale, SpriteEffects.None, 0f);
                        break;
                    default:

                    Game1.spriteBatch.Draw(Level.levelGeometryTexture, position + Gears[i].position, Gears[i].source, Gears[i].color, Gears[i].rotation,
                        Gears[i].origin, Scale, SpriteEffects.None, 0f);
                break;


 

                }

            }




            base.Draw(spriteBatch);



        }
    }
}
