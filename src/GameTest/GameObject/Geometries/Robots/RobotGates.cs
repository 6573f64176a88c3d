/*
 * Builds a gate geometry from a main sprite, a collision rectangle and a glow overlay whose alpha
 * pulses through a Fader. typeNumber1 picks the variant: 0 and 2 use a red glow with a faster
 * pulse, 1 and 3 swap in a green glow with half the pulse rate, and 2 and 3 also halve the sprite
 * and collision heights. It sets the gates flag, which SimpleTrigger checks to play the gate-open
 * sound. Update advances the fader before the base update.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotGates:Geometry
    {
        Fader faderLeft;
        Rectangle main,glow;
        Vector2 glowPos;
        bool stopRect;

        public RobotGates(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesMain);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesMain));
            // Only the scaled size of the atlas rectangle is kept. Its position is reset to the
            // local origin.
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            midleRect = false;
            rightRect = false;

            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesGlowRed);
            // Read right after the glow lookup so the placement belongs to that entry. The green
            // variant below keeps this same offset.
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            faderLeft = new Fader();

            gates = true;

            switch (typeNumber1)
            {
                case 0:
                case 2:
                    faderLeft.Start(.003f, true, 0);
                    // A random wait of 0 to 1000 keeps several gates from pulsing in step.
                    faderLeft.waitPause = Helper.Rand(0, 1000);
                    break;
                case 1:
                case 3:
                    glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesGlowGreen);
                    // The green glow pulses at .0015, half the red rate of .003.
                    faderLeft.Start(.0015f, true, 0);
                    faderLeft.waitPause = Helper.Rand(0, 1000);
                    break;
                
            }

            if (typeNumber1 == 2 || typeNumber1 == 3)
            {
                // Integer halving, so a height of 201 becomes 100. Sprite and bounds are cut by
                // the same rule.
                main.Height/=2;
                BoundRectLeft.Height/=2;
            }
            
            RectsAdd();
            
        }

        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);

                base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // The glow's alpha comes from the fader, applied as a multiplier on white.
            spriteBatch.Draw(Level.levelShips,glowPos+position, glow,
                Color.White*faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }

        public override void ActionOn()
        {
            base.ActionOn();
        }
    }
}
