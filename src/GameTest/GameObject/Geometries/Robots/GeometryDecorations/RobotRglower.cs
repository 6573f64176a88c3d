using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
namespace GameTest.GameObject.Geometries.Robots.GeometryDecorations {
    class RobotRglower : BasicGeometryDecoration {
        //The rectangles
        Rectangle main, glow;
        //Offset of the glow from the main part
        Vector2 glowPos;
        //Color for the lighting effect
        Color glowColor;

        Fader glowFader = new Fader();

        public RobotRglower(Vector2 position, float scale = 1, int type = 0) : base(position, scale, type) {
            //Get the textures
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GLighterMain);
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GLighterGlow);

            //Set the vector to the last placement in the texture
            glowPos = BasicLevelTexture.GetLastPlacement * this.scale;

            switch (type) {
                case 0: //Type 0 is the "normal"
                    glowFader.Start(0.001f, true, 500);
                    glowColor = new Color(50, 255, 255);
                    break;
                case 1: //Type 1 is the white glow
                    glowFader.Start(0.001f, true, 500);
                    glowColor = Color.White;
                    break;
                case 2: //Type 2 is the "damaged ones"
                    glowFader.Start(0.002f, true, 200);
                    glowColor = new Color(255, 80, 80);
                    break;
                case 3: //Type 3 is the damaged constant red
                    glowFader.Start(0.005f, true, 100);
                    glowColor = new Color(255, 80, 80);
                    break;
            }
        }

        public override void Update(float miliseconds, Vector2 offset) {
            base.Update(miliseconds, offset);

            glowFader.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch) {
            //Draw the main part and then the glow
            spriteBatch.Draw(
                Level.levelShips, position, main,
                Color.White, 0f, Vector2.Zero,
                scale, SpriteEffects.None, 0f);

            spriteBatch.Draw(
                Level.levelShips, position + glowPos, glow,
                glowColor * glowFader.Alpha, 0f, Vector2.Zero,
                scale, SpriteEffects.None, 0f);

            base.Draw(spriteBatch);
        }
    }
}
