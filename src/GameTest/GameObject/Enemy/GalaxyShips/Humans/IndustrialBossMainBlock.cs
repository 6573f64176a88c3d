/*
 * Drives one block of a composite boss: a column of sprite parts ("gears") from the boss texture
 * whose motion, glow and gates follow the boss's laser block and top carriages. The constructor
 * reads 25 part rectangles and placements from the atlas, precomputes 28 slider positions and
 * registers four rectangle geometries with the enemy manager. Update advances every fader, then
 * Smoke and MoveAndRotAnimation turn fader alphas and laser-block values into rotations, colours,
 * gate offsets and particles. Drawing is split across Draw1, Draw2, Draw3 and DrawTempo. Draw1
 * also sets distanceBtm, which the next Update uses for the bounding rectangles.
 */
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    /// <summary>
    /// Boss part built on ComplexEnemy; most behaviour is driven by fader alphas in the 0..1 range
    /// rather than by timers of its own.
    /// </summary>
    class IndustrialBossMainBlock : ComplexEnemy
    {
        /// <summary>
        /// Twelve faders, indices 0..11, each driving one animation: 1 slider offset, 2 copper
        /// glow, 3–5 pistons, 6 gates, 7 slider pulse, 8 top piston, 9 smoke and sliders, 10 side
        /// gear spin, 11 top rotation.
        /// </summary>
        public List<Fader> faders;
        /// <summary>
        /// Sprite parts indexed 0..24 in atlas order; the Draw methods and animation code address
        /// them by fixed index, so their order must not change.
        /// </summary>
        List<ShipGears> gears;
        Rectangle white = new Rectangle(529, 6, 20, 20);
        Vector2 fonPos = new Vector2(104f, 804f) * Game1.Scaler1600;
        Vector2 fonScale = new Vector2(15f, 6f) * Game1.Scaler1600;
        Color c30 = new Color(30, 30, 30);
        /// <summary>
        /// Twenty-eight slider lamp positions, stored relative to gear 8 once the constructor has
        /// added that gear's position.
        /// </summary>
        Vector2[] sliderPoss = new Vector2[28];
        Rectangle sourceMain;
        Bosses.IndustrialBoss boss;
        Geometries.Geometry onlyRect1;
        Geometries.Geometry onlyRect2;

        public Vector2 btmPOS;
        public Vector2 TopPos;

        Rectangle dmg1Source;
        Rectangle dmg2Source;
        Vector2 dmg1Pos;
        Vector2 dmg2Pos;

        /// <summary>
        /// state1Fader and state2Fader crossfade the intact gear 8 sprite into the first and then
        /// the second damage sprite in Draw1.
        /// </summary>
        public Fader state1Fader = null;
        public Fader state2Fader = null;
        public List<Fader> faders2;

        public BackGroundManager.HardDecorations.Robots.IndustrialBossTempo tempo;

        public IndustrialBossMainBlock(Vector2 setposition, Bosses.IndustrialBoss boss) : base(Level.StaticBulletManager, setposition, Vector2.Zero, 0)
        {
            // tempoPos is declared further down, but field initializers run before the constructor
            // body, so its value is already set here.
            tempo = new BackGroundManager.HardDecorations.Robots.IndustrialBossTempo(position + tempoPos);


            state2Fader = new Fader();
            state1Fader = new Fader();

            faders2 = new List<Fader>();

            faders2.Add(state1Fader);
            faders2.Add(state2Fader);



            this.boss = boss;
            faders = new List<Fader>(10);
            // The list is filled with 12 faders, so indices 0..11 are valid despite the smaller
            // starting capacity.
            for (int i = 0; i < 12; i++) faders.Add(new Fader());
            faders[1].Start(0.0000001f, true, 0);//center new fader
            faders[2].Start(0.0001f, true, 50, 50);
            // Faders 3–5 move the three pistons in Draw2; presetting Alpha to 0.33, 0.66 and 0.99
            // starts each one at a different point, so the pistons do not move together.
            faders[3].Start(0.0001f, true); faders[3].Alpha = 0.33f; faders[3].slowSoft = true;
            faders[4].Start(0.0001f, true); faders[4].Alpha = 0.66f; faders[4].slowSoft = true;
            faders[5].Start(0.0001f, true); faders[5].Alpha = 0.99f; faders[5].slowSoft = true;//top center
            faders[6].Alpha = 0f; faders[6].slowSoft = true;
            faders[7].Start(0.0002f, true);
            faders[8].Start(0.001f, true); faders[8].slowSoft = true;
            faders[9].Alpha = 1;
            faders[10].Alpha = 1;
            faders[11].Alpha = 1;



            gears = new List<ShipGears>();
            texture = Level.bossTexture;
            // Gear i takes the atlas entry at enum value 336 + i, so gear 0 is entry 336 and gear
            // 24 is entry 360.
            int subInd = 336;
            Scale = Game1.Scaler1600;
            for (int i = 0; i < 25; i++)//25
            {
                gears.Add(new ShipGears());
                gears[i].source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(i + subInd));
                Utlities.BasicLevelTexture.newSystem = true;
                // The placement and origin are read right after GetHumans for the same entry;
                // DefaultPosition keeps the rest position that the gate animation offsets from.
                gears[i].DefaultPosition = gears[i].position = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;
            }
            // Each GetLastPlacement call must directly follow its GetHumans call, or the debris
            // sprite would get another entry's placement.
            dmg1Source = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.IBBtmState1Debirs);
            dmg1Pos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            dmg2Source = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.IBBtmState2Debris);
            dmg2Pos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // These overrides replace the atlas rectangles read in the loop, so they must come
            // after it.
            gears[20].source = new Rectangle(846, 19, 320, 973);//tempo
            gears[8].source = new Rectangle(574, 5, 249, 891);//rrect
            gears[21].origin.Y += 0.5f;

            Width = (int)(191f * Scale);
            Height = (int)(861f * Scale);
            boundRect = new Rectangle((int)(-170f * Game1.Scaler1600), (int)(50f * Game1.Scaler1600), Width, Height);
            int b = 0;

            // Y offsets of the 28 slider lamps in 1600-wide units; b counts up to 28, matching the
            // array length.
            sliderPoss[b++].Y = (24f) * Game1.Scaler1600;
            sliderPoss[b++].Y = (53) * Game1.Scaler1600;
            sliderPoss[b++].Y = (80) * Game1.Scaler1600;
            sliderPoss[b++].Y = (110) * Game1.Scaler1600;
            sliderPoss[b++].Y = (134) * Game1.Scaler1600;
            sliderPoss[b++].Y = (165) * Game1.Scaler1600;
            sliderPoss[b++].Y = (191) * Game1.Scaler1600;
            sliderPoss[b++].Y = (221) * Game1.Scaler1600;
            sliderPoss[b++].Y = (249) * Game1.Scaler1600;
            sliderPoss[b++].Y = (278) * Game1.Scaler1600;
            sliderPoss[b++].Y = (308) * Game1.Scaler1600;
            sliderPoss[b++].Y = (336) * Game1.Scaler1600;
            sliderPoss[b++].Y = (366) * Game1.Scaler1600;
            sliderPoss[b++].Y = (396) * Game1.Scaler1600;
            sliderPoss[b++].Y = (425) * Game1.Scaler1600;
            sliderPoss[b++].Y = (454) * Game1.Scaler1600;
            sliderPoss[b++].Y = (484) * Game1.Scaler1600;
            sliderPoss[b++].Y = (513) * Game1.Scaler1600;
            sliderPoss[b++].Y = (543) * Game1.Scaler1600;
            sliderPoss[b++].Y = (572) * Game1.Scaler1600;
            sliderPoss[b++].Y = (603) * Game1.Scaler1600;
            sliderPoss[b++].Y = (631) * Game1.Scaler1600;
            sliderPoss[b++].Y = (661) * Game1.Scaler1600;
            sliderPoss[b++].Y = (690) * Game1.Scaler1600;
            sliderPoss[b++].Y = (720) * Game1.Scaler1600;
            sliderPoss[b++].Y = (748) * Game1.Scaler1600;
            sliderPoss[b++].Y = (777) * Game1.Scaler1600;
            sliderPoss[b++].Y = (802) * Game1.Scaler1600;

            // Every lamp gets the same X and is then shifted by gear 8's position; for a Y of 24
            // the lamp sits 40 right and 24 down from gear 8, both multiplied by Scaler1600.
            for (int a = 0; a < sliderPoss.Length; a++)
            {
                sliderPoss[a].X = 40 * Game1.Scaler1600;
                sliderPoss[a] += gears[8].position;
            }

            // Single ship module covering the block; Update moves its boundRect along with
            // distanceBtm.
            ship = new List<ShipModule>();
            ship.Add(new ShipModule());
            ship[0].position.X = boundRect.X;
            ship[0].position.Y = boundRect.Y;
            ship[0].boundRect.Width = boundRect.Width;
            ship[0].boundRect.Height = boundRect.Height;
            smokePos = gears[19].position + new Vector2(0f, 20f) * Game1.Scaler1600;
            rectPos.X = 13;
            rectPos.Y = 102;
            rectPos *= Game1.Scaler1600;
            // The two fixed collision rectangles are placed in world space once and are not
            // repositioned later in this class.
            Level.StaticEnemyManager.geometries.Add(new Geometries.Robots.OnlyRect(rectPos + position, Vector2.Zero, 39, 266));
            rectPos.X = 6;
            rectPos.Y = 739;
            rectPos *= Game1.Scaler1600;
            Level.StaticEnemyManager.geometries.Add(new Geometries.Robots.OnlyRect(rectPos + position, Vector2.Zero, 44, 157));

            // rectPos keeps this final value (10 scaled, 0), and MoveAndRotAnimation reuses it to
            // place the gate rectangles, so any later write to rectPos would shift gate collision.
            rectPos.X = 10f * Game1.Scaler1600;
            rectPos.Y = 0;
            onlyRect1 = new Geometries.Robots.OnlyRect(gears[12].position + rectPos + position, Vector2.Zero, 39, 187);
            Level.StaticEnemyManager.geometries.Add(onlyRect1);
            onlyRect2 = new Geometries.Robots.OnlyRect(gears[13].position + rectPos + position, Vector2.Zero, 39, 187);
            Level.StaticEnemyManager.geometries.Add(onlyRect2);
        }

        /// <summary>
        /// Offset of the tempo decoration from the block, used both at construction and on each
        /// Update.
        /// </summary>
        Vector2 tempoPos = new Vector2(-900f, 350f) * Game1.Scaler1600;

        /// <summary>
        /// Per-frame step. Faders advance first, so Smoke and MoveAndRotAnimation read this frame's
        /// alphas; boundRect is then rebuilt from distanceBtm as set by the last Draw1.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // The block drifts with the level's extra offset; only the gate rectangles follow it
            // in MoveAndRotAnimation.
            position.X += Level.additionalOffset;
            tempo.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);

            tempo.position = position + tempoPos;
            tempo.percent = boss.laserBlock.AllTempr * 1.185f;

            GatesRotateFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            GatesRotateFader1.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            GatesRotateFader2.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            GatesFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            // All faders use the enemy manager's elapsed milliseconds, not dts, so their speeds
            // are per millisecond.
            for (int a = 0; a < faders.Count; a++) faders[a].Update(GameObjectManager.EnemyManager.elapsedMiliseconds);

            for (int a = 0; a < faders2.Count; a++) faders2[a].Update(GameObjectManager.EnemyManager.elapsedMiliseconds);

            gears[8].color = Color.White * (1 - state1Fader.Alpha);

            Smoke(dts);
            MoveAndRotAnimation(dts);

            // distanceBtm already contains position plus the slide from faders[0], so the bounding
            // rectangles follow the bottom section as drawn.
            boundRect.X = (int)(distanceBtm.X + ship[0].position.X);
            boundRect.Y = (int)(distanceBtm.Y + 50 * Game1.Scaler1600);
            ship[0].boundRect.X = (int)(ship[0].position.X + distanceBtm.X);
            ship[0].boundRect.Y = (int)(ship[0].position.Y + distanceBtm.Y);
            // btmPOS and TopPos are public world positions of gear 8 and the block origin,
            // refreshed on each Update.
            btmPOS = position + gears[8].position;
            TopPos = position;
        }

        Vector2 sliderDistFon = new Vector2(0, 35f) * Game1.Scaler1600;
        Vector2 porshniDist = new Vector2(17f, 0) * Game1.Scaler1600;

        float perc;
        int zz;
        public void DrawTempo()
        {
            tempo.Draw();
        }

        float maxXdistBtm = 350f * Game1.Scaler1600;
        /// <summary>
        /// Draws the dark backdrop and parts 0..19 offset by distanceBtm; parts 12–16 are skipped
        /// here because Draw2 and Draw3 draw them.
        /// </summary>
        public void Draw1(SpriteBatch spriteBatch)
        {
            // distanceBtm becomes position plus a horizontal slide of up to maxXdistBtm, scaled by
            // faders[0].Alpha.
            distanceBtm.Y = 0;
            distanceBtm.X = maxXdistBtm * faders[0].Alpha;
            distanceBtm += position;

            // The white atlas patch tinted c30 and stretched by fonScale gives a dark filled
            // rectangle behind the parts.
            spriteBatch.Draw(texture, fonPos + distanceBtm, white, c30, 0f, Vector2.Zero, fonScale, SpriteEffects.None, 0);
            for (int a = 0; a < 20; a++)
            {
                switch (a)
                {
                    case 2:
                        spriteBatch.Draw(texture, gears[a].position + distanceBtm + sliderDistFon * faders[1].Alpha, gears[a].source, gears[a].color, gears[a].rotation, gears[a].origin, Scale, SpriteEffects.None, 0);
                        break;
                    case 8:
                        // Damage crossfade: while state2 is 0 and state1 is below 1, the intact
                        // part is drawn at 1 - state1; otherwise the second damage sprite is drawn
                        // at state2's alpha. With state1 0.5 and state2 0, intact and first damage
                        // sprites each show at 0.5.
                        if (state2Fader.Alpha == 0 && state1Fader.Alpha != 1) spriteBatch.Draw(texture, gears[a].position + distanceBtm, gears[a].source, Color.White * (1 - state1Fader.Alpha), gears[a].rotation, gears[a].origin, Scale, SpriteEffects.None, 0);
                        else spriteBatch.Draw(texture, dmg2Pos + distanceBtm + gears[8].position, dmg2Source, Color.White * state2Fader.Alpha, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

                        // The first damage sprite fades in with state1 and fades out as state2
                        // rises; at state1 1 and state2 0.4 it draws at 0.6.
                        if (state1Fader.Alpha > 0) spriteBatch.Draw(texture, dmg1Pos + distanceBtm + gears[8].position, dmg1Source, Color.White * (state1Fader.Alpha * (1 - state2Fader.Alpha)), 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

                        break;
                    case 9:
                        // The pulse runs faster as laser heat rises: AllTempr 0 gives 0.0001,
                        // AllTempr 1 gives 0.0008.
                        faders[7].fadeSpeed = faders[7].dieFadeSpeed = 0.0001f + 0.0007f * boss.laserBlock.AllTempr;
                        perc = 1f / 28;

                        for (int b = 0; b < sliderPoss.Length; b++)
                        {
                            // Each lamp's alpha is a steady glow of 0.75·AllTempr·faders[9] plus a
                            // pulse from faders[7] over that lamp's window b/28..(b+1)/28, times
                            // 4·AllTempr and clamped to 0..1. With AllTempr 0.4 and faders[9] at
                            // 1, the glow alone is 0.3.
                            float alp = 0.75f * boss.laserBlock.AllTempr * faders[9].Alpha + MathHelper.Clamp(Utlities.Helper.GradientWithStart(faders[7].Alpha, perc * b, perc + perc * b) * boss.laserBlock.AllTempr * 4f * faders[9].Alpha, 0, 1);
                            if (alp > 0.01f) spriteBatch.Draw(texture, distanceBtm + sliderPoss[b], gears[a].source, Color.White * alp, gears[a].rotation, gears[a].origin, Scale, SpriteEffects.None, 0);
                        }
                        perc = 1f / 28;
                        for (int b = 0; b < sliderPoss.Length; b++)
                        {
                            // Second pass uses the mirrored window index 29 - b, so its pulse
                            // moves through the lamps in the other direction; lamps at 0.01 or
                            // below are not drawn.
                            float alp = MathHelper.Clamp(Utlities.Helper.GradientWithStart(faders[7].Alpha, perc * (29 - b), perc + perc * (29 - b)) * boss.laserBlock.AllTempr * 4f * faders[9].Alpha, 0, 1); ;
                            if (alp > 0.01f) spriteBatch.Draw(texture, distanceBtm + sliderPoss[b], gears[a].source, Color.White * alp, gears[a].rotation, gears[a].origin, Scale, SpriteEffects.None, 0);
                        }
                        break;
                    case 12:
                    // Gates 12 and 13 are drawn in Draw3 and pistons 14–16 in Draw2, so they are
                    // skipped here.
                    case 13:
                    case 14:
                    case 15://пистоны
                    case 16:
                        break;
                    // Part 11 is drawn at twice the common scale.
                    case 11:
                        spriteBatch.Draw(texture, gears[a].position + distanceBtm, gears[a].source, gears[a].color, gears[a].rotation, gears[a].origin, Scale * 2, SpriteEffects.None, 0);
                        break;
                    default:
                        spriteBatch.Draw(texture, gears[a].position + distanceBtm, gears[a].source, gears[a].color, gears[a].rotation, gears[a].origin, Scale, SpriteEffects.None, 0);
                        break;
                }
            }
        }

        public void Draw2(SpriteBatch spriteBatch)
        {
            // Pistons 14, 15 and 16 slide right by up to porshniDist, driven by faders 3, 4 and 5
            // (index a - 11).
            for (int a = 14; a < 17; a++)
            {
                spriteBatch.Draw(texture, gears[a].position + position + porshniDist * faders[a - 11].Alpha
                        , gears[a].source, gears[a].color, gears[a].rotation, gears[a].origin, Scale, SpriteEffects.None, 0);
            }
        }
        Vector2 gatesDist = new Vector2(0, 165) * Game1.Scaler1600;
        Vector2 g1 = new Vector2(0f, 10) * Game1.Scaler1600;

        Vector2 porshenDist = new Vector2(25f, 0) * Game1.Scaler1600;

        /// <summary>
        /// Gate faders driven by other code; Update advances them, and Draw3 turns their alphas
        /// into gate tilt and offset.
        /// </summary>
        public Fader GatesRotateFader = new Fader();
        public Fader GatesRotateFader1 = new Fader();
        public Fader GatesRotateFader2 = new Fader();
        public Fader GatesFader = new Fader();

        public void Draw3(SpriteBatch spriteBatch)
        {
            zz = 12;

            // Gates 12 and 13 move and rotate in mirror image: with all three gate faders at 1,
            // gate 12 turns by +0.46 rad and gate 13 by -0.46 rad, and they shift by 2·g1 in
            // opposite directions.
            spriteBatch.Draw(texture, gears[zz].position + position + g1 * GatesRotateFader.Alpha + g1 * GatesRotateFader2.Alpha

                        , gears[zz].source, gears[zz].color, gears[zz].rotation + 0.13f * GatesRotateFader.Alpha + 0.13f * GatesRotateFader1.Alpha + 0.2f * GatesRotateFader2.Alpha, gears[zz].origin, Scale, SpriteEffects.None, 0);
            zz = 13;
            spriteBatch.Draw(texture, gears[zz].position + position - g1 * GatesRotateFader.Alpha - g1 * GatesRotateFader2.Alpha
                        , gears[zz].source, gears[zz].color, gears[zz].rotation - 0.13f * GatesRotateFader.Alpha - 0.13f * GatesRotateFader1.Alpha - 0.2f * GatesRotateFader2.Alpha, gears[zz].origin, Scale, SpriteEffects.None, 0);
            // Parts 20 and 21 are drawn with no extra offset; 21 only turns through the rotation
            // set in MoveAndRotAnimation.
            for (int a = 20; a < 22; a++)
            {
                spriteBatch.Draw(texture, gears[a].position + position
                        , gears[a].source, gears[a].color, gears[a].rotation, gears[a].origin, Scale, SpriteEffects.None, 0);
            }

            // The top piston slides right by up to porshenDist as faders[8] moves.
            spriteBatch.Draw(texture, gears[22].position + position + porshenDist * faders[8].Alpha
                        , gears[22].source, gears[22].color, gears[22].rotation, gears[22].origin, Scale, SpriteEffects.None, 0);

            zz = 23;
            spriteBatch.Draw(texture, gears[zz].position + position
                        , gears[zz].source, gears[zz].color, gears[zz].rotation, gears[zz].origin, Scale, SpriteEffects.None, 0);

            zz = 24;
            // Part 24 is drawn on gear 21: the (8, -5.5) offset is rotated by gear 21's rotation,
            // so it follows that gear around.
            spriteBatch.Draw(texture, gears[21].position + position + Utlities.Helper.RotateVector(gears[21].rotation, Vector2.Zero, new Vector2(8f, -5.5f) * Game1.Scaler1600)
                        , gears[zz].source, gears[zz].color, gears[zz].rotation, gears[zz].origin, Scale, SpriteEffects.None, 0);



        }
        float rot21;



        /// <summary>
        /// Draws nothing; the block is drawn through Draw1, Draw2, Draw3 and DrawTempo.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {

        }

        #region animation
        float timerSmoke = 0;
        float timerSmoke2 = 0;
        Vector2 smokePos;
        Vector2 smokePos2 = new Vector2(68, 223) * Game1.Scaler1600;
        byte percSmoke;
        /// <summary>
        /// Emits smoke from two points at rates and shades set by laser heat; both stop once
        /// faders[9] leaves full alpha, as it does when Die starts its fade.
        /// </summary>
        public void Smoke(float dts)
        {
            // Exact equality: any fade of faders[9] below 1 stops all smoke at once.
            if (faders[9].Alpha == 1)
            {
                if (boss.laserBlock.AllTempr > 0.1f)
                {
                    timerSmoke2 += GameObjectManager.EnemyManager.elapsedMiliseconds;
                    // The upper source emits once a second; with AllTempr 0.5, percSmoke is 150 +
                    // 25 = 175 grey at opacity 0.4.
                    if (timerSmoke2 > 1000)
                    {
                        timerSmoke2 = 0;
                        percSmoke = (byte)(150 + 50 * (1 - boss.laserBlock.AllTempr));
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLongSoftBoss, smokePos2 + position
                        , 25f + 15f * boss.laserBlock.AllTempr, new Color(percSmoke, percSmoke, percSmoke) * (0.35f + 0.1f * boss.laserBlock.AllTempr));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(5);
                        Game1.effectManager.GetLastCreated().GiveImpulse(new Vector2(Utlities.Helper.Rand(0, 0), Utlities.Helper.Rand(0, 0)) * Game1.Scaler1600);
                    }
                    // The lower timer only counts while AllTempr is above 0.35 and holds its value
                    // when it drops below; with AllTempr 0.5 the grey is 15 + 100 = 115 and the
                    // size is 45.
                    if (boss.laserBlock.AllTempr > 0.35f) timerSmoke += GameObjectManager.EnemyManager.elapsedMiliseconds;
                    if (timerSmoke > 450)
                    {
                        timerSmoke = 0;
                        byte perc = (byte)(15 + 200 * (1 - boss.laserBlock.AllTempr));
                        Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLongSoftBoss, smokePos + position
                        , 40f + 10f * boss.laserBlock.AllTempr, new Color(perc, perc, perc) * (0.3f + 0.1f * boss.laserBlock.AllTempr));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(5);
                        Game1.effectManager.GetLastCreated().GiveImpulse(new Vector2(Utlities.Helper.Rand(-20, 00), Utlities.Helper.Rand(-25, -50)) * Game1.Scaler1600);
                    }
                }
            }
        }
        float GatesSpeed;
        Vector2 distSlider= new Vector2(0,28.75f) * Game1.Scaler1600;

        public GameObject.Objects.RandomObjects.RobotDebris.HumanIBDebrisTop debrisTop;

        /// <summary>
        /// Turns fader alphas and laser-block values into per-frame rotations, fader speeds,
        /// colours and gate positions; it also fires the delayed gate-closing effect.
        /// </summary>
        public void MoveAndRotAnimation(float dts)
        {
            // The top carriages' speed factor follows faders[11], so StopRotatateTop slows them
            // along with gear 21.
            boss.humanTopVagons.speedIteract = faders[11].Alpha;

            // 4·a·(1 - a) is 0 when the gates are shut or fully open and peaks at 1 at a = 0.5, so
            // the gears spin fastest while the gates are moving.
            GatesSpeed = 4 * faders[6].Alpha * (1 - faders[6].Alpha);

            // Gear 17 turns against gears 18 and 19, which share one rotation; faders[10] lets Die
            // spin them down.
            gears[17].rotation -= boss.laserBlock.AllTempr * 25 * dts * faders[10].Alpha;
            gears[18].rotation = gears[19].rotation += boss.laserBlock.AllTempr * 25 * dts * faders[10].Alpha;
            //центральные
            faders[1].fadeSpeed = faders[1].dieFadeSpeed = boss.laserBlock.RotationK * 0.0035f + boss.laserBlock.SpeedKoef * 0.0045f + GatesSpeed * 0.0035f;
            // Copper glow pulses faster with laser rotation and speed; gear 3 brightens as gear 10
            // dims, each staying between 0.25 and 1.
            faders[2].fadeSpeed = faders[2].dieFadeSpeed = 0.001f + boss.laserBlock.RotationK * 0.005f + boss.laserBlock.SpeedKoef * 0.005f;//яркость медных свечения

            gears[3].color = Color.White * (0.75f * faders[2].Alpha + 0.25f);
            gears[10].color = Color.White * (0.75f * (1 - faders[2].Alpha) + 0.25f);;
            // Gears 4/5 and 6/7 share rotations per pair; the speed term has opposite signs for
            // the two pairs.
            gears[5].rotation = gears[4].rotation += 20 * boss.laserBlock.SpeedKoef * dts + 10f * boss.laserBlock.RotationK * dts + GatesSpeed * 10 * dts;
            gears[7].rotation = gears[6].rotation += -40 * boss.laserBlock.SpeedKoef * dts + 20 * boss.laserBlock.RotationK * dts + GatesSpeed * 20 * dts;

            //top
            gears[21].rotation += (1 - boss.humanTopVagons.faderSpeed.Alpha) * 20f * dts * faders[11].Alpha;
            // Top lights slow as the carriages' speed fader rises, reaching 0 when its alpha is 1.
            faders[8].fadeSpeed = faders[8].dieFadeSpeed = (1 - boss.humanTopVagons.faderSpeed.Alpha) * 0.0075f;//lights

            //tempo
            faders[3].fadeSpeed = faders[3].dieFadeSpeed = boss.laserBlock.AllTempr * 0.021f;
            // Three pistons use close but different speeds (0.021, 0.022, 0.023 times AllTempr),
            // so they drift out of step.
            faders[4].fadeSpeed = faders[4].dieFadeSpeed = boss.laserBlock.AllTempr * 0.022f;
            faders[5].fadeSpeed = faders[5].dieFadeSpeed = boss.laserBlock.AllTempr * 0.023f;

            /////------Gates---------
            gears[12].position = gears[12].DefaultPosition + gatesDist * faders[6].Alpha;
            // Gates open in opposite directions by up to gatesDist, and the collision rectangles
            // are moved to follow them.
            gears[13].position = gears[13].DefaultPosition - gatesDist * faders[6].Alpha;
            onlyRect1.position = gears[12].position + rectPos + position;
            onlyRect2.position = gears[13].position + rectPos + position;

            // effectGates is set by Gates when closing; the sparks and light fire once, on the
            // first frame the gate fader is no longer active.
            if (effectGates)
            {
                if (!faders[6].IsActive())
                {
                    MakeEffectGates(true);
                    effectGates = false;
                }
            }
        }

        Vector2 effectPos = new Vector2(34, 555) * Game1.Scaler1600;

        bool effectGates = false;
        /// <summary>
        /// Toggles the gates: below half open it starts opening with sparks and no light; otherwise
        /// it starts a 1500 ms close and leaves the sparks to MoveAndRotAnimation.
        /// </summary>
        public void Gates()
        {
            if (faders[6].Alpha<0.5f)
            {
                MakeEffectGates(false);
                faders[6].Start(0.0006f);
                AudioPlayer.AudioManager.Play("sfx_env_door_open");
            }
            else
            {
                AudioPlayer.AudioManager.Play("sfx_env_door_close");
                effectGates = true;
                faders[6].FadeOut(1500);
            }
        }

        #region helthpoints
        Vector2 rectPos; Vector2 tmpPos1; Vector2 distanceBtm;



        /// <summary>
        /// Creates three spark bursts at the gate point, carried by the level's scroll speed, and
        /// optionally a warm light with the same impulse.
        /// </summary>
        void MakeEffectGates(bool light = true)
        {
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.KleshSparkles, effectPos + position, Level.additionalSpeedVect * 1000, 75, Color.White);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.KleshSparkles, effectPos + position, Level.additionalSpeedVect * 1000, 55, Color.White);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.KleshSparkles, effectPos + position, Level.additionalSpeedVect * 1000, 55, Color.White);
          
            if (light) { Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.SoftLight, effectPos + position, new Vector2(12, 5), new Color(255, 255, 177) * 0.75f, 0.02f, 0.2f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
            }
        }

        #endregion
        #endregion
        /// <summary>
        /// Death sequence: tempo power fades in 1 s, smoke and slider glow stop as faders[9] fades
        /// over 2 s, side gears spin down over 5 s, and the gates close.
        /// </summary>
        public override void Die()
        {
            tempo.power.FadeOut(1000);
            faders[9].FadeOut(2000);
            faders[10].FadeOut(5000); faders[10].waitPause = 0;
            faders[6].FadeOut(1500);
        }
        /// <summary>
        /// Winds down the top section over 3.5 s and switches the three pistons to new fades.
        /// </summary>
        public void StopRotatateTop()
        {
            faders[11].FadeOut(3500);
           faders[8].FadeOut(3500);

            // Each piston's alpha is saved before StopOut and restored after the restart, so the
            // switch causes no visible jump.
            float alp = faders[3].Alpha;
            faders[3].StopOut();
            faders[3].FadeOut(1000);
            faders[3].Alpha = alp;

            alp = faders[4].Alpha;
            faders[4].StopOut();
            faders[4].Start(0.0002f);
            faders[4].Alpha = alp;

            alp = faders[5].Alpha;
            faders[5].StopOut();
            faders[5].Start(0.0001f);
            faders[5].Alpha = alp;
        }


    }
}
