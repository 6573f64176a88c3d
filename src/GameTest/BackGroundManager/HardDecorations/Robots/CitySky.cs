/*
 * Draws one of four fixed regions of the city-sky texture as a background decoration that keeps a
 * fixed depth, since zSpeed is forced to 0. The constructor picks the region by subType, and the
 * sun-mask pass reuses DrawBtm, so both passes draw the same sprite under the same position check.
 */
namespace GameTest.BackGroundManager.HardDecorations.Robots {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using GameTest.GameObject.Enemy.ComplexEnemies;
    using GameTest.GameObject.Interface;
    using GameTest.Utlities;

    class CitySky : HardDecoration{
        Rectangle main;
        public CitySky(Vector2 pos, int subType, int zsp) : base(pos, Vector2.Zero, 0) {
            zSpeed = 0;
            // Only subTypes 0 to 3 assign main; any other value leaves it at its default
            // rectangle.
            switch (subType) {
                case 0:
                    main = Helper.FixFlickRect(new Rectangle(0, 0, 525, 149));
                    break;
                case 1:
                    main = Helper.FixFlickRect(new Rectangle(0, 166, 578, 184));
                    break;
                case 2:
                    main = Helper.FixFlickRect(new Rectangle(544, 10, 285, 139));
                    break;
                case 3:
                    main = Helper.FixFlickRect(new Rectangle(590, 181, 279, 130));
                    break;
            }
        }

        public override void Update(float miliseconds) {
            base.Update(miliseconds);
        }

        public override void DrawSunMask() {
            DrawBtm();
        }

        public override void DrawBtm() {
            // Drawing stops once X reaches 1700 × Scaler1600; with a scaler of 0.8 that is x =
            // 1360.
            if(position.X<1700*Game1.Scaler1600)
            Game1.spriteBatch.Draw(GameTest.Core.Level.CitySkyTexture, position , main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }
    }
}
