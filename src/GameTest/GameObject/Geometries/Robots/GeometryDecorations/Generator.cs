/*
 * Draws an animated generator decoration from three sprite-sheet regions: a fixed body, a glow
 * whose alpha a Fader pulses, and a rotor spun around its own origin. The constructor looks up
 * each region and its offset, scales the offsets, and picks the spin speed from the type. Update
 * advances the angle and the fader by the elapsed milliseconds, and Draw stacks body, glow and
 * rotor at the decoration's position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots.GeometryDecorations
{
    class Generator : BasicGeometryDecoration
    {
        Rectangle main;
        Rectangle rotor;
        Rectangle glow;
        Vector2 rotorPos;
        Vector2 rotorOrigin;
        Vector2 glowPos;
        Fader glowFader;

        /// <summary>
        /// A field initializer runs before the constructor, so each generator starts at the angle
        /// Helper.Rand returns and separate generators do not turn in step.
        /// </summary>
        float rotorRotatio = Helper.Rand(0,5);
        float rotorVelRot = 0.0005f;
        
        public Generator(Vector2 position, float scale, int type = 0)
            : base(position, scale, type)
        {
            main = (BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GGeneratorMain));
            rotor = (BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GGeneratorRotor));
            // The origin and placement are read right after the rotor lookup, so they describe
            // that region. The origin stays unscaled because SpriteBatch takes it in
            // source-rectangle pixels.
            rotorOrigin = BasicLevelTexture.GetLastOrigin;
            rotorPos = BasicLevelTexture.GetLastPlacement * this.scale;
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GGeneratorLights);
            glowPos = BasicLevelTexture.GetLastPlacement * this.scale;
            glowFader = new Fader();
           
            glowFader.Start(0.01f, true,500,500,0.5f,1);
           
            // Types 0 to 7 give paired speeds in radians per millisecond, positive for even types
            // and negative for odd ones. For example, type 4 turns 0.003 × 1000 = 3 radians per
            // second. Any other type keeps the 0.0005 default.
            switch (type)
            {
                case 0:
                    rotorVelRot = 0.0005f;
                    break;
                case 1:
                    rotorVelRot = -0.0005f;
                    break;
                case 2:
                    rotorVelRot = 0.001f;
                    break;
                case 3:
                    rotorVelRot = -0.001f;
                    break;
                case 4:
                    rotorVelRot = 0.003f;
                    break;
                case 5:
                    rotorVelRot = -0.003f;
                    break;
                case 6:
                    rotorVelRot = 0.006f;
                    break;
                case 7:
                    rotorVelRot = -0.006f;
                    break;
            }
        }
        public override void Update(float miliseconds, Vector2 offset)
        {
            
            base.Update(miliseconds,offset);
            // The angle grows by speed times elapsed time. A 16 ms frame at type 2 adds 0.016
            // radians.
            rotorRotatio += rotorVelRot * miliseconds;
           
           glowFader.Update(miliseconds);

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPos + position, glow,Color.White * glowFader.Alpha, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            // The rotor is drawn last so it lies over the body and glow, turning around
            // rotorOrigin placed at rotorPos.
            spriteBatch.Draw(Level.levelShips, rotorPos + position, rotor, Color.White,rotorRotatio, rotorOrigin, scale, SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }
    }
}
