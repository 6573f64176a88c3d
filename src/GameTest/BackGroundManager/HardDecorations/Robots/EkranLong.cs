/*
 * Builds and draws a long robot-screen decoration from robot atlas pieces. The constructor loads
 * four base pieces and, depending on typeDamage, extra damage pieces, all stored in Gears. Update
 * advances a looping gradient fader, and DrawMain uses it to light a row of repeated lamp sprites.
 * The same DrawMain routine serves the mid pass and three mask passes, but only the mid pass draws
 * the hologram. Updating faders and drawing happen only while position.X is left of 1700 scaled
 * units; the hologram still follows position every frame.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.Core;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class EkranLong : HardDecoration
    {
        Rectangle main;
        List<ShipGearsHard> Gears;
        List<Fader> faders;
        int type;
        RobotLongEkranHologram hologram;
        Vector2 deltaLamp;
        Fader gradientFader;
        Vector2 fonPos;
        Vector2 fonScale;
        Rectangle fon = new Rectangle(3145, 537, 25, 25);
        /// <summary>
        /// typeSecond goes only to the hologram. typeDamage 1 to 5 picks a preset list of damage
        /// pieces; 0 or any other value adds none.
        /// </summary>
        public EkranLong(Vector2 pos, int type, int typeDamage, int typeSecond)
            : base(pos, Vector2.Zero, 0)
        {
            this.type = type;
            hologram = new RobotLongEkranHologram(position, type, typeSecond);
            zSpeed = 1;
            Gears = new List<ShipGearsHard>();
            // Atlas entries 716 to 719 become Gears[0..3]. After each GetRobots call, the GetLast*
            // accessors return that entry's placement, origin and rotation, so they must be read
            // right after it. Scale must be set before this loop because every position is
            // multiplied by it.
            int start = 716;
            Scale = Game1.Scaler1600;
            for (int i = 0; i < 4; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + start));
                Gears[i].DefaultPosition = Gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
            // Each preset appends pieces at Gears[4] onward in the order listed. Later pieces draw
            // on top, so the listed order matters even where deltaX is not ascending.
            switch (typeDamage)
            {
                case 0:
                    break;
                case 1:
                    AddDamage(100, 0);
                    AddDamage(300, 1);
                    AddDamage(500, 4);
                    break;
                case 2:
                    AddDamage(100, 1);
                    AddDamage(250, 3);
                    AddDamage(300, 2);
                    AddDamage(410, 0);
                    break;
                case 3:
                    AddDamage(100, 3);
                    AddDamage(250, 0);
                    AddDamage(400, 4);
                    AddDamage(500, 2);
                    break;
                case 4:
                    AddDamage(150, 1);
                    AddDamage(50, 3);
                    AddDamage(400, 3);
                    AddDamage(500, 4);
                    break;
                case 5:
                    AddDamage(550, 4);
                    AddDamage(300, 3);
                    AddDamage(50, 2);
                    break;
            }
            // Spacing between the seven lamp copies: at scale 1, the seventh lamp sits 6 × 107.75
            // = 646.5 units right of the first.
            deltaLamp = new Vector2(107.75f, 0) * Scale;
            width = (int)(600 * Game1.Scaler1600);
            faders = new List<Fader>();
            gradientFader = new Fader();
            // The only fader in the list. Update runs it through faders and DrawMain reads its
            // Alpha as the lamp sweep phase.
            gradientFader.Start(0.0002f, true, 0);
            faders.Add(gradientFader);
            layer = 6;
            // The 25×25 backdrop cell is stretched by (32, 3.5): at scale 1 it covers 800×87.5
            // pixels, offset 5 units from position.
            fonPos = new Vector2(5, 5) * Game1.Scaler1600;
            fonScale = new Vector2(32, 3.5f) * Game1.Scaler1600;
        }
        /// <summary>
        /// Appends one damage piece from atlas entry 720 + i, e.g. i = 4 gives 724, placed deltaX
        /// units right of its atlas placement. Must be called after Scale is set.
        /// </summary>
        private void AddDamage(float deltaX, int i)
        {
            int start = 720;
            Gears.Add(new ShipGearsHard());
            Gears[Gears.Count - 1].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + start));
            // The offset is (deltaX, source.Width) scaled, so the piece also moves down by its own
            // width. With the quarter-turn rotation below, that width becomes its vertical extent.
            Gears[Gears.Count - 1].DefaultPosition = Gears[Gears.Count - 1].position =
                BasicLevelTexture.GetLastPlacement * Scale + new Vector2(deltaX, Gears[Gears.Count - 1].source.Width) * Scale;
            Gears[Gears.Count - 1].origin = BasicLevelTexture.GetLastOrigin;
            // Fixed at about −π/2 (a quarter turn counterclockwise), overriding the atlas rotation
            // that the base pieces use.
            Gears[Gears.Count - 1].rotation = -1.57f;
            Gears[Gears.Count - 1].isDrawable = true;
            Gears[Gears.Count - 1].color = Color.White;
            Gears[Gears.Count - 1].Scale = Scale;
        }
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            // Right of this line the decoration is treated as off-screen: faders freeze and
            // DrawMain draws nothing.
            if (position.X < 1700 * Game1.Scaler1600)
            {
                for (int i = 0; i < faders.Count; i++)
                    faders[i].Update(miliseconds);
                // Wraps the sweep back to 0 before it reaches 1, so the lamp cycle restarts from
                // the first lamp.
                if (gradientFader.Alpha > 0.9)
                    gradientFader.Alpha = 0;
            }
            // Runs even off-screen so the hologram keeps its position in sync with the screen.
            hologram.Update(miliseconds, position);
        }

        /// <summary>
        /// drawGolo is true only for the mid pass. The mask passes reuse the same geometry without
        /// the hologram.
        /// </summary>
        private void DrawMain(bool drawGolo){
                if (position.X < 1700 * Game1.Scaler1600)
                {
                    Game1.spriteBatch.Draw(Level.decotationTexture2,
                        position + fonPos,
                        fon,
                        Color.White, 0, Vector2.Zero,
                        fonScale,
                        SpriteEffects.None, 0);
                    if (drawGolo)
                        hologram.Draw();
                    // Gears[0] and Gears[1] are drawn seven times, shifted by deltaLamp. Each copy
                    // gets its own window on the sweep: for i = 2 the start is 0.1889 and the end
                    // is 0.3833, so the lamps light in turn as the fader rises.
                    for (int i = 0; i < 7; i++)
                    {
                        Game1.spriteBatch.Draw(Level.decotationTexture2, Gears[0].position + position + deltaLamp * i, Gears[0].source, 
                            Gears[0].color * Helper.GradientWithStart(gradientFader.Alpha, i * 0.094444446f, (i+1) * 0.12777777f), Gears[0].rotation, Gears[0].origin, Gears[0].Scale, Gears[0].spriteEffects, 0);
                        Game1.spriteBatch.Draw(Level.decotationTexture2, Gears[1].position + position + deltaLamp * i, Gears[1].source, 
                            Gears[1].color * Helper.GradientWithStart(gradientFader.Alpha, i * 0.094444446f, (i+1) * 0.12777777f), Gears[1].rotation, Gears[1].origin, Gears[1].Scale, Gears[1].spriteEffects, 0);
                    }
                    // Starts at 2 because pieces 0 and 1 were already drawn as lamps. This covers
                    // the remaining base pieces 2 and 3 and every damage piece, with no gradient
                    // applied.
                    for (int i = 2; i < Gears.Count; i++)
                        if (Gears[i].isDrawable)
                            switch (i)
                            {
                                case 2:
                                    Game1.spriteBatch.Draw(Level.decotationTexture2, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
                                    break;
                                default:
                                    Game1.spriteBatch.Draw(Level.decotationTexture2, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
                                    break;
                            }
                }
        }

        public override void DrawMidAfterNull()
        {
            DrawMain(true);
        }
        public override void DrawShadowsMask()
        {
            DrawMain(false);
        }
        public override void DrawSunMask()
        {
            DrawMain(false);
        }
        public override void DrawSunLightMask254()
        {
            DrawMain(false);
        }
    }
}
