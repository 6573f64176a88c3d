/*
 * Draws a labelled horizontal stat bar for a shop screen, with a bar fill proportional to a
 * per-level value against a maximum. The constructor fixes the screen position and the label
 * positions once. The draw methods then take a level index into the size array. Draw renders the
 * fill, a faint full-length backing, the numeric value and the labels. DrawText renders the same
 * without the fill, and DrawP renders only the fill in the given color.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject;
using GameTest.Utlities;
namespace GameTest.GameObject.Shop_Objects 
{
	public class Polosa
	{
        public Vector2 pos;
		Rectangle r=BasicLevelTexture.GetShop(BasicLevelTexture.Shop.RightPolosa1);
        Rectangle rn;
        Vector2 absolutePos, text1Pos, text2Pos;
        float max;
		public string text, text2;
        float textSize;
        public int[] size;
        public Polosa(int position, string text1, float max, int[] size, string text2 = "", float textSize = .9f, float addX1 = 0, float addX2=0)
		{
            // The returned rectangle is discarded; pos is read from GetLastPlacement on the next
            // line, so this lookup must come first.
            BasicLevelTexture.GetShop((BasicLevelTexture.Shop)(38 + 16 + position));
            pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
			absolutePos=pos+new Vector2(190, 5)*Game1.Scaler1600;
            if (text2 != "") 
            { 
                // Labels sit left of the bar, shifted by about 7 units per character. For example,
                // "Speed" at textSize .9 starts 45 + 5*7*.9 = 76.5 units left of pos before
                // scaling.
                text1Pos = pos + new Vector2(-45 - text1.Length*7 * textSize + addX1, 7) * Game1.Scaler1600; 
                text2Pos = pos + new Vector2(-45 - text2.Length*7 * textSize + addX2, 26) * Game1.Scaler1600;
            }
            else
            {
                text1Pos = pos + new Vector2(-45 - text1.Length*7 * textSize + addX1, 7) * Game1.Scaler1600;
                // When there is no second label, text2Pos is still computed but never drawn, since
                // every draw method skips an empty text2.
                text2Pos = pos + new Vector2(-45 - text2.Length*7 * textSize + addX2, 4) * Game1.Scaler1600;
            }
            this.max = max;
			this.text = text1;
            this.text2 = text2;
            this.size = size;
            this.textSize = textSize;
		}
        public void Draw(Color c, int lvl)
        {
            // The fill width is r.Width * size[lvl] / max, so width 200 with size 30 and max 60
            // gives 100. lvl must be a valid index into size.
            rn = r; rn.Width = (int)(r.Width * size[lvl] / max);
            // Both bar layers take their alpha from c, so fading the text fades the bar too; the
            // backing drawn next is a further quarter of that.
            Game1.spriteBatch.Draw(ShopScene.Shop2, pos, rn, ShopItem.defColor * (c.A / 255f),0,Vector2.Zero,Game1.Scaler1600,SpriteEffects.None,0);
            Game1.spriteBatch.Draw(ShopScene.Shop2, pos, r, ShopItem.defColor * (c.A / 255f)*.25f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.DrawString(Game1.xScale21, size[lvl].ToString(), absolutePos, c, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.DrawString(Game1.xScale21, text, text1Pos, c, 0, Vector2.Zero, Game1.Scaler1600*textSize, SpriteEffects.None, 0);
            if (text2 != "") Game1.spriteBatch.DrawString(Game1.xScale21, text2, text2Pos, c, 0, Vector2.Zero, Game1.Scaler1600*textSize, SpriteEffects.None, 0); 
        }
        public void DrawText(Color c, int lvl)
        {
            rn = r; rn.Width = (int)(r.Width * size[lvl] / max);
            Game1.spriteBatch.Draw(ShopScene.Shop2, pos, r, ShopItem.defColor * (c.A / 255f) * .25f, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.DrawString(Game1.xScale21, size[lvl].ToString(), absolutePos, c, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.DrawString(Game1.xScale21, text, text1Pos, c, 0, Vector2.Zero, Game1.Scaler1600 * textSize, SpriteEffects.None, 0);
            if (text2 != "") Game1.spriteBatch.DrawString(Game1.xScale21, text2, text2Pos, c, 0, Vector2.Zero, Game1.Scaler1600 * textSize, SpriteEffects.None, 0);
        }
        public void DrawP(Color c, int lvl)
        {
            rn = r; rn.Width = (int)(r.Width * size[lvl] / max);
            Game1.spriteBatch.Draw(ShopScene.Shop2, pos, rn, c, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }
	}
}
