/*
 * Press hazard that rises and falls on a Fader cycle and moves two narrow companion rectangles
 * with it. The constructor registers the companions as separate geometries in the enemy manager,
 * keeps their starting bounds, and shifts the press down by 0.7 of its scaled sprite height. Each
 * Update makes crash damage Death while the fader is in a hit phase. After base.Update it raises
 * the bound and the companions by distance times alpha and sets their heights to 30% plus 70%
 * times alpha of the originals. ActionOn stops the cycle.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.Core;
using GameTest.GameObject.Interface;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotPressF : Geometry
    {
        Fader pressF;
        Rectangle main;
        Rectangle glow;
        Rectangle cMain;
        Rectangle rectC;
        Rectangle rectL;
        Rectangle rectR;
        Vector2 cPos;
        Vector2 distance;
        Geometry left;
        Geometry right;
        Vector2 leftPos;
        Vector2 rightPos;

        public RobotPressF(Vector2 position, Vector2 speed, int pressSpeed, int wait, int waitFaded, int waitBefore, int deathSpeed)
            : base(position, speed, 0, 0, 0)
        {
            // The companions are 5 by 100 rectangles added to the manager's geometry list; rectL
            // and rectR keep their starting bounds as the full-height reference.
            left = new OnlyRect(position, Vector2.Zero, 5, 100);
            Level.StaticEnemyManager.geometries.Add(left);
            right = new OnlyRect(position, Vector2.Zero, 5, 100);
            Level.StaticEnemyManager.geometries.Add(right);
            rectL = left.BoundRectLeft;
            rectR = right.BoundRectLeft;
            // Companion offsets from the press position, in 1600 units.
            leftPos = new Vector2(10, 5)*Game1.Scaler1600;
            rightPos = new Vector2(205, 0) * Game1.Scaler1600;

            cMain = main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Press);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PressRect));
            
            midleRect = false;
            rightRect = false;

            // The travel distance is 0.8 of the unscaled sprite height, while the 0.7 shift below
            // is scaled by Scaler1600.
            distance = new Vector2(0, main.Height * 0.8f);
            pressF = new Fader();
            // Timings are converted from the arguments: pressSpeed 5 gives 0.0005, and wait 10
            // gives 1000.
            pressF.Start(pressSpeed / 10000f, true, wait * 100, waitFaded * 100,
                0, 1, deathSpeed / 10000f);
            pressF.waitPause = waitBefore * 100;

            RectsAdd();
            // The shift comes after RectsAdd; rectC keeps the unshifted full-height bound as the
            // height reference.
            this.position.Y += main.Height * 0.7f * Game1.Scaler1600;
            rectC = BoundRectLeft;
        }

        public override void Update(float miliseconds)
        {
            // The press is lethal only during the fader's hit and hit-wait phases.
            if (pressF.inHit || pressF.waitHit)
                damageCrash = Game1.CrashDamagePower.Death;
            else damageCrash = Game1.CrashDamagePower.Small;

            pressF.Update(miliseconds);

            if (start && !startFinish)
            {
                startFinish = true;
            }
            
            base.Update(miliseconds);

            // This is applied after base.Update; at alpha 1 the bound rises by the full
            // distance.Y.
            BoundRectLeft.Y -= (int)(distance.Y * pressF.Alpha);
            left.position = position + leftPos - distance * pressF.Alpha;
            right.position = position + rightPos- distance * pressF.Alpha;
            
            // Height is 30% at alpha 0 and 100% at alpha 1, e.g. a height of 200 at alpha 0.5
            // gives 60 + 70 = 130.
            main.Height = (int)(cMain.Height * 0.3f + cMain.Height * pressF.Alpha * 0.7f);
            BoundRectLeft.Height = (int)(rectC.Height * 0.3f + rectC.Height * pressF.Alpha * 0.7f);
            right.BoundRectLeft.Height = (int)(rectR.Height * 0.3f + rectR.Height * pressF.Alpha * 0.7f);
            left.BoundRectLeft.Height = (int)(rectL.Height * 0.3f + rectL.Height * pressF.Alpha * 0.7f);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The sprite is drawn flipped vertically and raised by the same offset as the bounds.
            spriteBatch.Draw(Level.levelShips, position - distance * pressF.Alpha, main, Color.White, 0.0f,
            Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0.0f);
            
            base.Draw(spriteBatch);
        }

        public override void InitOnMovement(float time, Vector2 delta)
        {
            // Replaces the travel distance with the gap between position and delta.
            distance = position - delta;
        }

        public override void ActionOn()
        {
            // This stops the cycle and sets damage to Small, but Update still sets Death while the
            // fader is in a hit phase.
            pressF.cycle = false;
            damageCrash = Game1.CrashDamagePower.Small;
        }
    }
}
