/*
 * Shows an animated pop-up in the shop with nine lines of text and an icon, drawn from the
 * ShopScene.Shop2 texture. ShowMenu starts it only when it is idle. Each Update call then moves it
 * through three phases. In the opening phase the panel grows and a dark backdrop fades in. The
 * waiting phase fades the text in and pulses the icon. FadeOut starts the closing phase, which
 * reverses the growth. Draw renders whatever state Update left, and the static ShopScene.menuShow
 * flag tells the scene whether the pop-up is up.
 */
#region

using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

#endregion

namespace GameTest.GameObject.Shop_Objects
{
  public class Menu
  {
    /// <summary>
    /// Chooses both the text lines and which icon (alert or info) ShowMenu loads.
    /// </summary>
    public enum MenuType
    {
      NoGenerator,
      Kinetic,
      NoWeaponSlot
    };

    private readonly ShopScene shopScene;
    private Rectangle alertMenu = new Rectangle(250, 1400, 119, 120);
    private float birnSpeedX;
    private float birnSpeedY;

    /// <summary>
    /// Small source patch of the texture, stretched across the whole screen (blackDest) as the
    /// darkening backdrop.
    /// </summary>
    private Rectangle black = new Rectangle(500, 0, 50, 50);
    private float blackPercent;
    private Rectangle blackDest = new Rectangle(0, 0, Helper.TrueResolutionFixInt(1280), Helper.TrueResolutionFixInt(720));

    private float blackSpeed;
    private float fade;


    private Rectangle infoMenu = new Rectangle(367, 1393, 100, 100);
    private float imageColor;
    private bool menuExit;
    private float menuTimer;
    /// <summary>
    /// Length of the opening phase in ms, and the divisor for every grow and darken speed in
    /// Update.
    /// </summary>
    private float menuTimerFadeOut = 500;

    private Rectangle menu = new Rectangle(250, 1091, 545, 278);


    private Rectangle menuDest = new Rectangle(Helper.TrueResolutionFixInt(660),
                                               Helper.TrueResolutionFixInt(360) + (int) Game1.offsetY,
                                               Helper.TrueResolutionFixInt(1), Helper.TrueResolutionFixInt(1));

    private Rectangle menuImageDest = new Rectangle(Helper.TrueResolutionFixInt(410),
                                                    Helper.TrueResolutionFixInt(300) + (int) Game1.offsetY,
                                                    Helper.TrueResolutionFixInt(75),
                                                    Helper.TrueResolutionFixInt(75));

    private string[] menuText = new string[9];
    private Rectangle menuTypeImage;
    private bool menuOut;
    private bool menuWait;
    private int maxWidth = Helper.TrueResolutionFixInt(548);
    private int maxHeight = Helper.TrueResolutionFixInt(241);
    /// <summary>
    /// Half of the unscaled 548×241 panel size, so the panel is centred on menuDest's X/Y and grows
    /// outward from it.
    /// </summary>
    private Vector2 origin = new Vector2(274, 120);
    private Vector2 textPos;
    private float space = Helper.TrueResolutionFixInt(20);

    private Vector2 StartTextPos = new Vector2(Helper.TrueResolutionFixInt(500), Helper.TrueResolutionFixInt(290) + Game1.offsetY);
    private bool drawable;
    private float sparkle;

    public Menu()
    {
    }

    public void ShowMenu(MenuType menuType)
    {
      // Ignored while any phase is running, including the closing one, so a new pop-up must wait
      // until the old one has fully shrunk.
      if (!menuExit && !menuOut && !menuWait)
      {
        menuExit = false;
        menuOut = true;
        menuWait = false;
        menuTimer = 0;
        fade = 0;
        drawable = true;
        sparkle = 1;
        ShopScene.menuShow = true;
        blackPercent = 0;
        imageColor = 1;

        // Starts the panel as a 5×5 speck; the closing phase shrinks it back to this size.
        menuDest.Width = 5;
        menuDest.Height = 5;
        // Every case writes all nine slots, so no line from an earlier pop-up carries over.
        switch (menuType)
        {
          case MenuType.NoGenerator:
            menuText[0] = "           没有发生器！！！";
            menuText[1] = "护盾和能量武器";
            menuText[2] = "均无法工作";
            menuText[3] = "";
            menuText[4] = "";
            menuText[5] = "";
            menuText[6] = "";
            menuText[7] = "";
            menuText[8] = "";
            menuTypeImage = alertMenu;
            break;
          case MenuType.Kinetic:
            menuText[0] = "这个武器能造成动能";
            menuText[1] = "伤害";
            menuText[3] = "动能伤害对付";
            menuText[4] = "护盾特别有效，但对付";
            menuText[5] = "装甲非常无力。";
            menuText[2] = "";
            menuText[6] = "";
            menuText[7] = "";
            menuText[8] = "";
            menuTypeImage = infoMenu;
            break;
          case MenuType.NoWeaponSlot:
            menuText[0] = "没有空槽装备武器。";
            menuText[1] = "你需要先卖出";
            menuText[3] = "一些武器";
            menuText[4] = "";
            menuText[5] = "";
            menuText[2] = "";
            menuText[6] = "";
            menuText[7] = "";
            menuText[8] = "";

            menuTypeImage = alertMenu;
            break;
        }
      }
    }

    public void Update(float ms)
    {
      // At 500 ms the width speed is maxWidth/500 per ms, doubled below, so the width fills in
      // about 250 ms and the height grows for the rest of the phase.
      birnSpeedX = maxWidth/menuTimerFadeOut;
      birnSpeedY = maxHeight/menuTimerFadeOut;

      // 75/500 per ms makes blackPercent reach about 75 after 500 ms, which Draw turns into 0.75
      // backdrop alpha.
      blackSpeed = 75f/menuTimerFadeOut;

      if (menuOut)
      {
        menuTimer += ms;

        // The panel widens first, then grows taller once it is full width.
        if (menuDest.Width < maxWidth)
          menuDest.Width += (int) (ms*2*birnSpeedX);
        else
          menuDest.Height += (int) (ms*2*birnSpeedY);

        blackPercent += ms*blackSpeed;

        if (menuTimer > menuTimerFadeOut)
        {
          menuWait = true;
          menuOut = false;
        }
      }
      else if (menuWait)
      {
        fade += ms/1000f*1f;
        if (fade > 1f) fade = 1f;

        // The icon brightness bounces between about 0.45 and 0.95. It starts at 1, so the first
        // frame clamps it to 0.94 and makes it start dimming.
        imageColor += ms/1350*sparkle;
        if (imageColor > 0.95)
        {
          imageColor = 0.94f;
          sparkle *= -1;
        }

        if (imageColor < 0.45)
        {
          imageColor = 0.56f;
          sparkle *= -1;
        }
      }
      else if (menuExit)
      {
        // Text fades out within about 100 ms, while the panel keeps shrinking until menuTimer has
        // counted back below zero.
        fade -= ms/100;

        menuTimer -= ms;

        if (menuDest.Height > 5)
        menuDest.Height -= (int) (ms*1.5f*birnSpeedX);
        else
          menuDest.Width -= (int) (ms*1.5f*birnSpeedY);

        blackPercent -= ms*blackSpeed;

        ShopScene.menuShow = false;

        // Clearing menuExit here is what lets ShowMenu accept a new pop-up.
        if (menuTimer < 0)
        {
          menuExit = false;
          drawable = false;
        }
      }
    }

    /// <summary>
    /// Only has a visible effect once the pop-up is open, since Update gives the opening phase
    /// priority over the closing one.
    /// </summary>
    public void FadeOut()
    {
      menuWait = false;
      menuExit = true;
    }

    public void Draw()
    {
      if (drawable)
      {
        Game1.spriteBatch.Draw(
          ShopScene.Shop2, // Текстуры
          blackDest,
          // место на экране куда будет выведена текстура задний фон
          black,
          Color.White*(blackPercent/100)
          );

        Game1.spriteBatch.Draw(
          ShopScene.Shop2, // Текстуры
          menuDest,
          // место на экране куда будет выведена текст
          new Rectangle[] {menu}[0], // Двоичная картинка
          Color.White,
          0, // без поворота
          origin, // относительно какой точки будет производиться поворот в нашем случае центр изображения
          SpriteEffects.None,
          1.0f
          );

        Game1.spriteBatch.Draw(
          ShopScene.Shop2, // Текстуры
          menuImageDest,
          // место на экране куда будет выведена текст
          menuTypeImage, // Двоичная картинка
          Color.White*fade*imageColor
          );

        // Restarted each frame. Each line is 20 px below the one before, so the first line sits 20
        // px below StartTextPos.
        textPos = StartTextPos;
        for (int i = 0; i < menuText.Length; i++)
        {
          textPos.Y += 20f;
          Game1.spriteBatch.DrawString(Game1.bigFont, menuText[i], textPos, Color.White*fade, 0, Vector2.Zero,
                                 Helper.TrueResolutionFix(1.2f),
                                 SpriteEffects.None, 0f);
        }
      }
    }
  }
}
