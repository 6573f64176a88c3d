/*
 * Runs a crushing press. A fader moves the head down by a fraction of its travel, stretches its
 * texture and collision rectangle, and carries along two thin side rectangles, which are separate
 * OnlyRect geometries added to the static enemy manager. The crash damage is Death while the fader
 * reports inHit or waitHit, and Small otherwise. Update runs base.Update first, then rewrites
 * positions and heights each frame from full-size copies taken in the constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots {
    class RobotPress : Geometry {

        private Fader pressF;
        private Rectangle main;
        private Rectangle cMain;
        private Rectangle rectC;
        private Rectangle rectL;
        private Rectangle rectR;

        private Vector2 distance;
        private Geometry left;
        private Geometry right;
        private Vector2 leftPos;
        private Vector2 rightPos;

        public RobotPress(Vector2 position, Vector2 speed, int pressSpeed, int wait, int waitFaded, int waitBefore,int deathSpeed)
            : base(position, speed, 0, 0, 0) {

            damageCrash = Game1.CrashDamagePower.Death;

            //levi prik
            left = new OnlyRect(position, Vector2.Zero, 5, 100);
            Level.StaticEnemyManager.geometries.Add(left);
            //desni prik
            right = new OnlyRect(position, Vector2.Zero, 5, 100);
            Level.StaticEnemyManager.geometries.Add(right);

            rectL = left.BoundRectLeft;
            rectR = right.BoundRectLeft;

            leftPos = new Vector2(10, 5f) * Game1.Scaler1600;
            rightPos = new Vector2(205, 0) * Game1.Scaler1600;

            cMain = main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Press);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PressRect));
            midleRect = false;
            rightRect = false;

            //pomnozis distance s timerom za deltu
            distance = new Vector2(0, main.Height * 0.8f);

            pressF = new Fader();
            // Integer settings are scaled here: a pressSpeed of 5 gives 0.0005, a wait of 20 gives
            // 2000, and a waitBefore of 20 likewise gives a waitPause of 2000.
            pressF.Start(pressSpeed / 10000f, true, wait * 100f, waitFaded * 100f, 0, 1, deathSpeed/10000f);
            pressF.waitPause = waitBefore * 100f;

            //za strejat
            RectsAdd();

            // Taken after RectsAdd, this is the full-size base for the height scaling in Update.
            rectC = BoundRectLeft;
        }

        public override void Update(float miliseconds) {
            pressF.Update(miliseconds);

            if (pressF.inHit || pressF.waitHit) damageCrash = Game1.CrashDamagePower.Death;
            else damageCrash = Game1.CrashDamagePower.Small;

            if (start && !startFinish) {
                startFinish = true;
            }

            base.Update(miliseconds);
            left.position = position + leftPos + distance * pressF.Alpha;
            right.position = position + rightPos + distance * pressF.Alpha;

            BoundRectLeft.Y += (int)(distance.Y * pressF.Alpha);
            // Heights run from 30% of full size at Alpha 0 up to full size at Alpha 1: a base of
            // 100 at Alpha 0.5 gives 30 + 35 = 65.
            main.Height = (int)(cMain.Height*0.3f + cMain.Height * pressF.Alpha*0.7f);
            BoundRectLeft.Height = (int)(rectC.Height * 0.3f + rectC.Height * pressF.Alpha * 0.7f);
            right.BoundRectLeft.Height = (int)(rectR.Height * 0.3f + rectR.Height * pressF.Alpha * 0.7f);
            left.BoundRectLeft.Height = (int)(rectL.Height * 0.3f + rectL.Height * pressF.Alpha * 0.7f);
        }

        public override void Draw(SpriteBatch spriteBatch) {
            spriteBatch.Draw(Level.levelShips, position + distance * pressF.Alpha, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }

        public override void InitOnMovement(float time, Vector2 delta) {
            // Replaces the travel vector with the offset from position to delta: a position of
            // (100, 50) and a delta of (100, 300) give (0, 250).
            distance = -(position - delta);
        }

        /// <summary>
        /// Update recomputes damageCrash from the fader every frame, so this Small holds only until
        /// then; clearing cycle is the lasting effect.
        /// </summary>
        public override void ActionOn() {
            damageCrash = Game1.CrashDamagePower.Small;
            pressF.cycle = false;
        }

        public override void ActionOff() {
            base.ActionOff();
        }
    }
}
