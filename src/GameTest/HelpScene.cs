/*
 * Builds a scene out of two image components, with the back texture added before the front one.
 */
using Microsoft.Xna.Framework;
using GameTest.Core;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest
{
    public class HelpScene : GameScene
    {
        public HelpScene(Game game, Texture2D textureBack, Texture2D textureFront) : base(game)
        {
            Components.Add(new ImageComponent(game, textureBack));
            Components.Add(new ImageComponent(game, textureFront));
        }
    }
}
