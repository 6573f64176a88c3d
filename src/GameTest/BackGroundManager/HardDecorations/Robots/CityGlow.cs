/*
 * Draws one stretched glow sprite as a static background decoration whose look is fixed at
 * construction. The type number picks the source rectangle, texture, opacity, scale and draw pass.
 * The night flag is read once to darken the tint. DrawBeforeGamePlay and DrawBtm issue the same
 * sprite call, each gated by its own flag. Each type enables exactly one of the two passes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class CityGlow : HardDecoration
    {

        Rectangle main;
        Vector2 origin;
        Vector2 ScaleV;
        float alpher;
        Texture2D texture;
        /// <summary>
        /// btm starts true and is cleared only by the types that move to the before-gameplay pass.
        /// </summary>
        bool btm, mid, top;
        bool beforeGameplay;


        Color cpp;
        public CityGlow(Vector2 pos, int type)
            : base(pos, Vector2.Zero, 0)
        {
            btm = true;
           

            this.zSpeed = 0;
            // By default the narrow source strip is widened 50 times horizontally. For example,
            // type 0's 40-pixel strip covers 2000 scaled units.
            ScaleV = new Vector2(50, 1) * Game1.Scaler1600;
            texture = Level.Gradient;
            // A type outside 0-7 keeps an empty source rectangle and alpher 0, so DrawBtm draws it
            // fully transparent.
            switch (type)
            {
                case 0:
                    main = new Rectangle(53, 0, 40, 647);
                    alpher = 1;
                    break;
                case 1:
                    main = new Rectangle(0, 0, 45, 900);
                    alpher = 0.75f;
                    break;
                case 2:
                    main = new Rectangle(2021, 21, 15, 548);
                    ScaleV = new Vector2(150, 1) * Game1.Scaler1600;
                    alpher = 0.75f;
                    texture = Level.mine1;
                    break;
                case 3:
                    main = new Rectangle(59, 811, 26, 21);
                    alpher = 0.3f;
                    ScaleV = new Vector2(150, 90) * Game1.Scaler1600;
                    btm = false;
                    beforeGameplay = true;
                    break;
                case 4:
                    main = new Rectangle(59, 811, 26, 21);
                    alpher = 0.15f;
                    ScaleV = new Vector2(150, 90) * Game1.Scaler1600;
                    btm = false;
                    beforeGameplay = true;
                    break;
                case 5:
                    main = new Rectangle(59, 811, 26, 21);
                    alpher = 0.85f;
                    ScaleV = new Vector2(150, 90) * Game1.Scaler1600;
                    btm = false;
                    beforeGameplay = true;
                    break;
                case 6:
                    main = new Rectangle(59, 811, 26, 21);
                    alpher = 0.85f;
                    ScaleV = new Vector2(150, 90) * Game1.Scaler1600;
                    break;
                case 7:
                    main = new Rectangle(59, 811, 26, 21);
                    alpher = 0.55f;
                    ScaleV = new Vector2(150, 90) * Game1.Scaler1600;
                    btm = false;
                    beforeGameplay = true;
                    break;
            }
            // With a bottom-left origin the sprite hangs upward from position, and ScaleV.Y
            // stretches it upward. For example, types 3-7 reach 21 x 90 = 1890 scaled units above
            // position.
            origin = new Vector2(0, main.Height);
            cpp = Color.White;
            // Night is sampled only here, so the tint does not follow later changes. Multiplying
            // by alpher at draw time scales every channel, so at night type 1 draws with (45, 45,
            // 45, 191).
            if (Core.Level.night)
                cpp = new Color(60, 60, 60, 255);
        }


        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void DrawBeforeGamePlay()
        {
            if(beforeGameplay)
            {
                Game1.spriteBatch.Draw(texture, position, main, cpp * alpher, 0, origin, ScaleV, SpriteEffects.None, 0);
            }
        }
        public override void DrawBtm()
        {
            if (btm)
            {
                Game1.spriteBatch.Draw(texture, position, main, cpp * alpher, 0, origin, ScaleV, SpriteEffects.None, 0);
            }
        }
    }
}
