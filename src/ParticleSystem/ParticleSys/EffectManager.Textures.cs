/*
 * Holds the shared state of the particle effect manager and fills in the pixel rectangles that
 * effects draw from. LoadTexture computes nearly every rectangle through GetTextureRect, which
 * maps a 1-based column and row inside a band of square cells to pixel coordinates. A few
 * odd-sized regions are written as literal rectangles, and some entries are widened or trimmed
 * after they are computed. ChangeVideoSettings picks particle, effect and density limits for a
 * quality profile and derives criticalMass from the particle limit. The three read-only counters
 * report pool and list usage from those lists and limits.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.ParticleSys.MySystem;
using Chain_Profiles = GameTest.ParticleSys.MySystem.Chain_Profiles;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace ParticleSystem.ParticleSys
{
    public partial class EffectManager : IDisposable
    {
        /// <summary>
        /// Effects are kept in several lists of BaseEf; the counters below read AdditiveEffectsList
        /// and the particle free list, and the others are only declared here.
        /// </summary>
        public List<BaseEf> GetBulletList;
        public List<BaseEf> ActiveBulletsList;
        public List<BaseEf> AdditiveEffectsList;
        public List<BaseEf> AdditiveBulletsList;
        public List<BaseEf> AlphaList;
        public List<BaseEf> DistortList;
        public List<Chain_Profiles.BasicChain> Chains;
        public List<BaseEf> MomentalDamagers;
        /// <summary>
        /// Static, so one particle pool is shared by every EffectManager instance; ListOfFree holds
        /// the slots of this pool that are not in use.
        /// </summary>
        static public Particle[] particles;
        static private Random random;
        private bool created = false;
        public static int width;
        public static int height;
        /// <summary>
        /// Slot indices are stored as short, which caps usable indices at 32767; the largest
        /// maxParticles set below is 12500, which fits.
        /// </summary>
        static public List<short> ListOfFree;
        private GameTest.Game1.VideoSettings profile;
        private ContentManager contentManager;
        private Rectangle rect;
       /// <summary>
       /// Scratch rectangle reused by every GetTextureRect call. Rectangle is a value type, so each
       /// returned copy is independent, but a call with an unhandled cell size keeps the Y of the
       /// previous call.
       /// </summary>
       private Rectangle basicRect;
       
       /// <summary>
       /// The rectangles below are static, so every instance shares them and each LoadTexture call
       /// overwrites the same values.
       /// </summary>
       public  static Texture2D Effects1Texture;
      public  static Rectangle fireTexture1;
      public  static Rectangle fireTexture2;
       public  static Rectangle fireTexture3;
       public  static Rectangle fireTexture4;
       public static Rectangle smokeTexture1;
      public  static Rectangle fire;
       public static Rectangle blueFire;
      public  static Rectangle blueFire2;
      public  static Rectangle boundRectTexture;
     public   static Rectangle smokeTextureFill;
     public static Rectangle FireBulletTexture;
     public  static Rectangle CircleLighting;
    public  static Rectangle BlueGlow;
    public  static Rectangle bigJolt;
    public  static Rectangle manyJolt;
    public static Rectangle magneta;
    public static Rectangle sparkle;
    public  static Rectangle longSparkle;
    public  static Rectangle WhitePinkBlueSphere;
    public  static Rectangle StarEmptyMid;
    public static Rectangle RoundNoise;
    public  static Rectangle plasmaEngines;
    public static Rectangle GreenLaserMain;
    public static Rectangle GreenLaserGlow;
    public static Rectangle GreenLaserStart;
    public   static Rectangle GreenLaserStartGlow;
    public static Rectangle LaserPulsar;
    public   static Rectangle manyLightingsSPhere;
    public    static Rectangle ExplosionBlackWhiteSmall;
    public    static Rectangle ExplosionBlackWhiteLikeNONWB;
    public    static Rectangle ExplosionBlackWhiteSmoke;
    public    static Rectangle ExplosionBlackWhiteCircle;
    public static Rectangle ExplosionBlackWhiteExplsosion;
    public static Rectangle BlueCircle;
    public static Rectangle Splash1;
    public static Rectangle Splash2;
    public static Rectangle Splash3;
    public static Rectangle Splash4;
    public static Rectangle Shield2;
    public static Rectangle Shield;
    public static Rectangle ShieldMatrix;
    public static Rectangle DistortionWave;
    public static Rectangle DistortionShield2;
    public static Rectangle DistortionMatrix;
    public static Rectangle DistortionCircle;
    public static Rectangle DistortSphereCenter;
    public static Rectangle DistortSphere;
    public static Rectangle DistortSqwesh;
    public static Rectangle DistortLaser;
    public static Rectangle DistortLine;
    public static Rectangle DistortShield;
    public static Rectangle DistortRoundNoise;
    public static Rectangle BtmSplashp;
    public static Rectangle SplashedSparkle;
    public static Rectangle plus;
    public static Rectangle plusSmothed;
    public static Rectangle whitBlasterSplah;
    public static Rectangle atomMass;
    public static Rectangle atom;
    public static Rectangle MashineGunShoot1;
    public static Rectangle MashineGunShoot2;
    public static Rectangle MashineGunShoot3;
    public static Rectangle EmptyBullet;
    public static Rectangle smallSparkle;
    public static Rectangle manyLightings;
    public static Rectangle splahMediumSPheres;
    public static Rectangle smokeSmall2;
    public static Rectangle SpleshesLowSpheres;
    public static Rectangle LaserExplosionMid;
    public static Rectangle LaserExplosionJolts;
    public static Rectangle LaserSmoke;
    public static Rectangle fireGun2;
    public static Rectangle longSparkleGlow;
    public static Rectangle NoisedLaserDistort;
    public static Rectangle manyJolts2;
    public static Rectangle CannonSHot;
public static Rectangle CannonShotBlue;
public static Rectangle SmallParticleBlue;
public static Rectangle SmallParticleRed;
public static Rectangle SmallParticleYellow;
public static Rectangle SmallParticleGreen;
public static Rectangle SmallParticleOrange;
public static Rectangle SmallLongSparkleOrange;
    public static Rectangle SmallLongSparkleBlue;
public static Rectangle SmokeExplosion;
public static Rectangle ExplosionSparkles;
public static Rectangle blueExplosion2;
public static Rectangle manyStoneMeteors;
public static Rectangle manyStoneDust;
public static Rectangle meteorBlow;
    public static Rectangle bluePlasmaLines;
    public static Rectangle bigSparkle;
    public static Rectangle whitebigCircle;
    public static Rectangle electroSphereSmall;
    public static Rectangle electroSphereSmall2;
    public static Rectangle distortionBulletCircle;
    public static Rectangle lineLighting;
    public static Rectangle LightingShields1;
    public static Rectangle LightingShields2;
    public static Rectangle whiteCircleSmall;
    public static Rectangle wideWhiteCircle;
    public static Rectangle smokeNew1;
    public static Rectangle Numbers;
    public static Rectangle DistortionOutCircle;
    public static Rectangle DistortionOutSphere;
    public static Rectangle ExplosionSparklesWhite;
    public static Rectangle tmp;
    public static Rectangle rayOfBlind;
    public static Rectangle manyLongSparkles;
    public static Rectangle bigAbsorbShield;
    public static Rectangle bigAbsorbdistortion;
    public static Rectangle goldSparkle;
    public static Rectangle manyFlames;
    public static Rectangle radiationWhite;
    public static Rectangle DistortNoiseHotAir;
    public static Rectangle manySphereStars;
    public static Rectangle tornadoDist;
    public static Rectangle atomBig;
    public static Rectangle atomSparkle;
    public static Rectangle whiteSmoke;
    public static Rectangle whiteSmokeFill;
    public static Rectangle redFire;
    public static Rectangle yellowLighting;
    public static Rectangle flameGunLight;
    public static Rectangle longSplahedSparkle;
    public static Rectangle flameRocketLight;
    public static Rectangle dimensionalBulletDistort;
    
    RenderTarget2D renderTarget;
    RenderTarget2D renderTarget1;
    RenderTarget2D renderTarget100;
    RenderTarget2D renderTarget4;
    RenderTarget2D renderTargetLights;
    RenderTarget2D renderTargetLights2;
    RenderTarget2D renderTargetLights3;
    RenderTarget2D distortTarget0;
    RenderTarget2D distortTarget1;  
    RenderTarget2D oldRenderTarget;
    RenderTarget2D renderTargetForDistort;
    RenderTarget2D lightMask254;
    RenderTarget2D lightMask255;
    public RenderTarget2D renderTargetAlpha0;
    public RenderTarget2D renderTarget0;
    BaseEf tmpEffect; 
    /// <summary>
    /// Set by ChangeVideoSettings to three quarters of maxParticles, for example 7500 for the High
    /// limit of 10000.
    /// </summary>
    public static int criticalMass;
    BaseEf initer=null;
    float effectTimer = 0;
    bool init = false;
    bool over = false;
    BaseEf LastEffect=null;
    Chain_Profiles.BasicChain chainObject = null;
    public static Vector2 accelerator = Vector2.Zero;
   BaseEf flame;
   Rectangle r;
   float afterKtime;
   Rectangle n;


   /// <summary>
   /// Read-only view of maxParticles, which ChangeVideoSettings sets per profile.
   /// </summary>
   public int maxparticles
   {
       get
       {
           return maxParticles;
       }

   }
   /// <summary>
   /// Used slots are the limit minus the free-list length, for example 10000 with 2500 free gives
   /// 7500. This holds only while ListOfFree lists exactly the unused slots out of maxParticles.
   /// </summary>
   public int NumberOfUsedP
   {
       get
       {
           return  maxparticles - ListOfFree.Count;
       }

   }
    /// <summary>
    /// Counts only the entries whose IsActive is true, so inactive effects still in the list are
    /// excluded; an empty list returns 0 before the loop runs.
    /// </summary>
    public int NumberOfUsedAddaptive
   {
       get
       {
           int n=0;
           if (AdditiveEffectsList.Count == 0) return 0;
           for (int i = 0; i < AdditiveEffectsList.Count; i++)
               if (AdditiveEffectsList[i].IsActive) n++;
           return n;
       }

   }
   /// <summary>
   /// Converts a 1-based grid cell into a square pixel rectangle whose side equals multiplayer.
   /// Cells of each size live in their own horizontal band, and the switch adds that band's Y
   /// offset: 256 starts at 0, 128 at 512, 512 at 1024 and 64 at 1920. For example (3, 2, 128)
   /// becomes X = 2*128 = 256, Y = 1*128 + 512 = 640, 128 by 128.
   /// </summary>
   private Rectangle GetTextureRect(int x, int y, int multiplayer)
        {
            // Shifts to 0-based indices so that cell (1, 1) starts at the band's origin.
            x = x - 1;
            y = y - 1;
            basicRect.X = x * multiplayer;
            basicRect.Height = basicRect.Width =multiplayer;
            // A cell size with no case falls through with Y unchanged from the previous call, so
            // only 64, 128, 256 and 512 give correct rectangles.
            switch (multiplayer)
            {
                case 64:
                    basicRect.Y = y * multiplayer+1920; break;
                case 256:
                    basicRect.Y = y * multiplayer; break;
                case 128:
                    basicRect.Y = y * multiplayer+512; break;
                case 512:
                    basicRect.Y = y * multiplayer + 1024; break;
               
            }
            return basicRect;

        }
    /// <summary>
    /// Fills every static rectangle and the rectangle arrays in a fixed order. Several names
    /// deliberately read the same cell, such as LaserSmoke and SmokeExplosion, and later writes to
    /// a field replace earlier ones. The width changes further down run after the base rectangle is
    /// computed, so they must stay after their GetTextureRect call.
    /// </summary>
    public void LoadTexture(Effects effName)
    {
        int multiple = 256;
            #region Big Textures

            // 256-pixel cells occupy rows 1 and 2, which covers Y 0 to 511.
            multiple = 256;
            fireTexture1 = GetTextureRect(1, 1, multiple);
            fireTexture2 = GetTextureRect(2, 1, multiple);
            fireTexture3 = GetTextureRect(3, 1, multiple);
            fireTexture4 = GetTextureRect(4, 1, multiple);
            LaserExplosionMid = GetTextureRect(5, 1, multiple);
            Shield = GetTextureRect(6, 1, multiple);
            LaserSmoke = GetTextureRect(7, 1, multiple);
            Shield2 = GetTextureRect(8, 1, multiple);
            // Same cell as LaserSmoke, so both names give the same region.
            SmokeExplosion = GetTextureRect(7, 1, multiple);
            ExplosionSparkles = GetTextureRect(9, 1, multiple);
            blueExplosion2 = GetTextureRect(10, 1, multiple);
            bigSparkle = GetTextureRect(11, 1, multiple);
            whitebigCircle = GetTextureRect(12, 1, multiple);
            ExplosionSparklesWhite = GetTextureRect(13, 1, multiple);
            // Shares cell (13, 1) with ExplosionSparklesWhite.
            manySphereStars = GetTextureRect(13, 1, multiple);
            tornadoDist = GetTextureRect(14, 1, multiple);

            manyLightingsSPhere = GetTextureRect(1, 2, multiple);
            ExplosionBlackWhiteSmoke = GetTextureRect(2, 2, multiple);
            ExplosionBlackWhiteCircle = GetTextureRect(3, 2, multiple);
            ExplosionBlackWhiteLikeNONWB = GetTextureRect(4, 2, multiple);
            ExplosionBlackWhiteExplsosion = GetTextureRect(5, 2, multiple);
            ShieldMatrix = GetTextureRect(6, 2, multiple);
            manyLightings = GetTextureRect(7, 2, multiple);
            LaserExplosionJolts = GetTextureRect(8, 2, multiple);
            manyStoneMeteors = GetTextureRect(9, 2, multiple);
            bluePlasmaLines = GetTextureRect(10, 2, multiple);
            LightingShields1 = GetTextureRect(11, 2, multiple);
            LightingShields2 = GetTextureRect(12, 2, multiple);
            tmp = GetTextureRect(13, 2, multiple);
           
            #endregion
            #region Normal textures
            // 128-pixel cells start at Y 512, so row 1 is Y 512 to 639 and row 5 is Y 1024 to
            // 1151.
            multiple = 128;
            // Odd-sized region given in absolute pixels rather than through the grid.
            flameGunLight = new Rectangle(3941, 1570, 155, 338);
            sparkle = GetTextureRect(1, 1, multiple);
            smokeTextureFill = GetTextureRect(2, 1, multiple);
            smokeTexture1 = GetTextureRect(3, 1, multiple);

            boundRectTexture = new Rectangle(1741, 1692, 128, 128);
            fire = GetTextureRect(4, 1, multiple);
           plasmaEngines = GetTextureRect(5, 1, multiple);
            GreenLaserMain = GetTextureRect(6, 1, multiple);
            GreenLaserGlow = GetTextureRect(7, 1, multiple);
            GreenLaserStart = GetTextureRect(8, 1, multiple);
            GreenLaserStartGlow = GetTextureRect(9, 1, multiple);
            LaserPulsar = GetTextureRect(10, 1, multiple);
            longSparkle = GetTextureRect(13, 1, multiple);
            longSparkleGlow = GetTextureRect(14, 1, multiple);
            NoisedLaserDistort = GetTextureRect(15, 1, multiple);
            DistortNoiseHotAir = GetTextureRect(16, 1, multiple);
            // Fills eggbonus[1] to eggbonus[3] from columns 17 to 19 of row 1; index 0 is not
            // written here.
            for (int i = 1; i < 4; i++)
            {
                eggbonus[i] = GetTextureRect(16 + i, 1, multiple);
            }
            whiteSmokeFill = GetTextureRect(20, 1, multiple);
            whiteSmoke = GetTextureRect(21, 1, multiple);
            longSplahedSparkle = GetTextureRect(22, 1, multiple);
           
            // Widens the cell to three columns, 128 * 3 = 384 pixels starting at column 10, so it
            // also covers columns 11 and 12 of row 1. No other name in this method reads those two
            // cells at this size.
            LaserPulsar.Width = LaserPulsar.Width * 3;
            ExplosionBlackWhiteSmall = GetTextureRect(2, 2, multiple);
          
           // DistortionCircle and BlueCircle read the same cell (3, 2).
           DistortionCircle = GetTextureRect(3, 2, multiple);
           BlueCircle = GetTextureRect(3, 2, multiple);
           DistortionShield2 = GetTextureRect(6, 2, multiple);
           DistortionMatrix = GetTextureRect(5, 2, multiple);
           DistortShield = GetTextureRect(4, 2, multiple);
           DistortionWave = GetTextureRect(7, 2, multiple);
           WhitePinkBlueSphere = GetTextureRect(8, 2, multiple);
           CircleLighting = GetTextureRect(9, 2, multiple);
           BlueGlow = GetTextureRect(10, 2, multiple);
           StarEmptyMid = GetTextureRect(11, 2, multiple);
           RoundNoise = GetTextureRect(12, 2, multiple);
           DistortRoundNoise = GetTextureRect(13, 2, multiple);
           bigJolt = GetTextureRect(14, 2, multiple);
           manyJolt = GetTextureRect(15, 2, multiple);
           manyJolts2 = GetTextureRect(16, 2, multiple);
           manyStoneDust = GetTextureRect(17, 2, multiple);
           manyFlames = GetTextureRect(18, 2, multiple);
           redFire = GetTextureRect(19, 2, multiple);
           yellowLighting = GetTextureRect(20, 2, multiple);
           dimensionalBulletDistort = GetTextureRect(21, 2, multiple);

            Splash1 = GetTextureRect(1, 3, multiple);
            Splash2 = GetTextureRect(2, 3, multiple);
            Splash3 = GetTextureRect(3, 3, multiple);
            Splash4 = GetTextureRect(4, 3, multiple);
            SplashedSparkle = GetTextureRect(5, 3, multiple);
            BtmSplashp = GetTextureRect(6, 3, multiple);
             blueFire = GetTextureRect(7, 3, multiple);
            blueFire2 = GetTextureRect(8, 3, multiple);
            plus = GetTextureRect(9, 3, multiple);
            plusSmothed = GetTextureRect(10, 3, multiple);
            atom = GetTextureRect(11, 3, multiple);
            atomMass = GetTextureRect(12, 3, multiple);
            whitBlasterSplah = GetTextureRect(13, 3, multiple);
            MashineGunShoot1 = GetTextureRect(14, 3, multiple);
            MashineGunShoot2 = GetTextureRect(15, 3, multiple);
            MashineGunShoot3 = GetTextureRect(16, 3, multiple);
           
            wideWhiteCircle = GetTextureRect(17, 3, multiple);
            smokeNew1 = GetTextureRect(18, 3, multiple);
            Numbers = GetTextureRect(19, 3, multiple);
            whiteCircleSmall = GetTextureRect(20, 3, multiple);
            goldSparkle = GetTextureRect(21, 3, multiple);
            atomBig = GetTextureRect(23, 3, multiple);
            atomSparkle = GetTextureRect(22, 3, multiple);
            flameRocketLight = GetTextureRect(24, 3, multiple);
            
            splahMediumSPheres = GetTextureRect(1, 4, multiple);
            smokeSmall2 = GetTextureRect(3, 4, multiple);
            SpleshesLowSpheres = GetTextureRect(2, 4, multiple);
            fireGun2 = GetTextureRect(4, 4, multiple);
            CannonSHot = GetTextureRect(11, 4, multiple);
            CannonShotBlue = GetTextureRect(12, 4, multiple);
            rayOfBlind = GetTextureRect(13, 4, multiple);
            manyLongSparkles = GetTextureRect(14, 4, multiple);
            meteorBlow = GetTextureRect(15, 4, multiple);
            electroSphereSmall = GetTextureRect(17, 4, multiple);
            electroSphereSmall2 = GetTextureRect(18, 4, multiple);
            distortionBulletCircle = GetTextureRect(19, 4, multiple);
            lineLighting = GetTextureRect(20, 4, multiple);

            // Fills the whole ElectroJolts array from column 21 of row 4 onward, one cell per
            // element. Its length therefore decides how many columns are read.
            for (int i = 0; i < ElectroJolts.Length; i++)
                ElectroJolts[i] = GetTextureRect(i + 21, 4, multiple);
            // Doubles the width to 256 so the region spans columns 15 and 16 of row 4; column 16
            // is not assigned to any other name here.
            meteorBlow.Width = meteorBlow.Width * 2;
            #endregion
            #region Debris
            // Debris parts 1 to 40 map to columns 1 to 40 of row 5, so the last one starts at X =
            // 39 * 128 = 4992; index 0 is not written here.
            for (int i = 1; i < 41; i++)
            {
                shipSmallParts[i] = GetTextureRect(i, 5, multiple);
            }
            #endregion
             #region Expro

            // Engine frames are literal 100 by 62 regions stacked vertically at X 1625.
            robotEngine[0] = new Rectangle(1625, 1676, 100, 62);
            robotEngine[1] =new Rectangle(1625, 1738, 100, 62);
            robotEngine[2] = new Rectangle(1625, 1792, 100, 62);
            robotEngine[3] = new Rectangle(1625, 1847 , 100, 62);
           
                  #endregion
            #region Small Textures

            // 64-pixel cells start at Y 1920, so rows 1 and 2 cover Y 1920 to 2047.
            multiple = 64;

            DistortSphere = GetTextureRect(1, 1, multiple);
            DistortSqwesh = GetTextureRect(1, 2, multiple);
            DistortLaser = GetTextureRect(2, 2, multiple);
            DistortLine = GetTextureRect(3, 2, multiple);
            DistortSphereCenter = GetTextureRect(2, 1, multiple);
            EmptyBullet = GetTextureRect(3, 1, multiple);
            smallSparkle = GetTextureRect(4, 1, multiple);
            // meteorHit[1..5] and meteorHit[0] read columns 5 to 7 of rows 1 and 2.
            meteorHit[1] = GetTextureRect(5, 1, multiple);
            meteorHit[2] = GetTextureRect(6, 1, multiple);
            meteorHit[3] = GetTextureRect(7, 1, multiple);
            meteorHit[4] = GetTextureRect(5, 2, multiple);
            meteorHit[5] = GetTextureRect(6, 2, multiple);
            meteorHit[0] = GetTextureRect(7, 2, multiple);
            // Second write to smallSparkle, so after this method it holds cell (10, 1), not (4,
            // 1).
            smallSparkle = GetTextureRect(10, 1, multiple);
            SmallParticleBlue = GetTextureRect(8, 1, multiple);
            SmallParticleRed = GetTextureRect(9, 1, multiple);
            SmallParticleYellow = GetTextureRect(8, 2, multiple);
            SmallParticleGreen = GetTextureRect(9, 2, multiple);
            SmallParticleOrange = GetTextureRect(10, 2, multiple);
            DistortionOutCircle=GetTextureRect(11, 2, multiple);
            SmallLongSparkleOrange=GetTextureRect(11, 1, multiple);
            DistortionOutSphere = GetTextureRect(15, 2, multiple);
            // shipSmallParts[101..106] reuse the same six 64-pixel cells as meteorHit, which keeps
            // them apart from the 128-pixel debris at indices 1 to 40.
            shipSmallParts[101] = GetTextureRect(5 , 1, multiple);
            shipSmallParts[102] = GetTextureRect(6, 1, multiple);
            shipSmallParts[103] = GetTextureRect(7, 1, multiple);
            shipSmallParts[104] = GetTextureRect(5, 2, multiple);
            shipSmallParts[105] = GetTextureRect(6, 2, multiple);
            shipSmallParts[106] = GetTextureRect(7, 2, multiple);
            SmallLongSparkleBlue = GetTextureRect(15, 1, multiple);
            radiationWhite = GetTextureRect(16, 1, multiple);


            // Wide, non-square regions given in absolute pixels.
            bigAbsorbShield = new Rectangle(1921, 1689, 704, 257);
            bigAbsorbdistortion = new Rectangle(2688, 1684, 332, 108);
           
            #endregion
            // Trims one pixel from the right edge, leaving a width of 127. It must run after
            // CannonShotBlue is assigned above, or the next GetTextureRect call would replace it.
            CannonShotBlue.Width -= 1;
    }
    /// <summary>
    /// Stores the profile and sets density multipliers, pool limits, descaler and criticalMass for
    /// it. It does not resize the particle pool, so the new limits affect only code that reads them
    /// later. A profile with no case changes nothing except profile.
    /// </summary>
    public void ChangeVideoSettings(GameTest.Game1.VideoSettings videoSettings)
    {
        profile = videoSettings;
        switch (profile)
        {     
            case GameTest.Game1.VideoSettings.VeryLow :
                {
                    settingsSmoke = 1f;
                    settingsPathSmoke = 0.5f;
                    settingsFlame = 0.5f;
                    settingsSimpleBullet = 1;
                    settingsSparkles = 0;
                    // The lowest profile turns sparkles off with a factor of 0 and allows 6000
                    // particles, which gives a criticalMass of 4500.
                    maxParticles = 6000; maxEffects = 5000; 
                    settingsDebris = 0.25f;
                    descaler = 0.35f;
                   
                    // The same 75% rule appears in each case: 8000 gives 6000, 10000 gives 7500
                    // and 12500 gives 9375.
                    criticalMass = (int)( maxParticles * 0.75f);

                    break;
                }
            case GameTest.Game1.VideoSettings.Medium :
                {
                    settingsSmoke = 1f;
                    settingsPathSmoke = 0.5f;
                    settingsFlame = 1f;
                    settingsSimpleBullet = 1;
                    settingsSparkles = 0.5f;
                    maxParticles = 8000; maxEffects = 5000;
                    settingsDebris = 0.6f;

                    criticalMass = (int)(maxParticles * 0.75f);
                    descaler = 0.6f;
                    break;
                }
            case GameTest.Game1.VideoSettings.High:
                {
                    settingsSmoke = 1f;
                    settingsPathSmoke = 0.75f;
                    settingsFlame = 1;
                    settingsSimpleBullet = 1;
                    settingsSparkles = 0.75f;
                    maxParticles = 10000; maxEffects = 5000;
                    settingsDebris = 1f;
                    
                    criticalMass = (int)( maxParticles * 0.75f);
                    descaler = 0.7f;
                    break;
                }
            // Ultra does not assign settingsDebris, so it keeps whatever value the previous
            // profile left.
            case GameTest.Game1.VideoSettings.Ultra:
                {
                    settingsSmoke = 1f;
                    settingsPathSmoke = 1f;
                    settingsFlame = 1;
                    settingsSimpleBullet = 1;
                    settingsSparkles = 1f;
                    maxParticles = 12500; maxEffects = 6000;
                   
                    criticalMass = (int)( maxParticles * 0.75f);
                    descaler = 0.75f;
                    break;
                }     
        }

    }
    /// <summary>
    /// Exposes the DrawCollisonRects flag for reading and writing without adding any logic.
    /// </summary>
    public bool DrawCollisonRects1
    {
        get { return DrawCollisonRects; }
        set { DrawCollisonRects = value; }
    }
    }
}
