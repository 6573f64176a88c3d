/*
 * Keeps and draws the level's scrolling background. Decorations is one pooled sprite. One of its
 * InitDecoration overloads sets its state, Update moves it and changes its alpha according to its
 * DecType, and Draw renders it. BackGroundManagers builds a pool of these sprites sized by the
 * video setting. It reads the level stream line by line and hands each record to the back, random
 * or level decoration groups, to the sun or to the random controller. Its Update turns
 * milliseconds into seconds and advances each group. The many Draw methods run the render passes
 * in a fixed order, mostly by forwarding to each hard decoration.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.Utlities;
using GameTest.GameObject.Interface; 

namespace GameTest.BackGroundManager
{
    /// <summary>
    /// One background sprite that is set up by an InitDecoration overload and then advanced and
    /// drawn each frame. Calling another overload sets its state again, so an instance can be
    /// reused for a new decoration.
    /// </summary>
    class Decorations
    {
        //General
        Rectangle rect = new Rectangle(0,0,0,0);
        /// <summary>
        /// Source rectangle passed to SpriteBatch.Draw. The first two overloads set it to a fixed
        /// 2048 by 1024 area starting at the texture's top-left corner; the third takes the
        /// caller's rectangle.
        /// </summary>
        Rectangle RectTexture = new Rectangle();
        /// <summary>
        /// Picks how Update changes alpha and which test IsActive uses. The explicit numbers fix
        /// each member's integer value.
        /// </summary>
        public enum DecType
        {
            Background = 0,
            Normal = 1,
            MidAlpha = 2,
            Dust = 3,
            FadeOut = 4,
            FadeIn = 5,
            FarStarsFlick = 6,
            FarStars = 7
        };

        private DecType type;
        public Vector2 position;//Le decors se situe sur l'écran à cette position
        private Vector2 scale; //grossissement par rapport à la taille de la texture
        private Vector2 dScale; //grossissement par rapport à la taille de la texture
        private Vector2 speed;//variation de position /s
        private Vector2 acceleration;//variation de position / s^2
        private Vector2 origin;
        /// <summary>
        /// Only MidAlpha uses this. Update computes it from the current X so that alpha can follow
        /// a parabola across the screen.
        /// </summary>
        private float normalizedLifeTime;
        private float timeElasped;
        /// <summary>
        /// The first overload sets this from its life argument and the third sets it to 9999.
        /// </summary>
        private float lifeTime;
        private float rotation;//Angle de rotation du decor
        private float rotationSpeed;
        /// <summary>
        /// Time step from the most recent Update call, used for every integration step in that
        /// call.
        /// </summary>
        float Timef;
        /// <summary>
        /// Value supplied by the caller of an InitDecoration overload and read back through
        /// NumberOfWorker.
        /// </summary>
        private short numberOfWorker;
        private Color  color;
        private float alpha; //opacité du decor
        /// <summary>
        /// Set equal to the starting alpha at the end of each InitDecoration overload.
        /// </summary>
        private float maxAlpha;
        private Texture2D texture;
        private bool  active = false;
        private bool Dead = false;
        /// <summary>
        /// Public countdown that UpdateTime lowers. The second overload resets it to 0.
        /// </summary>
        public double Timer;

        //FadeOut
        float tempAlpha;

        /// <summary>
        /// Each decoration has its own fader. It is started only for FarStarsFlick, and Update
        /// steps it only for that type.
        /// </summary>
        Fader fader = new Fader();
        /// <summary>
        /// Multiplier for Core.Level.additionalOffset, which is added to X on every Update. It
        /// defaults to 0, so there is no extra shift until a caller sets it.
        /// </summary>
        public float addSpeedKoef;
        public short NumberOfWorker
        {
            get { return numberOfWorker; }
        }

        /// <summary>
        /// Compares the pivot X, which sits at the texture's centre, against the screen width plus
        /// half the unscaled texture width.
        /// </summary>
        public bool IsDrawble
        {
            get
            {
                return position.X < Game1.Width + origin.X;
            }
        }
        public bool IsActive
        {
            get
            {
                bool value = false;
                

                // The test depends on the type. FadeOut is not listed, so it reaches the default
                // branch and reports false.
                switch (type)
                {
                    case DecType.Background:
                        // Background stays active while its pivot is left of the screen width plus
                        // half the texture width plus 50 pixels.
                        value = position.X < Game1.Width + this.origin.X + 50;
                        break;
                    case DecType.MidAlpha:
                        // A decoration becomes inactive only when it is past a bound and moving
                        // further away. The bounds are -300 on the left and top, and 1.2 times the
                        // window size on the right and bottom. For example, X = -350 with speed.X
                        // = -10 is inactive, but X = -350 with speed.X = +10 is still active.
                        value = !(position.X < -300 && speed.X < 0 || position.X > Game1.windowWidth * 1.2f && speed.X > 0 || position.Y > Game1.windowHeight * 1.2f && speed.Y > 0 || position.Y < -300 && speed.Y < 0);
                        break;
                    case DecType.Normal:
                    case DecType.Dust:
                    case DecType.FarStarsFlick:
                    case DecType.FarStars:
                        // Same bound test as MidAlpha, but it also counts as leaving when the
                        // level's scroll speed carries the decoration further out. A still star at
                        // X = -350 becomes inactive once Core.Level.levelSpeed.X is negative.
                        value = !(position.X < -300 && speed.X < 0 || position.X > Game1.windowWidth * 1.2f && speed.X > 0 || position.Y > Game1.windowHeight * 1.2f && speed.Y > 0 || position.Y < -300 && speed.Y < 0 || position.X < -300 && Core.Level.levelSpeed.X < 0 || position.X > Game1.windowWidth * 1.2f && Core.Level.levelSpeed.X > 0 || position.Y > Game1.windowHeight * 1.2f && Core.Level.levelSpeed.Y > 0 || position.Y < -300 && Core.Level.levelSpeed.Y < 0);
                        break;
                    case DecType.FadeIn:
                        // FadeIn stays active until Update has driven alpha to 0 or below.
                        value = alpha > 0;
                        break;
                    default:
                        break;
                }
                return value;
            }
        }
        public bool IsDead
        {
            get { return Dead; }
        }
        /// <summary>
        /// Sizes its texture-centred pivot from the whole texture. Scale and acceleration are both
        /// passed through Helper.ResolutionFix.
        /// </summary>
        public void InitDecoration(Texture2D texture, float life, DecType type, double Timer, Vector2 position, Vector2 speed, Vector2 scale, float alpha, float rotation, float rotationSpeed, Vector2 acceleration, Color color, short numberOfworker)
        {

            this.texture = texture;
            this.lifeTime = life;
            this.type = type;
            this.Timer = Timer;
            this.position = position;
            this.speed = speed;
            RectTexture = new Rectangle(0, 0, 2048, 1024);
            this.rotation = rotation;
            this.rotationSpeed = rotationSpeed;
            this.alpha = alpha;
            this.acceleration = Helper.ResolutionFix(acceleration);
            this.scale = scale;
            this.numberOfWorker = numberOfworker;
            this.color = color;
            this.scale = Helper.ResolutionFix(this.scale);
            // Integer division: a texture 101 pixels wide gives origin.X = 50.
            origin.X = texture.Width / 2;
            origin.Y = texture.Height / 2;
            // Draw rotates and places the sprite around origin. Adding origin here makes the given
            // position the sprite's top-left corner rather than its centre.
            this.position.X += origin.X;
            this.position.Y += origin.Y;
            this.maxAlpha = this.alpha;
        }
        /// <summary>
        /// Sets up a still, unrotated sprite with a uniform scale taken from the window width.
        /// </summary>
        public void InitDecoration(Vector2 position, Vector2 speed, Texture2D texture, float alpha, DecType decType)
        {
            type = decType;
            Timer = 0;
            this.position = position;
            this.speed = speed;
            this.texture = texture;
            this.tempAlpha = this.alpha = alpha;

            acceleration = Vector2.Zero;
            rotation = 0;
            rotationSpeed = 0;
            RectTexture = new Rectangle(0, 0, 2048, 1024);
            maxAlpha = this.alpha;
            // A 1920-pixel-wide window gives 1920 / 1280 = 1.5 on both axes.
            scale.X = scale.Y = Game1.windowWidth / 1280f;

            // origin is not reassigned in this overload, so this shift uses whatever origin the
            // instance already holds; on a fresh instance that is zero.
            this.position.X += origin.X;
            this.position.Y += origin.Y;

            if (type == DecType.FarStarsFlick)
            {
                // Starts the fader with fixed arguments, so every FarStarsFlick set up through
                // this overload gets the same fader settings.
                fader.Start(0.005f, true);
            }
            // Draw multiplies color by alpha again, so alpha enters twice. For example, alpha 0.5
            // ends up drawn at 0.25 opacity.
            color = Color.White * alpha; 
        }
        /// <summary>
        /// Draws a sub-rectangle of an atlas. The pivot is the centre of that rectangle, and
        /// position is not shifted, so the caller gives the centre directly. Scale is
        /// resolution-fixed here, but acceleration is used as given.
        /// </summary>
        public void InitDecoration(Rectangle rectTexture, Texture2D texture, DecType type, Vector2 position, Vector2 speed, Vector2 scale, float alpha, float rotation, float rotationSpeed, Vector2 acceleration, Color color, short numberOfworker)
        {
            this.texture = texture;
            this.lifeTime = 9999f;
            this.type = type;
            RectTexture = rectTexture;
            this.position = position;
            this.speed = speed;
            this.rotation = rotation;
            this.rotationSpeed = rotationSpeed;
            this.tempAlpha = this.alpha = alpha;
            this.acceleration = acceleration;
            this.scale = scale;
            this.numberOfWorker = numberOfworker;
            this.color = color;
            this.scale = Helper.ResolutionFix(this.scale);
            origin.X = rectTexture.Width / 2;
            origin.Y = rectTexture.Height / 2;

            if (type == DecType.FarStarsFlick)
            {
               
                    // temp lies between 0 and 0.99, so the last argument, temp * 5 + 0.5, lies
                    // between 0.5 and 5.45. All fader arguments are random, so stars started in
                    // the same frame do not share one timing.
                    float temp = Helper.Rand(0f, 1f - 0.01f);
                fader.Start(Helper.Rand(0.01f, 2f), true, Helper.Rand(0f, 3f), Helper.Rand(0f, 1f), temp, temp * 5f + 0.5f); 
            }
            maxAlpha = this.alpha;
        }
        /// <summary>
        /// Only lowers Timer; motion and alpha are handled separately by Update.
        /// </summary>
        public void UpdateTime(float Time)
        {
            this.Timer -= Time;
        }
        /// <summary>
        /// Semi-implicit Euler step: speed changes before position does. For speed 10, acceleration
        /// 2 and Time 0.5, speed becomes 11 and position moves by 5.5.
        /// </summary>
        public void Update(float Time)
        {
            Timef = Time;
            timeElasped += Timef;

            // Background decorations skip their own motion and rotation, but the additionalOffset
            // shift below still moves them.
            if (type != DecType.Background)
            {
                speed.X += acceleration.X * Timef;
                speed.Y += acceleration.Y * Timef;

                position.X += speed.X * Timef;
                position.Y += speed.Y * Timef;

                rotation += rotationSpeed * Timef;
            }
            // Applied to every type, once per call, and not scaled by Time.
            position.X += Core.Level.additionalOffset * addSpeedKoef;
            switch (type)
            {
                case DecType.Background:
                    break;
                case DecType.Normal:
                    break;
                case DecType.MidAlpha:
                    // Dead is set once the pivot X falls below minus the scaled texture width plus
                    // 1.
                    if (position.X < -scale.X * texture.Width + 1)
                        Dead = true;
                    // With W = Game1.Width, X = W gives n = 0 and X = W / 2 gives n = 0.5.
                    normalizedLifeTime = (-position.X + Game1.Width) / (Game1.Width);
                    // Parabola 2n(1 - n). It peaks at 0.5 when n = 0.5, is 0 at n = 0 or 1, and
                    // goes negative outside that range.
                    alpha = 2 * normalizedLifeTime * (1 - normalizedLifeTime);
                    break;
                case DecType.Dust:
                    break;
                case DecType.FadeIn:
                    // Falls by 0.15 per unit of Time. Starting from 1, it takes about 6.7 seconds
                    // to reach 0, at which point IsActive turns false.
                    this.alpha -= 0.15f * Timef;
                    break;
                case DecType.FadeOut:
                    break;
                case DecType.FarStarsFlick:
                    // Steps the fader with the same time value this Update received.
                    fader.Update(Time);
                    this.alpha = tempAlpha * fader.Alpha;
                    break;
                default:
                    break;
            }           
        }
        /// <summary>
        /// Draws at the pivot position with the source rectangle, tint times alpha, rotation,
        /// origin and scale, at layer depth 1.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            rect.X = (int)position.X;
            rect.Y = (int)position.Y;
            rect.Width = (int)scale.X;
            rect.Height = (int)scale.Y;
           spriteBatch.Draw(texture, position, RectTexture, color * alpha, rotation, origin, scale, SpriteEffects.None, 1f);
        }
        /// <summary>
        /// Recognises only three spellings, including "BackGround" with a capital G. Any other
        /// string, null included, gives Normal.
        /// </summary>
        public static DecType StringToDecoType(string a)
        {
            switch (a)
            {
                case "Normal":
                    return DecType.Normal;
                case "MidAlpha":
                    return DecType.MidAlpha;
                case "BackGround":
                    return DecType.Background;
                default:
                    return DecType.Normal;
            }
        }

        void Info()
        {
           
           
            bool Test = false;
        }

    }

    //BackgroundManager
    class BackGroundManagers: IDisposable
    {
        /// <summary>
        /// Indices into Workers that are available. The constructor fills it with 0 to
        /// maxdecorations - 1.
        /// </summary>
        public List<short> ListOfFree;
        /// <summary>
        /// Pool created up front in the constructor, with one Decorations per index.
        /// </summary>
        public Decorations[] Workers;
        /// <summary>
        /// 25 slots created by the constructor. An "R" record replaces the slot it names.
        /// </summary>
        public List<BackGroundManager.RandomDecorationsManager.RandomDecorations> randomDecorations;
        /// <summary>
        /// 25 slots created by the constructor and filled by "L" records.
        /// </summary>
        List<BackGroundManager.LvlDecorationManager.LvlDecorations> lvlDecorations;
        RandomDecorationsManager.RandomControler randomControler;
        BackDecorationManager.BackDecorations backDecorations;
        static int width, height;
        /// <summary>
        /// Static, so it is shared by every manager. ApplyVideoSetting must run before the pools
        /// are sized.
        /// </summary>
        static int maxdecorations ;
        public ContentManager contentManager;
        Game1.VideoSettings profile;
        System.IO.Stream fileStream;
        float Time;
        int indexLvl;
        public List<HardDecorations.HardDecoration> hardDecorations;
        float rot;
        Vector2 origin;
        float animationSpeed = 1;
        float loadingTime = 0;
        /// <summary>
        /// GetTextureRectangle fills indices 0 to 9 of each of these arrays.
        /// </summary>
        public Rectangle[] stoneMeteors = new Rectangle[11], ironMeteors = new Rectangle[11];
        public Rectangle[] RobotBase = new Rectangle[2];
        public Rectangle[] RobotBaseFar = new Rectangle[2];
        public Rectangle[] RobotTrashFar = new Rectangle[11];
        public Rectangle[] RobotTrash = new Rectangle[11];
        Rectangle basicRect;
        Rectangle r = new Rectangle(0, 0, 1024, 1024);
        public Texture2D RandTexture;
        public static Texture2D sunTexture;
        public Rectangle star1,star2,star3,star4,star5;
        public Rectangle  Scrathes1;
        public Rectangle smallStar;
        public BackGroundManager.Sun.BasicSun sun;
        /// <summary>
        /// Field reused by StringToRandomDecorations. An unrecognised name returns whatever an
        /// earlier call left here, or null on the first call.
        /// </summary>
        RandomDecorationsManager.RandomDecorations result;
        /// <summary>
        /// The order matters. maxdecorations must be set before the pools are sized, and the
        /// 25-slot lists must exist before LoadLvl indexes them.
        /// </summary>
        public BackGroundManagers(IServiceProvider serviceProvider, System.IO.Stream fileStream, int indexLvl, Game1.VideoSettings videoSettings)
        {
            profile = videoSettings;
            // Must come before ListOfFree and Workers are created, because they are sized from
            // maxdecorations.
            ApplyVideoSetting(videoSettings);
            sun = null;
            width = Game1.Width;
            height = Game1.Height;
            this.indexLvl = indexLvl;
            this.fileStream = fileStream;

            contentManager = new ContentManager(serviceProvider, "Content");
            randomControler = new RandomDecorationsManager.RandomControler(this);
            RandTexture = contentManager.Load<Texture2D>("Sprites/Decorations/RndDecorations/RandTexture");
            GetTextureRectangle();
            ListOfFree = new List<short>(maxdecorations + 1);
            randomDecorations = new List<RandomDecorationsManager.RandomDecorations>();
            lvlDecorations = new List<LvlDecorationManager.LvlDecorations>();
            backDecorations = new BackDecorationManager.BackDecorations(this);
            Workers = new Decorations[maxdecorations];
            
            // Level records may only use slot indices 0 to 24; any other index makes the List
            // indexer throw.
            for (int i = 0; i < 25; i++)
            { 
                lvlDecorations.Add(new LvlDecorationManager.LvlDecorations(this));
                randomDecorations.Add(new RandomDecorationsManager.RandomDecorations(this));
            }
            for (short i = 0; i < maxdecorations; i++)
            {
                ListOfFree.Add(i);
                Workers[i] = new Decorations();

            }
            // Reads the stream passed to the constructor. The lvl argument is not read inside
            // LoadLvl.
            LoadLvl(this.indexLvl);
           
            // Created only after LoadLvl returns.
            hardDecorations = new List<BackGroundManager.HardDecorations.HardDecoration>(100);
        }
        /// <summary>
        /// Maps four settings to pool sizes of 2000, 4000, 8000 and 10000. Any other value leaves
        /// maxdecorations unchanged, which is 0 before any assignment.
        /// </summary>
        void ApplyVideoSetting(Game1.VideoSettings videoSettings)
        {
            switch (videoSettings)
            {
                case Game1.VideoSettings.VeryLow:
                    maxdecorations = 2000;
                    break;
                case Game1.VideoSettings.Medium:
                    maxdecorations = 4000;
                    break;
                case Game1.VideoSettings.High:
                    maxdecorations = 8000;
                    break;
                case Game1.VideoSettings.Ultra:
                    maxdecorations = 10000;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Turns a 1-based column and row into a square cell of side multiplayer. Each size has its
        /// own vertical band: 64 starts at 0, 32 at 384, 128 at 512 and 256 at 1280. For example,
        /// (3, 2, 64) gives (128, 64, 64, 64), and (1, 1, 32) gives (0, 384, 32, 32).
        /// </summary>
        Rectangle GetTextureRect(int x, int y, int multiplayer)
        {
            x--;
            y--;
            basicRect.X = x * multiplayer;
          
            // basicRect is a field, so for any other size Y keeps its last value.
            basicRect.Height = basicRect.Width=multiplayer;
            switch (multiplayer)
            {
                case 64:
                    basicRect.Y = y * multiplayer;
                    break;
                case 32:
                    basicRect.Y = y * multiplayer+ 64 * 6;
                    break;
                case 128:
                    basicRect.Y = y * multiplayer + 64 * 8;
                    break;
                case 256:
                    basicRect.Y = y*multiplayer + 64 * 20;
                    break;
                default:
                    break;
            }
            return basicRect;
        }
        /// <summary>
        /// Row 1 of the 64-pixel grid holds the five stars, row 2 the stone meteors, row 3 the iron
        /// meteors and row 4 the far robot trash. The remaining rectangles are fixed pixel areas.
        /// </summary>
        public void GetTextureRectangle()
        {
            int size = 64;
            star1 = GetTextureRect(1, 1, size);
            star2 = GetTextureRect(2, 1, size);
            star3 = GetTextureRect( 3, 1, size);
            star4 = GetTextureRect( 4, 1, size);
            star5 = GetTextureRect( 5, 1, size);
            Scrathes1 = new Rectangle(347, 3, 35, 3);
            for (int i = 0; i < 10; i++)
            {
                stoneMeteors[i] = GetTextureRect(i + 1, 2, size);
                ironMeteors[i] = GetTextureRect(i + 1, 3, size);
            }
            for (int i = 0; i < 10; i++)
            {
                RobotTrashFar[i] = GetTextureRect(i + 1, 4, size);
                // The near robot trash rectangles come from BasicLevelTexture, using consecutive
                // enum values starting at 542.
                RobotTrash[i] = GameTest.Utlities.BasicLevelTexture.GetRobots((GameTest.Utlities.BasicLevelTexture.Robots)(542 + i));
            }
            size = 32;
            smallStar = new Rectangle(334, 15, 7, 6);
            RobotBase[0] = new Rectangle(745, 776, 131, 248);
            RobotBase[1] = new Rectangle(738, 472, 159, 304);
            RobotBaseFar[0] = new Rectangle(902, 610, 122, 227);
            RobotBaseFar[1] = new Rectangle(879, 844, 101, 180);
        }
        public Texture2D LoadTextures(string path)
        {
            return contentManager.Load<Texture2D>(path);
            
        }
        /// <summary>
        /// Disposing the StreamReader also closes fileStream, so the stream supports only one load.
        /// </summary>
        public void LoadLvl(int lvl)
        {
            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream))
            {
                
                string line = streamReader.ReadLine();
                
                char[] separator = {' '};
                string[] fileParsed;
                while (line != null)
                {
                    // Records are split on single spaces, and the first token picks the record
                    // type. An empty line splits into one empty token and is ignored by the
                    // default branch.
                    fileParsed = line.Split(separator);
                    switch (fileParsed[0])
                    {
                        case "B":
                            backDecorations.Add(fileParsed);
                            break;
                        case "R":
                            // Record form is "R index typeName ...". The slot is replaced first,
                            // and then the new object receives the whole token array. A
                            // non-numeric index makes Convert.ToInt32 throw.
                            randomDecorations[Convert.ToInt32(fileParsed[1])] = StringToRandomDecorations(fileParsed[2]);
                            randomDecorations[Convert.ToInt32(fileParsed[1])].Add(fileParsed);
                            break;
                        case "L":
                            lvlDecorations[Convert.ToInt32(fileParsed[1])].Add(fileParsed);
                            break;
                        case "S":
                            SunCreate(fileParsed);
                            break;
                        case "C":
                            randomControler.LoadCommand(fileParsed);
                            break;
                        default:
                            break;
                    }
                    line = streamReader.ReadLine();
                }
            }

        }
        /// <summary>
        /// Builds a sun only when Game1.Graphics is at least 0. The sun post effect is switched on
        /// even if the name is not recognised. Token 2 is the layer, tokens 3 to 6 are position and
        /// distance scaled by Game1.Scaler1600, and token 7 goes to the sun's constructor. For "S
        /// SunBlue 2 800 300 100 50 7", the position is (800, 300) times Scaler1600.
        /// </summary>
        void SunCreate(string[] elements)
        {
            if (Game1.Graphics >= 0)
            {
                Game1.PostEffect.sun = true;
                int layer = Convert.ToInt32(elements[2]);
                Vector2 position = new Vector2(Convert.ToInt32(elements[3]), Convert.ToInt32(elements[4])) * Game1.Scaler1600;
                Vector2 distance = new Vector2(Convert.ToInt32(elements[5]), Convert.ToInt32(elements[6])) * Game1.Scaler1600;
                switch (elements[1])
                {
                    case "Sun1":
                        // Sun1 loads no texture, so the static sunTexture keeps whatever an
                        // earlier load set.
                        sun = new GameTest.BackGroundManager.Sun.Sun1(position, distance, layer, Convert.ToInt32(elements[7]));
                        break;
                    case "SunRed":
                        sunTexture = contentManager.Load<Texture2D>("Sprites/Effects/Flares/RedSun");
                        sun = new GameTest.BackGroundManager.Sun.SunRed(position, distance, layer, Convert.ToInt32(elements[7]));
                        break;
                    case "SunRedDeath":
                        sunTexture = contentManager.Load<Texture2D>("Sprites/Effects/Flares/RedSun");
                        sun = new GameTest.BackGroundManager.Sun.SunRedDeath(position, distance, layer, Convert.ToInt32(elements[7]));
                        break;
                    case "SunRedBirth":
                        sunTexture = contentManager.Load<Texture2D>("Sprites/Effects/Flares/RedSun");
                        sun = new GameTest.BackGroundManager.Sun.SunRedBirth(position, distance, layer, Convert.ToInt32(elements[7]));
                        break;
                    case "Moon":
                        sunTexture = contentManager.Load<Texture2D>("Sprites/Effects/Flares/RedSun");
                        sun = new GameTest.BackGroundManager.Sun.Moon(position, distance, layer, Convert.ToInt32(elements[7]));
                        break;
                    case "SunBlue":
                        sunTexture = contentManager.Load<Texture2D>("Sprites/Effects/Flares/BlueSun");
                        sun = new GameTest.BackGroundManager.Sun.SunBlue(position, distance, layer, Convert.ToInt32(elements[7]));
                        break;
                    case "SunGreen":
                        sunTexture = contentManager.Load<Texture2D>("Sprites/Effects/Flares/GreenSun");
                        sun = new GameTest.BackGroundManager.Sun.SunGreen(position, distance, layer, Convert.ToInt32(elements[7]));
                        break;
                    case "SunYellow":
                        sunTexture = contentManager.Load<Texture2D>("Sprites/Effects/Flares/YllowSun");
                        sun = new GameTest.BackGroundManager.Sun.SunGreen(position, distance, layer, Convert.ToInt32(elements[7]));
                        break;
                    case "SunRedEarth":
                        sunTexture = contentManager.Load<Texture2D>("Sprites/Effects/Flares/RedSun");
                        sun = new GameTest.BackGroundManager.Sun.SunRedEarth(position, distance, layer, Convert.ToInt32(elements[7]));
                        break;

                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Maps a record name to a concrete random decoration group. An "IronMeteor" record gives
        /// an IronMeteorField.
        /// </summary>
        RandomDecorationsManager.RandomDecorations StringToRandomDecorations(string field)
        {

            switch (field)
            {
                case "Dust":

                    // When Game1.noDrawAny is set, Dust is replaced by a plain RandomDecorations.
                    if (Game1.noDrawAny)
                    {
                        result = new RandomDecorationsManager.RandomDecorations(this);
                        break;
                    }
                    else result = new RandomDecorationsManager.Dust(this);
                    break;
                case "Stars":
                    result = new RandomDecorationsManager.Stars(this);
                    break;
                case "FarStars":
                    result = new RandomDecorationsManager.FarStars(this);
                    break;
                case "DustParticles":
                    result = new RandomDecorationsManager.DustParticles(this);
                    break;
                case "StoneMeteorField":
                    result = new RandomDecorationsManager.StoneMeteorField(this);
                    break;
                case "StoneMeteorFieldFar":
                    result = new RandomDecorationsManager.StoneMeteorFieldFar(this);
                    break;
                case "IronMeteor":
                    result = new RandomDecorationsManager.IronMeteorField(this);
                    break;
                case "RobotBasesField":
                    result = new RandomDecorationsManager.RobotBasesField(this);
                    break;
                case "RobotBasesFieldFar":
                    result = new RandomDecorationsManager.RobotBasesFieldFar(this);
                    break;
                case "RobotTrashField":
                    result = new RandomDecorationsManager.RobotTrashField(this);
                    break;
                case "RobotTrashFieldFar":
                    result = new RandomDecorationsManager.RobotTrashFieldFar(this);
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Unloads everything loaded through this manager's ContentManager, including RandTexture
        /// and any sun texture loaded here.
        /// </summary>
        public void Dispose()
        {
            contentManager.Unload();
        }
        /// <summary>
        /// Takes milliseconds and turns them into seconds; 16 ms becomes 0.016. The sun and the
        /// hard decorations receive milliseconds, and the other groups receive seconds.
        /// </summary>
        public void Update(float miliseconds)
        {
            Time = miliseconds / 1000f;

            if (sun != null) sun.Update(Time * 1000f);

            backDecorations.Update(Time);
            
            for (int i = 0; i < randomDecorations.Count; i++) randomDecorations[i].Update(Time);
            for (int i = 0; i < lvlDecorations.Count; i++) lvlDecorations[i].Update(Time);
          
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].Update(miliseconds);

                if (!hardDecorations[i].isActive)
                {
                       hardDecorations[i].Die();

                        // Decrementing i after RemoveAt makes the loop revisit the index that now
                        // holds the next item, so no element is skipped.
                        hardDecorations.RemoveAt(i--);
                }
            }

            randomControler.Update(Time);
        }  
        /// <summary>
        /// Draws the back decorations, then the layer-0 random groups, then the player decoration
        /// belonging to level 201 or 202 while in action. That last one draws with
        /// Game1.spriteBatch rather than the parameter.
        /// </summary>
        public void DrawBackGround(SpriteBatch spriteBatch)
        {
            backDecorations.Draw(spriteBatch);
            
            for (int i = 0; i < randomDecorations.Count; i++)
            {
                if (randomDecorations[i].layer == 0) randomDecorations[i].Draw(spriteBatch);
            }
           if(Core.Level.lastLevel.playerDeco200 != null && Game1.IsAction() && GameObject.Player.PlayerVariables.currentLvl == 201) Core.Level.lastLevel.playerDeco200.DrawDec(Game1.spriteBatch);
            if (Core.Level.lastLevel.playerDeco202 != null && Game1.IsAction() && GameObject.Player.PlayerVariables.currentLvl == 202) Core.Level.lastLevel.playerDeco202.DrawDec(Game1.spriteBatch);
        }
        public void DrawSpecialTextures()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].OnceDraw();
            }
        }
        /// <summary>
        /// Order from back to front: every sub-bottom, the layer-0 bottoms, random layer 5 and hard
        /// layer 6. Then each geometry layer is drawn and followed by that layer's hard overlays,
        /// then the after-decoration pass and random layers 7 and 8. At night the before-gameplay
        /// pass is added last.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            int i = 0;
            for (i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawSubBtm();
            }
            for (i = 0; i < hardDecorations.Count; i++)
            {
                if(hardDecorations[i].layer == 0) hardDecorations[i].DrawBtm();
            }
            for (i = 0; i < randomDecorations.Count; i++)
            {
                if (randomDecorations[i].layer == 5)
                {
                    randomDecorations[i].Draw(spriteBatch);
                }
            }
            for (i = 0; i < hardDecorations.Count; i++)
            {
                if (hardDecorations[i].layer == 6) hardDecorations[i].DrawBtm();
            }
            for (i = 0; i < GameTest.Core.Level.StaticEnemyManager.decorationGeometryAll.Count; i++)
            {
                for (int j = 0; j < GameTest.Core.Level.StaticEnemyManager.decorationGeometryAll[i].Count; j++)
                {
                    GameTest.Core.Level.StaticEnemyManager.decorationGeometryAll[i][j].Draw(spriteBatch);
                }
                // Runs inside the outer loop, so each hard decoration gets a draw after every
                // geometry layer index i.
                for (int k = 0; k < hardDecorations.Count; k++)
                {
                    hardDecorations[k].DrawAfterDecorationsLayer(i);
                }
            }
            for (i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawAfterDecorations();
            }
            for (i = 0; i < randomDecorations.Count; i++)
            {
                if (randomDecorations[i].layer == 7)
                {
                    randomDecorations[i].Draw(spriteBatch);
                }
            }
            for (i = 0; i < randomDecorations.Count; i++)
            {
                if (randomDecorations[i].layer == 8)
                {
                    randomDecorations[i].Draw(spriteBatch);
                }
            }
            if (Core.Level.night) DrawBeforeGamePlay(); 
        }
        /// <summary>
        /// This and the following shadow, sun-light and distortion methods each forward one pass to
        /// every hard decoration in list order.
        /// </summary>
        public void DrawShadowsMidMask()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawShadowsMidMask();
            }
        }
        public void DrawShadowsOnMid()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawShadowOnMid();
            }
        }
        public void DrawShadowsOnBack()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawShadowsOnBack();
            }
        }
        public void DrawShadowsMask()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawShadowsMask();
            }
        }
        /// <summary>
        /// Three separate loops, so every DrawMid0 finishes before any DrawMid, and every DrawMid
        /// before any DrawMidAfterNull.
        /// </summary>
        public void DrawMid()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawMid0();
            }
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawMid();
            }
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawMidAfterNull();
            }
        }
        public void DrawBeforeGamePlay()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawBeforeGamePlay();
            }
        }
        public void DrawMid2()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawMid2();
            }
        }
        public void DrawMidAfterGeom()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawMidAfterGeom();
            }
        }
        public void DrawSunLightMask254()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawSunLightMask254();
            }
        }
        public void DrawDistortionMap()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawDistortionMap();
            }
        }
        public void DrawSunLightMask255()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawSunLightMask255();
            }
        }
        public void DrawSunLight255()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawSunLight255();
            }
        }
        public void DrawSunLight254()
        {
            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawSunLight254();
            }
        }
        public void DrawTop()
        {

            for (int i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawTop();
            }
        }
        /// <summary>
        /// Draws the mask through Game1.spriteBatch: all level decorations, the random groups
        /// flagged sunMask, all decoration geometry, then each hard decoration's mask.
        /// </summary>
        public void DrawSunMask()
        {
            int i = 0;
            for (i = 0; i < lvlDecorations.Count; i++) lvlDecorations[i].Draw(Game1.spriteBatch);
            for (i = 0; i < randomDecorations.Count; i++)
            {
                if (randomDecorations[i].sunMask) randomDecorations[i].Draw(Game1.spriteBatch);
            }
            for (i = 0; i < GameTest.Core.Level.StaticEnemyManager.decorationGeometryAll.Count; i++)
            {
                for (int j = 0; j < GameTest.Core.Level.StaticEnemyManager.decorationGeometryAll[i].Count; j++)
                {
                    GameTest.Core.Level.StaticEnemyManager.decorationGeometryAll[i][j].Draw(Game1.spriteBatch);
                }
            }

            for (i = 0; i < hardDecorations.Count; i++)
            {
                hardDecorations[i].DrawSunMask();
            }
           
        }
        /// <summary>
        /// Clears the current target to black before drawing the sun, so the sun appears on black.
        /// Nothing is drawn or cleared when there is no sun.
        /// </summary>
        public void DrawSun()
        {
            
            if (sun != null)
            {
                Game1.graphicDevice.Clear(Color.Black);
                sun.Draw();
            }
        }
        
    }

}
