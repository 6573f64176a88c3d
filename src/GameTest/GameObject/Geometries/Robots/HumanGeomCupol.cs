/*
 * Defines a dome that opens once it appears on screen. Start arms two faders with delays, and
 * Update advances them. Update also turns the dome by up to about a quarter turn, passes the
 * opposite angle to the HumanGeomCupol2 lid it created, and spawns a gatling cannon once the
 * opening passes a threshold. The dome's outline is made of twenty OnlyRect colliders added to the
 * level's geometry list, and they sink and shrink while the rotation is fading. Draw slides the
 * table sprite down and crops the dome sprite as it turns.
 */
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomCupol : Geometries.Robots.GeometryDecorations.Robots.Big.DestructableGeom
    {

        Microsoft.Xna.Framework.Graphics.Texture2D texture;
        float Scale;
        Fader stolikiFader = new Fader();
        Fader rotationFader = new Fader();
        Rectangle stoliki;
        Vector2 stolikiPos;
        Vector2 stolikiDif;
        bool firstTime = true;
        Vector2 corr;
        /// <summary>
        /// Downward speed of the colliders per millisecond, scaled to the 1600 layout.
        /// </summary>
        float dy = 0.05f * Game1.Scaler1600;
        Vector2 origin;
        float rotation;
        HumanGeomCupol2 cupol2;
        Rectangle sourceDef;
        Vector2 posDef;
        Vector2 defOrigin;
        OnlyRect[] rects;
        bool gun;
        /// <summary>
        /// Spawn offset of the cannon from the dome's position.
        /// </summary>
        Vector2 gunpos = new Vector2(100, 100) * Game1.Scaler1600;
    
        bool st;
        /// <summary>
        /// Extra delay added to both fader pauses in Start.
        /// </summary>
        float startTime = 4000;

        public HumanGeomCupol(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Core.Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;
            rects = new OnlyRect[20];
            sourceDef= sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.kypol1);
            stoliki = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.kypolStoliki);
            stolikiPos = BasicLevelTexture.GetLastPlacement *Game1.Scaler1600;
            stolikiDif = new Vector2(0, 50) * Game1.Scaler1600;

            this.BoundRectLeft = Utlities.Helper.FixRect1600(new Rectangle(45, 25, 0, 0));

            // This local origin hides the origin field, which is set further down through
            // this.origin.
            Vector2 origin;
            // The first ten colliders, 10 units apart in x, grow in height from 5 to 86 while
            // their top rises 9 scaled units per step, tracing the left slope. The next ten shrink
            // from 100 to 19 for the right slope.
            for (int i = 0; i < 10; i++)
            {
                origin.X = i * 10;
                origin.Y = -i * 9 * Game1.Scaler1600 + sourceDef.Height * Game1.Scaler1600 - 11 * Game1.Scaler1600;

                rects[i] = new OnlyRect(position + origin, Vector2.Zero, 10, 5 + i * 9);
                Core.Level.StaticEnemyManager.geometries.Add(rects[i]);
            }
            for (int i = 10; i < 20; i++)
            {
                origin.X = i * 10;
                origin.Y = (i - 10) * 9 * Game1.Scaler1600- 11 * Game1.Scaler1600;

                rects[i] = new OnlyRect(position + origin, Vector2.Zero, 10, 100 - (i - 10) * 9);
                Core.Level.StaticEnemyManager.geometries.Add(rects[i]);
            }

            // The dome pivots on its bottom-right corner, and defOrigin keeps that unscaled size
            // for the draw position.
            this.origin.X = this.sourceMain.Width;
            this.origin.Y = this.sourceMain.Height;
            defOrigin = this.origin;
            this.midleRect = false;
            this.rightRect = false;
            this.leftRect = false;

            hpLeft = 150000;
            // source is not read; the call sets up GetLastPlacement so the lid is placed at
            // kypol2's offset.
            Rectangle source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.kypol2);
            cupol2 = new HumanGeomCupol2(position + BasicLevelTexture.GetLastPlacement * Game1.Scaler1600, speed, 0, 0, 0);
            Core.Level.StaticEnemyManager.geometries.Add(cupol2);
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            // Start does its work only the first time the dome is on screen.
            if (IsOnScreen)
                Start();

            
            // The gun flag makes the cannon spawn only once, as soon as the rotation fader passes
            // 0.1.
            if (rotationFader.Alpha > 0.1f && !gun)
            {
                Core.Level.StaticEnemyManager.enemies.Add(new Enemy.GalaxyShips.Humans.HumanCannons.HumanCannonGatling(Core.Level.StaticBulletManager,
                    position + gunpos,
                    Vector2.Zero,  false, 0, true, -0.1f, 0.7f,true));
                gun = true;
            }

            // Only while the rotation is between closed and open do the colliders move down by dy
            // per millisecond and lose 2.5% of their height per update, truncated: 100 becomes 97,
            // then 94. This depends on the number of updates, not on elapsed time.
            if (rotationFader.Alpha != 1 && rotationFader.Alpha != 0)
                for (int i = 0; i < rects.Length; i++)
                {
                    rects[i].position.Y += dy * miliseconds;
                    rects[i].BoundRectLeft.Height = (int)(rects[i].BoundRectLeft.Height * 0.975f);
                }


            stolikiFader.Update(miliseconds);
            rotationFader.Update(miliseconds);
            base.Update(miliseconds);
            // rotation runs from 0 to -1.57 radians, about a quarter turn, as the fader alpha goes
            // from 0 to 1. The lid receives the opposite sign.
            rotation = (-1.57f) * rotationFader.Alpha;
            cupol2.SetRotation(-rotation);
        }

        private void Start()
        {
            // The st flag makes the faders start only once. With the default startTime, the
            // rotation pause (5850) is 350 longer than the table pause (5500).
            if (!st)
            {
                st = true;
                stolikiFader.Start(0.001f);
                stolikiFader.waitPause = 1500 + startTime;
                rotationFader.Start(0.0005f);
                rotationFader.waitPause = 1850 + startTime;
            }
        }

        /// <summary>
        /// Left empty, so the dome has no explosion behaviour.
        /// </summary>
        protected override void ExplodeLeft()
        {
        }

        public override void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch)
        {
            // The dome sprite is cropped as it turns: width = default × (1 + rotation / 2), so a
            // default width of 100 shrinks to 21 at -1.57. The origin follows the new right edge.
            sourceMain.Width = (int)(sourceDef.Width + sourceDef.Width * rotation / 2);
            origin.X = sourceMain.Width;

            // The table sprite slides down by up to 50 scaled units as its fader rises.
            spriteBatch.Draw(texture, position + stolikiDif * stolikiFader.Alpha + stolikiPos, stoliki,
             Color.White, 0,
             Vector2.Zero, Scale, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);


            spriteBatch.Draw(texture, position + defOrigin * Game1.Scaler1600 + corr, sourceMain,
              Color.White, rotation,
              origin, Scale, Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally, 0);



            base.Draw(spriteBatch);
        }

    }
}
