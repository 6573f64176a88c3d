/*
 * Draws and animates the shop's left panel: a sliding main frame, up and down arrows, six row
 * lines, the money text, a highlight on the chosen row, buy and sell button glows, and the names
 * and blocks of the visible ShopScene.CurentList items. Each texture region and its screen
 * position comes from BasicLevelTexture, scaled by Game1.Scaler1600 and moved down by
 * Game1.offsetY. PlayIn refreshes those regions and slides the panel in through fader, and PlayOut
 * slides it out. Start and Off give many Fader objects growing waitPause values, so parts light up
 * or go dark one after another. Update must run each frame to advance every fader and to end the
 * two flicker effects. DrawAll draws and also sets the buy, upgrade and sell flags from the
 * player's money and gold eggs, which BuyButton and SellButton then read.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Shop_Objects.animations.profiles;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Player;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopLeft:ShopAnimation
    {
        /// <summary>
        /// Each region is paired with a position read from GetLastPlacement right after its GetShop
        /// call, scaled by Scaler1600 and moved down by offsetY; keep each pair together and in
        /// this order.
        /// </summary>
        Rectangle LeftButtonSetka = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftButtonSetka);
        Vector2 LeftButtonSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle LeftButtonGlow1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftButtonGlow1);
        Vector2 LeftButtonGlow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        /// <summary>
        /// This region has no position of its own; DrawAll draws it at LeftButtonGlow1Pos in place
        /// of LeftButtonGlow1 when the chosen item is equipped.
        /// </summary>
        Rectangle LeftButtonGlow1Up = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftButtonGlow1Up);

        Rectangle LeftButtonGlow2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftButtonGlow2);
        Vector2 LeftButtonGlow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        bool birth;
        Vector2 tmp;
        Color tmpColor;
        Color cost;
        Rectangle LeftSideChooseLight = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideChooseLight);
        /// <summary>
        /// The choose light sits one scaled unit below its stored placement.
        /// </summary>
        Vector2 LeftSideChooseLightPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY) + new Vector2(0, 1) * Game1.Scaler1600;

        /// <summary>
        /// Blue is fetched from the same LeftSideChooseLight region; DrawAll copies it back into
        /// LeftSideChooseLight each call as the default before the green or red cases may replace
        /// it.
        /// </summary>
        Rectangle LeftSideChooseLightBlue = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideChooseLight);

        Rectangle LeftSideChooseLightGreen = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideChooseLightGreen);

        Rectangle LeftSideChooseLightRed = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideChooseLightRed);

        Rectangle LeftSideLights = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideLights);
        Vector2 LeftSideLightsPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle LeftSideSetkaBig = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideSetkaBig);
        Vector2 LeftSideSetkaBigPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle LeftSideChoose = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideChoose);
        Vector2 LeftSideChoosePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle LeftSideDownArrow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideDownArrow);
        Vector2 LeftSideDownArrowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle LeftSideDownGlow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideDownGlow);
        Vector2 LeftSideDownGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle LeftSideUpArrow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideUpArrow);
        Vector2 LeftSideUpArrowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle LeftSideUpGlow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideUpGlow);
        Vector2 LeftSideUpGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);


        Rectangle LeftSideMain = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideMain);
        Vector2 LeftSideMainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle LeftSideLine = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideLine1);
        Vector2 LeftSideLinePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Vector2 namePos;
        /// <summary>
        /// Vertical step between list rows: row j is drawn at namePos plus j times this, e.g. at
        /// Scaler1600 0.5 each row is 39 units lower.
        /// </summary>
        float nameOffset = 78 * Game1.Scaler1600;

        Vector2 moneyPos = new Vector2(20, 605) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Vector2 distance;

        Fader fader=new Fader();
        Fader topLightFader = new Fader();
        Fader button1GlowFader = new Fader();
        Fader button2GlowFader = new Fader();
        Fader lightsFader = new Fader();
        Fader chooseLightsFader = new Fader();
        Fader setkaFader = new Fader();
        Fader pointGlawFader = new Fader();
        Fader arrowGlawFader = new Fader();
        Fader screeFader = new Fader();
        Fader glowFader = new Fader();

        /// <summary>
        /// One fader per visible row, indexed by the screen row j in DrawAll, so at most six rows
        /// may be shown (endList - startList up to 5).
        /// </summary>
        Fader[] faders = new Fader[6];

        Fader faderGlower1 = new Fader();
        Fader faderGlower2 = new Fader();

        Vector2 arrowOrigin;
        Vector2 glowOrigin;

        /// <summary>
        /// Running delay used by Start and Off, so each fader they touch gets a waitPause at least
        /// as late as the one before.
        /// </summary>
        float wait = 0;

        bool downClick = false;
        Fader downArrowClick = new Fader();
        bool UpClick = false;
        Fader UpArrowClick = new Fader();

        /// <summary>
        /// Set once Update has stopped the flicker of screeFader or glowFader; Start clears them so
        /// the next Start flickers again.
        /// </summary>
        bool stopFlick = false;
        bool stopFlick2 = false;

        Fader buyButtonFader=new Fader();
        Fader sellButtonFader = new Fader();

        /// <summary>
        /// Their alpha brightens the buy and sell glows in DrawAll; each is started when its action
        /// becomes possible and faded out when it no longer is.
        /// </summary>
        Fader allowBuy = new Fader();
        Fader allowSell = new Fader();

        /// <summary>
        /// buy means the chosen item can be bought, upgrade that the chosen equipped item can be
        /// upgraded, sell that the chosen item is equipped; DrawAll sets and clears them, and the
        /// button methods act only while they are true.
        /// </summary>
        bool buy = false;
        bool upgrade = false;
        bool sell = false;
        
        public ShopLeft()
        {
            namePos = new Vector2(20, 165) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
            // distance has only an X part; every draw subtracts distance*(1 - fader.Alpha), so the
            // panel is a full distance away at alpha 0 and in place at alpha 1, e.g. three
            // quarters of distance away at alpha 0.25.
            distance = new Vector2(Helper.TrueResolutionFix(400), 0);
            for (int i = 0; i < 6; i++)
                faders[i] = new Fader();

            // Arrows and glows are drawn with their centre as origin, so their positions are moved
            // by the scaled half size to keep them where the top-left placement puts them; e.g. a
            // 40x30 arrow at scale 0.5 moves by (10, 7.5). Integer division drops the half pixel
            // of odd sizes.
            arrowOrigin = new Vector2(LeftSideUpArrow.Width / 2, LeftSideUpArrow.Height / 2);
            glowOrigin = new Vector2(LeftSideDownGlow.Width / 2, LeftSideDownGlow.Height / 2);

            LeftSideDownArrowPos+=arrowOrigin*Game1.Scaler1600;
            LeftSideUpArrowPos += arrowOrigin * Game1.Scaler1600;

            LeftSideDownGlowPos += glowOrigin * Game1.Scaler1600;
            LeftSideUpGlowPos += glowOrigin * Game1.Scaler1600;
        }

        /// <summary>
        /// Refetches every region and position, then adds the origin offsets again; because each
        /// position is reset first, the offsets do not pile up over repeated PlayIn calls. It ends
        /// by flagging the start and fading the whole panel in through fader.
        /// </summary>
        public override void PlayIn()
        {
            LeftButtonSetka = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftButtonSetka);
            LeftButtonSetkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftButtonGlow1 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftButtonGlow1);
            LeftButtonGlow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftButtonGlow1Up = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftButtonGlow1Up);

            LeftButtonGlow2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftButtonGlow2);
            LeftButtonGlow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftSideChooseLight = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideChooseLight);
            LeftSideChooseLightPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY) + new Vector2(0, 1) * Game1.Scaler1600;

            LeftSideChooseLightBlue = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideChooseLight);

            LeftSideChooseLightGreen = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideChooseLightGreen);

            LeftSideChooseLightRed = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideChooseLightRed);

            LeftSideLights = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideLights);
            LeftSideLightsPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftSideSetkaBig = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideSetkaBig);
            LeftSideSetkaBigPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftSideChoose = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideChoose);
            LeftSideChoosePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftSideDownArrow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideDownArrow);
            LeftSideDownArrowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftSideDownGlow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideDownGlow);
            LeftSideDownGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftSideUpArrow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideUpArrow);
            LeftSideUpArrowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftSideUpGlow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideUpGlow);
            LeftSideUpGlowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftSideMain = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideMain);
            LeftSideMainPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            LeftSideLine = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.LeftSideLine1);
            LeftSideLinePos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);


            arrowOrigin = new Vector2(LeftSideUpArrow.Width / 2, LeftSideUpArrow.Height / 2);
            glowOrigin = new Vector2(LeftSideDownGlow.Width / 2, LeftSideDownGlow.Height / 2);

            LeftSideDownArrowPos += arrowOrigin * Game1.Scaler1600;
            LeftSideUpArrowPos += arrowOrigin * Game1.Scaler1600;

            LeftSideDownGlowPos += glowOrigin * Game1.Scaler1600;
            LeftSideUpGlowPos += glowOrigin * Game1.Scaler1600;

            birth = true;
            starting = true;
            fader.Start(0.002f);
        }
        /// <summary>
        /// Slides the panel back out by fading fader out over 550 and marks the animation as
        /// ending.
        /// </summary>
        public override void PlayOut()
        {
            waiting = false;
            ending = true;
            fader.FadeOut(550);
        }



        /// <summary>
        /// Fades parts out in a fixed order: the six rows get waitPause 500, 575, 650, 725, 800 and
        /// 875; then wait reaches 1050 for the choose light, top light and point glow, 1150 for the
        /// arrow glow, 1250 for the side lights, 1350 for the first button glow and 1450 for the
        /// second. setkaFader, screeFader, glowFader and fader are not touched here.
        /// </summary>
        public void Off()
        {
            wait = 500;
            for (int i = 0; i < 6; i++)
            {
                faders[i].FadeOut(250);
                faders[i].waitPause = wait;
                wait += 75;
            }
            wait += 100;

            chooseLightsFader.FadeOut(250);
            chooseLightsFader.waitPause = wait;
            topLightFader.FadeOut(500);
            topLightFader.waitPause = wait;

            pointGlawFader.FadeOut(250);
            pointGlawFader.waitPause = wait;
            wait += 100;

            arrowGlawFader.FadeOut(250);
            arrowGlawFader.waitPause = wait;
            wait += 100;

            lightsFader.FadeOut(250);
            lightsFader.waitPause = wait;
            wait += 100;

            button1GlowFader.FadeOut(250);
            button1GlowFader.waitPause = wait;
            wait += 100;

            button2GlowFader.FadeOut(250);
            button2GlowFader.waitPause = wait;

        }

        /// <summary>
        /// Lights parts up in an order set by the growing wait: setka at 50, point glow at 250,
        /// arrow glow at 450, rows at 555, 660, 765, 870, 975 and 1080, choose light at 1130, first
        /// button glow at 1680 and second at 1730.
        /// </summary>
        public void Start()
        {
            wait=0;
            lightsFader.Start(0.001f);
            wait += 50;

            setkaFader.Start(0.005f);
            setkaFader.waitPause = wait;
            wait += 200;

            pointGlawFader.Start(0.001f);
            pointGlawFader.waitPause = wait;
            wait += 200;

            arrowGlawFader.Start(0.001f);
            arrowGlawFader.waitPause = wait;

            stopFlick = false;
            stopFlick2 = false;
            // Row faders are replaced by new ones on each Start, dropping any state left by Off.
            for (int i = 0; i < 6; i++)
            {
                faders[i] = new Fader();
                faders[i].Start(0.005f);
                wait += 105;
                faders[i].waitPause = wait;
            }
            wait += 50;

            chooseLightsFader.Start(0.001f);
            chooseLightsFader.waitPause = wait;
            wait += 550;

            button1GlowFader.Start(0.0015f);
            button1GlowFader.waitPause = wait;
            // glowFader starts in cycling mode 200 before the first button glow (waitPause 1480);
            // Update pins it at full once the second button glow passes 0.85.
            glowFader.Start(0.075f,true,50);
            glowFader.waitPause = wait-200;
            wait += 50;

            button2GlowFader.Start(0.0015f);
            button2GlowFader.waitPause = wait;
            screeFader.Start(0.055f, true, 50);
            // screeFader's waitPause is a fixed 200, not taken from wait; Update stops its flicker
            // once the choose light passes 0.4 alpha.
            screeFader.waitPause = 200;



        }

        /// <summary>
        /// Starts one cycling pulse of UpArrowClick; if one is already running it sets inHit and
        /// clears outHit on it instead of restarting. UpClick is cleared so Update can detect the
        /// peak of the new pulse.
        /// </summary>
        public void ClickUp()
        {
            if (!UpArrowClick.cycle)
            {
                UpArrowClick.Start(0.02f, true, 10);
                UpClick = false;
            }
            else
            { UpArrowClick.inHit = true; UpArrowClick.outHit = false; }
        }

        /// <summary>
        /// Same as ClickUp, for the down arrow's fader and flag.
        /// </summary>
        public void ClickDown()
        {
            if (!downArrowClick.cycle)
            {
                downArrowClick.Start(0.02f,true,10);
                downClick = false;
            }else { downArrowClick.inHit = true; downArrowClick.outHit = false; }
        }

        /// <summary>
        /// Plays a short press pulse on the buy glow, only while DrawAll has enabled buy or
        /// upgrade.
        /// </summary>
        public void BuyButton()
        {
            if (buy || upgrade)
                buyButtonFader.Start(0.02f, false, 25);
        }
        /// <summary>
        /// Press pulse for the sell glow, only while sell is set.
        /// </summary>
        public void SellButton()
        {
            if (sell)
                sellButtonFader.Start(0.02f, false, 25);
        }
        /// <summary>
        /// Advances every fader by the elapsed milliseconds; nothing animates unless this runs each
        /// frame.
        /// </summary>
        public override void Update(float miliseconds)
        {
            sellButtonFader.Update(miliseconds);
            buyButtonFader.Update(miliseconds);

            downArrowClick.Update(miliseconds);
            // A click pulse ends after one round trip: once alpha passes 0.9 the flag is set, and
            // the next time alpha falls below 0.1 cycle is cleared, which also lets ClickDown
            // start a fresh pulse.
            if (downArrowClick.Alpha > 0.9f) downClick = true;
            if (downClick && downArrowClick.Alpha < 0.1f) downArrowClick.cycle = false;


            UpArrowClick.Update(miliseconds);
            if (UpArrowClick.Alpha > 0.9f) UpClick = true;
            if (UpClick && UpArrowClick.Alpha < 0.1f) UpArrowClick.cycle = false;

            button1GlowFader.Update(miliseconds);
            button2GlowFader.Update(miliseconds);
            lightsFader.Update(miliseconds);
            chooseLightsFader.Update(miliseconds);
            setkaFader.Update(miliseconds);
            pointGlawFader.Update(miliseconds);
            arrowGlawFader.Update(miliseconds);
            screeFader.Update(miliseconds);
            glowFader.Update(miliseconds);

            allowBuy.Update(miliseconds);
            allowSell.Update(miliseconds);

            for (int i = 0; i < 6; i++)
            {
                faders[i].Update(miliseconds);
            }
            // Ends the screeFader flicker once the choose light is more than 0.4 visible: zeroed,
            // cycling stopped and alpha set to 1, so every element multiplied by it shows fully
            // from then on.
            if (!stopFlick && chooseLightsFader.Alpha > 0.4f)
            {
                screeFader.Zerro();
                stopFlick = true;
                screeFader.cycle = false;
                screeFader.Alpha = 1;
            }

            // The same for glowFader, once the second button glow passes 0.85.
            if (!stopFlick2 && button2GlowFader.Alpha > 0.85f)
            {
                glowFader.Zerro();
                stopFlick2 = true;
                glowFader.cycle = false;
                glowFader.Alpha = 1;
            }

            fader.Update(miliseconds);
        }
        /// <summary>
        /// Draws the rows startList to endList, with choosed as the selected index into
        /// ShopScene.CurentList; choosed must be a valid index, as it is read directly.
        /// </summary>
        public void DrawAll(int startList, int endList ,int choosed)
        {
            Game1.spriteBatch.Draw(Shop2, LeftSideMainPos - distance*(1-fader.Alpha), LeftSideMain, Color.White);
            
            

            // Up arrow and its glow appear only when a next item exists and the player's gold eggs
            // cover its eggsNeed; e.g. with 5 items and choosed 4 neither is drawn.
            if (choosed < ShopScene.CurentList.Count-1 && ShopScene.CurentList[choosed + 1].eggsNeed <= PlayerVariables.goldEggs)
            {
                Game1.spriteBatch.Draw(Shop2, LeftSideUpGlowPos - distance*(1-fader.Alpha), LeftSideUpGlow, Color.White * pointGlawFader.Alpha * screeFader.Alpha, 0, glowOrigin, Game1.Scaler1600 , SpriteEffects.None, 0);
                // Arrow scale shrinks by 0.4 times a click pulse's alpha, e.g. from 1 to 0.6 at
                // the pulse's peak.
                Game1.spriteBatch.Draw(Shop2, LeftSideUpArrowPos - distance*(1-fader.Alpha), LeftSideUpArrow, Color.White * arrowGlawFader.Alpha * screeFader.Alpha, 0, arrowOrigin, Game1.Scaler1600 - 0.4f * downArrowClick.Alpha, SpriteEffects.FlipHorizontally, 0);
            }
            // Down arrow and glow only when there is a previous item.
            if (choosed > 0)
            {
                Game1.spriteBatch.Draw(Shop2, LeftSideDownGlowPos - distance*(1-fader.Alpha), LeftSideDownGlow, Color.White * pointGlawFader.Alpha * screeFader.Alpha, 0, glowOrigin, Game1.Scaler1600 , SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Shop2, LeftSideDownArrowPos - distance * (1 - fader.Alpha), LeftSideDownArrow, Color.White * arrowGlawFader.Alpha * screeFader.Alpha, 0, arrowOrigin, Game1.Scaler1600 - 0.4f * UpArrowClick.Alpha, SpriteEffects.None, 0);
            }
            // tmp becomes the row step, so the six lines stack 78 scaled units apart.
            tmp.X = 0;
            tmp.Y = Game1.Scaler1600 * 78;
            for (int i = 0; i < 6; i++)
            {
                Game1.spriteBatch.Draw(Shop2, LeftSideLinePos - distance * (1 - fader.Alpha) + i * tmp, LeftSideLine, Color.White * faders[i].Alpha * screeFader.Alpha);
            }

            // The money text fades with the fifth row's fader.
            Game1.spriteBatch.DrawString(Game1.xscale35, PlayerVariables.money.ToString(), moneyPos - distance*(1-fader.Alpha), new Color(30, 155, 240) * faders[4].Alpha * screeFader.Alpha, 0, Vector2.Zero,Game1.Scaler1600, SpriteEffects.None, 0);

            // The highlight moves to the chosen row's slot: choosed 5 with startList 3 puts it two
            // rows, 156 scaled units, below the first. It uses the colour chosen during the
            // previous DrawAll call, since the checks below run after this draw.
            Game1.spriteBatch.Draw(Shop2, LeftSideChooseLightPos - distance * (1 - fader.Alpha) + new Vector2(0, nameOffset * (choosed - startList)), LeftSideChooseLight, Color.White * chooseLightsFader.Alpha * screeFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            // Blue is the default for this call; the row loop may switch it to green or red for
            // the next draw.
            LeftSideChooseLight = LeftSideChooseLightBlue;

            // Buy becomes possible for a chosen item that is not equipped, costs no more than the
            // player's money and needs no more gold eggs than they have; it is withdrawn when eggs
            // fall short or an upgrade is no longer allowed.
            if (!buy && !upgrade && ShopScene.CurentList[choosed].cost <= PlayerVariables.money && !ShopScene.curentShopScene.CheckEquip(ShopScene.CurentList[choosed].type) 
                && PlayerVariables.goldEggs>=ShopScene.CurentList[choosed].eggsNeed)
            {
                buy = true;
                allowBuy.Start(0.05f);
            }
            else if ((buy || upgrade) && (PlayerVariables.goldEggs < ShopScene.CurentList[choosed].eggsNeed || (upgrade && !ShopScene.CurentList[choosed].upGradable)))
                {
                    buy = false;
                    upgrade = false;
                    allowBuy.FadeOut(150);
                }
            
            // i walks the visible part of the list, stopping early at its end; j is the row on
            // screen, used for the position and for faders[j].
            for (int i = startList,j=0;i<=endList&&i<ShopScene.CurentList.Count;i++,j++)
            {
                tmpColor = cost = new Color(30, 155, 240);
                // Equipped items are drawn green; for the chosen one this block decides sell and
                // upgrade.
                if (ShopScene.curentShopScene.CheckEquip(ShopScene.CurentList[i].type))
                {
                    cost = tmpColor = new Color(15, 255, 160);

                    if (choosed == i)
                    {
                        if (!sell)
                        {
                            allowSell.Start(0.05f);

                            sell = true;
                        }

                       // Upgrade requires money for the current level's upgradeCost, lvl below 7,
                       // a type other than None and upGradable, so upgradeCost must have an entry
                       // at lvl. Turning upgrade on clears buy, and allowBuy restarts only if buy
                       // was not already lit.
                       if (!upgrade && PlayerVariables.money >= ShopScene.CurentList[i].upgradeCost[ShopScene.CurentList[i].lvl] 
                           && ShopScene.CurentList[i].lvl < 7 && ShopScene.CurentList[choosed].type != Game1.ItemType.None && ShopScene.CurentList[choosed].upGradable)
                       {
                           if (!buy)
                               allowBuy.Start(0.05f);
                           upgrade = true;
                           buy = false;
                        }
                        else if (upgrade && (PlayerVariables.money < ShopScene.CurentList[i].upgradeCost[ShopScene.CurentList[i].lvl] ||
                            ShopScene.CurentList[i].lvl > 6 || ShopScene.CurentList[choosed].type == Game1.ItemType.None || !ShopScene.CurentList[choosed].upGradable))
                        {
                            allowBuy.FadeOut(150);
                            upgrade = false;
                            buy = false;
                        }
                    }
                    if (choosed == i) LeftSideChooseLight = LeftSideChooseLightGreen;
                    // && binds before ||, so the red light shows when the upgrade is unaffordable
                    // below level 10, or whenever egzUpgrade at lvl + 1 exceeds the gold eggs;
                    // that array must reach index lvl + 1.
                    if (ShopScene.CurentList[i].upgradeCost[ShopScene.CurentList[i].lvl] > PlayerVariables.money && ShopScene.CurentList[i].lvl < 10
                    || ShopScene.CurentList[i].egzUpgrade[(ShopScene.CurentList[i].lvl) + 1] > PlayerVariables.goldEggs)
                        if (choosed == i) LeftSideChooseLight = LeftSideChooseLightRed;
                }
                else if (sell && choosed == i)
                {
                    // An unequipped chosen row turns sell off.
                    allowSell.FadeOut(100);
                    sell = false;
                }

                // Red also when the item's cost exceeds money below level 10, or when the chosen
                // item's eggsNeed is unmet, applied on the chosen row only.
                if (ShopScene.CurentList[i].cost > PlayerVariables.money && ShopScene.CurentList[i].lvl < 10 || PlayerVariables.goldEggs<ShopScene.CurentList[choosed].eggsNeed)
                    if (choosed == i) LeftSideChooseLight = LeftSideChooseLightRed;

                // Rows other than the chosen one are dimmed to 55%, then every row fades with its
                // own row fader.
                if (i == choosed) tmpColor *= 1f;
                else { tmpColor *= 0.55f; cost *= 0.55f; }
                tmpColor *= faders[j].Alpha;
                cost *= faders[j].Alpha;
                ShopScene.CurentList[i].DrawName(namePos + new Vector2(0, j * nameOffset) - distance*(1-fader.Alpha), ShopScene.curentShopScene, tmpColor,cost);
            }

            Game1.spriteBatch.Draw(Shop2, LeftSideLightsPos - distance*(1-fader.Alpha), LeftSideLights, Color.White * lightsFader.Alpha);

            Game1.spriteBatch.Draw(Shop2, LeftSideSetkaBigPos - distance * (1 - fader.Alpha), LeftSideSetkaBig, Color.White * setkaFader.Alpha);

            // Sell glow brightness is 0.4 + 0.6 * allowSell - 0.5 * press pulse: 0.4 when sell is
            // off, 1 when on, 0.5 at the peak of a press.
            Game1.spriteBatch.Draw(Shop2, LeftButtonGlow2Pos - distance*(1-fader.Alpha), LeftButtonGlow2, Color.White * button2GlowFader.Alpha * glowFader.Alpha*(0.4f+0.6f*allowSell.Alpha-0.5f*sellButtonFader.Alpha));

            // The buy glow uses the Up region for equipped items, with the same brightness rule
            // driven by allowBuy.
            if (ShopScene.curentShopScene.CheckEquip(ShopScene.CurentList[choosed].type))
                Game1.spriteBatch.Draw(Shop2, LeftButtonGlow1Pos - distance*(1-fader.Alpha), LeftButtonGlow1Up, Color.White*button1GlowFader.Alpha*glowFader.Alpha * (0.4f + 0.6f * allowBuy.Alpha - 0.5f * buyButtonFader.Alpha));
            else
                Game1.spriteBatch.Draw(Shop2, LeftButtonGlow1Pos - distance*(1-fader.Alpha), LeftButtonGlow1, Color.White * button1GlowFader.Alpha * glowFader.Alpha * (0.4f + 0.6f * allowBuy.Alpha - 0.5f * buyButtonFader.Alpha));

            Game1.spriteBatch.Draw(Shop2, LeftButtonSetkaPos - distance*(1-fader.Alpha), LeftButtonSetka, Color.White * setkaFader.Alpha);
            // Item blocks are drawn in a second pass over the same rows, after the frame and
            // button parts.
            for (int i = startList, j = 0; i <= endList && i < ShopScene.CurentList.Count; i++, j++)
            {
                ShopScene.CurentList[i].DrawBlock(namePos + new Vector2(0, j * nameOffset) - distance*(1-fader.Alpha));
            }
        }
    }
}
