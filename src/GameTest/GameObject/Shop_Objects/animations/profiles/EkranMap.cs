/*
 * Builds and animates a parallax star-map screen. The constructor fills three lists of sprite
 * records: a few large objects plus a small star cluster, a random background star field, and
 * smoke clouds that each seed stars near themselves. Positions are laid out in unscaled units and
 * multiplied by Game1.Scaler1600. Update advances each record's fader and recomputes its
 * horizontal offset from PlayerVariables.MapScroll, its depth Z and the shared dist vector.
 * DrawMap then draws the map texture, the smokes additively, and the stars, objects and level
 * buttons with alpha blending, skipping anything outside a horizontal window.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.PostEfectSystem.Settings;
using GameTest.Utlities;
using GameTest.GameObject.Player;
using GameTest.LevelManager;
using GameTest.LevelManager.InterfaceLevels;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    /// <summary>
    /// Passes true to the Ekran base constructor and uses base members d, screeFader, faders,
    /// slider and setkaDetens, which are not declared here.
    /// </summary>
    public class EkranMap : Ekran
    {
        #region Params
        /// <summary>
        /// Background stars from the constructor plus stars that AddStar seeds around each smoke;
        /// drawn after the smokes and before the objects.
        /// </summary>
        List<MapFadeObject> stars;
        /// <summary>
        /// Smoke sprites, drawn first and with additive blending, so overlapping clouds brighten
        /// instead of covering each other.
        /// </summary>
        List<MapFadeObject> smokes;
        /// <summary>
        /// Large sprites and the small star cluster; list order is draw order, so later entries are
        /// drawn over earlier ones.
        /// </summary>
        List<MapFadeObject> objects;
        /// <summary>
        /// Glow source rectangle reused for five tinted halo objects placed behind planets.
        /// </summary>
        Rectangle bigPlanetGlow = new Rectangle(12, 679, 331, 326);
        /// <summary>
        /// AddSmoke picks smoke1 or smoke2 for each smoke from a TrueOrFalse call.
        /// </summary>
        Rectangle smoke1 = new Rectangle(586, 10, 126, 114);
        Rectangle smoke2 = new Rectangle(736, 7, 111, 122);      
        public float xPosition;
        float tmpZ;
        int counter = 0;
        /// <summary>
        /// Static, so each constructor call overwrites it for every instance; it widens the star
        /// field and scales dist.
        /// </summary>
        public static float SIZEMAP;
        /// <summary>
        /// Graphics quality factor set in the constructor; it scales the star count and every
        /// AddSmoke and AddStar count.
        /// </summary>
        private float grapCoef = 1f;
        /// <summary>
        /// Added to the base faders list; its Alpha multiplies nearly every map draw, so the whole
        /// map fades with it.
        /// </summary>
        private Fader mapFader;
        /// <summary>
        /// Source window into Game1.map; Update moves its X with MapScroll, and DrawMap draws it at
        /// the origin.
        /// </summary>
        Rectangle sourceMap = new Rectangle(0, 0, 987, 659);
        int countSmokes;
        int countStars;
        Rectangle starSmall = new Rectangle(1, 7, 3, 4);
        Rectangle starMed = new Rectangle(0, 0, 6, 6);
        Rectangle starBig = new Rectangle(7, 0, 9, 9);
        /// <summary>
        /// Replaced in the constructor by the same value times SIZEMAP; all parallax offsets are
        /// MapScroll times Z times this vector.
        /// </summary>
        Vector2 dist = new Vector2(0 - 450f, 0) * Game1.Scaler1600;
        public Vector2 mapPos;
        Rectangle egzRect1 = new Rectangle(1341, 262, 208, 54);
        Rectangle egzRect2 = new Rectangle(1335, 194, 214, 61);
        Vector2 egzRect1Pos = default(Vector2);
        Vector2 egzRect2Pos = default(Vector2);
        /// <summary>
        /// Right edge of the window used by DrawMap to skip smokes, stars and objects; the left
        /// edge differs per list.
        /// </summary>
        float maxRightStars = 1300f * Game1.Scaler1600;
        float maxRightObjects = 1500f * Game1.Scaler1600;

        List<InterfaceLevel> Levels;

        #endregion

        public EkranMap(Vector2 position)
            : base(position, true)
        {
            SIZEMAP = 1.9f;
            if (Game1.demo2) SIZEMAP = 0.7f;
            // With SIZEMAP 1.9 this is (-855, 0) times Scaler1600; with 0.7 it is (-315, 0) times
            // Scaler1600.
            dist = new Vector2(0 - 450f, 0) * Game1.Scaler1600 * SIZEMAP;

            mapFader = new Fader();
            faders.Add(mapFader);
            // Same list reference that DrawMap reads again on each call.
            Levels = LevelInterfaceManager.UILevels;
            mapPos = new Vector2(142, 80) * Game1.Scaler1600;
            // X stays the scaled 142, while Y is replaced so the vertical offset offsetY is added
            // after scaling.
            mapPos.Y = 80 * Game1.Scaler1600 + Game1.offsetY;

            // Capacities only; the real counts come from the star and smoke loops below.
            stars = new List<MapFadeObject>(6000);
            objects = new List<MapFadeObject>(50);
            smokes = new List<MapFadeObject>(5000);


            // Shared depth of the large objects; higher Z gives a larger parallax shift than the
            // background stars, whose Z is at most 1.
            float bigZ = 3.15f;

            Rectangle tallPlanet = Helper.FixRectFlick(new Rectangle(497, 219, 304, 306));
            Rectangle lonelyPlanet = Helper.FixRectFlick(new Rectangle(312, 314, 170, 189));
            Rectangle blurryPlanet = Helper.FixRectFlick(new Rectangle(396, 220, 84, 84));
            Rectangle smallPlanet = Helper.FixRectFlick(new Rectangle(312, 220, 74, 74));


            // Each glow is followed by a planet that copies its position, so the planet is drawn
            // on top of its pulsing halo.
            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (bigPlanetGlow);
            objects[objects.Count - 1].Scalar = 0.6375f;
            objects[objects.Count - 1].color = new Color(101, 193, 255);
            objects[objects.Count - 1].position = new Vector2(570, 240);
            // Integer division rounds down: 331 by 326 gives origin (165, 163), the centre of the
            // sprite, so rotation and scale pivot there.
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.00075f, true, 0f, 0f, 0.25f, 1f);


            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(169, 5, 398, 208));
            objects[objects.Count - 1].Scalar = 0.75f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            // Copies the previous object's position before the final scaling loop, so the pair
            // stays aligned once both are scaled.
            objects[objects.Count - 1].position = objects[objects.Count - 2].position;
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;



            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (bigPlanetGlow);
            objects[objects.Count - 1].Scalar = 0.75f;
            objects[objects.Count - 1].color = new Color(101, 193, 255);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            // Adding origin times Scalar makes (920, 320) the top-left corner of the scaled glow,
            // since the sprite is drawn around its centre: (165, 163) times 0.75 gives (123.75,
            // 122.25).
            objects[objects.Count - 1].position = new Vector2(920, 320) + objects[objects.Count - 1].origin * objects[objects.Count - 1].Scalar;
            objects[objects.Count - 1].Z = bigZ;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.0005f, true, 0f, 0f, 0.25f, 1f);

            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(16, 227, 288, 276));
            objects[objects.Count - 1].Scalar = 0.75f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            objects[objects.Count - 1].position = objects[objects.Count - 2].position;
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;

            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (bigPlanetGlow);
            objects[objects.Count - 1].Scalar = 0.5f;
            objects[objects.Count - 1].color = new Color(101, 193, 255);
            objects[objects.Count - 1].position = new Vector2(2300, 530);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.00075f, true, 0f, 0f, 0.25f, 1f);


            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (lonelyPlanet);
            objects[objects.Count - 1].Scalar = 0.75f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            objects[objects.Count - 1].position = objects[objects.Count - 2].position;
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;

            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (bigPlanetGlow);
            objects[objects.Count - 1].Scalar = 0.75f;
            objects[objects.Count - 1].color = new Color(101, 193, 255);
            objects[objects.Count - 1].position = new Vector2(2050, 200);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.00075f, true, 0f, 0f, 0.25f, 1f);

            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (tallPlanet);
            objects[objects.Count - 1].Scalar = 0.75f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            objects[objects.Count - 1].position = objects[objects.Count - 2].position;
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;

            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (bigPlanetGlow);
            objects[objects.Count - 1].Scalar = 0.75f;
            objects[objects.Count - 1].color = new Color(101, 193, 255);
            objects[objects.Count - 1].position = new Vector2(2980, 350);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.00075f, true, 0f, 0f, 0.25f, 1f);

            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(386, 552, 254, 254));
            objects[objects.Count - 1].Scalar = 0.75f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            objects[objects.Count - 1].position = objects[objects.Count - 2].position;
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;

            // Anchor sprite A at (3650, 330); the next three faded sprites are placed left of it
            // and swapped in front of it.
            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(654, 552, 336, 581));
            objects[objects.Count - 1].Scalar = 1.25f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            objects[objects.Count - 1].position = new Vector2(3650, 330);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;

            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(424, 842, 208, 581));
            objects[objects.Count - 1].Scalar = 1.25f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            // Placed 150 left of A, then swapped with A, giving the order B, A so A is drawn over
            // B.
            objects[objects.Count - 1].position = objects[objects.Count - 2].position - new Vector2(150f, 0);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.005f, true, 0f, 1000f, 0.35f, 1f);
            objects[objects.Count - 1].fader.waitPause = 0f;
            var tmpObj = objects[objects.Count - 1];
            // Swapping keeps A as the last entry, so the next object's Count - 2 position is still
            // A's.
            objects[objects.Count - 1] = objects[objects.Count - 2];
            objects[objects.Count - 2] = tmpObj;


            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(16, 1021, 208, 581));
            objects[objects.Count - 1].Scalar = 1.25f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            // After the swap Count - 2 is A again, so this one sits 220 left of A, then the order
            // becomes B, C, A.
            objects[objects.Count - 1].position = objects[objects.Count - 2].position - new Vector2(220f, 0);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.005f, true, 0f, 1000f, 0.35f, 1f);
            // Pauses of 0, 333 and 666 on the three otherwise identical faders spread their pulses
            // out in time.
            objects[objects.Count - 1].fader.waitPause = 333f;
            tmpObj = objects[objects.Count - 1];
            objects[objects.Count - 1] = objects[objects.Count - 2];
            objects[objects.Count - 2] = tmpObj;

            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(254, 1021, 132, 581));
            objects[objects.Count - 1].Scalar = 1.25f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            // Third piece, 300 left of A; after the swap the order is B, C, D, A.
            objects[objects.Count - 1].position = objects[objects.Count - 2].position - new Vector2(300f, 0);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.005f, true, 0f, 1000f, 0.35f, 1f);
            objects[objects.Count - 1].fader.waitPause = 666f;
            tmpObj = objects[objects.Count - 1];
            objects[objects.Count - 1] = objects[objects.Count - 2];
            objects[objects.Count - 2] = tmpObj;

            // Three smaller pairs follow at lower depth, with grey tints rising to white as Z
            // rises.
            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(94, 3, 71, 71));
            objects[objects.Count - 1].Scalar = 0.65f;
            objects[objects.Count - 1].color = new Color(150, 150, 150);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].position = new Vector2(220, 210) + objects[objects.Count - 1].origin * objects[objects.Count - 1].Scalar;
            objects[objects.Count - 1].Z = bigZ - 0.65f;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.0005f, true, 0f, 0f, 0.25f, 1f);
            // A random starting Alpha keeps these pulsing faders out of step with each other.
            objects[objects.Count - 1].fader.Alpha = Helper.Rand(0f, 1f);


            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(21, 3, 68, 51));
            objects[objects.Count - 1].Scalar = 0.65f;
            objects[objects.Count - 1].color = new Color(150, 150, 150);
            objects[objects.Count - 1].position = objects[objects.Count - 2].position;
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ - 0.65f;


            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(94, 3, 71, 71));
            objects[objects.Count - 1].Scalar = 0.7f;
            objects[objects.Count - 1].color = new Color(200, 200, 200);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].position = new Vector2(230, 250) + objects[objects.Count - 1].origin * objects[objects.Count - 1].Scalar;
            objects[objects.Count - 1].Z = bigZ - 0.45f;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.0005f, true, 0f, 0f, 0.25f, 1f);
            objects[objects.Count - 1].fader.Alpha = Helper.Rand(0f, 1f);

            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(21, 3, 68, 51));
            objects[objects.Count - 1].Scalar = 0.7f;
            objects[objects.Count - 1].color = new Color(200, 200, 200);
            objects[objects.Count - 1].position = objects[objects.Count - 2].position;
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ - 0.45f;


            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(94, 3, 71, 71));
            objects[objects.Count - 1].Scalar = 0.8f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].position = new Vector2(100, 240) + objects[objects.Count - 1].origin * objects[objects.Count - 1].Scalar;
            objects[objects.Count - 1].Z = bigZ - 0.2f;
            objects[objects.Count - 1].faded = true;
            objects[objects.Count - 1].fader = new Fader();
            objects[objects.Count - 1].fader.Start(0.0005f, true, 0f, 0f, 0.25f, 1f);
            objects[objects.Count - 1].fader.Alpha = Helper.Rand(0f, 1f);

            objects.Add(new MapFadeObject());
            objects[objects.Count - 1].r = (new Rectangle(21, 3, 68, 51));
            objects[objects.Count - 1].Scalar = 0.8f;
            objects[objects.Count - 1].color = new Color(255, 255, 255);
            objects[objects.Count - 1].position = objects[objects.Count - 2].position;
            objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
            objects[objects.Count - 1].Z = bigZ - 0.2f;



            Rectangle smallStarRect = new Rectangle(61, 92, 11, 12);
            Rectangle mediumStarRect = new Rectangle(76, 70, 13, 13);
            Rectangle bigStarRect = new Rectangle(55, 67, 17, 20);



            // Offsets inside the small cluster, added to (245, 520) below; the loop reads only the
            // first 15 entries.
            List<Vector2> posList = new List<Vector2>(25);
            posList.Add(new Vector2(0, 27));
            posList.Add(new Vector2(0, 27));
            posList.Add(new Vector2(18, 41));
            posList.Add(new Vector2(40, 39));
            posList.Add(new Vector2(54, 53));
            posList.Add(new Vector2(71, 57));
            posList.Add(new Vector2(65, 39));
            posList.Add(new Vector2(85, 45));
            posList.Add(new Vector2(104, 29));
            posList.Add(new Vector2(65, 8));
            posList.Add(new Vector2(11, 7));
            posList.Add(new Vector2(29f, 0));
            posList.Add(new Vector2(22, 20));
            posList.Add(new Vector2(91, 13));
            posList.Add(new Vector2(60, 18));
            posList.Add(new Vector2(42, 17));
            posList.Add(new Vector2(73, 21));

            for (int a = 0; a < 15; a++)
            {
                objects.Add(new MapFadeObject());

                // Indices 0 to 9 get the small rectangle, 10 to 13 the medium one and 14 the big
                // one.
                if (a < 10)
                    objects[objects.Count - 1].r = smallStarRect;
                else if (a < 14)
                    objects[objects.Count - 1].r = mediumStarRect;
                else if (a < 16)
                    objects[objects.Count - 1].r = bigStarRect;

                objects[objects.Count - 1].position = posList[a] + new Vector2(245, 520);
                objects[objects.Count - 1].color = new Color(255, 255, 255);
                objects[objects.Count - 1].origin = new Vector2(objects[objects.Count - 1].r.Width / 2, objects[objects.Count - 1].r.Height / 2);
                objects[objects.Count - 1].rotation = Helper.Rand(-6.28f, 6.28f);
                objects[objects.Count - 1].rotationSpeed = Helper.Rand(-0.001f, 0.001f);
                // tmpZ ties depth and size: from -0.6 to 0.6 it gives Z from 2.55 to 3.75 and
                // Scalar from 0.7 to 1.3, so nearer stars look bigger.
                tmpZ = Helper.Rand(-0.6f, 0.6f);
                objects[objects.Count - 1].Z = bigZ + tmpZ;
                objects[objects.Count - 1].Scalar = (2f + tmpZ) * 0.5f;
            }
            grapCoef = 1f;
            // Graphics 0 halves the star and smoke counts and 1 uses three quarters; any other
            // value keeps 1.
            switch (Game1.Graphics)
            {
                case 0: grapCoef = 0.5f; break;
                case 1: grapCoef = 0.75f; break;
                case 2: break;
                case 3: break;
                case 4: break;
            }
            // With SIZEMAP 1.9 this is 3325 stars at Graphics 0, 4987 at 1 and 6650 otherwise.
            int c = (int)(3500 * SIZEMAP * grapCoef);


            for (int a = 0; a < c; a++)
            {
                stars.Add(new MapFadeObject());
                // X spans 0 to 1296 times SIZEMAP, up to about 2462 before scaling, wider than one
                // screen so scrolling brings more stars into view.
                stars[a].position = new Vector2(Helper.Rand(0, 1296) * SIZEMAP, Helper.Rand(0, 670));
                stars[a].position *= Game1.Scaler1600;
                // Small unless all four TrueOrFalse calls return false; the medium branch repeats
                // that test, and only if both fail is the star big.
                if (Helper.TrueOrFalse() || Helper.TrueOrFalse() || Helper.TrueOrFalse() || Helper.TrueOrFalse())
                {
                    stars[a].r = starSmall;
                    stars[a].Z = Helper.Rand(0.03f, 0.6f);
                }
                else
                    if (Helper.TrueOrFalse() || Helper.TrueOrFalse() || Helper.TrueOrFalse() || Helper.TrueOrFalse())
                    {
                        stars[a].r = starMed;
                        stars[a].Z = Helper.Rand(0.2f, 0.8f);
                    }
                    else
                    {
                        stars[a].Z = Helper.Rand(0.4f, 1f);
                        stars[a].r = starBig;
                    }
                // Only stars that get a fader here have faded set, and only those are updated and
                // drawn with a varying alpha.
                if (Helper.TrueOrFalse())
                {
                    stars[a].fader = new Fader();
                    stars[a].fader.Alpha = Helper.Rand(0, 1f);
                    stars[a].fader.Start(0.0035f, true, Helper.Rand(0, 700), Helper.Rand(0, 5700), Helper.Rand(0, 0.25f), 1f);
                    stars[a].faded = true;
                }
            }

            // Each call scatters count times grapCoef smokes in a rotated box and seeds stars
            // around each one; the last argument widens the star spread.
            AddSmoke(new Vector2(0, 450), new Vector2(150, 550), 65, new Color(20, 30, 45), 0.25f, 0.45f, -45, 1f, 0.5f);
            AddSmoke(new Vector2(-350, 450), new Vector2(50, 550), 165, new Color(20, 30, 45), 0.25f, 0.45f, 15, 1f, 0.5f, 1f);
            AddSmoke(new Vector2(-550f, 50f), new Vector2(50f, 150), 425, new Color(20, 30, 45), 0.25f, 0.45f, -5, 1f, 0.5f, 1f);
            AddSmoke(new Vector2(235f, 18f), new Vector2(635f, 149.0f), 145, new Color(20, 30, 45), 0.35f, 0.55f, 23, 1f, 0.5f);
            AddSmoke(new Vector2(447f, 496f), new Vector2(1049f, 690f), 245, new Color(20, 30, 45), 0.35f, 0.65f, -14.48f, 1f, 0.5f);
            AddSmoke(new Vector2(655f, 490f), new Vector2(1676f, 598.00f), 700, new Color(20, 30, 45), 0.25f, 0.6f, 7, 1f, 0.4f);
            AddSmoke(new Vector2(-150f, 200f), new Vector2(855f, 350f), 950, new Color(20, 30, 45), 0.25f, 0.45f, -35, 0.75f, 0.45f, 2.5f);
            AddSmoke(new Vector2(750f, 150f), new Vector2(1250f, 50f), 245, new Color(20, 30, 45), 0.25f, 0.45f, 12, 1f, 0.5f);


            // Must run after every object is added: it scales the unscaled positions and Scalar
            // and creates the playInFader that PlayIn and Update rely on.
            for (int a = 0; a < objects.Count; a++)
            {
                objects[a].position *= Game1.Scaler1600;
                objects[a].playInFader = new Fader();
                // Because Scalar already carries Scaler1600, DrawMap uses it directly, while stars
                // and smokes multiply by Scaler1600 at draw time.
                objects[a].Scalar *= Game1.Scaler1600;
            }

            // rect2 is drawn 4 left and 3 up from rect1 in scaled units; both include offsetY.
            egzRect1Pos = new Vector2(140f, 80) * Game1.Scaler1600;
            egzRect1Pos.Y += Game1.offsetY;
            egzRect2Pos = egzRect1Pos;
            egzRect2Pos.X -= 4f * Game1.Scaler1600;
            egzRect2Pos.Y -= 3 * Game1.Scaler1600;
        }


        /// <summary>
        /// Appends count stars spread within a square of half-width distance around Point, all at
        /// depth zRange, and marks them SmokeStar.
        /// </summary>
        private void AddStar(Vector2 Point, float zRange, int count, float distance)
        {
            // Records the current end of the list, so stars[a] below indexes exactly the element
            // just appended.
            countStars = stars.Count;

            for (int a = countStars; a < count + countStars; a++)
            {
                stars.Add(new MapFadeObject());
                // Point is still unscaled here; the scale is applied on the next lines, as for the
                // smoke itself.
                stars[a].position = new Vector2(Helper.Rand(Point.X - distance, Point.X + distance), Helper.Rand(Point.Y - distance, Point.Y + distance));
                // SmokeStar stars use the same centred scroll formula as smokes in Update, so they
                // drift together with their cloud.
                stars[a].SmokeStar = true;
                stars[a].position *= Game1.Scaler1600;
                // Small unless all four TrueOrFalse calls return false, otherwise medium; these
                // stars never use the big rectangle.
                if (Helper.TrueOrFalse() || Helper.TrueOrFalse() || Helper.TrueOrFalse() || Helper.TrueOrFalse())
                {
                    stars[a].r = (starSmall);
                    stars[a].Z = zRange;
                }
                else
                {
                    stars[a].r = (starMed);
                    stars[a].Z = zRange;
                }

                if (Helper.TrueOrFalse())
                {
                    stars[a].fader = new Fader();
                    stars[a].fader.Alpha = Helper.Rand(0, 1f);
                    stars[a].fader.Start(0.0035f, true, Helper.Rand(0, 700), Helper.Rand(0, 5700), Helper.Rand(0, 0.25f), 1f);
                    stars[a].faded = true;
                }
            }
        }

        /// <summary>
        /// Scatters count times grapCoef smokes in the box from minPoint to maxPoint, rotated about
        /// its centre by rotation, each with a Z between minZ and maxZ and a cloud of stars.
        /// </summary>
        private void AddSmoke(Vector2 minPoint, Vector2 maxPoint, int count, Color SColor, float minZ,
                                float maxZ, float rotation, float addScale, float startCount, float distStars = 1f)
        {
            Vector2 center = (minPoint + maxPoint) / 2;
            // The int cast truncates: 65 at grapCoef 0.75 gives 48 smokes.
            int c = (int)(count * grapCoef);
            smokesSize = 2;
            // Marks the list end so smokes[a] indexes the smoke just appended in this call.
            countSmokes = smokes.Count;

            for (int a = countSmokes; a < c + countSmokes; a++)
            {
                smokes.Add(new MapFadeObject());
                smokes[a].position = new Vector2(Helper.RandOne(minPoint.X, maxPoint.X), Helper.RandOne(minPoint.Y, maxPoint.Y));
                // The rotation turns the whole box about its centre, so a cloud can lie at an
                // angle.
                smokes[a].position = Helper.RotateVector(center, smokes[a].position, rotation);
                if (Helper.TrueOrFalse())
                    smokes[a].r = smoke1;
                else
                    smokes[a].r = smoke2;
                smokes[a].Z = Helper.RandOne(minZ, maxZ);
                // Called before the smoke is scaled, so the stars start from the same unscaled
                // point and AddStar scales them itself; the star count is a random 1 to 10 times
                // startCount times grapCoef, truncated.
                AddStar(smokes[a].position, smokes[a].Z, (int)(Helper.RandOne(1f, 10f) * startCount * grapCoef), Helper.RandOne(1f, 25f)*distStars);
                smokes[a].position *= Game1.Scaler1600;
                smokes[a].origin.X = smokes[a].r.Width / 2;
                smokes[a].origin.Y = smokes[a].r.Height / 2;
                smokes[a].rotation = Helper.Rand(-3.14f, 3.14f);
                // Multiplying the colour by 0.5 to 1 varies each smoke's brightness under additive
                // blending.
                smokes[a].color = SColor * Helper.RandOne(0.5f, 1f);
                smokes[a].Scalar = Helper.RandOne(0.5f, 2f) * addScale;
            }
        }

        /// <summary>
        /// Starts the noise overlay, then fades the map in after 1500 ms and brings objects in one
        /// by one.
        /// </summary>
        public override void PlayIn()
        {
            base.PlayIn();
            Game1.PostEffect.noiseMap.fader.Start(0.00225f, false, 0, 0f, 0, 0.45f);
            // Sets the pause after Start, overriding whatever pause Start itself used.
            Game1.PostEffect.noiseMap.fader.waitPause = 1250f;
            Game1.PostEffect.noiseMap.active = true;

            mapFader.Start(0.001f);
            mapFader.waitPause = 1500f;

            for (int a = 0; a < objects.Count; a++)
            {
                objects[a].playInFader.Start(0.0025f);
                // The delay grows with list index: for index 10 with a random factor of 1, the
                // wait is 1500 + 500 = 2000.
                objects[a].playInFader.waitPause = 1500f + 50f * (Helper.Rand(0.25f, 1.25f) * a);
            }
        }

        #region DRAW


        /// <summary>
        /// Fades the map out over 750 and objects over 500, with short random per-object delays,
        /// before the base play-out.
        /// </summary>
        public override void PlayOut()
        {

            mapFader.FadeOut(750f);
            slider.PlayOut();
            base.PlayOut();
            for (int a = 0; a < objects.Count; a++)
            {
                objects[a].playInFader.FadeOut(500f);
                // Delay is up to 15 times the index, so entries near the end of the list leave
                // last.
                objects[a].playInFader.waitPause = 10f * (Helper.Rand(0, 1.5f) * a);
            }
        }

        #endregion

        public override void DrawEkran()
        {
            base.DrawEkran();

            // Draws the static map image at mapPos shifted by the base offset d, faded with the
            // screen.
            Game1.spriteBatch.Draw(MethodClass.GlobalMap, mapPos + d, Color.White * screeFader.Alpha);
        }

        #region EKZ_BLOCK

        protected override void DrawEgsBlock()
        {
            base.DrawEgsBlock();

            // rect2 is drawn first, so rect1, drawn at the offset position, covers it; both fade
            // with the map and the screen.
            Game1.spriteBatch.Draw(Game1.shop1, egzRect2Pos + d, egzRect2, Color.White * (mapFader.Alpha * screeFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Game1.shop1, egzRect1Pos + d, egzRect1, Color.White * (mapFader.Alpha * screeFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }

        #endregion

        /// <summary>
        /// Advances every fader and rotation and recomputes the parallax offset (zRange) of every
        /// sprite, which DrawMap adds to position.
        /// </summary>
        public override void Update(float miliseconds)
        {
            // Noise alpha doubled feeds the base member setkaDetens; with alpha 0.45 it is 0.9.
            setkaDetens = Game1.PostEffect.noiseMap.fader.Alpha * 2f;
            // Set before base.Update runs: MapScroll 0.5 moves the source window 400 pixels right
            // in the map texture.
            sourceMap.X = (int)(800f * PlayerVariables.MapScroll);
            base.Update(miliseconds);
            for (int a = 0; a < stars.Count; a++)
            {
                if (stars[a].faded)
                    stars[a].fader.Update(miliseconds);

                if (!stars[a].SmokeStar)
                    stars[a].zRange = PlayerVariables.MapScroll * stars[a].Z * dist;
                else
                    stars[a].zRange = (PlayerVariables.MapScroll - 0.5f) * stars[a].Z * dist;
            }
            for (int a = 0; a < smokes.Count; a++)
            {
                if (smokes[a].faded)
                    smokes[a].fader.Update(miliseconds);

                // Same centred formula as the smoke stars, so a cloud and its stars move together.
                smokes[a].zRange = (PlayerVariables.MapScroll - 0.5f) * smokes[a].Z * dist;
            }

            for (int a = 0; a < objects.Count; a++)
            {
                if (objects[a].faded)
                    objects[a].fader.Update(miliseconds);

                // rotationSpeed is only nonzero for the cluster stars, so only they spin; the step
                // scales with the elapsed milliseconds.
                if (objects[a].rotationSpeed != 0)
                    objects[a].rotation += objects[a].rotationSpeed * miliseconds;
                objects[a].zRange = PlayerVariables.MapScroll * objects[a].Z * dist;

                // Runs for every object, so playInFader must exist; the final constructor loop
                // creates one for each.
                objects[a].playInFader.Update(miliseconds);
            }
        }

        #region DRAWLEVELS

        float smokesSize;
        Vector2 tmpPos;
        Vector2 textPos;
        /// <summary>
        /// Expects the caller to have a sprite batch begun: it ends it, draws smokes additively,
        /// then leaves a new alpha-blend batch open.
        /// </summary>
        public void DrawMap()
        {
            // Reread on each call, so a replaced list in LevelInterfaceManager is picked up.
            Levels = LevelInterfaceManager.UILevels;
            Game1.spriteBatch.Draw(Game1.map, Vector2.Zero, sourceMap, Color.White * mapFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            #region Smokes


            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            for (int a = 0; a < smokes.Count; a++)
            {
                tmpPos = smokes[a].position + smokes[a].zRange;
                // Smokes may start up to 250 left of zero so large rotated sprites do not vanish
                // at the left edge while still visible.
                if (tmpPos.X > 0 - 250f && tmpPos.X < maxRightStars)
                    Game1.spriteBatch.Draw(Game1.map2, smokes[a].position + smokes[a].zRange, smokes[a].r, smokes[a].color * mapFader.Alpha, smokes[a].rotation, smokes[a].origin, (Game1.Scaler1600) * smokes[a].Scalar, SpriteEffects.None, 0);
            }
            #endregion

            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            #region Stars
            for (int a = 0; a < stars.Count; a++)
            {
                tmpPos = stars[a].position + stars[a].zRange;
                // Stars are kept only if the parallax-shifted X lies between 0 and maxRightStars.
                if (tmpPos.X > 0f && tmpPos.X < maxRightStars)
                {
                    // Faded stars at Alpha 0 are skipped; unfaded stars are drawn at full alpha
                    // times mapFader. Size is 0.5 + 0.5 Z, so Z 0.6 gives 0.8 times Scaler1600.
                    if (stars[a].faded && stars[a].fader.Alpha > 0)
                        Game1.spriteBatch.Draw(Game1.map2, stars[a].position + stars[a].zRange, stars[a].r, Color.White * (stars[a].fader.Alpha * mapFader.Alpha), 0, Vector2.Zero, (Game1.Scaler1600) * (0.5f + 0.5f * stars[a].Z), SpriteEffects.None, 0);
                    else if (!stars[a].faded)
                        Game1.spriteBatch.Draw(Game1.map2, stars[a].position + stars[a].zRange, stars[a].r, Color.White * mapFader.Alpha, 0, Vector2.Zero, (Game1.Scaler1600) * (0.5f + 0.5f * stars[a].Z), SpriteEffects.None, 0);
                }
            }
            #endregion

            #region Objects
            for (int a = 0; a < objects.Count; a++)
            {
                tmpPos = objects[a].position + objects[a].zRange;
                // The left margin depends on sprite width, 0.9 of the scaled width, so wide
                // objects stay drawn while partly off screen.
                if (tmpPos.X > 0f - objects[a].r.Width * Game1.Scaler1600 * 0.9f && tmpPos.X < maxRightStars)
                {
                    // Object alpha multiplies its own fader, the map fader and the play-in fader,
                    // so any of them at 0 hides it.
                    if (objects[a].faded && objects[a].fader.Alpha > 0)
                        Game1.spriteBatch.Draw(Game1.map2, tmpPos, objects[a].r, objects[a].color * (objects[a].fader.Alpha * mapFader.Alpha * objects[a].playInFader.Alpha), objects[a].rotation, objects[a].origin, objects[a].Scalar, SpriteEffects.None, 0);
                    else if (!objects[a].faded)
                        Game1.spriteBatch.Draw(Game1.map2, tmpPos, objects[a].r, objects[a].color * (mapFader.Alpha * objects[a].playInFader.Alpha), objects[a].rotation, objects[a].origin, objects[a].Scalar, SpriteEffects.None, 0);
                }
            }
            #endregion

            #region Draw Levels
            // Three full passes: the DrawBtm layer of every level is drawn before any level's
            // Draw, then each big sprite on top of all of them.
            for (int a = 0; a < Levels.Count; a++)
            {
                Levels[a].DrawBtm();
            }

            for (int a = 0; a < Levels.Count; a++)
            {
                Levels[a].Draw();
            }

            for (int a = 0; a < Levels.Count; a++)
            {
                Levels[a].big.Draw();
            }
            #endregion


            Game1.spriteBatch.DrawString(Game1.xScale14, "金蛋", new Vector2(50, 25) * Game1.Scaler1600, Color.Gold * screeFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            // Shifts left 5 units per digit to keep the number roughly right-aligned: "123" starts
            // at 165 before scaling.
            Game1.spriteBatch.DrawString(Game1.xScale14, PlayerVariables.goldEggs.ToString(), new Vector2(180 - PlayerVariables.goldEggs.ToString().Length * 5f, 26) * Game1.Scaler1600, Color.Gold * screeFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 0.875f, SpriteEffects.None, 0);

            // Drawn last, so the noise overlay lies over the whole map.
            Game1.PostEffect.noiseMap.Draw();
        }
        #endregion

        #region Interface

        /// <summary>
        /// Each push moves xPosition by half a unit and forwards the push to the base slider.
        /// </summary>
        public void PushLeft()
        {
            xPosition -= 0.5f;
            slider.PushLeft();
        }
        public void PushRight()
        {
            xPosition += 0.5f;
            slider.PushRight();
        }

        #endregion

        /// <summary>
        /// One drawable record shared by stars, smokes and objects; each list uses only some of its
        /// fields.
        /// </summary>
        private class MapFadeObject
        {
            public Vector2 position;
            public Fader fader;
            public float Z;
            public Rectangle r;
            /// <summary>
            /// True only when fader was created; Update and DrawMap read fader only when it is set.
            /// </summary>
            public bool faded;
            public Vector2 origin;
            public float Scalar;
            public Color color;
            /// <summary>
            /// Parallax offset recomputed by Update from MapScroll, Z and dist; DrawMap adds it to
            /// position.
            /// </summary>
            public Vector2 zRange;
            public float rotation;
            public float rotationSpeed;
            public Fader playInFader;
            /// <summary>
            /// Set by AddStar to choose the centred scroll formula in Update.
            /// </summary>
            public bool SmokeStar;
        }
    }
}
