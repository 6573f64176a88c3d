/*
 * Holds one menu text entry and draws it with a colour and scale that switch while selected is
 * set, faded by alpha; subclasses add behaviour through the empty Action1 and Action2 hooks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;
using Microsoft.Xna.Framework.Media;

namespace GameTest.GameObject.Interface
{
    class InterfaceItem
    {
        protected string text;

        protected Vector2 position;
        protected Vector2 origin;
        protected float size;
        protected Color color;
        protected Color selectedColor;

        protected float sizeSelected;
        protected SpriteFont font;
        public bool selected;
        public float alpha;

        public InterfaceItem(string text, Vector2 position, float size, Color color, Color selectedColor, float sizeSelected, SpriteFont font = null, float fontScale = 1)
        {
            this.text = text;
            if (font != null)
                this.font = font;
            else
                this.font = Game1.xScale24;
            this.size = size;
            this.color = color;
            this.selectedColor = selectedColor;
            this.sizeSelected = sizeSelected;
            this.position = position;
            // The origin estimates the text centre from 8 px per character and 15 px of height
            // times fontScale instead of measuring the font, e.g. "Play" at fontScale 1 gives (32,
            // 15).
            origin.X = fontScale * 8 * text.Length;
            origin.Y = fontScale * 15;
            // After these two lines the unselected colour is the selectedColor argument and the
            // selected colour is always RGB (104, 175, 255); the color argument is not drawn.
            this.color = selectedColor;
            this.selectedColor = new Color(104, 175, 255);
            alpha = 1;
        }

        public virtual void Draw()
        {
            if (!selected)
                Game1.spriteBatch.DrawString(font, text, position, color * alpha, 0f, origin, Game1.Scaler1600, SpriteEffects.None, 0);
            else
                Game1.spriteBatch.DrawString(font, text, position, selectedColor * alpha, 0f, origin, Game1.Scaler1600 * sizeSelected, SpriteEffects.None, 0);
        }

        public virtual void Action1()
        { }

        public virtual void Action2()
        { }

    }
}
