/*
 * Renders an animated hologram panel made of sprite pieces (ShipGears) taken from one texture
 * atlas, plus optional caption strings. Each piece and string is drawn three times: two ghost
 * copies shifted by separate jitter offsets, then one steady copy on top, with opacity built from
 * several Fader levels. The constructor takes two numbers: secondType picks a noise overlay and a
 * caption, and subType picks an animated sprite scene or a text line. It ends by calling On so the
 * panel fades in. Update must run each frame before Draw, because Draw only reads the fader
 * levels, jitter offsets, tints and gear positions that Update sets.
 */
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    /// <summary>
    /// One panel instance owns its faders and gears; its host passes in the position on every
    /// Update.
    /// </summary>
    class RobotLongEkranHologram
    {
        #region Fellds


        /// <summary>
        /// Main on/off level. Draw tests it for exactly 1 to choose the steady formulas, and On and
        /// Off only act when it is exactly 0 or exactly 1, so fades in progress are not restarted.
        /// </summary>
        protected Fader onFader;
        /// <summary>
        /// Used only while onFader is between its ends, where it scales the first ghost copy.
        /// </summary>
        protected Fader glowFader;
        /// <summary>
        /// Sets the strength of both ghost copies while the panel is fully on. During a fade the
        /// steady copy is scaled by one minus this value, so the ghosts and the solid copy trade
        /// brightness.
        /// </summary>
        protected Fader gologramFader;
        /// <summary>
        /// Multiplies every draw made during a fade, which makes the panel flicker while it
        /// switches.
        /// </summary>
        protected Fader flickFader;

        /// <summary>
        /// Its Alpha drives the brightness sweep that Update applies across the gears in index
        /// order.
        /// </summary>
        protected Fader gradientFader;

        /// <summary>
        /// Update advances every fader in this list once per call. noiseFader is appended only when
        /// secondType is 1 to 9.
        /// </summary>
        protected List<Fader> faders;
        /// <summary>
        /// Pieces are drawn in the order they were added, so later entries cover earlier ones
        /// within each pass.
        /// </summary>
        protected List<ShipGears> Gears;

        /// <summary>
        /// Source rectangles in Core.Level.decotationTexture2. They are static, so every instance
        /// shares them.
        /// </summary>
        protected static Rectangle
            player = new Rectangle(3015, 6, 110, 53),
            emp = new Rectangle(3019, 102, 45, 45),
            energyBullet = new Rectangle(3081, 66, 36, 28),
            matterBullet = new Rectangle(3017, 71, 47, 9);

        /// <summary>
        /// Screen origin for all relative offsets below. Update overwrites it each frame.
        /// </summary>
        protected Vector2 position;

        /// <summary>
        /// Backing patch from the atlas. Draw stretches it by fonScale behind the noise overlay.
        /// </summary>
        Rectangle fon = new Rectangle(3145, 537, 25, 25);

        /// <summary>
        /// The subType passed to the constructor. Scenes 1 and 2 animate gears and scene 3 shows
        /// text1.
        /// </summary>
        int type;
        


        #region Type Fellds

        /// <summary>
        /// Animation step for scenes 1 and 2. It counts up once per maxFrameTime milliseconds and
        /// wraps after maxFrames.
        /// </summary>
        int frame = 0;
        float timerFrame = 0;
        int maxFrameTime = 2000;

        #endregion

        #region SubTypeFelds
        /// <summary>
        /// Stays null unless secondType is 1 to 9.
        /// </summary>
        ScaledNoise noise;

        /// <summary>
        /// Caption chosen by secondType. Its position is relative to position and already scaled.
        /// </summary>
        string text3;
        Vector2 text3Pos;

        Color textColor3;

        Vector2 fonPos;
        Vector2 fonScale;
        

        float noiseAlpha;


        /// <summary>
        /// Named references into Gears, so Update can move and show individual pieces directly.
        /// They are assigned only in scenes 1 and 2.
        /// </summary>
        ShipGears
            empGear,
            playerGear,
            bullet1Gear,
            bullet2Gear,
            bullet3Gear,
            bullet4Gear,
            bullet5Gear;


        /// <summary>
        /// Text line for scene 3, which includes the bound support-weapon key or button name.
        /// </summary>
        string text1, text2;

        Vector2 text1Pos, text2Pos;
        Color textColor;

        /// <summary>
        /// Set to true only in scene 3.
        /// </summary>
        bool text1Draw, text2Draw;


        #endregion

        /// <summary>
        /// Highest frame value before wrapping. With 10, frame takes the 11 values 0 to 10.
        /// </summary>
        int maxFrames;

        /// <summary>
        /// Milliseconds since the jitter offsets were last re-rolled.
        /// </summary>
        float randomTimer;
        Vector2 noisePos;

        /// <summary>
        /// noiseFader stays null unless secondType is 1 to 9, and Draw checks for that.
        /// </summary>
        Fader secondTextFader, noiseFader;

        /// <summary>
        /// The noise overlay is drawn twice, under the caption at 0.2 and over it at 0.3, each
        /// scaled by noiseFader.
        /// </summary>
        float noiseAlphaBeforeText, noiseAlphaAfterText;

        /// <summary>
        /// Separate jitter offsets for the two ghost copies, so the copies shake independently of
        /// each other.
        /// </summary>
        Vector2 randomizer, randomizer2;

        #endregion

        #region Constructors

        /// <summary>
        /// pos is the initial origin, subType picks the scene and secondType picks the caption. A
        /// secondType outside 1 to 9 leaves no noise or caption. A subType outside 1 to 3 adds no
        /// gears and leaves maxFrames at 0.
        /// </summary>
        public RobotLongEkranHologram(Vector2 pos, int subType, int secondType)
        {
            type = subType;

            position = pos;

            // Both lists must exist before the faders and gears below are added to them.
            faders = new List<Fader>();
            Gears = new List<ShipGears>();

            
            onFader = new Fader();
            glowFader = new Fader();
            gologramFader = new Fader();
            flickFader = new Fader();

            gradientFader = new Fader();


            faders.Add(flickFader);
            faders.Add(onFader);
            faders.Add(glowFader);
            faders.Add(gologramFader);
            faders.Add(gradientFader);

            flickFader.Start(0.05f, true, 0, 0,0.25f,1);

            randomTimer = 0;

            

            gologramFader.Start(0.005f, false, 100, 3000);
            glowFader.Start(0.001f, true, 0, 0, 0.75f, 1);

            gradientFader.Start(0.0005f, true, 0);

            // Colour for the text3 caption in all three of its passes.
            textColor3  = new Color(40, 130, 240);

            noiseAlphaAfterText = 0.3f;
            noiseAlphaBeforeText = 0.2f;

            // All nine cases build the same ScaledNoise on the same atlas region and the same
            // noiseFader, which is added to faders so Update advances it. They differ only in the
            // caption and its x offset.
            switch (secondType)
            {
                

                case 1:
                    noise = new ScaledNoise(position, Core.Level.decotationTexture2, new Rectangle(3130, 5, 90, 90), 20, 17, 36, 5);
                    

                    noiseFader = new Fader();
                    noiseFader.Start(0.002f, true, 2500, 2500);

                    faders.Add(noiseFader);

                    text3 = "--中断--";
                    // Like every offset in this class, it is multiplied by Game1.Scaler1600 so the
                    // layout scales with it.
                    text3Pos = new Vector2(225, 30) * Game1.Scaler1600;
                    break;
                case 2:
                    noise = new ScaledNoise(position, Core.Level.decotationTexture2, new Rectangle(3130, 5, 90, 90), 20, 17, 36, 5);
                    

                    noiseFader = new Fader();
                    noiseFader.Start(0.002f, true, 2500, 2500);

                    faders.Add(noiseFader);

                    text3 = "--收到传输--";
                    text3Pos = new Vector2(150, 30) * Game1.Scaler1600;
                    break;

                case 3:
                    noise = new ScaledNoise(position, Core.Level.decotationTexture2, new Rectangle(3130, 5, 90, 90), 20, 17, 36, 5);

                    noiseFader = new Fader();
                    noiseFader.Start(0.002f, true, 2500, 2500);

                    faders.Add(noiseFader);

                    text3 = "鸡粉汽油弹 -";
                    text3Pos = new Vector2(200, 30) * Game1.Scaler1600;
                    break;
                case 4:
                    noise = new ScaledNoise(position, Core.Level.decotationTexture2, new Rectangle(3130, 5, 90, 90), 20, 17, 36, 5);

                    noiseFader = new Fader();
                    noiseFader.Start(0.002f, true, 2500, 2500);

                    faders.Add(noiseFader);

                    text3 = "最美味的大屠杀。";
                    text3Pos = new Vector2(150, 30) * Game1.Scaler1600;
                    break;

                case 5:
                    noise = new ScaledNoise(position, Core.Level.decotationTexture2, new Rectangle(3130, 5, 90, 90), 20, 17, 36, 5);

                    noiseFader = new Fader();
                    noiseFader.Start(0.002f, true, 2500, 2500);

                    faders.Add(noiseFader);

                    text3 = "我们都爱尤扣射击！";
                    text3Pos = new Vector2(175, 30) * Game1.Scaler1600;
                    break;
                    

                    
                case 6:
                    noise = new ScaledNoise(position, Core.Level.decotationTexture2, new Rectangle(3130, 5, 90, 90), 20, 17, 36, 5);

                    noiseFader = new Fader();
                    noiseFader.Start(0.002f, true, 2500, 2500);

                    faders.Add(noiseFader);

                    text3 = "梅拉米德 - 为了你的将来";
                    text3Pos = new Vector2(165, 30) * Game1.Scaler1600;
                    break;

                case 7:
                    noise = new ScaledNoise(position, Core.Level.decotationTexture2, new Rectangle(3130, 5, 90, 90), 20, 17, 36, 5);

                    noiseFader = new Fader();
                    noiseFader.Start(0.002f, true, 2500, 2500);

                    faders.Add(noiseFader);

                    text3 = "咯咯厉害吗？";
                    text3Pos = new Vector2(200, 30) * Game1.Scaler1600;
                    break;
                case 8:
                    noise = new ScaledNoise(position, Core.Level.decotationTexture2, new Rectangle(3130, 5, 90, 90), 20, 17, 36, 5);

                    noiseFader = new Fader();
                    noiseFader.Start(0.002f, true, 2500, 2500);

                    faders.Add(noiseFader);

                    text3 = "咯咯很厉害！";
                    text3Pos = new Vector2(165, 30) * Game1.Scaler1600;
                    break;

                case 9:
                    noise = new ScaledNoise(position, Core.Level.decotationTexture2, new Rectangle(3130, 5, 90, 90), 20, 17, 36, 5);

                    noiseFader = new Fader();
                    noiseFader.Start(0.002f, true, 2500, 2500);

                    faders.Add(noiseFader);

                    text3 = "在月亮上跟我们见面";
                    text3Pos = new Vector2(190, 30) * Game1.Scaler1600;
                    break;
            }



            // Builds the gear set or text for the chosen scene. Scenes 1 and 2 each add five
            // pieces in the same order: player, emp, then three bullets.
            switch (type)
            {
                

                

                case 1:

                    // With maxFrameTime 500, frame runs 0 to 10 and the cycle lasts about 11 × 500
                    // = 5500 ms.
                    maxFrames = 10;

                    

                    // The player piece is added first, so it sits under the other pieces in each
                    // pass.
                    Gears.Add(new ShipGears());
                    Gears[Gears.Count - 1].source = player;
                    Gears[Gears.Count - 1].position = new Vector2(20, 25)* Game1.Scaler1600;
                    Gears[Gears.Count - 1].defColor = new Color(100, 170, 255);

                    playerGear = Gears[Gears.Count - 1];


                    Gears.Add(new ShipGears());
                    Gears[Gears.Count - 1].source = emp;
                    Gears[Gears.Count - 1].position = new Vector2(150, -50) * Game1.Scaler1600;
                    Gears[Gears.Count - 1].defColor = new Color(100, 170, 255);
                    // Only the emp piece gets a centred origin, so its position refers to the
                    // sprite's middle.
                    Gears[Gears.Count - 1].origin = Helper.MidOriginFromRect(Gears[Gears.Count - 1].source);

                    empGear = Gears[Gears.Count - 1];

                    // The three bullets share a source and start position. Update separates them
                    // by frame.
                    Gears.Add(new ShipGears());
                    Gears[Gears.Count - 1].source = matterBullet;
                    Gears[Gears.Count - 1].position = new Vector2(150, -30) * Game1.Scaler1600;
                    Gears[Gears.Count - 1].defColor = new Color(100, 170, 255);

                    bullet1Gear = Gears[Gears.Count - 1];

                    Gears.Add(new ShipGears());
                    Gears[Gears.Count - 1].source = matterBullet;
                    Gears[Gears.Count - 1].position = new Vector2(150, -30) * Game1.Scaler1600;
                    Gears[Gears.Count - 1].defColor = new Color(100, 170, 255);

                    bullet2Gear = Gears[Gears.Count - 1];

                    Gears.Add(new ShipGears());
                    Gears[Gears.Count - 1].source = matterBullet;
                    Gears[Gears.Count - 1].position = new Vector2(150, -30) * Game1.Scaler1600;
                    Gears[Gears.Count - 1].defColor = new Color(100, 170, 255);

                    bullet3Gear = Gears[Gears.Count - 1];


                    // Each animation step lasts 500 ms.
                    maxFrameTime = 500;
                    
                    break;


                case 2:

                    maxFrames = 10;

                    Gears.Add(new ShipGears());
                    Gears[Gears.Count - 1].source = player;
                    Gears[Gears.Count - 1].position = new Vector2(20, 25) * Game1.Scaler1600;
                    Gears[Gears.Count - 1].defColor = new Color(100, 170, 255);

                    playerGear = Gears[Gears.Count - 1];


                    Gears.Add(new ShipGears());
                    Gears[Gears.Count - 1].source = emp;
                    Gears[Gears.Count - 1].position = new Vector2(150, -50) * Game1.Scaler1600;
                    Gears[Gears.Count - 1].defColor = new Color(100, 170, 255);
                    Gears[Gears.Count - 1].origin = Helper.MidOriginFromRect(Gears[Gears.Count - 1].source);

                    empGear = Gears[Gears.Count - 1];

                    Gears.Add(new ShipGears());
                    // Same layout as scene 1, but with the energyBullet sprite.
                    Gears[Gears.Count - 1].source = energyBullet;
                    Gears[Gears.Count - 1].position = new Vector2(150, -50) * Game1.Scaler1600;
                    Gears[Gears.Count - 1].defColor = new Color(100, 170, 255);

                    bullet1Gear = Gears[Gears.Count - 1];

                    Gears.Add(new ShipGears());
                    Gears[Gears.Count - 1].source = energyBullet;
                    Gears[Gears.Count - 1].position = new Vector2(150, -50) * Game1.Scaler1600;
                    Gears[Gears.Count - 1].defColor = new Color(100, 170, 255);

                    bullet2Gear = Gears[Gears.Count - 1];

                    Gears.Add(new ShipGears());
                    Gears[Gears.Count - 1].source = energyBullet;
                    Gears[Gears.Count - 1].position = new Vector2(150, -50) * Game1.Scaler1600;
                    Gears[Gears.Count - 1].defColor = new Color(100, 170, 255);

                    bullet3Gear = Gears[Gears.Count - 1];


                    maxFrameTime = 500;

                    break;
                case 3:
                    // The bound key or gamepad button name is appended according to the current
                    // input type.
                    if(Game1.inputType == Game1.InputType.Keyboard)
                        text1 = "支援武器，按下" + Controls.SWeapon;
                    else text1 = "支援武器，按下" + Controls.GetButtonName(Controls.SWeaponGP);

                    text1Pos = new Vector2(135, 30) * Game1.Scaler1600;

                    // maxFrames stays 0 here, so frame goes to 1 and wraps straight back to 0.
                    // Scene 3 does not use frame.
                    maxFrameTime = 2000;

                    text1Draw = true;
                    // Colour for text1 in its three passes. The ghost passes inside the gear loop
                    // use a fixed blue instead.
                    textColor = new Color(31, 75, 135);
                    break;
            }

            noisePos = new Vector2(5, 5) * Game1.Scaler1600;

            // Starts the fade-in with no pause. On only acts if onFader.Alpha is 0 at this point.
            On(0);

            fonPos = new Vector2(5, 5) * Game1.Scaler1600;
            // Stretches the 25×25 backing patch to 800×87.5 before the Scaler1600 factor, matching
            // the noise area that starts at the same offset.
            fonScale = new Vector2(32, 3.5f) * Game1.Scaler1600;
        }

        #endregion
        #region Updates

        /// <summary>
        /// The position argument replaces the stored origin, so the panel follows its host each
        /// frame.
        /// </summary>
        public virtual void Update(float miliseconds, Vector2 position)
        {

            this.position = position;


            // Every fader advances first, so the levels used below and in Draw are from this
            // frame.
            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);

            // The overlay is placed at its offset from the new origin and given the under-text
            // alpha.
            if (noise != null)
                noise.Update(miliseconds, position + noisePos, noiseFader.Alpha * noiseAlphaBeforeText);


            randomTimer += miliseconds;

            // The timer is reset to 0, not reduced, so leftover time is dropped. For example, 20
            // ms elapsed re-rolls once and starts again from 0.
            if(randomTimer >= 16)
            {
                randomTimer = 0;

                randomizer.X = Helper.Rand(3, 3)* Game1.Scaler1600;
                randomizer.Y = Helper.Rand(-3, 3) * Game1.Scaler1600;

                randomizer2.X = Helper.Rand(-3, 3) * Game1.Scaler1600;
                randomizer2.Y = Helper.Rand(3, 3) * Game1.Scaler1600;
            }


            // Sweeps brightness across the gears: piece i uses the window from i/n×0.8 to
            // (i+1)/n×1.2 of gradientFader.Alpha. With 5 gears, i = 2 gives 0.32 to 0.72. If
            // GradientWithStart returns a value from 0 to 1, the multiplier goes from 0.75 to 1.1.
            for (int i = 0; i < Gears.Count; i++)
            {
                
                Gears[i].color = Gears[i].defColor * ( 0.75f + 0.35f *  Helper.GradientWithStart(gradientFader.Alpha, i * ((float)1 / Gears.Count) * 0.8f, (i + 1) * ((float)1 / Gears.Count * 1.2f)));
                

            }


            

            timerFrame += miliseconds;
            // timerFrame is zeroed when frame advances, so one step happens per threshold crossing
            // even after a long frame.
            if(timerFrame >= maxFrameTime)
            {

                timerFrame = 0;

                frame++;
                if (frame > maxFrames)
                    frame = 0;
            }


            switch(type)
            {
                case 0:

                    break;

                

                // The emp piece moves 50 per frame from x = 150, so frame 4 puts it at 350. It is
                // shown from frame 1, and nothing here hides it again.
                case 1:
                    empGear.position = new Vector2(150 + 50 * frame, 50) * Game1.Scaler1600;

                    if (frame > 0)
                        empGear.isDrawable = true;

                    // Each bullet is shown in its own window (frames 4 to 6, 5 to 8 and 6 to 9)
                    // and moves 100 per frame from x = 150. For example, bullet1 is at 150, 250
                    // and 350 on frames 4, 5 and 6.
                    if (frame > 3 && frame < 7)
                        bullet1Gear.isDrawable = true;
                    else bullet1Gear.isDrawable = false;

                    // The position is computed even while the bullet is hidden. At frame 0 it
                    // would be x = -250, but the bullet is not drawn then.
                    bullet1Gear.position = new Vector2(150 + 100 * (frame - 4), 45) * Game1.Scaler1600;

                    if (frame > 4 && frame < 9)
                        bullet2Gear.isDrawable = true;
                    else bullet2Gear.isDrawable = false;

                    bullet2Gear.position = new Vector2(150 + 100 * (frame - 5), 45) * Game1.Scaler1600;

                    if (frame > 5 && frame < 10)
                        bullet3Gear.isDrawable = true;
                    else bullet3Gear.isDrawable = false;

                    bullet3Gear.position = new Vector2(150 + 100 * (frame - 6), 45) * Game1.Scaler1600;

                    break;


                // Same timing as scene 1, with the bullets at y = 40 instead of 45.
                case 2:
                    empGear.position = new Vector2(150 + 50 * frame, 50) * Game1.Scaler1600;

                    if (frame > 0)
                        empGear.isDrawable = true;

                    if (frame > 3 && frame < 7)
                        bullet1Gear.isDrawable = true;
                    else bullet1Gear.isDrawable = false;

                    bullet1Gear.position = new Vector2(150 + 100 * (frame - 4), 40) * Game1.Scaler1600;

                    if (frame > 4 && frame < 9)
                        bullet2Gear.isDrawable = true;
                    else bullet2Gear.isDrawable = false;

                    bullet2Gear.position = new Vector2(150 + 100 * (frame - 5), 40) * Game1.Scaler1600;

                    if (frame > 5 && frame < 10)
                        bullet3Gear.isDrawable = true;
                    else bullet3Gear.isDrawable = false;

                    bullet3Gear.position = new Vector2(150 + 100 * (frame - 6), 40) * Game1.Scaler1600;
                    break;

                case 3:
                    break;
            }


            
        }

        #endregion

        #region Draws

        /// <summary>
        /// Draws nothing from the gears or text1 while onFader.Alpha is 0. The noise and caption
        /// block at the end depends only on noiseFader.
        /// </summary>
        public virtual void Draw()
        {
            if(onFader.Alpha > 0)
            {
                
                for (int i = 0; i < Gears.Count; i++)
                {
                    if (Gears[i].isDrawable)
                    {
                        // When fully on, the ghost copies follow gologramFader. During a fade,
                        // they follow onFader × flickFader × glowFader.
                        if (onFader.Alpha == 1)
                        {
                            Game1.spriteBatch.Draw(Core.Level.decotationTexture2, Gears[i].position + position + randomizer, Gears[i].source,
                                Gears[i].color * (0.7f * gologramFader.Alpha), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);
                            if (text1Draw)
                                Game1.spriteBatch.DrawString(Game1.xScale21, text1, text1Pos + randomizer, new Color(100, 170, 255)
                               * (onFader.Alpha * (0.7f * gologramFader.Alpha)), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        }

                        else
                        {
                            Game1.spriteBatch.Draw(Core.Level.decotationTexture2, Gears[i].position + position + randomizer, Gears[i].source,
                                 Gears[i].color * (onFader.Alpha * flickFader.Alpha * 0.7f * glowFader.Alpha), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);

                            if (text1Draw)
                                Game1.spriteBatch.DrawString(Game1.xScale21, text1, text1Pos + randomizer, new Color(100, 170, 255)
                               * (onFader.Alpha * flickFader.Alpha * 0.7f * glowFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        }

                        // The second ghost uses randomizer2 and a lower 0.6 weight when fully on.
                        if (onFader.Alpha == 1)
                        {

                            Game1.spriteBatch.Draw(Core.Level.decotationTexture2, Gears[i].position + position + randomizer2, Gears[i].source,
                                Gears[i].color * (0.6f * gologramFader.Alpha), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);

                            if (text1Draw)
                                Game1.spriteBatch.DrawString(Game1.xScale21, text1, text1Pos + randomizer2, new Color(100, 170, 255)
                               * (0.6f * gologramFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        }
                        else
                        {
                            Game1.spriteBatch.Draw(Core.Level.decotationTexture2, Gears[i].position + position + randomizer2, Gears[i].source,
                                Gears[i].color * (onFader.Alpha * flickFader.Alpha * (0.7f * gologramFader.Alpha)), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);

                            if (text1Draw)
                                Game1.spriteBatch.DrawString(Game1.xScale21, text1, text1Pos + randomizer2, new Color(100, 170, 255)
                               * (onFader.Alpha * flickFader.Alpha * (0.7f * gologramFader.Alpha)), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                        }
                    }
                    

                    

                }


                // text1 gets the same three passes as the gears: two jittered ghosts and then a
                // steady copy.
                if(text1Draw)
                {
                    if (onFader.Alpha == 1)
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale27, text1, text1Pos + randomizer + position,
                        textColor * (onFader.Alpha * (0.7f * gologramFader.Alpha)), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }
                    else
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale27, text1, text1Pos + randomizer + position,
                       textColor * (onFader.Alpha * flickFader.Alpha * 0.7f * glowFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }

                    if (onFader.Alpha == 1)
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale27, text1, text1Pos + randomizer2 + position, textColor
                     * (0.6f * gologramFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }
                    else
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale27, text1, text1Pos + randomizer2 + position, textColor
                     * (onFader.Alpha * flickFader.Alpha * (0.7f * gologramFader.Alpha)), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }

                    // When fully on, the steady copy is drawn at full colour. During a fade it is
                    // scaled by one minus gologramFader.Alpha, on top of the flicker.
                    if (onFader.Alpha == 1)
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale27, text1, text1Pos + position, textColor, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }
                    else Game1.spriteBatch.DrawString(Game1.xScale27, text1, text1Pos + position, textColor * (onFader.Alpha * flickFader.Alpha * (1 - gologramFader.Alpha)), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                    
                }


                // The steady gear pass runs after both ghost passes, so solid pieces are drawn
                // over their ghosts.
                for (int i = 0; i < Gears.Count; i++)
                {
                    if (Gears[i].isDrawable)
                        if(onFader.Alpha == 1)
                        {
                            Game1.spriteBatch.Draw(Core.Level.decotationTexture2, Gears[i].position + position, Gears[i].source,
                                Gears[i].color, Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);
                        }
                    

                        else
                        {
                            Game1.spriteBatch.Draw(Core.Level.decotationTexture2, Gears[i].position + position, Gears[i].source,
                                 Gears[i].color * (onFader.Alpha * flickFader.Alpha * (1 - gologramFader.Alpha)), Gears[i].rotation, Gears[i].origin, Game1.Scaler1600, Gears[i].spriteEffects, 0);
                            
                        }

                }

            }


            // This block does not check onFader. The backing patch and noise can show while the
            // panel is off, but then the fade-branch caption alphas are 0 because they include
            // onFader.Alpha.
            if (noiseFader != null)
                if (noiseFader.Alpha > 0)
                {
                    // The backing patch is stretched by fonScale and faded with noiseFader.
                    Game1.spriteBatch.Draw(Core.Level.decotationTexture2, position + fonPos, fon, Color.White * noiseFader.Alpha, 0,
                        Vector2.Zero, fonScale, SpriteEffects.None, 0);

                    // First noise layer, under the caption.
                    noise.alpha = noiseAlphaBeforeText * noiseFader.Alpha;
                    if (noise != null)
                        noise.Draw();

                    if (onFader.Alpha == 1)
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale27, text3, text3Pos + randomizer + position,
                        textColor3 * (onFader.Alpha * (0.7f * gologramFader.Alpha) * noiseFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }
                    else
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale27, text3, text3Pos + randomizer + position,
                       textColor3 * (onFader.Alpha * flickFader.Alpha * 0.7f * glowFader.Alpha * noiseFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }

                    if (onFader.Alpha == 1)
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale27, text3, text3Pos + randomizer2 + position, textColor3
                     * (0.6f * gologramFader.Alpha * noiseFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }
                    else
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale27, text3, text3Pos + randomizer2 + position, textColor3
                     * (onFader.Alpha * flickFader.Alpha * (0.7f * gologramFader.Alpha) * noiseFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }

                    // Steady caption copy drawn last among the three caption passes.
                    if (onFader.Alpha == 1)
                    {
                        Game1.spriteBatch.DrawString(Game1.xScale27, text3, text3Pos + position, textColor3 * noiseFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }
                    else Game1.spriteBatch.DrawString(Game1.xScale27, text3, text3Pos + position, textColor3 * (onFader.Alpha * flickFader.Alpha * (1 - gologramFader.Alpha) * noiseFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);


                    // Second, stronger noise layer drawn over the caption.
                    noise.alpha = noiseAlphaAfterText * noiseFader.Alpha;
                    if (noise != null)
                        noise.Draw();
                }


            

        }

        #endregion

        /// <summary>
        /// Starts the fade-in only from fully off, and holds it for pauseMiliseconds through
        /// waitPause. gologramFader is restarted and set to 0.5, so the ghosts begin at half
        /// strength.
        /// </summary>
        public void On(float pauseMiliseconds)
        {

            if(onFader.Alpha == 0)
            {
                onFader.Start(0.001f);
                onFader.waitPause = pauseMiliseconds;

                gologramFader.StopOut();
                gologramFader.Start( 0.001f, true, 500, 2000);
                gologramFader.Alpha = 0.5f;
            }

        }

        /// <summary>
        /// Starts a 500 ms fade-out only from fully on. gologramFader is restarted, but its current
        /// level is restored so the ghosts do not jump.
        /// </summary>
        public void Off(float pauseMiliseconds)
        {
            if(onFader.Alpha == 1)
            {
                onFader.FadeOut(500);
                onFader.waitPause = pauseMiliseconds;

                var current = gologramFader.Alpha;
                gologramFader.StopOut();
                gologramFader.Start(0.001f, true, 500, 3000);
                gologramFader.Alpha = current;
            }
        }

        /// <summary>
        /// Centres each gear's origin and shifts its position by the scaled origin, so the sprite
        /// covers the same area. A 45×45 source gives origin (22, 22) by integer division, and
        /// position moves by (22, 22) × Scaler1600.
        /// </summary>
        protected void Origins()
        {
            for (int i = 0; i < Gears.Count; i++)
            {
                

                Gears[i].origin.X = Gears[i].source.Width / 2;
                Gears[i].origin.Y = Gears[i].source.Height / 2;

                Gears[i].position += Gears[i].origin * Game1.Scaler1600;
            }
        }
    }
}
