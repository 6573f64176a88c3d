/*
 * Spawns layered particle explosions and lingering damage effects at a position, through the
 * shared Game1.effectManager and the camera shake in Game1.PostEffect. Each public method issues a
 * fixed sequence of create calls and then adjusts the newest effect through GetLastCreated, so the
 * order of the calls decides which effect a SetLayerDepth, GiveImpulse or SpeedDelayed change
 * reaches. Helper.Rand draws pick the variants, sizes, offsets and directions. Static state is
 * shared by all callers: a memory of the last two damage picks used by both damage methods, and
 * per-preset counters that add long smoke only on every third explosion of a group.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem
{
    /// <summary>
    /// All members are static, so there is one copy of the fields below for the whole program.
    /// Every caller reads and changes the same pick history and the same smoke counters.
    /// </summary>
    public static class RandomDamage
    {
        #region PUBLIC
        /// <summary>
        /// Upper bound for the first draw in RandomDamageRobots; the redraw loop there uses m + 1.
        /// It is stored as a float and passed straight to Helper.Rand.
        /// </summary>
        static float m = 12;
        /// <summary>
        /// Latest percentage roll of the two damage methods. It is written and read within a single
        /// call, so its value between calls has no effect.
        /// </summary>
        static float rnd;
        /// <summary>
        /// Pick history for RandomDamageRobots and RandomDamageRobotsFlip, where -1 means no pick
        /// yet. Both methods share it, so a value picked by one is also blocked in the next calls
        /// of the other.
        /// </summary>
        static int last = -1, preLast = -1;
        /// <summary>
        /// Scratch variant number for the current call. Each method that switches on it assigns it
        /// first, so no value carries over between calls.
        /// </summary>
        static int chooser;
        /// <summary>
        /// Preset names for CreateSetExplosion. Every member has its own case there; an int cast to
        /// this enum outside these members matches no case, and then only the speed adjustment
        /// runs.
        /// </summary>
        public enum SetExsplosion
        { 
            DroidA,
            DroidB, 
            DroidC, 
            DroidD, 
            DroidE, 
            DroidF, 
            DroidG,
            DroidS, 
            Freezer,
            FreezerBoss,  
            OrangeRed, 
            OrangeYellow, 
            BlueSaturn, 
            RedOrangeSmallGeom, 
            RedOrangeWhiteSparkle,
            RedOrangeGeomBack,
            MissileExplosion,
            Shaht,
            /// <summary>
            /// Moto and DroidA share droidAcounter, and DroidF and DroidG share droidGcounter, so
            /// their long smoke cadence is counted together.
            /// </summary>
            Moto,
        }

        /// <summary>
        /// Builds one robot explosion out of up to five layers: an optional camera shake, optional
        /// small and long smoke, optional fire details, a debris burst that is always created, and
        /// one of three core bursts. Most layers move at 0.95 or 0.9 of velocity, times a random
        /// factor from Helper.Rand(0.8f, 1f), so they separate slightly while flying. scaler
        /// multiplies every size, but the second shake argument stays at 5 here, while
        /// RandomExplosion2Robots multiplies it by scaler.
        /// </summary>
        public static void RandomExplosionRobots(Vector2 pos, Vector2 velocity, float scaler, bool shake = true, bool smokeSmall = true, bool smokeLong = false, bool fireParts = false)
        {
            // The pick is drawn before any effect exists. The switch at the end handles only 1, 2
            // and 3, and any other value skips the core burst while the shake, smoke and debris
            // still appear.
            chooser = (int)Helper.Rand(1, 4);
            // The shake arguments are constants, so a large or small scaler does not change the
            // shake.
            if (shake) Game1.PostEffect.shake.CreateShake(0.1f, 5f, 0f, 1, 7);

            // Grey smoke sized 35 × scaler times a random factor. With scaler 2 the size is 63
            // when the factor is 0.9 and 77 when it is 1.1.
            if (smokeSmall)
                Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, (velocity * 0.95f) * Helper.Rand(0.8f, 1f), 35 * scaler * Helper.Rand(0.9f, 1.1f), new Color(100, 100, 100));
            // The long smoke is a two-step block: create, then set depth 1 on the newest effect.
            // Nothing may be created between the two steps.
            if (smokeLong)
            {
                // Multiplying a Color by 0.65 scales all four channels, alpha included, so this
                // grey is also partly transparent.
                Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, pos, (velocity * 0.9f) * Helper.Rand(0.8f, 1f), 60 * scaler * Helper.Rand(0.9f, 1.1f), new Color(100, 100, 100) * 0.65f);
                // GetLastCreated returns the effect made most recently, which here is the long
                // smoke just created.
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            }
            // The size of the fire details is 78 × scaler with ±10% jitter, tinted light blue with
            // the Robots profile. The last argument is Helper.Rand(1, 3) cast to int, so any
            // fraction is cut off.
            if (fireParts)
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.FireDetails, pos, (velocity * 0.9f) * Helper.Rand(0.8f, 1f), 78 * Helper.Rand(0.9f, 1.1f) * scaler, new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, (int)Helper.Rand(1, 3));
            // The debris layer is created on every call, whatever the flags. Its leading argument
            // 20 × scaler and its size Helper.FixX(12) × scaler are passed to the NoResFix
            // overload, and the trailing 8 is the same as in the other debris calls of this class.
            Game1.effectManager.CreateEffectNoResFix(20 * scaler, EffectManager.Effects.DebrisExplosion, pos, (velocity * 0.95f) * Helper.Rand(0.8f, 1f), Helper.FixX(12) * scaler * Helper.Rand(0.9f, 1.1f), Color.White, 8);
            // Depth 3 goes on the debris just created. A create call moved between these two lines
            // would take the depth instead.
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            // Cases 1 and 2 give white blue bursts of size 30 × scaler. Case 3 gives a
            // ShipExplosion of size 65 × scaler in light blue. All three move at exactly 0.95 ×
            // velocity, without the 0.8–1 factor used by the layers above.
            switch (chooser)
            {
                case 1:
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, pos, velocity * 0.95f, 30 * scaler * Helper.Rand(0.9f, 1.1f), Color.White, EffectManager.EffectProfile.Robots, 0, 5f);
                    break;
                case 2:
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, pos, velocity * 0.95f, 30 * scaler * Helper.Rand(0.9f, 1.1f), Color.White, EffectManager.EffectProfile.Robots, 0, 5f);
                    break;
                case 3:
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, pos, velocity * 0.95f, 65 * scaler * Helper.Rand(0.9f, 1.1f), new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, 5f);
                    break;
            }
        }

        /// <summary>
        /// Lightest variant: only an optional shake and one core burst, with no smoke, fire details
        /// or debris. Its pick is drawn with Helper.Rand(1, 3); if the value has no case, no burst
        /// appears and only the shake runs.
        /// </summary>
        public static void RandomExplosion2RobotsLight(Vector2 pos, Vector2 velocity, float scaler, bool shake)
        {
            chooser = (int)Helper.Rand(1, 3);
            // Here the second shake argument grows with scaler. For example, scaler 0.5 gives 2.5
            // instead of 5.
            if (shake) Game1.PostEffect.shake.CreateShake(0.1f, 5f * scaler, 0f, 1, 7);

            // These three bursts are copied in RandomExplosionRobots and RandomExplosion2Robots. A
            // change to one table has to be repeated in the other two to keep the explosions
            // alike.
            switch (chooser)
            {
                case 1:
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, pos, velocity * 0.95f, 30 * scaler * Helper.Rand(0.9f, 1.1f), Color.White, EffectManager.EffectProfile.Robots, 0, 5f);
                    break;
                case 2:
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, pos, velocity * 0.95f, 30 * scaler * Helper.Rand(0.9f, 1.1f), Color.White, EffectManager.EffectProfile.Robots, 0, 5f);
                    break;
                case 3:
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, pos, velocity * 0.95f, 65 * scaler * Helper.Rand(0.9f, 1.1f), new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, 5f);
                    break;
            }
        }

        /// <summary>
        /// Same sequence of layers as RandomExplosionRobots: optional small smoke, long smoke and
        /// fire details, debris on every call, then a core burst. The pick comes from
        /// Helper.Rand(1, 3), and the second shake argument is multiplied by scaler. The wrappers
        /// below call this method with fixed sets of flags.
        /// </summary>
        public static void RandomExplosion2Robots(Vector2 pos, Vector2 velocity, float scaler, bool shake = true, bool smokeSmall = true, bool smokeLong = false, bool fireParts = false)
        {
            // The switch handles 1, 2 and 3. Any other value drops the core burst while every
            // other layer is still created.
            chooser = (int)Helper.Rand(1, 3);
            // With scaler 2 the second shake argument becomes 10, twice as strong as the call in
            // RandomExplosionRobots.
            if (shake) Game1.PostEffect.shake.CreateShake(0.1f, 5f * scaler, 0f, 1, 7);

            // Size 35 × scaler with jitter. With scaler 1 it lies between 31.5 and 38.5 when the
            // factor is at its limits.
            if (smokeSmall)
                Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, (velocity * 0.95f) * Helper.Rand(0.8f, 1f), 35 * scaler * Helper.Rand(0.9f, 1.1f), new Color(100, 100, 100));
            // Long smoke at 65% grey, then depth 1 on that same effect through GetLastCreated.
            // These two calls must stay next to each other.
            if (smokeLong)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, pos, (velocity * 0.9f) * Helper.Rand(0.8f, 1f), 60 * scaler * Helper.Rand(0.9f, 1.1f), new Color(100, 100, 100) * 0.65f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            }
            // The count of fire detail parts is the last argument, Helper.Rand(1, 3) truncated to
            // an int.
            if (fireParts) 
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.FireDetails, pos, (velocity * 0.9f) * Helper.Rand(0.8f, 1f), 78 * Helper.Rand(0.9f, 1.1f) * scaler, new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, (int)Helper.Rand(1, 3));
            // The debris burst is not controlled by any flag, so even the NoShakeNoSmoke wrapper
            // produces it.
            Game1.effectManager.CreateEffectNoResFix(20 * scaler, EffectManager.Effects.DebrisExplosion, pos, (velocity * 0.95f) * Helper.Rand(0.8f, 1f), Helper.FixX(12) * scaler * Helper.Rand(0.9f, 1.1f), Color.White, 8);
            // Depth 3 applies to the debris created just above.
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            // Same three-way table as the other two explosion methods. Each burst uses 0.95 ×
            // velocity and 5 as its last argument.
            switch (chooser)
            {
                case 1:
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, pos, velocity * 0.95f, 30 * scaler * Helper.Rand(0.9f, 1.1f), Color.White, EffectManager.EffectProfile.Robots, 0, 5f);
                    break;
                case 2:
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, pos, velocity * 0.95f, 30 * scaler * Helper.Rand(0.9f, 1.1f), Color.White, EffectManager.EffectProfile.Robots, 0, 5f);
                    break;
                case 3:
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosion, pos, velocity * 0.95f, 65 * scaler * Helper.Rand(0.9f, 1.1f), new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, 5f);
                    break;
            }
        }

        /// <summary>
        /// Fixes the flags to shake off, small smoke on, long smoke off and fire parts off. Any
        /// change to RandomExplosion2Robots reaches this wrapper too.
        /// </summary>
        public static void RandomExplosion2RobotsNoShake(Vector2 pos, Vector2 velocity, float scaler)
        {
            RandomExplosion2Robots(pos, velocity, scaler, false, true, false, false);
        }

        /// <summary>
        /// All optional layers are off, so only the debris burst and the random core burst are
        /// created.
        /// </summary>
        public static void RandomExplosion2RobotsNoShakeNoSmoke(Vector2 pos, Vector2 velocity, float scaler)
        {
            RandomExplosion2Robots(pos, velocity, scaler, false, false, false, false);
        }

        /// <summary>
        /// Creates one batch of fire detail particles at pos, spread as a sphere or aimed by
        /// angleDegree0Top. countFireParts is passed on as the particle count, and a count of zero
        /// or less creates nothing. scaler sizes the batch. Unless dontControlVel is true, the
        /// velocity given by the caller is not used.
        /// </summary>
        public static void RandomExplosion2RobotsNoShakeFireParts(Vector2 pos, Vector2 velocity, float scaler, int countFireParts, bool sphere = true, float angleDegree0Top = 0f, bool dontControlVel = false)
        {
            // Without dontControlVel the velocity is replaced by (1, 1). Vector2 is a struct
            // passed by value, so only this local copy changes; the caller's variable keeps its
            // value.
            if (!dontControlVel)
            {
                velocity.X = 1f;
                velocity.Y = 1f;
            }
            // A zero or negative count returns with no effect and no call to the effect manager.
            if (countFireParts > 0)
            {
                // Non-sphere mode uses FireDetailsUp and passes angleDegree0Top. Sphere mode uses
                // FireDetailsSphere with angle 0, so the angle parameter has no effect there. Both
                // take a base size of 145 × 145 passed through Helper.TRueResolutionFixVect and
                // then multiplied by scaler; scaler 0.5 halves each axis of the fixed size. Both
                // use Game1.Ownership.Enemy, and countFireParts is the eleventh argument.
                if(!sphere) Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsUp, pos, Helper.TRueResolutionFixVect(new Vector2(145f, 145f)) * scaler, angleDegree0Top, velocity, Color.White, Vector2.Zero, 0f, 0f, 5f, countFireParts, 5, Game1.Ownership.Enemy, 0f, false, 0f, 8);
                else Game1.effectManager.CreateEffect(EffectManager.Effects.FireDetailsSphere, pos, Helper.TRueResolutionFixVect(new Vector2(145f, 145f)) * scaler, 0f, velocity, Color.White, Vector2.Zero, 0f, 0f, 5f, countFireParts, 5, Game1.Ownership.Enemy, 0f, false, 0f, 8);
            }
        }

        /// <summary>
        /// Adds at most one lingering damage effect at pos and appends it to EffectsList, so the
        /// caller holds a reference to it. percent sets how often anything happens. Repeats are
        /// avoided through the static last/preLast pair, which RandomDamageRobotsFlip also uses.
        /// secondEffectLAyer is read only by the blue fire cases 7 and 11, where any value other
        /// than -1 replaces depth 100.
        /// </summary>
        public static void RandomDamageRobots(List<BaseEf> EffectsList, Vector2 pos, Vector2 velocity, float scaler, float percent = 100, int secondEffectLAyer = -1)
        {
            // The roll is compared with percent on the next line. A larger percent lets more calls
            // through.
            rnd = Helper.Rand(0,101);
            // The call goes on only when the roll is at most percent. With percent 30, a roll of
            // 45 gives -15 and returns, while a roll of 20 gives 10 and continues. An early return
            // also leaves last and preLast as they were.
            if (percent - rnd < 0) return;
            
            chooser = (int)Helper.Rand(1, m);
            chooser = 7;
            // Redraws until the pick differs from both of the last two picks. With last 3 and
            // preLast 5, draws of 3 or 5 are discarded. While the history still holds -1 it
            // matches no draw, so the first calls exclude fewer values.
            while (chooser == last || chooser == preLast)
            {
                
                chooser = (int)Helper.Rand(1, m+1);
            }
            // The history shifts only once last has been set. On the first call preLast stays -1
            // and last takes the pick. From the second call on, the old last moves down. Picks of
            // 4 and then 9 leave last 9 and preLast 4.
            if (last != -1) preLast = last;
            // The pick is recorded even when the switch has no case for it, so an unhandled value
            // still blocks itself for the next two calls.
            last = chooser;
            // Values 1 to 11 each have a case. Any other value adds nothing to EffectsList, but
            // the history above has already been updated.
            switch (chooser)
            {
                // Cases 1 and 2 share one branch, which gives this white sparkle two of the eleven
                // handled values.
                case 1:
                case 2:
                    // new Vector2(pos.X, pos.Y) is the same point as pos. The size is a draw from
                    // 30 to 35 times scaler.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, new Vector2(pos.X, pos.Y),
                                Helper.Rand(30, 35) * scaler, Color.White, 0, 0);
                    // Depth 100 is set before the effect is added, and both calls act on the same
                    // newest effect.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    break;
                // A single value gives grey damage smoke of size 12–17 × scaler, left at the
                // default depth.
                case 3:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSmoke, new Vector2(pos.X, pos.Y),
                            Helper.Rand(12, 17) * scaler, new Color(100, 100, 100), 0, 0);
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    break;
                // Rotating smoke whose Helper.Rand argument sets depend on the sign of velocity.X.
                // A velocity.X of exactly 0 takes the first set, the same as a negative one.
                case 4:
                    if (velocity.X <= 0)
                        Game1.effectManager.CreateRotationEffect(EffectManager.Effects.DamageSmokeRotator, Helper.Rand(325, 295), Helper.Rand(225, 255), Helper.Rand(5, 12), new Vector2(pos.X, pos.Y),
                                Vector2.Zero, Helper.Rand(18, 25) * scaler, new Color(125, 125, 125));
                    else
                        Game1.effectManager.CreateRotationEffect(EffectManager.Effects.DamageSmokeRotator, Helper.Rand(115, 145), Helper.Rand(25, 65), Helper.Rand(5, 12), new Vector2(pos.X, pos.Y),
                            Vector2.Zero, Helper.Rand(18, 25) * scaler, new Color(125, 125, 125));
                    // Both branches create exactly one rotator, so GetLastCreated returns it in
                    // either case.
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    break;
                // Cases 5 and 6 give white damage fire at +4 on Y, scaled by Game1.Scaler1600. Its
                // size, a draw from 15 to 20, is not multiplied by scaler, unlike the sparkle and
                // smoke cases.
                case 5:
                case 6:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, pos + new Vector2(0, 4) * Game1.Scaler1600,
                            Helper.Rand(15, 20), Color.White, 0, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    break;
                // Cases 7 and 11 are the same fire as 5 and 6 but tinted Color.Blue, and they are
                // the only cases that honour secondEffectLAyer.
                case 7:
                case 11:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageFire, pos + new Vector2(0, 4) * Game1.Scaler1600,
                            Helper.Rand(15, 20), Color.Blue, 0, 0);
                    // Depth 100 is set first and may then be replaced by the override below. The
                    // effect is added to EffectsList between the two steps, and the override still
                    // applies to the same newest effect.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    // -1 alone means no override. The byte cast keeps the low 8 bits, so 300
                    // becomes 44 and -2 becomes 254.
                    if (secondEffectLAyer != -1) 
                        Game1.effectManager.GetLastCreated().SetLayerDepth((byte)secondEffectLAyer);
                    break;
                // The smoke is lowered by Helper.FixX(5) on Y and is larger than in case 3: 18–30
                // × scaler instead of 12–17.
                case 8:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSmoke, new Vector2(pos.X, pos.Y + Helper.FixX(5)),
                            Helper.Rand(18, 30) * scaler, new Color(100, 100, 100), 0, 0);
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    break;
                // Blue sparkles moved +4 on Y by Game1.Scaler1600, matching the offset of the fire
                // cases.
                case 9:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, new Vector2(pos.X, pos.Y) + new Vector2(0,4) * Game1.Scaler1600,
                            Helper.Rand(30, 35) * scaler, Color.Blue, 0, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    break; 
                // Same blue sparkles as case 9 but placed exactly at pos.
                case 10:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, new Vector2(pos.X, pos.Y) ,
                            Helper.Rand(30, 35) * scaler, Color.Blue, 0, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    break;
            }
            
        }

        /// <summary>
        /// A second table of damage effects with the same percent gate and the same shared pick
        /// history. Cases 1–3 are sparkles and cases 4–7 are rotating smoke, so sparkles take three
        /// of the seven handled values. secondEffectLAyer has no effect in this method.
        /// </summary>
        public static void RandomDamageRobotsFlip(List<BaseEf> EffectsList, Vector2 pos, Vector2 velocity, float scaler, float percent = 100, int secondEffectLAyer = -1)
        {
            // Same gate as RandomDamageRobots: a roll above percent returns before the history
            // changes.
            rnd = Helper.Rand(0, 101);
            if (percent - rnd < 0) return;

            // The first draw uses Helper.Rand(1, 7), redraws use Helper.Rand(1, 8), and only 1 to
            // 7 have cases. Because the history is shared, a last pick of 9 made by
            // RandomDamageRobots excludes nothing here.
            chooser = (int)Helper.Rand(1, 7);
            while (chooser == last || chooser == preLast)
            {
                chooser = (int)Helper.Rand(1, 8);
            }
            // On the first call ever, preLast stays -1; after that, each accepted pick pushes the
            // previous one into preLast.
            if (last != -1) preLast = last;
            last = chooser;
            switch (chooser)
            {
                // Sparkles use the overload that takes 180, a colour and a Vector2 size. The two
                // axes are drawn separately from 30–35 × scaler, so with scaler 1 a result such as
                // 31 × 34 is possible.
                case 1:
                case 2:
                case 3:
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DamageSparklesFire, new Vector2(pos.X, pos.Y), 180,
                                Color.White, new Vector2(Helper.Rand(30, 35) * scaler, Helper.Rand(30, 35) * scaler), 0);
                    // Depth 100 matches the sparkle cases of RandomDamageRobots.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    break;
                // Cases 4 and 5 use one fixed set of rotator arguments, whatever the direction of
                // velocity.
                case 4:
                case 5:
                    Game1.effectManager.CreateRotationEffect(EffectManager.Effects.DamageSmokeRotator, Helper.Rand(215, 190), Helper.Rand(170, 180), Helper.Rand(5, 12), new Vector2(pos.X, pos.Y),
                                Vector2.Zero, Helper.Rand(18, 25) * scaler, new Color(125, 125, 125));
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    break;
                // Cases 6 and 7 choose between two argument sets by the sign of velocity.X, and 0
                // takes the first set.
                case 6:
                case 7:
                    if (velocity.X <= 0)
                        Game1.effectManager.CreateRotationEffect(EffectManager.Effects.DamageSmokeRotator, Helper.Rand(200, 270), Helper.Rand(135, 180), Helper.Rand(5, 12), new Vector2(pos.X, pos.Y),
                                Vector2.Zero, Helper.Rand(18, 25) * scaler, new Color(125, 125, 125));
                    else
                        Game1.effectManager.CreateRotationEffect(EffectManager.Effects.DamageSmokeRotator, Helper.Rand(180, 220), Helper.Rand(90, 145), Helper.Rand(5, 12), new Vector2(pos.X, pos.Y),
                            Vector2.Zero, Helper.Rand(18, 25) * scaler, new Color(125, 125, 125));
                    // Each branch creates one rotator, so the newest effect is the one added here.
                    EffectsList.Add(Game1.effectManager.GetLastCreated());
                    break;
            }

        }

        /// <summary>
        /// Builds one named explosion preset at pos. Before the switch, speed is shifted by the
        /// current level speed plus a vertical random offset, so presets that pass speed on move
        /// along with the level. scale multiplies most sizes, and variant is read only by Shaht and
        /// RedOrangeWhiteSparkle. Each case creates its effects in a fixed order and sets depths 1,
        /// 2, 3, 4, 100 or 254 on the newest effect as it goes.
        /// </summary>
        public static void CreateSetExplosion(SetExsplosion set, Vector2 pos, Vector2 speed, float scale = 1f, EffectManager.EffectProfile profile = EffectManager.EffectProfile.Robots, int variant = 0, bool playSound = true)
        {
            // The random vector is multiplied by Game1.Scaler1600 first, then added to levelSpeed
            // and to speed. With speed zero, levelSpeed (-200, 0), a roll of 4 and Scaler1600 1,
            // speed becomes (-200, 4).
            speed += Core.Level.levelSpeed + new Vector2(0f, Helper.Rand(-10f, 10f)) * Game1.Scaler1600;
            switch (set)
            {
                // None of this preset's calls pass speed: the core effects take no velocity and
                // the debris gets Vector2.Zero. Its sizes are constants, not multiples of scale.
                case SetExsplosion.MissileExplosion:
                    {
                        Vector2 cintPos = pos;
                        // This shake uses its own argument set, different from the other presets.
                        Game1.PostEffect.shake.CreateShake(0.15f, 2f, 0.2f, 0.65f, 4);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, cintPos, 35,
                           Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, cintPos, 45,
                          Color.White, 0.15f, 0f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                        // The debris uses the CreateDebrisNoResFix overload with zero velocity and
                        // size Helper.FixX(14) times ±10% jitter; the "* 1" does not change the
                        // value.
                        Game1.effectManager.CreateDebrisNoResFix(25f, 0.7f, EffectManager.Effects.DebrisExplosion, cintPos, Vector2.Zero,
                           Helper.FixX(14f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        // Depth 4 appears only in this preset.
                        Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                        // Five puffs in a ring with radius 60 × Game1.Scaler1600, turned start × i
                        // + startAngle degrees. The 72° step covers the full circle, so startAngle
                        // 30 gives angles 30, 102, 174, 246 and 318.
                        Vector2 dirFirst = new Vector2(60, 0) * Game1.Scaler1600;
                        float start = 72;
                        float startAngle = Helper.Rand(0, 360);
                        for (int i = 0; i < 5; i++)
                        {
                            // The argument after the colour grows by 0.015 per puff, giving 0,
                            // 0.015, 0.03, 0.045 and 0.06.
                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, cintPos + Helper.RotateVector(Vector2.Zero, dirFirst, start * i + startAngle), 20,
                         Color.White, 0.015f * i, 0f);
                            // Each ring puff gets depth 2 right after it is created, inside the
                            // loop.
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        }
                        break;
                    }
                // A blue burst with a 3D circle, debris, grey smoke and a trail. This preset
                // creates no camera shake and no light.
                case SetExsplosion.BlueSaturn:
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, pos, speed, 35f * scale,
                          Color.White);
                        // The circle's size, 15 × scale, and its fifth argument, 1.25, each get
                        // their own jitter from Helper.Rand(0.9f, 1.1f).
                        Game1.effectManager.CreateCircle3D(pos, speed, 15f * Helper.Rand(0.9f, 1.1f) * scale, 0f, 1.25f * Helper.Rand(0.9f, 1.1f),
                      new Color(255, 255, 255));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // The first debris argument is 40 times a factor from Helper.Rand(0.5f,
                        // 1f), between 20 and 40, and is not multiplied by scale. The debris size
                        // Helper.FixX(20) is multiplied by scale.
                        Game1.effectManager.CreateEffectNoResFix(40f * Helper.Rand(0.5f, 1f), 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * Helper.Rand(0.9f, 1.1f) * scale, Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, pos, speed, 55f * scale, new Color(100, 100, 100) * 0.75f);

                        // The trail size is 180 × scale times a factor from 0.8 to 1.2, for
                        // example 144 to 216 at scale 1. The last two arguments are separate draws
                        // from 0 to 2.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion, pos, speed,
                            (Helper.Rand(0.8f, 1.2f)) * 180f * scale, 1f, 3f, EffectManager.EffectProfile.Robots, Helper.Rand(0f, 2f) * 1f, Helper.Rand(0f, 2f) * 1f);
                        break;
                    }
                // Variants 0 and 1 both start with the same white NewExplosionNoOrange burst. Only
                // variant 0 adds the orange ShipExplosionEmpty below.
                case SetExsplosion.Shaht:
                    {
                        if (variant == 0)
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, pos, speed, 35f * scale,
                                Color.White);
                        }
                        else if (variant == 1) 
                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, pos, speed, 35f * scale,
                         Color.White);

                        // Depth 2 goes on the NewExplosionNoOrange burst just created.
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);                        
                        
                        // Variant 0 adds an orange empty ship explosion at depth 100, above the
                        // burst.
                        if (variant == 0)
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 35f  * scale,
                               new Color(255, 190, 46));
                            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                        }
                        // The first debris argument is 25 times a factor from 0.5 to 1, between
                        // 12.5 and 25, and the size is Helper.FixX(15) × scale with jitter.
                        Game1.effectManager.CreateEffectNoResFix(25f * Helper.Rand(0.5f, 1f), 0.3f, 0.8f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(15) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        // Orange light at 60% intensity, created with speed and placed at depth 1.
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed, 25f * scale,
                            new Color(255, 172, 11) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        // The same shake arguments are used in RedOrangeWhiteSparkle.
                        Game1.PostEffect.shake.CreateShake(0.1f, 1.5f, 0.5f, 0.5f, 4);
                        
                        // This CreateLight overload takes no speed, so speed is applied afterwards
                        // with GiveImpulse. Depth 254 is the highest depth used in this class.
                        Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, pos,
                            new Vector2(45, 45) * scale, new Color(255, 255, 255, 200), 0.12f, 0.15f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                        
                        // A second, smaller and redder light, with the same impulse-then-depth
                        // order.
                        Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, pos, new Vector2(35, 35) * scale,
                            new Color(255, 100, 40, 220), 0.2f, 0.4f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                        
                        // The smoke is created at 0.8 × speed and then also given an impulse of
                        // speed through GiveImpulse.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed * 0.8f, 50f * scale, new Color(100, 100, 100) * 0.75f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        // The distortion size is 30 × 30 × 4 × scale, so 120 × 120 at scale 1. It
                        // is tinted white at 65%.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, pos, 0.9f, Color.White * 0.65f,
                           new Vector2(30f, 30f) * 4 * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                        break;
                    }
                // Identical to Shaht up to the smoke. After that, variant 0 alone adds a larger
                // distortion of 40 × 4 = 160 per axis at scale 1.
                case SetExsplosion.RedOrangeWhiteSparkle:
                    {
                        if (variant == 0)
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, pos, speed, 35f * scale,
                                Color.White);
                        }
                        else if (variant == 1)
                            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, pos, speed, 35f * scale,
                         Color.White);

                        // Depth 2 goes on the white burst made by variant 0 or 1.
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);      
                  
                        // Only variant 0 gets the orange ship explosion at depth 100.
                        if (variant == 0)
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 35f * scale,
                               new Color(255, 190, 46));
                            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                        }
                        // Debris count argument between 12.5 and 25, size Helper.FixX(15) × scale.
                        Game1.effectManager.CreateEffectNoResFix(25f * Helper.Rand(0.5f, 1f), 0.3f, 0.8f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(15) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed, 25f * scale,
                            new Color(255, 172, 11) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        // Same shake arguments as Shaht.
                        Game1.PostEffect.shake.CreateShake(0.1f, 1.5f, 0.5f, 0.5f, 4);

                        // Lights made without speed get GiveImpulse(speed) and then depth 254, in
                        // that order.
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos,
                            new Vector2(45, 45) * scale, new Color(255, 255, 255, 200), 0.12f, 0.15f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, new Vector2(35, 35) * scale,
                            new Color(255, 100, 40, 220), 0.2f, 0.4f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                        // Smoke created at 0.8 × speed and then pushed by the full speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed * 0.8f, 50f * scale, new Color(100, 100, 100) * 0.75f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                        // Variants other than 0 end without any distortion.
                        if (variant == 0)
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, pos, 0.9f, Color.White * 0.65f,
                           new Vector2(40, 40) * 4 * scale, 0);
                            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        }

                        break;
                    }      
                // Warm empty ship explosion, half-bright core, debris, lights, two trails, smoke,
                // slow debris and a distortion. The final distortion is not given the speed
                // impulse.
                case SetExsplosion.RedOrangeGeomBack:
                    {
                       // The size is 70 × scale with jitter, the tint is 75% warm orange, and the
                       // last argument is a draw from 0 to 1.
                       Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 70f  * Helper.Rand(0.9f,1.1f)  * scale,
                           new Color(255, 180, 100) * 0.75f, EffectManager.EffectProfile.Robots, 0, Helper.Rand(0f,1f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                        // Color.White × 0.5 halves all channels, so the core burst is dimmer and
                        // partly transparent.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, pos, speed, 30f * scale,
                            Color.White * 0.5f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        // The first debris argument is 20 times a factor from 0.5 to 1, from 10 to
                        // 20, not scaled. The size uses Helper.FixX(20) × scale.
                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f,1f), 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f,1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed, 25f * scale,
                           new Color(255, 172, 11) * 0.6f, 0.1f, 2); 
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        // The second shake argument here is 0.75, half of the Shaht value.
                        Game1.PostEffect.shake.CreateShake(0.1f, 0.75f, 0.5f, 0.5f, 7);

                        // The white light's size is a fixed 45 × 45 and is not multiplied by
                        // scale.
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos,
                            new Vector2(45, 45), new Color(255, 255, 255, 190), 0.12f, 0.15f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                        // Two trails of 230 and 120 × scale, each with its own factor from 0.8 to
                        // 1.2. Both end with draws from 1 to 2 times scale.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                            pos, speed,
                            (Helper.Rand(0.8f, 1.2f)) * 230f * scale, 1f, 3f, EffectManager.EffectProfile.Robots, Helper.Rand(1f,2f) * scale, Helper.Rand(1f,2f)*scale);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                          pos, speed,
                          Helper.Rand(0.8f, 1.2f) * 120f * scale, 1f, 3f, EffectManager.EffectProfile.Robots, Helper.Rand(1f,2f) * scale, Helper.Rand(1f,2f)*scale);
                       
                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed,
                            50f * scale, new Color(100, 100, 100) * 0.75f);

                        // Slow debris with a fixed 25 and 1 × 1 as its last two arguments, at
                        // depth 3.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                            20f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 25f, 1 * 1);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        // Distortion of 160 × 160 at scale 1, without GiveImpulse.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, pos, 0.9f, Color.White * 0.65f,
                           new Vector2(40, 40) * 4 * scale, 0);
                        break;
                    }                 
                // Same pattern as RedOrangeGeomBack but with no trails, two fixed-size lights of
                // 35 and 25, the core at 70% brightness, and the slow debris at depth 1 instead of
                // 3.
                case SetExsplosion.RedOrangeSmallGeom:
                    {
                        // The warm ship explosion is 70 × scale with jitter at 75% tint and goes
                        // to depth 100.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 70f * Helper.Rand(0.9f, 1.1f) * scale,
                         new Color(255, 180, 100) * 0.75f, EffectManager.EffectProfile.Robots, 0, Helper.Rand(0f,1f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                       
                        Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, pos, speed,
                            30f * scale, Color.White * 0.7f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        // First debris argument from 10 to 20, size Helper.FixX(20) × scale.
                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f), 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed,
                            25f * scale, new Color(255, 172, 11) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.PostEffect.shake.CreateShake(0.1f, 0.75f, 0.5f, 0.5f, 7);

                        // Fixed 35 × 35 light, given the speed impulse before its depth is set to
                        // 254.
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos,
                            new Vector2(35, 35), new Color(255, 255, 255, 190), 0.12f, 0.15f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                        // A smaller, redder light of 25 × 25 with larger trailing arguments, 0.35
                        // and 0.7.
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, new Vector2(25, 25),
                            new Color(255, 100, 40, 200), 0.35f, 0.7f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                      
                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed,
                            50f * scale, new Color(100, 100, 100) * 0.75f);

                        // Slow debris with 15 and 1 as its final arguments, at depth 1.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           20f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 15f, 1f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        // The distortion has no GiveImpulse, like the one in RedOrangeGeomBack.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, pos, 0.9f, Color.White * 0.65f,
                           new Vector2(40, 40) * 4 * scale, 0);
                        break;
                    }
                // A bright yellow-orange ship explosion with orange and red lights, smoke, slow
                // debris and two distortions that move with speed. This preset has no core burst
                // and no trail.
                case SetExsplosion.OrangeRed:
                    {
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 70f * Helper.Rand(0.9f, 1.1f) * scale,
                         new Color(255, 200, 50), EffectManager.EffectProfile.Robots, 0, Helper.Rand(0f,1f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                        // First debris argument from 10 to 20, unscaled. The debris size uses
                        // Helper.FixX(20) × scale.
                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f)
                            , 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        // Two lights at depth 1: orange at 35 × scale and red at 40 × scale with a
                        // larger third-from-last argument, 0.3.
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed, 35f * scale,
                            new Color(255, 172, 11) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed, 40f  * scale,
                            new Color(255, 52, 52) * 0.6f, 0.3f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.PostEffect.shake.CreateShake(0.1f, 0.75f, 0.5f, 0.5f, 7);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed,
                            50f * scale, new Color(100, 100, 100) * 0.75f);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           20f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 15f, 1f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                       // A full-white distortion with 1.2 as its third argument and 160 × 160 at
                       // scale 1, then moved with speed.
                       Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, pos, 1.2f, Color.White,
                            new Vector2(40, 40) * 4 * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                        // This DistortionBlow4 overload takes a single size, 20 × scale, and a 35%
                        // white tint.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, pos, 20f * scale, Color.White * 0.35f);
                          Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        break;
                    }
                // Like OrangeRed but with a single orange light and a larger 200 × 200 distortion
                // at scale 1, tinted 90%.
                case SetExsplosion.OrangeYellow:
                    {
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 70f * Helper.Rand(0.9f, 1.1f) * scale,
                         new Color(255, 200, 50), EffectManager.EffectProfile.Robots, 0, Helper.Rand(0f,1f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f)
                            , 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        // Only the orange light is made here, at depth 1.
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed,
                           35f * scale, new Color(255, 172, 11) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.PostEffect.shake.CreateShake(0.1f, 0.75f, 0.5f, 0.5f, 7);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed,
                            50f * scale, new Color(100, 100, 100) * 0.75f);
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           20f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 15f, 1f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        // 50 × 4 × scale per axis, so 200 at scale 1, then moved with speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, pos, 1f, Color.White * 0.9f,
                            new Vector2(50f, 50f) * 4 * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        break;
                    }
                // A light-blue robot explosion with debris, a blue light, a trail and two slow
                // debris layers. A long smoke is added on every third call, counted together with
                // DroidA.
                case SetExsplosion.Moto:
                    {
                        // The empty ship explosion is not given a depth here; its last argument is
                        // a draw from 1 to 2.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 65f * Helper.Rand(0.9f, 1.1f) * scale,
                          new Color(185,214,255), EffectManager.EffectProfile.Robots, 0, Helper.Rand(1f, 2f));

                        // Both the first debris argument and the size are scaled here, unlike the
                        // warm presets.
                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f) * scale, 0.2f, 1f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed,
                            35f * scale, new Color(100, 170, 255) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.PostEffect.shake.CreateShake(0.1f, 0.5f, 0.5f, 0.5f, 7);

                        // Helper.Rand(1f, 1f) has equal bounds, so both trailing arguments amount
                        // to 1 × scale.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                            pos, speed,
                            (Helper.Rand(0.8f, 1.2f)) * 180f * scale, 1f, 3f, EffectManager.EffectProfile.Robots, Helper.Rand(1f,1f)*scale, Helper.Rand(1f,1f)*scale);

                        // Counts through droidAcounter, which DroidA also uses. Starting from 0,
                        // the calls raise it to 1 and 2, and the third raises it to 3, resets it
                        // to 0 and adds the smoke. Alternating Moto and DroidA calls still yield
                        // one smoke per three calls.
                        droidAcounter++;
                        if (droidAcounter > 2)
                        {
                            droidAcounter = 0;
                            Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, pos, speed,
                            55f * scale, new Color(100, 100, 100) * 0.75f);
                        }

                        // Two slow debris layers: the first has scale-dependent trailing arguments
                        // and depth 1, the second has fixed 23 and 3 and depth 3.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           30f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 15f * scale, 2f * scale);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           30f * scale, 0.3f, 0.3f, EffectManager.EffectProfile.Robots, 23f, 3f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        // This distortion is 40 × 40 × scale, without the factor of 4 used by the
                        // warm presets.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, pos, 0.75f,
                            Color.White * 0.7f, new Vector2(40, 40) * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        break;
                    }
                // Same base as Moto with a RobotSmall debris burst added and a shorter trail of
                // 140. It uses the same droidAcounter cadence.
                case SetExsplosion.DroidA:
                    {
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 65f * Helper.Rand(0.9f, 1.1f) * scale,
                                                                                                   new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, Helper.Rand(1f,2f));

                        // First debris argument 20 × scale times a factor from 0.5 to 1, size
                        // Helper.FixX(20) × scale.
                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f) * scale, 0.2f, 1f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed,
                           35f * scale, new Color(100, 170, 255) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.PostEffect.shake.CreateShake(0.1f, 0.5f, 0.5f, 0.5f, 7);

                        // This DebrisExplosion uses the RobotSmall profile with -1 and 3 as its
                        // last arguments, at depth 1.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosion, pos, speed,
                            20f * scale, 0.55f, 0.4f, EffectManager.EffectProfile.RobotSmall, -1, 3);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                       
                        // The trail is 140 × scale with a factor from 0.8 to 1.2. Its trailing
                        // arguments are draws from 0 to 2 times scale.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                            pos, speed,
                            (Helper.Rand(0.8f, 1.2f)) *  140f * scale, 1f, 2f, EffectManager.EffectProfile.Robots, Helper.Rand(0f,2f) * scale, Helper.Rand(0f,2f)*scale);

                       // Shares droidAcounter with Moto, so the three-call smoke cadence spans
                       // both presets.
                       droidAcounter++;
                       if (droidAcounter > 2)
                       {
                           droidAcounter = 0;
                           Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, pos, speed,
                               55f * scale, new Color(100, 100, 100) * 0.75f);
                       }

                        // Slow debris with fixed 23 and 3, at depth 3, the same as the second slow
                        // debris of Moto.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           30f * scale, 0.3f, 0.3f, EffectManager.EffectProfile.Robots, 23f, 3f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        // Distortion of 40 × scale per axis, moved with speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, pos, 0.75f,
                            Color.White * 0.7f, new Vector2(40, 40) * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        break;
                    }
                // A light-blue explosion with debris, a blue light, a debris wave on some calls,
                // two slow debris layers, a trail and two distortions. Its long smoke cadence is
                // counted only by droidBcounter.
                case SetExsplosion.DroidB:
                    {
                        // Helper.Rand(0f, 0f) has equal bounds, so the last argument is zero.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 60f * Helper.Rand(0.9f, 1.1f) * scale,
                                                                                                   new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, Helper.Rand(0f,0f));

                        // The first debris argument is 10 times a factor from 0.5 to 1, from 5 to
                        // 10, not scaled.
                        Game1.effectManager.CreateEffectNoResFix(10f * Helper.Rand(0.5f, 1f), 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed, 
                            45f * scale, new Color(100, 170, 255) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        // On Helper.TrueOrFalse a debris wave of fixed size 140 is added; its size
                        // does not grow with scale.
                        if (Helper.TrueOrFalse()) 
                            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, pos, speed,
                                140f, 0.1f, 0.1f, EffectManager.EffectProfile.Robots, 2f, 50);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                         
                        Game1.PostEffect.shake.CreateShake(0.1f, 0.75f, 0.5f, 0.5f, 7);

                        // droidBcounter is read only by DroidB, so every third DroidB call adds
                        // the long smoke. The count runs 1, 2, then 3, which resets it to 0 and
                        // adds the smoke.
                        droidBcounter++;

                        if (droidBcounter > 2)
                        {
                            droidBcounter = 0;
                            Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, pos, speed,
                                55f * scale, new Color(100, 100, 100) * 0.75f);
                        }

                        // Slow debris with 10 and 1 as its trailing arguments, at depth 1.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           20f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 10, 1 * 1);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                       
                        // A RobotSmall slow debris with -1 and 3, also at depth 1.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                          20f * scale, 0.65f, 1f, EffectManager.EffectProfile.RobotSmall, -1, 3);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                            pos, speed,
                            (Helper.Rand(0.8f, 1.2f)) * 130f * scale, 1f, 2f, EffectManager.EffectProfile.Robots, Helper.Rand(0f,2f) * scale, Helper.Rand(0f,2f)*scale);
                        
                        // Distortion of 140 × 140 × scale at 83% white, then moved with speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, pos, 1.15f, 
                            Color.White * 0.83f, new Vector2(140f, 140f) * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        // A second distortion, DistortionBlow2, with only a 5% white tint and 40 ×
                        // scale per axis.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow2, pos, 1.7f, Color.White * 0.05f, new Vector2(40f, 40f) * scale);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        
                        break;
                    }
                // A warm preset built like OrangeRed, plus fire parts, RobotSmall slow debris, a
                // yellow 3D circle and two distortions.
                case SetExsplosion.DroidC:
                    {
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 70f * Helper.Rand(0.9f, 1.1f) * scale,
                         new Color(255, 200, 50), EffectManager.EffectProfile.Robots, 0, Helper.Rand(0f,1f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                        // Passes speed, but dontControlVel is left at its default false, so the
                        // fire parts move with (1, 1) rather than the level-adjusted speed. scaler
                        // is 1 and the count is Helper.Rand(6, 8) truncated to an int.
                        RandomExplosion2RobotsNoShakeFireParts(pos, speed, 1f, (int)Helper.Rand(6,8));
                       
                        // Scaled first debris argument and size, at depth 3.
                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f) * scale, 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed,
                            35f * scale, new Color(255, 172, 11) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed, 40f * scale,
                            new Color(255, 52, 52) * 0.6f, 0.3f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.PostEffect.shake.CreateShake(0.1f, 0.75f, 0.5f, 0.5f, 7);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                          20f * scale, 0.75f, 1f, EffectManager.EffectProfile.RobotSmall, -1, 3);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed,
                            50f * scale, new Color(100, 100, 100) * 0.75f);

                        // This call multiplies speed by scale and leaves the size at a fixed 20,
                        // while its trailing arguments are 15 × scale and 1 × scale.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed * scale,
                            20f , 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 15f * scale, 1 * 1 * scale);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        // Distortion of 160 × 160 at scale 1 and 80% white, then moved with speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, pos, 1.2f, Color.White * 0.8f,
                            new Vector2(40, 40) * 4 * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        // Single-size DistortionBlow4 of 20 × scale at 25% white.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, pos, 20f * scale, Color.White * 0.25f);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                        // Yellow 3D circle of 15 × scale with 1.45 as its fifth argument, at depth
                        // 3.
                        Game1.effectManager.CreateCircle3D(pos, speed, 15f * scale, 0f, 1.45f, new Color(255, 242, 90));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                        break;
                    }
                // Starts with a trail and then adds a larger 85 × scale ship explosion, a
                // fixed-size debris wave, debris, a blue light, smoke and two distortions.
                case SetExsplosion.DroidD:
                    {
                        // The trail is created first here, before the ship explosion, while most
                        // presets create it later.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                            pos, speed,
                            (Helper.Rand(0.8f, 1.2f)) * 120f * scale, 1f, 3f, EffectManager.EffectProfile.Robots, Helper.Rand(1f,2f)*scale, Helper.Rand(1f,2f)*scale);

                     Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed,
                        85f * Helper.Rand(0.9f, 1.1f) * scale, new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, Helper.Rand(1f,2f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                       
                        // A debris wave of fixed size 160 that does not grow with scale, at depth
                        // 3.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, pos, speed,
                            160f, 0.15f, 0.15f, EffectManager.EffectProfile.Robots, 1f, 50);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f) * scale, 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        // Blue light at 60%, depth 1.
                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed,
                            35f * scale, new Color(100, 170, 255) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.PostEffect.shake.CreateShake(0.1f, 0.65f, 0.5f, 0.5f, 7);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed,
                            55f * scale, new Color(100, 100, 100) * 0.75f);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           20f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 10f * scale, 1 * 1 * scale);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                      
                        // Full-white distortion of 170 × scale per axis, the largest among the
                        // droid presets.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, 
                            pos, 1.15f, Color.White, 
                            new Vector2(170f, 170f) * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                        // DistortionBlow2 at 10% white, 65 × scale per axis.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow2, pos, 1.7f, Color.White * 0.1f, 
                            new Vector2(65f, 65f) * scale);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
 
                        break;
                    }
                // Uses a debris wave and two small blue bursts placed above and below pos instead
                // of a single core burst, followed by debris, a light, a trail, smoke and two
                // distortions.
                case SetExsplosion.DroidE:
                    {
                        // A debris wave of fixed size 120 with 1 and 20 as its last arguments, at
                        // depth 1.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, pos, speed,
                         120f, 0.15f, 0.15f, EffectManager.EffectProfile.Robots, 1, 20);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        // Each blue burst is offset 25 on Y, scaled by Game1.Scaler1600 and scale.
                        // With both equal to 1 the two bursts sit at pos.Y - 25 and pos.Y + 25.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, pos + new Vector2(0, -25) * Game1.Scaler1600 * scale, speed,
                         15f * scale, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, pos + new Vector2(0, 25) * Game1.Scaler1600 * scale,
                            speed,
                         15f * scale, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                        // Adding new Vector2(0, 0) leaves pos unchanged. This ship explosion is a
                        // plain white CreateEffect, and it is not given a depth.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, pos + new Vector2(0,0)* Game1.Scaler1600, speed,
                 50f * scale, Color.White);

                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f) * scale, 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed,
                            35f * scale, new Color(100, 170, 255) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        // The trail is 100 × scale. Its trailing draws are from 1 to 2 and from 0
                        // to 2, each times scale.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                            pos, speed,
                            Helper.Rand(0.8f, 1.2f) * 100f * scale, 1f, 3f, EffectManager.EffectProfile.Robots, Helper.Rand(1f,2f) * scale, Helper.Rand(0f,2f)*scale);

                         Game1.PostEffect.shake.CreateShake(0.1f, 0.65f, 0.5f, 0.5f, 7);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed,
                            55f * scale, new Color(100, 100, 100) * 0.75f);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           20f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 15f * scale, 1 * 1 * scale);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                      
                        // Distortion of 140 × scale per axis, then moved with speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, 
                            pos, 1.15f, Color.White, 
                            new Vector2(140f, 140f) * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow2, pos, 1.7f, Color.White * 0.1f, 
                            new Vector2(40f, 40f) * scale);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        break;
                    }
                // A ring of five light-blue bursts around pos, followed by a ship explosion, a
                // trail, debris, a light, slow debris and a distortion. The long smoke cadence is
                // shared with DroidG.
                case SetExsplosion.DroidF:
                    {
                        // The ring radius is 50 × Game1.Scaler1600; the start angle is random and
                        // the bursts are 72° apart.
                        Vector2 dirr1 = new Vector2(50, 0) * Game1.Scaler1600;
                        float start1 = Helper.Rand(0, 360);
                        for (int i = 0; i < 5; i++)
                        {
                            // Each offset is multiplied by a factor from 0.75 to 1.25 and by
                            // scale, so with both scalers at 1 the bursts sit 37.5 to 62.5 from
                            // pos. The start argument i × 0.01 runs from 0 to 0.04.
                            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, 
                                pos + Helper.RotateVector(Vector2.Zero, dirr1, start1 + i * 72) * Helper.Rand(0.75f, 1.25f) * scale, speed,
                                20f * Helper.Rand(0.9f,1.1f) * scale, new Color(100, 202, 255), EffectManager.EffectProfile.Robots, i * 0.01f, Helper.Rand(1f,2f));
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                            // SpeedDelayed is switched off on each ring burst right after it is
                            // created, while it is still the newest effect.
                            Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                        }

                        // Central light-blue ship explosion at depth 100.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, pos, speed, 65f  * Helper.Rand(0.9f,1.1f) * scale,
                            new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, Helper.Rand(1f, 2f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                            pos, speed,
                            (Helper.Rand(0.8f, 1.2f)) * 130f * scale, 1f, 2f, EffectManager.EffectProfile.Robots, Helper.Rand(1f,2f) * scale, Helper.Rand(1f,2f)*scale);

                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f) * scale, 0.2f, 1f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed,
                             35f * scale, new Color(100, 170, 255) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                            20f * scale, 0.65f, 1f, EffectManager.EffectProfile.RobotSmall, -1, 3);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.PostEffect.shake.CreateShake(0.1f, 0.5f, 0.5f, 0.5f, 7);

                        // Counts through droidGcounter together with DroidG, so a long smoke comes
                        // on every third call of either preset.
                        droidGcounter++;
                        if (droidGcounter > 2)
                        {
                            droidGcounter = 0;
                            Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, pos, speed,
                            55f * scale, new Color(100, 100, 100) * 0.75f);
                        }
                        
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           20f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 15, 1f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

              
                        // Here the third argument also grows with scale (0.65 × scale), and the
                        // size is 53 × scale per axis.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, pos, 0.65f * scale, 
                            Color.White * 0.9f, new Vector2(53, 53) * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        break;
                    }
                // A single central blue burst instead of a ring, plus a trail, a ship explosion,
                // debris, a light, RobotSmall slow debris, a 3D circle and a distortion. It shares
                // droidGcounter with DroidF.
                case SetExsplosion.DroidG:
                    {
                        Vector2 dirr = new Vector2(50, 0) * Game1.Scaler1600;
                        float start = Helper.Rand(0, 360);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                            pos, speed,
                            (Helper.Rand(0.8f, 1.2f)) * 140f * scale, 1f, 2f, EffectManager.EffectProfile.Robots, Helper.Rand(1f,2f) * scale, Helper.Rand(1f,2f)*scale);
                       
                        // The central burst is 35 × scale with jitter. It goes to depth 2 and has
                        // SpeedDelayed turned off, like the ring bursts of DroidF.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, 
                            pos, speed,
                         35f * Helper.Rand(0.9f,1.1f) * scale, new Color(100, 202, 255), EffectManager.EffectProfile.Robots, 0, Helper.Rand(1f,2f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        Game1.effectManager.GetLastCreated().SpeedDelayed = false;

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.ShipExplosionEmpty, 
                            pos, speed, 65f * Helper.Rand(0.9f, 1.1f) * scale,
                            new Color(185, 214, 255), EffectManager.EffectProfile.Robots, 0, Helper.Rand(1f, 2f));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f) * scale, 0.2f, 1f, 
                            EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * scale * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed,
                            35f * scale, new Color(100, 170, 255) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                            20f * scale, 0.65f, 1f, EffectManager.EffectProfile.RobotSmall, -1, 3);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        // Near-white 3D circle of 16 × scale with 1.45 as its fifth argument, at
                        // depth 3.
                        Game1.effectManager.CreateCircle3D(pos, speed, 16f * scale, 0f, 1.45f, new Color(245, 245, 255));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        // This shake ends with 6 instead of the 7 used by most presets.
                        Game1.PostEffect.shake.CreateShake(0.1f, 0.5f, 0.5f, 0.5f, 6);

                        // Same three-call cadence as DroidF, on the shared droidGcounter.
                        droidGcounter++;
                        if (droidGcounter > 2)
                        {
                            droidGcounter = 0;
                            Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, pos, speed,
                            55f * scale, new Color(100, 100, 100) * 0.75f);
                        }

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           20f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 15, 1f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        
                        // The third argument is 0.75 × scale and the size is 50 × scale per axis,
                        // then the distortion is moved with speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, pos, 0.75f * scale, 
                            Color.White * 0.9f, new Vector2(50, 50) * scale, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        break;
                    }
                // A big blue burst under a regular blue burst, then debris, a light, RobotSmall
                // slow debris, smoke, a trail and a fixed-size distortion. This preset adds no
                // long smoke cadence.
                case SetExsplosion.DroidS:
                    {
                        // BlueBigExplosion at depth 2 sits below the BlueExplosion given depth 100
                        // right after.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueBigExplosion, pos, speed,
                            35f * scale, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        
                        Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, pos, speed,
                         30f * scale, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                        Game1.effectManager.CreateEffectNoResFix(20f * Helper.Rand(0.5f, 1f) * scale, 0.2f, 1f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(20) * Helper.Rand(0.9f, 1.1f) * scale, Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed, 
                            35f * scale, new Color(100, 170, 255) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                            20f * scale, 0.75f, 1f, EffectManager.EffectProfile.RobotSmall, -1, 3);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        Game1.PostEffect.shake.CreateShake(0.1f, 0.5f, 0.5f, 0.5f, 6);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, pos, speed,
                           45f * scale, new Color(100, 100, 100) * 0.75f);

                        // Trail of 180 × scale, while its trailing draws from 1 to 3 are not
                        // multiplied by scale.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                            pos, speed,
                            (Helper.Rand(0.8f, 1.2f)) * 180f * scale, 1f, 3f, EffectManager.EffectProfile.Robots, 
                            Helper.Rand(1f,3f) , Helper.Rand(1f,3f) );
                        
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                           20f * scale, 0.2f, 0.2f, EffectManager.EffectProfile.Robots, 15f * scale, 1 * 1 * scale);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        
                        // The distortion size is 40 × 1.65 = 66 per axis whatever the scale, and
                        // it is not moved with speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, pos, 0.85f, Color.White * 0.75f,
                        new Vector2(40f, 40f) * 1.65f, 0);
                        break;
                    }
                // A ring of five pale-blue bursts around a 3D circle, a shield wave, a meteor
                // explosion, heavy debris, a blue light, a stronger shake, smoke, a long trail,
                // slow debris and a distortion.
                case SetExsplosion.Freezer:
                    {
                        // This ring radius includes scale, so at scale 2 and Scaler1600 1 the base
                        // radius is 100 before the factor from 0.75 to 1.25.
                        Vector2 dirr = new Vector2(50, 0) * Game1.Scaler1600 * scale;
                        float start = Helper.Rand(0, 360) * scale;

                        for (int i = 0; i < 5; i++)
                        {
                            // The bursts use BlueExplosion2 at 15 × scale with start arguments 0
                            // to 0.04. Each one gets depth 2 and has SpeedDelayed turned off.
                            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, 
                                pos + Helper.RotateVector(Vector2.Zero, dirr, start + i * 72) * Helper.Rand(0.75f, 1.25f),
                                speed,
                                15f * Helper.Rand(0.9f, 1.1f) * scale, new Color(100, 202, 255), EffectManager.EffectProfile.Robots, i * 0.01f, Helper.Rand(1f, 2f));
                            Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                            Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                        }

                        // Pale-blue 3D circle of 15 × scale with the largest fifth argument here,
                        // 2.25, at depth 3.
                        Game1.effectManager.CreateCircle3D(pos, speed, 15f * scale, 0f, 2.25f, new Color(175, 200, 235));
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        // AuraShieldWave of 25 × scale at depth 2.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.AuraShieldWave, pos, speed,
                            25f * scale, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                        
                        // MeteorExplosion of 70 × scale at depth 100, above the ring.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.MeteorExplosion, pos, speed,
                            70f * scale, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(100);

                        // The first debris argument is 40 × scale times a factor from 0.75 to 1,
                        // and the size is Helper.FixX(25) × scale, larger than in the other
                        // presets.
                        Game1.effectManager.CreateEffectNoResFix(40f * Helper.Rand(0.75f, 1f) * scale, 0.2f, 1f, EffectManager.Effects.DebrisExplosion, pos, speed,
                            Helper.FixX(25) * Helper.Rand(0.9f, 1.1f) * scale, Color.White, 8);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed, 
                            45f * scale, new Color(85, 110, 255) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        // The shake's second argument is 1.5 and its fourth is 1, stronger than in
                        // the droid presets.
                        Game1.PostEffect.shake.CreateShake(0.1f, 1.5f, 0.5f, 1f, 7);

                        Game1.effectManager.CreateEffect(EffectManager.Effects.MediumSmokeMedium, pos, speed,
                            75f * scale, new Color(100, 100, 100) * 0.75f);
                        
                        // Trail of 230 × scale. Its trailing draws are from 1 to 3 and from 2 to
                        // 4, each times scale.
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.TrailExplosion,
                            pos, speed,
                            (Helper.Rand(0.8f, 1.2f)) * 230f * scale, 1f, 3f, EffectManager.EffectProfile.Robots, 
                            Helper.Rand(1f,3f) * scale, Helper.Rand(2f,4f) * scale);

                       
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                          20f * scale, 0.3f, 0.3f, EffectManager.EffectProfile.Robots, 15f * scale, 1 * 1 * scale);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        
                        // The distortion is a fixed 80 × 80 (40 × 2) whatever the scale, then
                        // moved with speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, pos, 1.2f, Color.White * 0.75f,
                            new Vector2(40f, 40f) * 2f, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        break;
                    }
                // A reduced Freezer: the shield wave, light, shake, slow debris and distortion,
                // with no ring, no central burst, no debris burst, no smoke and no trail.
                case SetExsplosion.FreezerBoss:
                    {
                        Vector2 dirr = new Vector2(50, 0) * Game1.Scaler1600 * scale;
                        float start = Helper.Rand(0, 360) * scale;

                        // Shield wave of 25 × scale at depth 2, the same as in Freezer.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.AuraShieldWave, pos, speed,
                            25f * scale, Color.White);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(2);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, pos, speed, 
                            45f * scale, new Color(85, 110, 255) * 0.6f, 0.1f, 2);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        // Same shake arguments as Freezer.
                        Game1.PostEffect.shake.CreateShake(0.1f, 1.5f, 0.5f, 1f, 7);
                        
                        Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSlow, pos, speed,
                            20f * scale, 0.3f, 0.3f, EffectManager.EffectProfile.Robots, 15f * scale, 1 * 1 * scale);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        
                        // The same fixed 80 × 80 distortion as Freezer, moved with speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, pos, 1.2f, Color.White * 0.75f,
                           new Vector2(40f, 40f) * 2f, 0);
                        Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                        break;
                    }
            }
        }
        /// <summary>
        /// Counts DroidA and Moto explosions since the last long smoke. When an increment takes it
        /// past 2 it resets to 0 and the smoke is added.
        /// </summary>
        static int droidAcounter = 0; 
        /// <summary>
        /// Used only by DroidB, so its long smoke cadence is independent of every other preset.
        /// </summary>
        static int droidBcounter = 0;
        /// <summary>
        /// Shared by DroidF and DroidG. Three calls of either preset in any mix produce one long
        /// smoke.
        /// </summary>
        static int droidGcounter = 0;
        #endregion
    }
}
