/*
 * A button tied, by its number, to one gate of the current core boss. A hit while the core's
 * timerStop has run out starts that gate's fader and the button's own alpher. The red and green
 * sphere decorations cross-fade in DrawSphere from an alpha supplied by the caller. Update keeps
 * alpher in step with the gate, fading it out once the gate leaves its hit phase, and moves the
 * button with speed, offset2 and level scroll.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.Core;

using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;

using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class CoreBossButton : RobotBaseCannon
    {
        Vector2 posRect;
        int number;

        public Fader alpher;

        BackGroundManager.HardDecorations.Robots.CoreBossSphereButton red;
        BackGroundManager.HardDecorations.Robots.CoreBossSphereButton green;

        Vector2 spherePos;

        float lastHealth;

        public CoreBossButton(int number, Vector2 setposition)
            : base(Level.StaticBulletManager, setposition, Vector2.Zero, 0, false)
        {
            // spherePos is still zero here. Update gives both spheres the button's position every
            // frame.
            red = new GameTest.BackGroundManager.HardDecorations.Robots.CoreBossSphereButton(spherePos, true);
            green = new GameTest.BackGroundManager.HardDecorations.Robots.CoreBossSphereButton(spherePos, false);

            this.number = number;

            texture = Level.levelShips;

            // Scale is taken relative to a window 1600 wide.
            Scale *= Game1.windowWidth / 1600f;            

            #region Visual Additions        
            posRect = new Vector2(20, 20) * Game1.Scaler1600;

            drawLevel = 3;
            #endregion

            // An 80×80 box at a width of 1600. Update places it posRect from position.
            boundRect = Helper.FixRect1600(new Rectangle(0, 0, 80, 80));

            // Moves the button up by its hitbox height.
            position -= new Vector2(0, boundRect.Height);

            isGeometryCollisioned = false;

            // Huge health, so damage does not plausibly destroy the button.
            Health = 6.5e7f;

            alpher = new Fader();
        }


        public override void AdditionalHit()
        {
            // Hits are ignored while the core's timerStop is above 0.
            if (GameTest.GameObject.Bosses.SawBoss.CoreBoss.lastCore.core.timerStop <= 0)
            {
                // The gate fader restarts only if it is not already in its hit phase, so repeated
                // hits don't reset it.
                if (!GameTest.GameObject.Bosses.SawBoss.CoreBoss.lastCore.core.gateFader[number].inHit)                
                    GameTest.GameObject.Bosses.SawBoss.CoreBoss.lastCore.core.gateFader[number].Start(0.002f, false, 1500);

                alpher.StartNoChangeSpeedIfInHit(0.003f, false, 1500);

                // The door sound plays only while the gate is almost closed (alpha under 0.1), not
                // on hits to a gate that is already open.
                if (GameTest.GameObject.Bosses.SawBoss.CoreBoss.lastCore.core.gateFader[number].Alpha < 0.1f)
                    GameTest.AudioPlayer.AudioManager.Play("sfx_env_door_open");

                base.AdditionalHit();
            }
        }
        

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            float miliSeconds = dts * 1000;

            alpher.Update(miliSeconds);

            red.Update(miliSeconds, position);
            green.Update(miliSeconds, position);

            // While the gate is fully open, alpher.hitTimer is held at -30 every frame. Once the
            // gate's outHit is set and alpher is full, alpher fades out over 500.
            if (GameTest.GameObject.Bosses.SawBoss.CoreBoss.lastCore.core.gateFader[number].Alpha == 1)
                alpher.hitTimer = -30;
            else
                if (GameTest.GameObject.Bosses.SawBoss.CoreBoss.lastCore.core.gateFader[number].outHit)
                    if (alpher.Alpha == 1)
                    alpher.FadeOut(500);

            base.Update(dts, playerPosition, playerSpeed);


            if (startState)
            {
                startState = false;
            }
            
            // Moves by speed plus offset2, plus the level scroll when geom is set. The hitbox
            // follows at posRect.
            offset = speed * dts;

            offset += offset2;

            if (geom)
                offset.X += Level.additionalOffset;

            position += offset;
            boundRect.X = (int)(posRect.X + position.X);
            boundRect.Y = (int)(posRect.Y + position.Y);

        }



        public override void Draw(SpriteBatch spriteBatch)
        {
         }

        /// <summary>
        /// Cross-fades the spheres. For example, an alpha of 0.25 draws red at 0.75 and green at
        /// 0.25.
        /// </summary>
        public void DrawSphere(float alpha)
        {
            red.Draw(1f - alpha);
            green.Draw(alpha);
        }

        public override void DieLeft()
        {
            // Marks the button dead before the base handling runs.
            IsAlive = false;
            base.DieLeft();
        }

    }
}
