/*
 * Draws a single 886×974 region of the earth texture as a slowly moving background piece with
 * zSpeed 0.01, in the same way for the sun-mask and bottom passes.
 */
namespace GameTest.BackGroundManager.HardDecorations.Robots {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    class Earth : HardDecoration {
        Rectangle main;
        float scale;
        public Earth(Vector2 pos) : base(pos, Vector2.Zero, 0) {
            zSpeed = 0.01f;
            // Levels 21 and 1021 draw the earth at full Scaler1600; every other level draws it at
            // 80%, e.g. 0.8 with a scaler of 1.
            if (GameTest.GameObject.Player.PlayerVariables.currentLvl == 21 || GameTest.GameObject.Player.PlayerVariables.currentLvl == 1021) scale = Game1.Scaler1600;
            else scale = Game1.Scaler1600 * 0.8f;
            main = new Rectangle(0, 0, 886, 974);
        }

        public override void Update(float miliseconds) {
            base.Update(miliseconds);
        }

        public override void DrawSunMask() {
            Game1.spriteBatch.Draw(GameTest.Core.Level.earthTexture, position, main, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
        }

        public override void DrawBtm() {
            Game1.spriteBatch.Draw(GameTest.Core.Level.earthTexture, position, main, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
        }
    }
}
