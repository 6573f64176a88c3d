/*
 * Draws a gamepad button-hint bar: a console panel sprite slides up into place as fader rises,
 * with a row of button icons and Chinese labels chosen by the current btmType. PlayIn, PlayInPause
 * or PlayInNum start the slide-in and PlayOut fades it away, while Update advances both faders
 * each frame. Setting Type does not switch the row at once: it fades GlowFader out, and Update
 * swaps in NewType once that alpha reaches zero, then fades the glow back in. Draw renders nothing
 * unless player one's gamepad is connected and the game's input type is GamePad.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    public class ShopXbox : ShopAnimation
    {
        /// <summary>
        /// Each value picks a source rectangle in the Shop2 texture inside DrawButton, whose switch
        /// covers every value, so rectDraw is always set.
        /// </summary>
        enum ButtonsSymbol
        {
            LT, Back, RB, A, B, Y, X, LB, Start, RT, RIGHT_LEFT, UP_DOWN
        }

        /// <summary>
        /// Selects which row of hints Draw renders; a value without a case in Draw's switch, such
        /// as assignKey, draws the panel alone.
        /// </summary>
        public enum btmType
        {
            backers, SomeChangesWillAplyAfterRestartScene,
            startScene, options_Diff_NewGameResume_Scene, OptionScrollScene,
            shopScene, scoreBoardScene, scoreBoardScene3Buttons,globalMapScene, globalMapSceneLevelSelected,
            credits, assignKey, brif
        }

        /// <summary>
        /// Applied in full when fader.Alpha is 0 and not at all at 1, so the panel and hints slide
        /// up from below as the fader rises.
        /// </summary>
        Vector2 distance;
        bool birth;

        Microsoft.Xna.Framework.Rectangle Console = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.Console);
        /// <summary>
        /// The last placement from BasicLevelTexture, scaled by Scaler1600 and shifted down by
        /// offsetY; every icon and label is placed relative to this point.
        /// </summary>
        Vector2 ConsolePos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        /// <summary>
        /// Multiplies the opacity of icons and labels only, not the panel, and is the fade used to
        /// cross from type to NewType.
        /// </summary>
        public Interface.Fader GlowFader;
        public Interface.Fader fader = new Interface.Fader();
        float waitTime = 500;
        /// <summary>
        /// type is what Draw renders; NewType is the pending value that Update copies into type
        /// when GlowFader reaches zero.
        /// </summary>
        btmType type;
        public btmType NewType;

        bool wait, stop;

        /// <summary>
        /// Scratch state for DrawButton, overwritten on every call.
        /// </summary>
        Microsoft.Xna.Framework.Rectangle rectDraw;
        Vector2 originDraw;

        Color textColor=new Color(31,128,237);

        public ShopXbox()
        {
            Console = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.Console);
            ConsolePos= Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            // 245 passed through TrueResolutionFix becomes the height of the slide; only the Y
            // component is non-zero, so the bar moves vertically.
            distance = new Vector2(0, Utlities.Helper.TrueResolutionFix(245 ));

            GlowFader = new Fader();
        }
        /// <summary>
        /// Restarts the slide-in by resetting the flags and starting fader at .0005; the row shown
        /// stays whatever type already holds.
        /// </summary>
        public override void PlayIn()
        {
            birth = true;
            wait = false;
            stop = false;
            starting = true;
            fader.Start(.0005f);
        }
        /// <summary>
        /// Same as PlayIn, then sets the fader's waitPause to the given milliseconds after Start
        /// has run.
        /// </summary>
        public void PlayInPause(float Miliseconds)
        {
            birth = true;
            wait = false;
            stop = false;
            starting = true;
            fader.Start(.0005f);
            fader.waitPause = Miliseconds;
        }
        /// <summary>
        /// Fading fader out over 1500 both slides the bar back down and fades the hints, since both
        /// read the same alpha.
        /// </summary>
        public override void PlayOut()
        {
            waiting = false;
            ending = true;
            fader.FadeOut(1500);
        }

        public btmType Type
        {
            // Setting only records NewType and begins a 350 fade-out of GlowFader; the visible row
            // changes later in Update, so during the fade the getter still returns the old row,
            // not NewType.
            set
            {
                NewType = value;
                GlowFader.FadeOut(350);
            }
            get
            {
                return type;
            }
        }

        /// <summary>
        /// Switches the row at once by writing type directly, skipping NewType and the glow fade,
        /// then plays the slide-in.
        /// </summary>
        public void PlayInNum(btmType num)
        {
            type = num;
            PlayIn();
        }
        public void CloseOpen()
        {

        }
        public override void Update(float miliseconds)
        {
            // GlowFader is updated before the zero check, so a fade-out that finishes this frame
            // triggers the swap in the same Update.
            GlowFader.Update(miliseconds);
            if (GlowFader.Alpha == 0)
            {
                type = NewType;
                // Moves the alpha off exactly zero, the value that triggers the swap, before
                // restarting the fade-in at .005.
                GlowFader.Alpha = .001f;
                GlowFader.Start(.005f);
            }

            fader.Update(miliseconds);
        }
        public override void Draw()
        {       
            // Both conditions are checked on every Draw, so unplugging the pad or switching input
            // hides the whole bar, panel included, until they hold again.
            if (GamePad.GetState(PlayerIndex.One).IsConnected && Game1.inputType == Game1.InputType.GamePad)
            {
                // The panel uses plain white, so it slides with fader but never fades; at
                // fader.Alpha 0.25 it sits 75% of distance below ConsolePos.
                Game1.spriteBatch.Draw(Shop2, ConsolePos + distance * (1 - fader.Alpha), Console, Color.White,
                0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);                
                // Positions are in 1600-wide layout units relative to the panel: icons give a
                // centre and labels a top-left, so a label at y 46 lines up beside an icon centred
                // at y 62.
                switch (type)
                {
                    case ShopXbox.btmType.credits:
                        DrawButton(ButtonsSymbol.B, new Vector2(60, 62), 1);
                        DrawText("返回", new Vector2(90, 46), 1);
                        break;
                    case ShopXbox.btmType.backers:
                        DrawButton(ButtonsSymbol.B, new Vector2(60, 62), 1);
                        DrawText("返回", new Vector2(90, 46), 1);
                        break;
                    case ShopXbox.btmType.startScene:
                        DrawButton(ButtonsSymbol.A, new Vector2(60, 62), 1);
                        DrawText("确认", new Vector2(90, 46), 1);
                        break;
                    case ShopXbox.btmType.SomeChangesWillAplyAfterRestartScene:
                        DrawButton(ButtonsSymbol.A, new Vector2(60, 62), 1);
                        DrawText("确认", new Vector2(90, 46), 1);
                        break;
                    case ShopXbox.btmType.options_Diff_NewGameResume_Scene:
                        DrawButton(ButtonsSymbol.A, new Vector2(60, 62), 1);
                        DrawText("确认", new Vector2(90, 46), 1);
                        DrawButton(ButtonsSymbol.B, new Vector2(170, 62), 1);
                        DrawText("返回", new Vector2(200, 46), 1);
                        break;
                    case ShopXbox.btmType.OptionScrollScene:
                        DrawButton(ButtonsSymbol.B, new Vector2(60, 62), 1);
                        DrawText("返回", new Vector2(90, 46), 1);
                        break;
                    // RB and LB share the one label after them, as do X and Y.
                    case ShopXbox.btmType.shopScene:

                        DrawButton(ButtonsSymbol.A, new Vector2(60, 62), 1);
                        DrawText("购买", new Vector2(90, 46), 1);
                        DrawButton(ButtonsSymbol.B, new Vector2(190, 62), 1);
                        DrawText("出售", new Vector2(220, 46), 1);
                        DrawButton(ButtonsSymbol.RB, new Vector2(350, 62), 1);
                        DrawButton(ButtonsSymbol.LB, new Vector2(440, 62), 1);
                        DrawText("更改章节", new Vector2(500, 46), 1);
                        DrawButton(ButtonsSymbol.Start, new Vector2(790, 62), 1);
                        DrawText("开始", new Vector2(830, 46), 1);
                        DrawButton(ButtonsSymbol.Back, new Vector2(970, 62), 1);
                        DrawText("地图", new Vector2(1010, 46), 1);
                        DrawButton(ButtonsSymbol.X, new Vector2(1120, 62), 1);
                        DrawButton(ButtonsSymbol.Y, new Vector2(1170, 62), 1);
                        DrawText("更改轨道", new Vector2(1200, 46), 1);
                        break;
                    case ShopXbox.btmType.scoreBoardScene:
                        DrawButton(ButtonsSymbol.A, new Vector2(60, 62), 1);
                        DrawText("下一个", new Vector2(90, 46), 1);
                        DrawButton(ButtonsSymbol.B, new Vector2(200, 62), 1);
                        DrawText("重新开始", new Vector2(230, 46), 1);
                        break;
                    case ShopXbox.btmType.scoreBoardScene3Buttons:
                        DrawButton(ButtonsSymbol.A, new Vector2(60, 62), 1);
                        DrawText("下一个", new Vector2(90, 46), 1);
                        DrawButton(ButtonsSymbol.X, new Vector2(200, 62), 1);
                        DrawText("回到商店", new Vector2(230, 46), 1);
                        DrawButton(ButtonsSymbol.B, new Vector2(490, 62), 1);
                        DrawText("重新开始关卡", new Vector2(520, 46), 1);
                        break;
                    case ShopXbox.btmType.globalMapScene:
                        DrawButton(ButtonsSymbol.RIGHT_LEFT, new Vector2(60, 62), 1);
                        DrawText("更改关卡", new Vector2(100, 46), 1);
                        DrawButton(ButtonsSymbol.A, new Vector2(350, 62), 1);
                        DrawText("确认", new Vector2(380, 46), 1);
                        DrawButton(ButtonsSymbol.B, new Vector2(460, 62), 1);
                        DrawText("返回", new Vector2(490, 46), 1);
                        DrawButton(ButtonsSymbol.LT, new Vector2(620, 62), 1);
                        DrawButton(ButtonsSymbol.RT, new Vector2(680, 62), 1);
                        DrawText("卷轴地图", new Vector2(720, 46), 1);
                        DrawButton(ButtonsSymbol.X, new Vector2(965, 62), 1);
                        DrawText("显示太空日志",new Vector2(995,46),1);
                        
                        break;
                    // Same layout as globalMapScene; only the X label text differs.
                    case ShopXbox.btmType.globalMapSceneLevelSelected:
                        DrawButton(ButtonsSymbol.RIGHT_LEFT, new Vector2(60, 62), 1);
                        DrawText("更改关卡", new Vector2(100, 46), 1);
                        DrawButton(ButtonsSymbol.A, new Vector2(350, 62), 1);
                        DrawText("确认", new Vector2(380, 46), 1);
                        DrawButton(ButtonsSymbol.B, new Vector2(460, 62), 1);
                        DrawText("返回", new Vector2(490, 46), 1);
                        DrawButton(ButtonsSymbol.LT, new Vector2(620, 62), 1);
                        DrawButton(ButtonsSymbol.RT, new Vector2(680, 62), 1);
                        DrawText("卷轴地图", new Vector2(720, 46), 1);
                        DrawButton(ButtonsSymbol.X, new Vector2(965, 62), 1);
                        DrawText("打开太空日志", new Vector2(995, 46), 1);
                        break;
                    // The X label here sits at 635 instead of 995 because this row has no LT/RT
                    // pair.
                    case ShopXbox.btmType.brif:
                        DrawButton(ButtonsSymbol.RIGHT_LEFT, new Vector2(60, 62), 1);
                        DrawText("更改日志", new Vector2(100, 46), 1);
                        DrawButton(ButtonsSymbol.A, new Vector2(350, 62), 1);
                        DrawText("确认", new Vector2(380, 46), 1);
                        DrawButton(ButtonsSymbol.B, new Vector2(460, 62), 1);
                        DrawText("返回", new Vector2(490, 46), 1);
                        DrawButton(ButtonsSymbol.X, new Vector2(605, 62), 1);
                        DrawText("关闭太空日志", new Vector2(635, 46), 1); 
                        
                        break;
                }
            
            }
            
        }

        /// <summary>
        /// Looks up the icon's source rectangle, centres it on centerPos scaled by Scaler1600 and
        /// offset from ConsolePos by the current slide, and tints it by fader.Alpha times
        /// GlowFader.Alpha; 0.5 and 0.5 give a quarter-opaque icon. addScale multiplies the
        /// Scaler1600 scale.
        /// </summary>
        private void DrawButton(ButtonsSymbol buttonsSymbol, Vector2 centerPos, float addScale = 1)
        {
            switch (buttonsSymbol)
            {
                case ButtonsSymbol.LT:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(2658, 1991, 52, 52);
                    break;
                case ButtonsSymbol.Back:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(2719, 1992, 62, 49);
                    break;
                case ButtonsSymbol.RB:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(2783, 1991, 88, 48);
                    break;
                case ButtonsSymbol.A:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(2876, 1991, 50, 50);
                    break;
                case ButtonsSymbol.B:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(2933, 1991, 50, 50);
                    break;
                case ButtonsSymbol.Y:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(2988, 1991, 50, 50);
                    break;
                case ButtonsSymbol.X:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(3043, 1991, 50, 50);
                    break;
                case ButtonsSymbol.LB:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(3096, 1991, 87, 48);
                    break;
                case ButtonsSymbol.Start:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(3188, 1992, 62, 49);
                    break;
                case ButtonsSymbol.RT:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(3253, 1990, 52, 52);
                    break;
                case ButtonsSymbol.RIGHT_LEFT:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(3387, 1990, 68, 58);
                    break;
                case ButtonsSymbol.UP_DOWN:
                    rectDraw = new Microsoft.Xna.Framework.Rectangle(3309, 1989, 68, 58);
                    break;
            }
            // Integer division: the 62x49 Back icon gets origin (31, 24), so odd sizes centre half
            // a pixel off.
            originDraw.X = rectDraw.Width / 2;
            originDraw.Y = rectDraw.Height / 2;

            Game1.spriteBatch.Draw(Shop2, centerPos * Game1.Scaler1600 + distance * (1 - fader.Alpha) + ConsolePos, rectDraw,
             Color.White * (fader.Alpha * GlowFader.Alpha), 0f, originDraw, Game1.Scaler1600 * addScale, SpriteEffects.None, 0);

        }

        /// <summary>
        /// Draws with bigFont from the top-left textPos, using the same slide offset and the same
        /// fader.Alpha times GlowFader.Alpha tint as the icons, so each label moves and fades with
        /// its icon.
        /// </summary>
        private void DrawText(string Text, Vector2 textPos,float addScale =1)
        {
            Game1.spriteBatch.DrawString(Game1.bigFont, Text, ConsolePos + distance * (1 - fader.Alpha) + textPos * Game1.Scaler1600, textColor * (fader.Alpha * GlowFader.Alpha),
                        0f, Vector2.Zero, Game1.Scaler1600 * addScale, SpriteEffects.None, 0);   
        }       
    }
}
