/*
 * Builds and animates one robot tube decoration whose layout depends on the subtype passed to the
 * constructor. The constructor registers collision rectangles, bonus pieces, an energy gate and
 * its buttons in StaticEnemyManager.geometries, loads fourteen gear sprites from the atlas, and
 * sets the flags that the draw passes read. Update advances the faders that pulse the gears and
 * lights, latches dontShield once the player touches a check area, and turns button power into the
 * gate's Energy. The draw overrides split the gear list by index: 0 to 10 go to the mid and mask
 * passes, 11 to the top pass, and 12 and 13 to the shadow pass.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Geometries;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using static GameTest.Core.Level;
using GameTest.GameObject.Geometries.Robots;
using GameTest.Core;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Each instance owns its gears and faders, and it keeps references to the gate and buttons
    /// after adding them to the shared geometry list.
    /// </summary>
    class RobotDecTube:HardDecoration
    {
        private Rectangle main;
        /// <summary>
        /// Holds fourteen entries after construction; index 13 is the one rotated in Update and
        /// given its own pivot.
        /// </summary>
        private List<ShipGearsHard> Gears;
        /// <summary>
        /// Source rectangles in decotationTexture5, with offsets from position scaled at field
        /// init; DrawTop draws both for every subtype.
        /// </summary>
        private Rectangle btmGeomTopNakleika = new Rectangle(78, 2129, 1450, 252);
        private Vector2 btmGeomTopNakleikaPos = new Vector2(99, 0) * Game1.Scaler1600;
        private Rectangle btmGeomBtmNakleika = new Rectangle(67, 2417, 1471, 270);
        private Vector2 btmGeomBtmNakleikaPos = new Vector2(98, 582) * Game1.Scaler1600;

        /// <summary>
        /// Source rectangles drawn in DrawMid only when karsk is set.
        /// </summary>
        private Rectangle tur = new Rectangle(196, 2729, 97, 86);
        private Rectangle player = new Rectangle(332, 2729, 115, 78);

        private Vector2 playerp = new Vector2(375, 284) * Game1.Scaler1600;
        private Vector2 turp = new Vector2(388, 490) * Game1.Scaler1600;

        private RobotEnergyGate gates;
        private RobotEnergyGateButton btmButton;
        private RobotEnergyGateButton topButton;
        /// <summary>
        /// faders[0] loops and drives the gear gradients; faders[1] starts at alpha 1 and fades the
        /// gear 11, t1 and t2 overlays drawn by DrawTop.
        /// </summary>
        private List<Fader> faders;
        private Rectangle lightsource = new Rectangle(17, 2718, 128, 178);
        private bool btmGeom;
        /// <summary>
        /// Offset and size of the area that sets dontShield when the player touches it; the
        /// constructor reassigns both.
        /// </summary>
        private Vector2 rectPos = new Vector2(171, 158)*Game1.Scaler1600;
        private Rectangle rectCheck = new Rectangle(0,0,475,534);
        /// <summary>
        /// DrawMid reads only lightsFaders[0], using its alpha for lights 0 and 2 and one minus it
        /// for lights 1 and 3.
        /// </summary>
        private List<Fader> lightsFaders;
        private List<Vector2> lightpositions;

        /// <summary>
        /// True only for subtype 4.
        /// </summary>
        private bool karsk;

        private Rectangle t1;
        private Rectangle t2;
        private Vector2 t1Pos;
        private Vector2 t2Pos;
        /// <summary>
        /// Passed to the button constructors; only subtype 2 sets btmButtonShield.
        /// </summary>
        private bool topButtonShield;
        private bool btmButtonShield;
        /// <summary>
        /// pushButton creates the gate and bottom button and shows t1; pushButton2 adds the top
        /// button and shows t2.
        /// </summary>
        private bool pushButton;
        private bool pushButton2;

        private Rectangle midBuilding;
        private Vector2 midBuildingPos;

        /// <summary>
        /// Adds the platform collision rect and the platform sprite drawn in DrawMidAfterGeom.
        /// </summary>
        private bool isMidBuilding;
        /// <summary>
        /// Once true it stays true for the life of the object and forces the gate's Energy to zero
        /// every frame.
        /// </summary>
        private bool dontShield;

        /// <summary>
        /// Subtypes 1 and 2 add a gate and bottom button (2 with the bottom shield); 3 adds the
        /// platform; 4 adds the top button and karsk sprites as well; 5 adds bonus geometries; 6
        /// adds only an antenna. Any other value gets only the hull.
        /// </summary>
        public RobotDecTube(Vector2 pos, int subtype):base(pos,Vector2.Zero,subtype)
        {
            if(subtype==4)karsk=true;
            zSpeed = 1;
            faders = new List<Fader>();

            Gears = new List<ShipGearsHard>();
            var start = 602;
            lightpositions = new List<Vector2>();
            lightpositions.Add(new Vector2(376, 241) * Game1.Scaler1600);
            lightpositions.Add(new Vector2(376, 416) * Game1.Scaler1600);

            lightpositions.Add(new Vector2(1148, 241) * Game1.Scaler1600);
            lightpositions.Add(new Vector2(1145, 416) * Game1.Scaler1600);

            lightsFaders = new List<Fader>();
            lightsFaders.Add(new Fader());
            lightsFaders.Add(new Fader());

            lightsFaders[0].Start(0.004f, true, 0);
            lightsFaders[1].Start(0.004f, true, 0);
            lightsFaders[0].Alpha = 1;

            Scale = Game1.Scaler1600;

            // Five stacked rects for the upper hull, all offset from position by scaled amounts.
            StaticEnemyManager.geometries.Add(
                new OnlyRect(position + new Vector2(334, 0) * Game1.Scaler1600, Vector2.Zero, 920, 76));
            StaticEnemyManager.geometries.Add(
                new OnlyRect(position + new Vector2(116, 76) * Game1.Scaler1600, Vector2.Zero, 1430, 68));
            StaticEnemyManager.geometries.Add(
                new OnlyRect(position + new Vector2(152, 144) * Game1.Scaler1600, Vector2.Zero, 1322, 36));
            StaticEnemyManager.geometries.Add(
                new OnlyRect(position + new Vector2(266, 180) * Game1.Scaler1600, Vector2.Zero, 1108, 36));
            StaticEnemyManager.geometries.Add(
                new OnlyRect(position + new Vector2(334, 216) * Game1.Scaler1600, Vector2.Zero, 950, 36));

            // Four rects for the lower hull.
            StaticEnemyManager.geometries.Add(
                new OnlyRect(position + new Vector2(295, 590) * Game1.Scaler1600, Vector2.Zero, 1050, 40));
            StaticEnemyManager.geometries.Add(
                new OnlyRect(position + new Vector2(180, 630) * Game1.Scaler1600, Vector2.Zero, 1294, 40));
            StaticEnemyManager.geometries.Add(
                new OnlyRect(position + new Vector2(132, 670) * Game1.Scaler1600, Vector2.Zero, 1414, 110));
            StaticEnemyManager.geometries.Add(
                new OnlyRect(position + new Vector2(334, 780) * Game1.Scaler1600, Vector2.Zero, 920, 72));

            // Gears take consecutive Robots values starting at 602. GetLastPlacement,
            // GetLastOrigin and GetLastRotation report on the latest GetRobots call, so they must
            // follow it within the same iteration.
            for (int i = 0; i < 14; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i+start));

                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
            faders.Add(new Fader());
            // faders[0] loops slowly; Update wraps it back to 0 once it passes 0.9.
            faders[0].Start(0.00045f, true,0);
            faders.Add(new Fader());

            faders[1].Alpha = 1;
            // Shifting the position by the new origin scaled the same way keeps gear 13 drawn in
            // place while it spins around that pivot; the 0.99 factor shrinks it slightly.
            Gears[13].origin = new Vector2(111, 110);
            Gears[13].position += Gears[13].origin*Game1.Scaler1600;
            Gears[13].Scale *= 0.99f;
            Geometry geom;
            float speed = 0;

            switch (subtype)
            {
                case 0:
                    break;
                case 1:
                    pushButton = true;
                    speed = -150;
                    break;
                case 2:
                    pushButton = true;
                    btmButtonShield = true;
                    speed = -150;
                    break;
                case 3:
                    isMidBuilding = true;
                    pushButton = true;
                    speed = -150;
                    break;
                case 4:
                    isMidBuilding = true;
                    pushButton = true;
                    pushButton2 = true;
                    speed = -150;
                    break;
                case 5:
                    isMidBuilding = true;
                    pushButton = true;
                    // The antenna carries a gold score egg and the generator a metal one, and both
                    // are added to the shared geometry list like the hull.
                    if (!Level.CheckPointLevel)  GameObjectManager.ScoreSpellManager.addgeom = false;
                    geom = new RobotDecAntenaG(position + new Vector2(715, 278) * Game1.Scaler1600, Vector2.Zero, 0, 0, 0);
                    geom.bonustype = Game1.BonusType.ScoreEggGold;
                    StaticEnemyManager.geometries.Add(geom);
                    geom = new RobotDecGeneratorBigG(position + new Vector2(711, 474) * Game1.Scaler1600, Vector2.Zero, 0, 0, 0);
                    geom.bonustype = Game1.BonusType.ScoreEggMetal;
                    StaticEnemyManager.geometries.Add(geom);
                    speed = -150;
                    btmGeom = true;
                    break;
                // Builds no gate or buttons; its antenna sits lower than the one in subtype 5.
                case 6:
                    btmGeom = true;
                    geom = new RobotDecAntenaG(position + new Vector2(715, 490) * Game1.Scaler1600, Vector2.Zero, 0, 0, 0);
                    StaticEnemyManager.geometries.Add(geom);
                    speed = -150;
                    
                    break;
            }
            if (pushButton)
            {
                var posD = new Vector2(-34, 82)*Game1.Scaler1600;
                gates = new RobotEnergyGate(position + posD, Vector2.Zero, 0, 0, 0);
                // Every subtype that reaches this point set speed to -150, so newSpeed becomes
                // -0.15.
                gates.newSpeed = speed / 1000;
                StaticEnemyManager.geometries.Add(gates);
                var posD1 = new Vector2(27,715)*Game1.Scaler1600;
                btmButton = new RobotEnergyGateButton(position + posD1, Vector2.Zero, false, btmButtonShield);
                StaticEnemyManager.geometries.Add(btmButton);
            }
            if (pushButton2)
            {
                var posR = new Vector2(24, 39)*Game1.Scaler1600;
                topButton = new RobotEnergyGateButton(position + posR, Vector2.Zero, true, topButtonShield);
                StaticEnemyManager.geometries.Add(topButton);
            }

            // The platform sprite is fetched for every subtype, but its collision rect and drawing
            // depend on isMidBuilding.
            midBuilding = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.tubePlatfrom);
            midBuildingPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;
            midBuildingPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            if (isMidBuilding)
            {
                StaticEnemyManager.geometries.Add(
                    new OnlyRect(position + new Vector2(537, 377) * Game1.Scaler1600, Vector2.Zero, 421, 100));
            }

            rectPos = new Vector2(171, 158) * Game1.Scaler1600;
            // Rebuilds the check area through FixRect1600 in place of the raw field initializer.
            rectCheck = Utlities.Helper.FixRect1600(new Rectangle(0, 0, 475, 534));

            t1 = new Rectangle(1352,1126,119,101);
             t2 = new Rectangle(1480, 1134, 119, 101);
             t1Pos = new Vector2(59, 715) * Game1.Scaler1600;
             t2Pos = new Vector2(55, 39) * Game1.Scaler1600;

             // For example, a source width of 1600 gives width = 1600 * Scaler1600.
             width = (int) (Gears[0].source.Width*Game1.Scaler1600);

        }

        public override void Update(float miliseconds)
        {
            for (int i = 0; i < lightsFaders.Count; i++)
            {
                lightsFaders[i].Update(miliseconds);
            }
            // rectCheck is rebuilt from rectPos plus the current position each frame until the
            // player first intersects it, and the check then stops for good.
            if (!dontShield)
            {
                rectCheck.X = (int) (rectPos.X + position.X);
                rectCheck.Y = (int) (rectPos.Y + position.Y);
                if(Level.playerCopy!=null)
                if (Level.playerCopy.BoundRect.Intersects(rectCheck)) dontShield = true;
            }
            // The exact test against 1 works because the constructor set faders[1].Alpha to
            // exactly 1, so FadeOut is requested once, when position.X first drops below 1200
            // scaled units.
            if (faders[1].Alpha == 1 && position.X < 1200 * Game1.Scaler1600)
            {
                faders[1].FadeOut(650);
            }

            base.Update(miliseconds);

            for (int i = 0; i < faders.Count; i++)
                faders[i].Update(miliseconds);


            // Wrapping here keeps the values fed to the gradients below in the range 0 to 0.9.
            if (faders[0].Alpha > 0.9f)
                faders[0].Alpha = 0;

            // Gears 1 to 6 get staggered windows on faders[0]: for i = 1 the window is 1/12 to
            // (1/12 + 1/12) * 1.5 = 0.25; for i = 6 it is 0.5 to 0.875.
            for (int i = 1; i < 7; i++)
            {
                Gears[i].color = Color.White*Helper.GradientWithStart(faders[0].Alpha, i*1f/12, (1f/12+i*1f/12)*1.5f);
            }
            // Gears 7 to 10 use the inverted alpha with tenths: for i = 1 the window is 0.1 to
            // 0.3, and for i = 4 it is 0.4 to 0.75.
            for (int i = 1; i < 5; i++)
            {
                Gears[i + 6].color = Color.White* Helper.GradientWithStart(1-faders[0].Alpha, i * 1f / 10, (1f/10 + i * 1f / 10)*1.5f);
            }

            if (gates != null)
            {
                if (btmButton != null)
                {
                  
                     // Each button adds at most 1 after clamping. With both powers at 1, Energy is
                     // 0.75 + 0.75 = 1.5; with only one at 1, it is 0.75.
                     if (topButton != null)
                     {
                         gates.Energy = MathHelper.Clamp(0.75f*topButton.power, 0, 1) +
                                       MathHelper.Clamp(0.75f*btmButton.power, 0, 1);
                     }
                     else
                     {
                          gates.Energy = btmButton.power;
                     }
                    // Applied after the power sum, so touching the check area overrides any button
                    // power.
                    if(dontShield)gates.Energy = 0;
                    // While the gate reports leftRect false, both buttons are switched off again
                    // each frame.
                    if (!gates.leftRect)
                    {
                        btmButton.Off();
                        if(topButton!=null)topButton.Off();
                    }
                }

            }
            // Rotates 0.005 per millisecond, so 1000 ms adds 5 to the rotation.
            Gears[13].rotation += miliseconds*0.005f;
        }

        /// <summary>
        /// Expects spriteBatch to be already begun. It ends the batch twice, draws the lights
        /// additively in between, and leaves the batch begun in Deferred AlphaBlend, so earlier
        /// batch settings do not carry past this call.
        /// </summary>
        public override void DrawMid()
        {
            for (int i = 0; i < 11; i++)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.decotationTexture5, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);

            }

            if (karsk)
            {
                Game1.spriteBatch.Draw(Level.decotationTexture5, playerp + position, player,Color.White,0,Vector2.Zero,Game1.Scaler1600,SpriteEffects.None,0);
                Game1.spriteBatch.Draw(Level.decotationTexture5, turp + position, tur, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            if (gates != null)
                gates.DrawGates(Game1.spriteBatch);
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            // Each pair of lights cross-fades: the upper light uses the fader alpha and the
            // vertically flipped lower light uses its complement, so an alpha of 0.3 draws them at
            // 0.3 and 0.7.
            Game1.spriteBatch.Draw(Level.decotationTexture5, lightpositions[0] + position, lightsource, Color.White * lightsFaders[0].Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Level.decotationTexture5, lightpositions[1] + position, lightsource, Color.White * (1 - lightsFaders[0].Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);

            Game1.spriteBatch.Draw(Level.decotationTexture5, lightpositions[2] + position, lightsource, Color.White * lightsFaders[0].Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Level.decotationTexture5, lightpositions[3] + position, lightsource, Color.White * (1 - lightsFaders[0].Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);
           
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            // The buttons are drawn after the batch is restored to alpha blending, so they are not
            // affected by the additive pass.
            if (btmButton != null)
                btmButton.DrawButton(Game1.spriteBatch);
            if (topButton != null)
                topButton.DrawButton(Game1.spriteBatch);
        }

        /// <summary>
        /// Drawn after geometry, so the platform covers whatever that pass drew before it.
        /// </summary>
        public override void DrawMidAfterGeom()
        {
            if (isMidBuilding)
            {
                Game1.spriteBatch.Draw(Level.decotationTexture5, midBuildingPos + position, midBuilding, Color.White,
                0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// This and the two mask passes below draw gears 0 to 10 exactly as DrawMid does, without
        /// the lights, gate or buttons.
        /// </summary>
        public override void DrawSunMask()
        {
            for (int i = 0; i < 11; i++)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.decotationTexture5, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);

            }
        }

        public override void DrawShadowsMask()
        {
            for (int i = 0; i < 11; i++)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.decotationTexture5, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);

            }
        }

        public override void DrawShadowsMidMask()
        {
            for (int i = 0; i < 11; i++)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.decotationTexture5, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);

            }
        }

        /// <summary>
        /// Draws only gears 12 and 13 from decotationTexture4 at 70 percent color, so gear 13's
        /// spin also shows in this pass.
        /// </summary>
        public override void DrawShadowOnMid()
        {
            
            for (int i = 12; i < 14; i++)
            {
                if (Gears[i].isDrawable)
                    Game1.spriteBatch.Draw(Level.decotationTexture4, Gears[i].position + position, Gears[i].source, Gears[i].color * 0.7f, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);

            }
        }
        /// <summary>
        /// The two overlays are drawn unconditionally at full color; the gear 11 sprite fades with
        /// faders[1].
        /// </summary>
        public override void DrawTop()
        {

            Game1.spriteBatch.Draw(Level.decotationTexture5, btmGeomTopNakleikaPos+position, btmGeomTopNakleika, Color.White,
                0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Level.decotationTexture5, btmGeomBtmNakleikaPos + position, btmGeomBtmNakleika, Color.White,
                0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            int i = 11;
            Game1.spriteBatch.Draw(Level.decotationTexture5, Gears[i].position + position, Gears[i].source, Gears[i].color * faders[1].Alpha, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);

            // t1 and t2 reuse gear 11's color, rotation, origin, scale and effects, so they fade
            // together with it.
            if (pushButton)
                Game1.spriteBatch.Draw(Level.decotationTexture5, t1Pos + position, t1, Gears[i].color * faders[1].Alpha, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            if (pushButton2)
                Game1.spriteBatch.Draw(Level.decotationTexture5, t2Pos + position, t2, Gears[i].color * faders[1].Alpha, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);

         
        }

        /// <summary>
        /// Runs the whole of DrawMid, including its batch restarts, before the base pass, so the
        /// base pass inherits the Deferred AlphaBlend batch that DrawMid leaves.
        /// </summary>
        public override void DrawSunLightMask254()
        {
            DrawMid();
            base.DrawSunLightMask254();
        }

        /// <summary>
        /// Only gates draw into the distortion map, and only for subtypes that created them.
        /// </summary>
        public override void DrawDistortionMap()
        {
            if (gates != null)
                gates.DrawDistort();
        }
    }
}
