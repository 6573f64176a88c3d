/*
 * Runs a three-part boss made of fourteen sprites: a main body plus a bottom and a top radiator,
 * each with its own hitbox and health in the ship list. Update drives a timed cycle. The boss
 * drifts in, fires plasma fans and two lasers, slides its radiators out to vent steam and fire
 * rockets, then slides them back. The cycle repeats until an iteration count is reached, after
 * which the boss flies left. DiePart starts delayed part deaths that Update finishes with debris
 * and, for the body, Die. MoveShipC and UpdateBoundShipC keep sprites, cannon point and hitboxes
 * moving together. The first Update call builds the weapons, emitters and faders that every later
 * call uses.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject;
using GameTest.GameObject.Enemy.PartEnemies;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.SupportEnemy;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    /// <summary>
    /// ship[0] is the body, ship[1] the bottom radiator and ship[2] the top radiator. gears[1] and
    /// gears[4] move and vanish as the bottom radiator group, and gears[2] and gears[3] as the top
    /// group. gears[12] anchors the engine, smoke, chain and debris positions.
    /// </summary>
    class RobotCooler : PartEnemy
    {
        
        /// <summary>
        /// Used to add debris objects when parts break and, on a level-ending death, a follow-up
        /// enemy.
        /// </summary>
        private EnemyManager manager;
        /// <summary>
        /// Muzzle speed of every plasma bullet; each volley splits it into X and Y by cosine and
        /// sine of a fixed angle.
        /// </summary>
        private readonly float maxspeed = 250*Game1.SCALE;
        private readonly float maxspeedmg = 200 * Game1.SCALE;

        /// <summary>
        /// Denominator of the health ratio that tints gears[11]; the body counts at one percent so
        /// the radiators dominate it.
        /// </summary>
        private float maxHealth;

                //Pos
        private Vector2 maincannonPos;
        /// <summary>
        /// Seconds since the last plasma volley; a volley fires when it passes 1 and it is then
        /// reset.
        /// </summary>
        private float shoottime = 0;
        /// <summary>
        /// Alternates 0, 1, 0, … after each volley to switch between the two bullet fans.
        /// </summary>
        private int shootpattern = 0;
        /// <summary>
        /// Scratch velocity reused for plasma bullets and rockets; each use overwrites the fields
        /// it needs before firing.
        /// </summary>
        private Vector2 bulletspeed;
        
                //MachineGuns
        private GameObject.Weapons.Weapon weapon1;
        /// <summary>
        /// weapon1 and weapon2 stay null until the first Update, so Die and the state code rely on
        /// that first call having run.
        /// </summary>
        private GameObject.Weapons.Weapon weapon2;
        private Vector2 machineGunPos1, machineGunPos2;
        /// <summary>
        /// Accumulates every MachineGunWork call, including ones that fire, and is not reset
        /// between cycles.
        /// </summary>
        private float machineguntimer = 0;
        /// <summary>
        /// True means the next MachineGunWork call fires one rocket per intact radiator.
        /// </summary>
        private bool machinegunready = true;
        /// <summary>
        /// Rocket muzzle offsets from the top and bottom radiator sprite positions, scaled with the
        /// ship.
        /// </summary>
        private Vector2 topgunPosoffset, btmgunPosoffset;  
        
                //Radiators
        private List<ShipGears> gears;

        /// <summary>
        /// Rest offsets of gears 1–4 from position, taken after construction so the slide-back
        /// phase can snap them to exact places.
        /// </summary>
        private Vector2 controlPos1, controlPos2, controlPos3, controlPos4;

        /// <summary>
        /// Hitbox offsets in screen pixels, added each frame to the body position or to the
        /// radiator sprite positions.
        /// </summary>
        private int offsetmainX,offsetmainY,offsetbtmX,offsetbtmY,offsettopX,offsettopY;

                                                      
        /// <summary>
        /// Phase flags of the attack cycle; each transition clears one flag and sets the next, so
        /// at most one is true at a time.
        /// </summary>
        private bool state0, state1, state2,state3, state4;
        /// <summary>
        /// cooling makes the cooling faders start only once per venting phase; shooting makes them
        /// reset only once per firing phase.
        /// </summary>
        private bool cooling = false, shooting=false;
        /// <summary>
        /// A zombie flag marks a part whose death has started but whose sprites and debris have not
        /// yet been resolved.
        /// </summary>
        private bool zombieTop = false, zombieBtm = false, zombieMain = false;

        private SpriteEffects spriteEffect = SpriteEffects.None;
        private ColorHealth colorHealth;

        /// <summary>
        /// Set by DiePart once both radiators are gone; it keeps the cycle in the firing phase and
        /// leads to the body's own death.
        /// </summary>
        private bool statewithoutradiator = false;
        /// <summary>
        /// Set when a radiator's death starts; they also gate the rockets and the hit-flash sprites
        /// for that radiator.
        /// </summary>
        private bool topradiator = false, btmradiator = false;

        /// <summary>
        /// Per-part seconds since the death started; each one only ever counts up, because a part's
        /// death is started once.
        /// </summary>
        private float zombieTopTimer=0, zombieBtmTimer = 0, zombieMainTimer = 0;
        /// <summary>
        /// Seconds in the current phase; it is reset at each transition.
        /// </summary>
        private float timestate;
        /// <summary>
        /// Finished firing-venting cycles, compared with maxiteration after each slide-back.
        /// </summary>
        private int iteration = 0;
        private int maxiteration;

        /// <summary>
        /// Every emitter here is stopped and faded out by Die, DieByCrash and DieLeft; smoke
        /// emitters join the list only when a radiator dies.
        /// </summary>
        private List<ParticleSystem.ParticleSys.BaseEf> efList = new List<ParticleSystem.ParticleSys.BaseEf>();
        private ParticleSystem.ParticleSys.BaseEf hotAirTop;
        private ParticleSystem.ParticleSys.BaseEf hotAirBtm;
        private ParticleSystem.ParticleSys.BaseEf steam1Btm;
        private ParticleSystem.ParticleSys.BaseEf steam2Btm;
        private ParticleSystem.ParticleSys.BaseEf steam1Top;
        private ParticleSystem.ParticleSys.BaseEf steam2Top;
        private ParticleSystem.ParticleSys.BaseEf smokeTop;
        private ParticleSystem.ParticleSys.BaseEf smokeBtm;
        private ParticleSystem.ParticleSys.BaseEf engineTop;
        private ParticleSystem.ParticleSys.BaseEf engineBtm;

        /// <summary>
        /// Chain effects created by DiePart; Update advances them only while they are non-null.
        /// </summary>
        private ParticleSys.MySystem.Chain_Profiles.BasicChain chainBtm, chainTop, chainMain;

        /// <summary>
        /// Emitter offsets from the radiator or body sprites, filled on the first Update.
        /// </summary>
        private Vector2 steam1BtmOffset,HotAirBtmOffset, steamPshikTopOffset, smokeBtmOffset, steam1TopOffset, HotAirTopOffset, steamPshikBtmOffset, smokeTopOffset,engineTopPos,engineBtmPos;
        /// <summary>
        /// Offsets in 1600-pixel-wide units, converted by Scaler1600 to the current window width.
        /// </summary>
        private Vector2 rocketShootTop = new Vector2(49, 10) * Game1.Scaler1600;
        private Vector2 rocketShootBtm = new Vector2(42, 170) * Game1.Scaler1600;
        private Vector2 bulletAccel = new Vector2(-250, 0) * Game1.Scaler1600;
        private Vector2 smokeSpeedTop = new Vector2(66, 0) * Game1.Scaler1600;
        private Vector2 smokeSpeedBtm = new Vector2(66, 0) * Game1.Scaler1600;
        private Vector2 topLight1 = new Vector2(31, 9) * Game1.Scaler1600;
        private Vector2 btmLight1 = new Vector2(31, 172) * Game1.Scaler1600;

        /// <summary>
        /// faderDis drives the hot-air power. coolingFader1 belongs to the bottom radiator and
        /// coolingFader2 to the top. sliderCircle scales gears[8] when it is drawn.
        /// </summary>
        private Interface.FaderS faderDis,coolingFader1,coolingFader2, sliderCircle;
        /// <summary>
        /// Heat level from 0 to 1, half from each radiator; it reddens gears 7–9 in Draw and speeds
        /// up gears[9] and sliderCircle.
        /// </summary>
        private float nagretost;
        /// <summary>
        /// Score the body is worth once both radiators have been destroyed.
        /// </summary>
        private Game1.EnemyScore radiatorScore;
        private Interface.Fader lightsGlowFader;
        private Interface.Fader btmFader;

        /// <summary>
        /// When true, Die adds an InfoSystemShip to the manager's enemy list.
        /// </summary>
        private bool endLevel;

        public RobotCooler(EnemyManager enemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed,
            int timeSpawn, bool delay,int setiteration, bool EndLevel):base(bulletManager,setposition,setspeed,timeSpawn,delay)  
        {

            // Only stores settings and builds sprites and hitboxes; weapons and emitters wait for
            // the first Update.
            endLevel = EndLevel;
            lightsGlowFader = new Interface.Fader();

            manager = enemyManager;
            // Number of firing-venting cycles before the boss leaves.
            maxiteration = setiteration;
            texture = Core.Level.levelShips;
            
            //size
            Scale = Scale * Game1.windowWidth / 1600f;
            // setposition is given in design units from the play area's top-left corner and is
            // scaled by SCALE, as is the speed.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed*Game1.SCALE;

            //SHIP
            #region Ship
            gears = new List<ShipGears>();
            // First of fourteen consecutive robot sprite entries; the enum value i + 806 picks
            // sprite i.
            int robotstart = 806;
            for (int i = 0; i < 14; i++)
            {
                gears.Add(new ShipGears());
                // GetRobots returns the source rectangle and sets the GetLast* values, which are
                // read right below before the next call replaces them.
                gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + robotstart));
                // Placement is a texture-space offset, multiplied by Scale and added to the body
                // position to give the sprite's screen position.
                gears[i].position = position + BasicLevelTexture.GetLastPlacement*Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }

            lightingsRectList = new List<Rectangle>();
            lightingsRectList.Add(new Rectangle((int)(20f * Game1.Scaler1600), (int)(66f * Game1.Scaler1600), (int)(17*Game1.Scaler1600), (int)(64 * Game1.Scaler1600)));
            lightingsRectPosList = new List<Vector2>();
            lightingsRectPosList.Add(new Vector2(0, 0)*Game1.Scaler1600);

            lightingsRectList = new List<Rectangle>();
            lightingsRectList.Add(new Rectangle((int)(38f * Game1.Scaler1600), (int)(32f * Game1.Scaler1600), (int)(17 * Game1.Scaler1600), (int)(128 * Game1.Scaler1600)));
            lightingsRectPosList = new List<Vector2>();
            lightingsRectPosList.Add(new Vector2(0, 0) * Game1.Scaler1600);

            lightingsRectList = new List<Rectangle>();
            lightingsRectList.Add(new Rectangle((int)(56f * Game1.Scaler1600), (int)(14 * Game1.Scaler1600), (int)(49 * Game1.Scaler1600), (int)(170 * Game1.Scaler1600)));
            lightingsRectPosList = new List<Vector2>();
            lightingsRectPosList.Add(new Vector2(0, 0) * Game1.Scaler1600);
            #endregion

            // Turns the two laser mounts about 45° in opposite directions.
            gears[5].rotation -= 0.78f;
            gears[6].rotation += 0.78f;

            // Captured before anything moves, so these are the rest offsets the slide-back phase
            // restores.
            controlPos1 = gears[1].position - position;
            controlPos2 = gears[2].position - position;
            controlPos3 = gears[3].position - position;
            controlPos4 = gears[4].position - position;


            // Three parts: index 0 body, 1 bottom radiator, 2 top radiator, matching the indices
            // DiePart and DamageCheck receive.
            ship.Add(new PartEnemies.PartModule());
            ship.Add(new PartEnemies.PartModule());
            ship.Add(new PartEnemies.PartModule());

            // The texture rectangle's X and Y are scaled into offsets that UpdateBoundShipC
            // re-adds each frame, and its size is scaled once here.
            ship[0].boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesBoundRect);
            offsetmainX = (int)(ship[0].boundRect.X * Scale);
            offsetmainY = (int)(ship[0].boundRect.Y * Scale);
            ship[0].boundRect.X = (int)(position.X + offsetmainX);
            ship[0].boundRect.Y = (int)(position.Y + offsetmainY);
            ship[0].boundRect.Width = (int)(ship[0].boundRect.Width * Scale);
            ship[0].boundRect.Height = (int)(ship[0].boundRect.Height * Scale);
            // Rectangle is a struct, so the base hitbox gets a copy of the body hitbox at this
            // moment.
            boundRect = ship[0].boundRect;


            // The radiator hitboxes are anchored to the radiator sprites, not to position, so they
            // follow the radiators when they slide out.
            ship[1].boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesBoundRectBtm);
            offsetbtmX = (int)(ship[1].boundRect.X * Scale);
            offsetbtmY = (int)(ship[1].boundRect.Y * Scale);
            ship[1].boundRect.X = (int)(gears[1].position.X + offsetbtmX);
            ship[1].boundRect.Y = (int)(gears[1].position.Y + offsetbtmY);
            ship[1].boundRect.Width = (int)(ship[1].boundRect.Width * Scale);
            ship[1].boundRect.Height = (int)(ship[1].boundRect.Height * Scale);

            ship[2].boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesBoundRectTop);
            offsettopX = (int)(ship[2].boundRect.X * Scale);
            offsettopY = (int)(ship[2].boundRect.Y * Scale);
            ship[2].boundRect.X = (int)(gears[2].position.X + offsettopX);
            ship[2].boundRect.Y = (int)(gears[2].position.Y + offsettopY);
            ship[2].boundRect.Width = (int)(ship[2].boundRect.Width * Scale);
            ship[2].boundRect.Height = (int)(ship[2].boundRect.Height * Scale);

            topgunPosoffset.X = 25 * Scale;
            topgunPosoffset.Y = 5 * Scale;

            btmgunPosoffset.Y = 165 * Scale;
            btmgunPosoffset.X = 25 * Scale;

            // All parts can take part, but only the body starts active; the radiators become
            // hittable only while they are slid out.
            ship[0].isWork = true;
            ship[1].isWork = true;
            ship[2].isWork = true;
            ship[0].isActive = true;


            // Called only for its side effect of setting GetLastPlacement to the main cannon
            // point.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesMainCanonPoint);
            // The cannon point is kept in screen space and moved with the ship by MoveShipC.
            maincannonPos = position + BasicLevelTexture.GetLastPlacement * Scale;

            colorHealth = new ColorHealth();
            ship[0].Health = 5000;
            ship[1].Health = 500;
            ship[1].isScore = true;
            ship[2].Health = 500;
            ship[2].isScore = true;


            // With 5000, 500 and 500 this gives 500 + 500 + 50 = 1050.
            maxHealth = ship[1].Health + ship[2].Health + 0.01f * ship[0].Health;

            ship[0].isScore = true;
            enemyScore = Game1.EnemyScore.s100;
            // DiePart switches enemyScore to this value once both radiators are gone.
            radiatorScore = Game1.EnemyScore.s1000;

            spellPower = 0.3f;

            drawLevel = 1;

            //faders for radiators
            sliderCircle = new Interface.FaderS();
            // sliderCircle's Alpha multiplies gears[8]'s scale in Draw, and Update sets its fade
            // speed from the heat level.
            sliderCircle.Start(0.5f,true,0f,0f);

            btmFader = new Interface.Fader();
            
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Fader instances are updated in milliseconds, while FaderS instances below get
            // seconds.
            btmFader.Update(dts * 1000);
            // Runs on the first update and clears startState, so weapons, emitters and faders are
            // built exactly once.
            if (startState)
            {
                lightsGlowFader.Start(0.005f, true, 250, 0, 0, 1f);
                // Both lasers start at the first mount position; each Update then passes its own
                // mount to them.
                weapon1 = new GameObject.Weapons.EnemyWeapons.FirstLaserRotated(bulletManager, GetMachineGunPos1(), 1, Game1.Ownership.Enemy, 210, new Color(5, 134, 255), false, 2f);
                weapon2 = new GameObject.Weapons.EnemyWeapons.FirstLaserRotated(bulletManager, GetMachineGunPos1(), 1, Game1.Ownership.Enemy, 150, new Color(5, 134, 255), false, 2f);
                startState = false;
                state0 = true;

                // Offsets that use Scale follow the ship's scale, while the vent ones use
                // Scaler1600 directly.
                steam1BtmOffset = new Vector2(65, 70) * Scale;
                smokeBtmOffset = new Vector2(190, 155) * Scale;
                steamPshikBtmOffset = new Vector2(190, 145) * Game1.Scaler1600;
                HotAirBtmOffset = new Vector2(65, 150) * Scale;

                steam1TopOffset = new Vector2(60, 100) * Scale;
                smokeTopOffset = new Vector2(170, 61) * Scale;
                steamPshikTopOffset = new Vector2(190, 43) * Game1.Scaler1600;
                HotAirTopOffset = new Vector2(65, 70) * Scale;

                // Each emitter is fetched by GetLastCreated right after creation and added to
                // efList so the death methods can stop it.
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SteamMadnees, gears[1].position, 46, Color.White * 0.75f);
                steam1Btm = Game1.effectManager.GetLastCreated();
                efList.Add(steam1Btm);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SteamMadnees, gears[1].position, 40, Color.White * 0.35f);
                steam2Btm = Game1.effectManager.GetLastCreated();
                efList.Add(steam2Btm);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HotAirMadnees, gears[1].position, 40, Color.White);
                hotAirBtm= Game1.effectManager.GetLastCreated();
                efList.Add(hotAirBtm);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SteamMadnees, gears[2].position, 46, Color.White * 0.75f);
                steam1Top = Game1.effectManager.GetLastCreated();
                efList.Add(steam1Top);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SteamMadnees, gears[2].position, 40, Color.White * 0.35f);
                steam2Top = Game1.effectManager.GetLastCreated();
                efList.Add(steam2Top);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HotAirMadnees, gears[2].position, 40, Color.White);
                hotAirTop = Game1.effectManager.GetLastCreated();
                efList.Add(hotAirTop);

                BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesEngineTop);
                // Engine offsets are relative to gears[12], and their positions are refreshed
                // every frame from that sprite.
                engineTopPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngineBig, gears[12].position + engineTopPos, 70, Color.White);
                engineTop = Game1.effectManager.GetLastCreated();
                engineTop.SetLayerDepth(1);
                efList.Add(engineTop);

                BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesEngineBtm);
                engineBtmPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngineBig, gears[12].position + engineBtmPos, 70, Color.White);
                engineBtm = Game1.effectManager.GetLastCreated();
                engineBtm.SetLayerDepth(1);
                efList.Add(engineBtm);

                faderDis = new Interface.FaderS();

                coolingFader1 = new Interface.FaderS();
                // Both cooling faders start full, so the heat level computed below starts at 0.
                coolingFader1.Alpha = 1;

                coolingFader2 = new Interface.FaderS();
                coolingFader2.Alpha = 1;
            }


            // cb accumulates even off screen, so the entry phase can end on the first on-screen
            // frame after 5 seconds.
            cb += dts;
            #region ALLGEARS
            // While a radiator is dying or hidden its steam and hot air stop following it.
            if (!zombieBtm && gears[1].isDrawable)
            {
                if(steam1Btm!=null) steam1Btm.SetParticlesPosition(gears[1].position + steam1BtmOffset);
                // Both steam emitters share one offset; the second differs only in size and
                // opacity.
                if(steam2Btm!=null) steam2Btm.SetParticlesPosition(gears[1].position + steam1BtmOffset);
                if (hotAirBtm != null)
                {
                    hotAirBtm.SetParticlesPosition(gears[0].position + HotAirBtmOffset);
                    // Hot-air power follows faderDis, which the venting phase starts and the
                    // slide-back phase stops.
                    hotAirBtm.SetPower(faderDis.Alpha);
                }
            }
            // Smoke and engine emitters follow the body sprite regardless of radiator state; smoke
            // exists only after a radiator's death.
            if(smokeBtm!=null) smokeBtm.SetParticlesPosition(gears[12].position + smokeBtmOffset);
            if(engineTop!=null) engineTop.SetParticlesPosition(engineTopPos + gears[12].position);
            if(engineBtm!=null) engineBtm.SetParticlesPosition(engineBtmPos + gears[12].position);



            if (!zombieTop && gears[2].isDrawable)
            {
                if(steam1Top!= null) steam1Top.SetParticlesPosition(gears[2].position + steam1TopOffset);
                if (steam2Top != null) steam2Top.SetParticlesPosition(gears[2].position + steam1TopOffset);
                if (hotAirTop != null)
                {
                    hotAirTop.SetParticlesPosition(gears[2].position + HotAirTopOffset);
                    hotAirTop.SetPower(faderDis.Alpha);
                }
            }
            if(smokeTop!=null) smokeTop.SetParticlesPosition(gears[12].position + smokeTopOffset);
            #endregion

            // The whole phase machine, heat and faders advance only while the ship is on screen;
            // movement, hitboxes and part deaths below run regardless.
            if (IsOnScreen)
            {
                lightsGlowFader.Update(dts*1000);
                // gears[13] glows with the light fader, which is only started when the first
                // update runs.
                gears[13].color = Color.White * lightsGlowFader.Alpha;

                sliderCircle.Update(dts);
                faderDis.Update(dts);
                coolingFader1.Update(dts);
                coolingFader2.Update(dts);
                // Each radiator adds half its heat, and a destroyed one counts as fully hot.
                // Example: bottom fader at 0.4 and top destroyed give 0.6·0.5 + 0.5 = 0.8.
                nagretost = 0;
                if (gears[1].isDrawable) nagretost += (1 - coolingFader1.Alpha) * 0.5f; else nagretost += 0.5f;
                if (gears[2].isDrawable) nagretost += (1 - coolingFader2.Alpha) * 0.5f; else nagretost += 0.5f;
                // gears[9] turns at 0.4 rad/s when cool and up to 3.4 rad/s when nagretost is 1.
                gears[9].rotation -= 0.4f * dts;
                gears[9].rotation -= 3f * dts * nagretost;
                sliderCircle.fadeSpeed = 0.35f + 0.35f * nagretost;
                // The phase blocks below add dts again, so during phases 1–4 timestate grows by
                // 2·dts per frame and each threshold is reached in half its number of seconds.
                timestate += dts;
                gears[11].rotation += 5 * dts;
                

                // Health ratio in 0..1; at full health (50 + 500 + 500) / 1050 = 1.
                gears[11].color = colorHealth.CalcColor((0.01f * ship[0].Health + ship[1].Health + ship[2].Health) / maxHealth);

                // Glow sprites brighten as their radiator's cooling fader drops.
                gears[4].color = Color.White*(1-coolingFader1.Alpha);
                gears[3].color = Color.White*(1-coolingFader2.Alpha);
                

                if (state0)
                {
                    // Entry phase: after 5 s of cb the ship stops, switches to firing and
                    // throttles the engines down.
                    if (cb > 5)
                    {
                        speed.X = speed.Y = 0;
                        state0 = false;
                        state1 = true;
                        timestate = 0;

                        engineTop.SetPower(0.65f, 1000);
                        engineBtm.SetPower(0.65f, 1000);
                    }
                }

                if (state1)
                {
                    // On each entry to the firing phase both cooling faders restart from full and
                    // begin fading, so the heat builds up during the volleys.
                    if (!shooting)
                    {
                        shooting = true;

                        coolingFader1.StopOut();
                        coolingFader1.Alpha = 1;
                        coolingFader1.FadeOut(5f);

                        coolingFader2.StopOut();
                        coolingFader2.Alpha = 1;
                        coolingFader2.FadeOut(5f);
                    }

                    // Lasers track the player from the two rotated mounts every frame of this
                    // phase.
                    weapon1.Update(dts, GetMachineGunPos1(), speed, playerPosition, true);
                    weapon2.Update(dts, GetMachineGunPos2(), speed, playerPosition, true);
                    
                    timestate += dts;
                    shoottime += dts;


                    // A volley fires once per second of shoottime.
                    if (shoottime > 1)
                    {
                        AudioPlayer.AudioManager.Play("sfx_enemy_eshot_powerful_1");
                        if (shootpattern == 0)
                        {
                            // Angle 3.14 rad is almost straight left: cos ≈ −1 and sin ≈ 0.0016,
                            // so the velocity is about (−250·SCALE, 0).
                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(3.14));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(3.14));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);

                            // The fan spreads symmetrically around 3.14 by ±0.175, ±0.35 and ±0.52
                            // rad, giving seven bullets including the centre one.
                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(3.315));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(3.315));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);

                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(2.965));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(2.965));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);


                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(3.49));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(3.49));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);

                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(2.79));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(2.79));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);



                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(3.66));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(3.66));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);


                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(2.62));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(2.62));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);
                        }

                        // The second fan has eight bullets at ±0.1, ±0.26, ±0.52 and ±0.61 rad and
                        // no centre shot, so it covers the gaps of the first.
                        if (shootpattern == 1)
                        {
                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(3.24));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(3.24));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);

                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(3.04));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(3.04));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);

                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(3.4));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(3.4));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);

                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(2.88));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(2.88));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);

                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(3.66));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(3.66));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);

                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(2.62));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(2.62));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);

                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(3.75));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(3.75));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);

                            bulletspeed.X = (float)(maxspeed * System.Math.Cos(2.53));
                            bulletspeed.Y = (float)(maxspeed * System.Math.Sin(2.53));
                            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet,
                                maincannonPos, bulletspeed, Vector2.Zero, Game1.Ownership.Enemy, 50, 10, 5);
                        }

                        // Toggles between the two fans.
                        shootpattern++;
                        shootpattern %= 2;
                        shoottime = 0;


                        // Checked only when a volley fires. With timestate doubling, the phase
                        // ends at the first volley after about 6 s.
                        if (timestate > 12)
                        {
                            state1 = false;
                            state2 = true;
                            // A final update with the flag false is given to both lasers as the
                            // firing phase ends.
                            weapon1.Update(dts, GetMachineGunPos1(), speed, playerPosition, false);
                            weapon2.Update(dts, GetMachineGunPos2(), speed, playerPosition, false);

                            
                            timestate = 0;

                            shooting = false;
                            // Radiators become hittable only from the venting phase until the end
                            // of the slide-back.
                            ship[1].isActive = true;
                            ship[2].isActive = true;

                            // A steam burst at each vent whose radiator is still present.
                            if (gears[1].isDrawable) Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.TreshinaSteam,
                            gears[12].position + steamPshikBtmOffset, 50, Color.White * 1f);

                            if (gears[2].isDrawable) Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.TreshinaSteam,
                            gears[12].position + steamPshikTopOffset, 50, Color.White * 1f);
                        }
                    }

                }

                if (state2)
                {

                    timestate += dts;

                    // Vent effects fade in as the radiator cools: opacity is 1 minus that
                    // radiator's cooling fader Alpha.
                    if (gears[1].isDrawable)
                    {
                        steam1Btm.SetAlphasPercent(1 - coolingFader1.Alpha);
                        steam2Btm.SetAlphasPercent(1 - coolingFader1.Alpha);
                        hotAirBtm.SetAlphasPercent(1 - coolingFader1.Alpha);
                    }
                    if (gears[2].isDrawable)
                    {
                        steam1Top.SetAlphasPercent(1 - coolingFader2.Alpha);
                        steam2Top.SetAlphasPercent(1 - coolingFader2.Alpha);
                        hotAirTop.SetAlphasPercent(1 - coolingFader2.Alpha);
                    }

                    // For the first 2.5 of timestate, about 1.25 s, the radiators slide apart at
                    // an unscaled 60 px/s, about 75 px, while vent effects start.
                    if (timestate < 2.5f)
                    {
                        gears[1].position.Y += 60 * dts;
                        gears[2].position.Y -= 60 * dts;
                        gears[3].position.Y -= 60 * dts;
                        gears[4].position.Y += 60 * dts;

                        // Called every frame of the slide; it drives faderDis, which sets the
                        // hot-air power.
                        faderDis.Start(1f);

                        if (gears[1].isDrawable)
                        {
                            if(steam1Btm!=null) steam1Btm.StartActivity();
                            if(steam2Btm != null) steam2Btm.StartActivity();
                            if(hotAirBtm != null) hotAirBtm.StartActivity();
                        }

                        if (gears[2].isDrawable)
                        {
                            if(steam1Top!=null) steam1Top.StartActivity();
                            if(steam2Top!=null) steam2Top.StartActivity();
                            if(hotAirTop!=null) hotAirTop.StartActivity();
                        }

                    }
                    else
                    {
                        // Rockets fire only after the slide has finished.
                        MachineGunWork(dts);
                        if (!cooling)
                        {
                            cooling = true;
                            // Started only for radiators still present, and only once per venting
                            // phase because of the cooling flag.
                            if (gears[1].isDrawable)coolingFader1.Start(0.22222222f);
                            if (gears[2].isDrawable)coolingFader2.Start(0.22222222f);
                        }
                    }

                    
                    // The venting phase ends at timestate 14, about 7 s after it began, and all
                    // vent effects stop.
                    if (timestate > 14)
                    {
                        cooling = false;
                        state2 = false;
                        timestate = 0;
                        state3 = true;

                        if (steam1Btm != null) steam1Btm.StopActivity();
                        if (steam2Btm != null) steam2Btm.StopActivity();
                        if (hotAirBtm != null) hotAirBtm.StopActivity();

                        if (steam1Top != null) steam1Top.StopActivity();
                        if (steam2Top != null) steam2Top.StopActivity();
                        if (hotAirTop != null) hotAirTop.StopActivity();
                    }
                }

                if (state3)
                {
                    timestate += dts;

                    if (timestate < 2.5f)
                    {
                        // Slide back at the same rate, except for a radiator whose death is in
                        // progress.
                        if(!zombieBtm)
                        {
                            gears[1].position.Y -= 60 * dts;
                            gears[4].position.Y -= 60 * dts;
                        }
                        if (!zombieTop)
                        {
                            gears[2].position.Y += 60 * dts;
                            gears[3].position.Y += 60 * dts;
                        }

                    }
                    else
                    {
                        // Snaps the four pieces to their rest offsets so the frame-by-frame slides
                        // leave no drift, even for a radiator that did not slide back.
                        gears[1].position = position + controlPos1;
                        gears[2].position = position + controlPos2;
                        gears[3].position = position + controlPos3;
                        gears[4].position = position + controlPos4;
                        // Radiators are no longer hittable once they are back in place.
                        ship[1].isActive = false;
                        ship[2].isActive = false;
                        timestate = 0;
                        state3 = false;

                        steam1Btm.SetAlphasPercent(1);
                        steam2Btm.SetAlphasPercent(1);

                        steam1Top.SetAlphasPercent(1);
                        steam2Top.SetAlphasPercent(1);

                        faderDis.StopOut();

                        iteration++;
                        // With both radiators gone the cycle never ends this way; the body's own
                        // death is handled separately.
                        if (iteration < maxiteration || statewithoutradiator)
                        {
                            state1 = true;
                        }
                        else
                        {
                            timestate = 0;


                            // Full engine power for the exit.
                            engineTop.SetPower(1, 1000);
                            engineBtm.SetPower(1, 1000);

                            state4 = true;
                        }
                    }
                }

                if (state4)
                {
                    // About 1 s into this phase the ship starts moving left at 150·Scale px/s.
                    timestate += dts;
                    if (timestate > 2)
                        speed.X = -150 * Scale;

                    // With both radiators gone, the leaving ship also triggers the body's death.
                    if (statewithoutradiator && timestate > 2)
                    {
                        DiePart(0);
                    }
                }
                


            }
            // Movement runs every frame, even off screen, and the hitboxes are moved after it.
            MoveShipC(dts);
            UpdateBoundShipC();

            if (statewithoutradiator)//если оба радиатора уничтожены
            {
                // Once both radiators are gone, the body dies about 1.5 s into the next firing
                // phase because timestate runs at double rate.
                if (state1 && timestate >3)
                {
                    DiePart(0);
                }

            }
            
            
            // Each chain is updated only after DiePart has created it.
            if(chainBtm!=null)
            chainBtm.Update(dts);

            if (zombieBtm)
            {
                zombieBtmTimer += dts;
                // 0.35 s after the bottom radiator's death starts, its hitbox is switched off and
                // its two sprites are hidden, which also stops the emitters following it.
                if (zombieBtmTimer > 0.35f)
                {
                    ship[1].isActive = false;
                    ship[1].isWork = false;
                    gears[1].isDrawable = false;
                    gears[4].isDrawable = false;
                    zombieBtm = false;

                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebrisBtmSide);
                    Vector2 p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    // Debris from the bottom side falls downward, Y speed 90–105, and carries half
                    // the ship's speed.
                    manager.debrisObjects.Add(new CoolerDebris(1, manager, p + gears[1].position,
                        new Vector2(Helper.Rand(-50f, 50f), Helper.Rand(90f, 105f)), new Vector2(0, 5f),
                        0, Helper.Rand(-0.8f, 0.8f), 1.0f, speed * 0.5f, 1f, 1f));

                        p.Y -= 35 * Game1.Scaler1600;
               
                    // A second piece is added only when the body is not also exploding.
                    if (!zombieMain)
                     
                    manager.debrisObjects.Add(new CoolerDebris(2, manager, p + gears[1].position,
                           new Vector2(Helper.Rand(-25f, 25f), Helper.Rand(10f, 20f)), new Vector2(1, 5f),
                           0, Helper.Rand(-0.4f, 0.4f), 1.0f, speed * 0.5f, 1f, 1f));

                }
            }





            if(chainTop!=null)
            chainTop.Update(dts);

            if (zombieTop)
            {
                // The top radiator resolves the same way as the bottom one, after 0.35 s.
                zombieTopTimer += dts;
                if (zombieTopTimer > 0.35f)
                {
                    zombieTop = false;
                    ship[2].isActive=false;
                    ship[2].isWork = false;
                    gears[2].isDrawable = false;
                    gears[3].isDrawable = false;

                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebrisTopSide);
                    Vector2 p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    // Top-side debris moves upward, with negative Y speed.
                    manager.debrisObjects.Add(new CoolerDebris(3, manager, gears[2].position + p,
                        new Vector2(Helper.Rand(-50f, 50f), Helper.Rand(-90f, -105f)), new Vector2(0, 5f),
                        0, Helper.Rand(-0.8f, 0.8f), 1.0f, speed * 0.5f, 1f, 1f));

                    p=new Vector2(62, 94) * Game1.Scaler1600;

                    if (!zombieMain)
                     manager.debrisObjects.Add(new CoolerDebris(2, manager, p + gears[2].position,
                        new Vector2(Helper.Rand(-25f, 25f), Helper.Rand(-10f, -20f)), new Vector2(1, 5f),
                        0, Helper.Rand(-0.4f, 0.4f), 1.0f, speed * 0.5f, 1f, 1f));
                }
            }

            if (chainMain != null)
            {
                chainMain.Update(dts);
                // The body chain is moved to the body sprite each frame after it updates, so it
                // travels with the ship.
                chainMain.SetChainPosition(gears[12].position);
            }

            if (zombieMain)
            {
                zombieMainTimer += dts;
                // The body's death takes the radiators with it, the top one at 0.05 s and the
                // bottom one at 0.15 s. The isDrawable checks skip a radiator that is already
                // gone, so each DiePart call happens once.
                if (zombieMainTimer > 0.05f && !zombieTop && gears[2].isDrawable)
                {
                    DiePart(2);
                }

                if (zombieMainTimer > 0.15f && !zombieBtm && gears[1].isDrawable)
                {
                    DiePart(1);
                }


                // At 0.8 s the body breaks into debris and Die ends the enemy.
                if (zombieMainTimer > 0.8f)
                {

                    zombieMain = false;

                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris1);
                    Vector2 p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    // Debris 11 always appears and drifts left.
                    manager.debrisObjects.Add(new CoolerDebris(11, manager, gears[12].position + p,
                                   new Vector2(Helper.Rand(-95f, -110f), Helper.Rand(-10f, 10f)), new Vector2(0, 0),
                                   0, Helper.Rand(0.1f, 0.2f), 1.0f, speed * 0.5f, 2f, 1.2f));

                    // Two nested random choices give three outcomes: debris 12 and 15 together, 12
                    // alone, or 15 alone.
                    if (Helper.TrueOrFalse() && Helper.TrueOrFalse())
                    {
                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris2);
                        p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        manager.debrisObjects.Add(new CoolerDebris(12, manager, gears[12].position + p,
                                       new Vector2(Helper.Rand(-30f, -35f), Helper.Rand(-25f, -25f)), new Vector2(0, 0),
                                       0, Helper.Rand(-0.2f, -0.1f), 1.0f, speed * 0.5f, 1f, 1f));

                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris3);
                        p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris5);
                        p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        manager.debrisObjects.Add(new CoolerDebris(15, manager, gears[12].position + p,
                                       new Vector2(Helper.Rand(-20f, -25f), Helper.Rand(10f, 20f)), new Vector2(0, 0),
                                       0, Helper.Rand(0.1f, 0.2f), 1.0f, speed * 0.5f, 1f, 1f));
                    }
                    else
                        if (Helper.TrueOrFalse())
                    {
                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris2);
                        p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        manager.debrisObjects.Add(new CoolerDebris(12, manager, gears[12].position + p,
                                       new Vector2(Helper.Rand(-30f, -35f), Helper.Rand(-25f, -25f)), new Vector2(0, 0),
                                       0, Helper.Rand(-0.2f, -0.1f), 1.0f, speed * 0.5f, 1f, 1f));

                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris3);
                        p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    }
                    else
                    {
                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris5);
                        p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        manager.debrisObjects.Add(new CoolerDebris(15, manager, gears[12].position + p,
                                       new Vector2(Helper.Rand(-20f, -25f), Helper.Rand(10f, 20f)), new Vector2(0, 0),
                                       0, Helper.Rand(0.1f, 0.2f), 1.0f, speed * 0.5f, 1f, 1f));

                    }


                        // Debris 13 and 14 are added in every outcome.
                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris3);
                        p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        manager.debrisObjects.Add(new CoolerDebris(13, manager, gears[12].position + p,
                                       new Vector2(Helper.Rand(30f, 90f), Helper.Rand(-60f, -20f)), new Vector2(0, 0),
                                       0, Helper.Rand(0.15f, 0.25f), 1.0f, speed * 0.5f, 1f,1f));

                        BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris4);
                        p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                        manager.debrisObjects.Add(new CoolerDebris(14, manager, gears[12].position + p,
                                       new Vector2(Helper.Rand(10f, 100f), Helper.Rand(15f, 30f)), new Vector2(0, 0),
                                       0, Helper.Rand(0.05f, 0.075f), 1.0f, speed * 0.5f, 1f,1f));

                    Die();
                    
                }
            }

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Sprites draw in list order, so a later index is drawn over an earlier one.
            for (int i = 0; i < gears.Count; i++)
            {
                if (gears[i].isDrawable)
                {
                    switch (i)
                    {
                        // gears 7 and 9 are drawn twice, the second time as a red overlay whose
                        // opacity equals the heat level.
                        case 7:
                        case 9:
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0f);
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, Color.Red * nagretost, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0f);
                            break;

                        case 8:
                            // gears[8] is drawn at Scale times sliderCircle.Alpha, with the same
                            // red heat overlay.
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale * sliderCircle.Alpha, spriteEffect, 0f);
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, Color.Red * nagretost, gears[i].rotation, gears[i].origin, Scale * sliderCircle.Alpha, spriteEffect, 0f);
                            break;
                        default:
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0f);
                            break;
                    }
                }

                // Smoke and secondary steam are drawn right after gears[5], so sprites 6 and later
                // cover them.
                if (i == 5)
                {
                    if (smokeTop != null) smokeTop.DrawNoCheck(spriteBatch);
                    if (smokeBtm != null) smokeBtm.DrawNoCheck(spriteBatch);
                    if (steam2Btm != null) steam2Btm.DrawNoCheck(spriteBatch);
                    if (steam2Top != null) steam2Top.DrawNoCheck(spriteBatch);
                }


                // Primary steam is drawn right after gears[0], beneath all other sprites.
                if (i == 0)
                {
                    if (steam1Btm != null) steam1Btm.DrawNoCheck(spriteBatch);
                    if (steam1Top != null) steam1Top.DrawNoCheck(spriteBatch);
                }
                
            }
            // dlI counts the hit-flash sprites filled; the body always takes slot 0.
            int dlI = 0;
            dlI++;
            Enemy.listOfDrawFlash[0].Init(texture, gears[12].position,
                gears[12].source, 0f, Scale, gears[12].origin, SpriteEffects.None);

            if (!topradiator)
            {
                dlI++;
                // The top radiator's flash sprite takes slot 1 while that radiator is intact.
                Enemy.listOfDrawFlash[1].Init(texture, gears[2].position,
               gears[2].source, 0f, Scale, gears[2].origin, SpriteEffects.None);
            }


            if (!btmradiator)
            {
                dlI++;
                // The bottom radiator takes the next free slot. Example: top destroyed and bottom
                // intact gives dlI = 2, so bottom goes into slot 1.
                Enemy.listOfDrawFlash[dlI - 1].Init(texture, gears[1].position,
                gears[1].source, 0f, Scale, gears[1].origin, SpriteEffects.None);
            }

                // Passes the number of flash slots filled, 1 to 3.
                DrawFlash(dlI, 1);

        }


        /// <summary>
        /// общая смерть корлера
        /// </summary>
        public override void Die()
        {
            // The enemy stops living, both lasers are destroyed and every registered emitter is
            // stopped and given 500 to die out.
            IsAlive = false;
            weapon1.WeaponDestroy();
            weapon2.WeaponDestroy();

            // Only a level-ending instance adds the InfoSystemShip.
            if(endLevel)
            manager.enemies.Add(new InfoSystemShip(manager, new Vector2(1300, 0), Vector2.Zero, 0, 5));

            for (int i = 0; i < efList.Count; i++)
            {
                efList[i].StopActivity();
                efList[i].Die(500);
            }
        }
        /// <summary>
        /// смерть корлера при столкновении с игроком
        /// </summary>
        public override void DieByCrash()
        {
            // Same cleanup as Die, without the end-level follow-up.
            IsAlive = false;
            weapon1.WeaponDestroy();
            weapon2.WeaponDestroy();

            for (int i = 0; i < efList.Count; i++)
            {
                efList[i].StopActivity();
                efList[i].Die(500);
            }
        }

        /// <summary>
        /// смерть корлера при вылете за границы левого края
        /// </summary>
        public override void DieLeft()
        {
            // Same cleanup as Die, without the end-level follow-up, for a ship that has left past
            // the left edge.
            IsAlive = false;
            weapon1.WeaponDestroy();
            weapon2.WeaponDestroy();

            for (int i = 0; i < efList.Count; i++)
            {
                efList[i].StopActivity();
                efList[i].Die(500);
            }
        }
        /// <summary>
        /// kill robot part
        /// </summary>
        /// <param name="i"></param>
        public override void DiePart(int i)
        {

            // The body's death can start only once; the zombie flag and timer in Update carry it
            // through to the radiators, debris and Die.
            if (i == 0 && zombieMain == false)
            {
                ship[0].isActive = false;
                zombieMain = true;

                chainMain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.RobotMadneesMain,
                    gears[12].position, speed);

                // Adds enemyScore, which is the radiator score when both radiators were destroyed
                // first.
                ScoreSpellManager.AddPoints(enemyScore, Game1.EnemyScoreMult.X1, ScoreSpellManager.ScoreType.Enemy, makeAddScore);

                // Seven explosion sounds spread over 0–500 ms.
                GameTest.AudioPlayer.AudioManager.PlayDelaySound(0, "sfx_explosion_generic_regular_1");
                GameTest.AudioPlayer.AudioManager.PlayDelaySound(50, "sfx_explosion_generic_regular_1");
                GameTest.AudioPlayer.AudioManager.PlayDelaySound(150, "sfx_explosion_generic_regular_1");
                GameTest.AudioPlayer.AudioManager.PlayDelaySound(200, "sfx_explosion_generic_regular_1");
                GameTest.AudioPlayer.AudioManager.PlayDelaySound(300, "sfx_explosion_generic_regular_1");
                GameTest.AudioPlayer.AudioManager.PlayDelaySound(400, "sfx_explosion_generic_regular_1");
                GameTest.AudioPlayer.AudioManager.PlayDelaySound(500, "sfx_explosion_generic_regular_1");
 
            }


            // Starts the bottom radiator's death: it is no longer hittable, dark smoke starts at
            // its vent, hot air and steam stop and an explosion chain starts at it.
            if (i == 1 && zombieBtm == false )
            {
                ship[1].isActive=false;
                btmradiator = true;

                zombieBtm = true;

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DarkSmokeMadnees, gears[12].position+steamPshikBtmOffset, 180, new Color(75, 75, 75) * 1f, new Vector2(40, 40), 0);
                smokeBtm = Game1.effectManager.GetLastCreated();
                smokeBtm.StartActivity();
                // Added to efList so the death methods also stop this smoke.
                efList.Add(smokeBtm);
                hotAirBtm.FadeIn(500);
                hotAirBtm.StopActivity();

                chainBtm = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.RobotMadneesBtm,
                    gears[1].position, speed);

                steam1Btm.StopActivity();
                steam2Btm.StopActivity();

                GameTest.AudioPlayer.AudioManager.PlayDelaySound(0, "sfx_explosion_generic_regular_1");
                
            }
            // The same sequence for the top radiator, with smoke at the top vent.
            if (i == 2 && zombieTop == false)
            {
                ship[2].isActive = false;
                topradiator = true;

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DarkSmokeMadnees, gears[12].position + steamPshikTopOffset, 0, new Color(75, 75, 75) * 1f, new Vector2(40, 40), 0);
                smokeTop = Game1.effectManager.GetLastCreated();
                smokeTop.StartActivity();
                efList.Add(smokeTop);


                zombieTop = true;
                hotAirTop.FadeIn(500);
                hotAirTop.StopActivity();

                chainTop = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.RobotMadneesTop,
                    gears[2].position, speed);

                steam1Top.StopActivity();
                steam2Top.StopActivity();

                GameTest.AudioPlayer.AudioManager.PlayDelaySound(0, "sfx_explosion_generic_regular_1");
            }

            // When both radiators have died, in any order, the body switches to the radiator score
            // and the cycle moves toward the body's forced death.
            if (btmradiator && topradiator)
            {
                statewithoutradiator = true;
                enemyScore = radiatorScore;
            }
        }

        #region PrivateMethods

        /// <summary>
        /// движение корабля
        /// </summary>
        /// <param name="dts"></param>

        private void MoveShipC(float dts)
        {
            // Moves the body, the cannon point and every sprite by the same displacement, so the
            // radiator slide offsets stay on top of the shared motion.
            Vector2 mspeed = speed * dts;
            this.position += mspeed;
            maincannonPos += mspeed;
            for (int i = 0; i < gears.Count; i++)
            {
                gears[i].position += mspeed;
            }
        }

        protected void UpdateBoundShipC()
        {
            
            // The base update runs first; then the part hitboxes are rebuilt from the stored
            // offsets, the radiator ones from their sliding sprites.
            UpdateBoundRect();

            ship[0].boundRect.X = (int)(position.X + offsetmainX);
            ship[0].boundRect.Y = (int)(position.Y + offsetmainY);

            ship[1].boundRect.X = (int)(gears[1].position.X + offsetbtmX);
            ship[1].boundRect.Y = (int)(gears[1].position.Y + offsetbtmY);

            ship[2].boundRect.X = (int)(gears[2].position.X + offsettopX);
            ship[2].boundRect.Y = (int)(gears[2].position.Y + offsettopY);

        }

        private Vector2 GetMachineGunPos1()
        {
            {
                // The first laser fires from the gears[5] mount; the field is overwritten each
                // call and returned as a copy.
                machineGunPos1.X = gears[5].position.X ;
                machineGunPos1.Y =  gears[5].position.Y;
                
                return machineGunPos1;
            }
        }

        private Vector2 GetMachineGunPos2()
        {
            {
                // The second laser fires from the gears[6] mount.
                machineGunPos2.X = gears[6].position.X ;
                machineGunPos2.Y =  gears[6].position.Y;
                
                return machineGunPos2;
            }
        }


        public override void DamageCheck(int i)
        {
            // Only radiator hits start the hit fader; hits to the body, part 0, do nothing here.
            if (i == 1)
                ComplexEnemyHitFader();

            if (i == 2)
                ComplexEnemyHitFader();
        }


        private void MachineGunWork(float dts)
        {
            // The timer counts on every call. After a shot the next shot waits until it passes
            // 2.05 s; the following call then resets it and sets ready, and the call after that
            // fires.
            machineguntimer += dts;
            if (machinegunready)
            {
                
                // Rockets leave at −55·Scale px/s horizontally and are accelerated further left by
                // bulletAccel.
                bulletspeed.X = -55*Scale;
                
                
                // Each rocket shot comes with smoke, a muzzle flash light and a launch effect at
                // the bottom radiator, and is skipped once that radiator has died.
                if (!btmradiator)
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium
                       , gears[1].position + btmgunPosoffset, speed + smokeSpeedTop, 15, new Color(140, 140, 140) * 0.5f);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium
                        , gears[1].position + btmgunPosoffset, speed + smokeSpeedTop, 20, new Color(120, 120, 120) * 0.7f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateLight(0.05f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight,
                               gears[1].position + btmLight1, new Vector2(15, 15),
                               new Color(255, 196, 46) * 0.9f, 0.2f, 0.25f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    bulletspeed.Y = 0;
                    bulletManager.RobotRocketLong(gears[1].position + btmgunPosoffset, bulletspeed, bulletAccel, 0.7f, Game1.Ownership.Enemy, 10, 1,
                        1 + 1.5f * (gears[12].position.X / Helper.TrueResolutionFix(1100)), 0.5f, false);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RocketShoot
                           , gears[1].position+ rocketShootBtm, 20, Color.White, 0.2f, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    bulletspeed.Y = -30*Scale;
                    bulletspeed.Y = 30*Scale;
                }

                // The same shot from the top radiator's muzzle while it is intact.
                if (!topradiator)
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium
                        , gears[2].position + topgunPosoffset, speed + smokeSpeedTop, 15, new Color(140, 140, 140) * 0.5f);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.LowSmokeMedium
                        , gears[2].position + topgunPosoffset, speed + smokeSpeedTop, 20, new Color(120, 120, 120) * 0.7f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                    Game1.effectManager.CreateLight(0.05f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight,
                                  gears[2].position + topLight1, new Vector2(15, 15),
                                  new Color(255, 196, 46) * 0.9f, 0.2f, 0.25f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(254);

                    bulletspeed.Y = 0;
                    bulletManager.RobotRocketLong(gears[2].position + topgunPosoffset, bulletspeed, bulletAccel, 0.7f, Game1.Ownership.Enemy, 10, 1,
                        1 + 1.5f * (gears[12].position.X / Helper.TrueResolutionFix(1100)), 0.5f, false);
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RocketShoot
                             , gears[2].position + rocketShootTop, 20, Color.White, 0.2f, 0);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    bulletspeed.Y = -30*Scale;
                    bulletspeed.Y = 30 * Scale;
                }
                
                // One shot per ready cycle; the timer decides when the next one comes.
                machinegunready = false;
            }
            else if (machineguntimer > 2.05f)
            {
                machineguntimer = 0;
                machinegunready = true;
            }
        }

        #endregion
    }
}
