/*
 * Defines a large human billboard enemy that drifts at a constant speed, draws a lit sign showing
 * one of four preset captions, and breaks into debris when destroyed. The constructor picks the
 * caption from a shared static counter. It also places every sprite region relative to the board's
 * top-left corner and starts the faders that animate the sign. Update moves the board, keeps the
 * two engine effects attached and advances all faders, and Draw layers backdrop, sliders, jittered
 * text, frame and glows. The three death methods stop the engines, and two of them also drop the
 * bonus chosen from the version byte.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanBigBoard:Enemy
    {
        #region Constructor

        /// <summary>
        /// Shared by every board: it starts at a random value in 0..3 and each constructor advances
        /// it, so successive boards cycle through the four captions.
        /// </summary>
        public static int randMSG = (int)Helper.Rand(0, 3.99f);

        public HumanBigBoard(Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion) : base(null, setposition, setspeed, timeSpawn, false)
        {


            // Incremented before the caption switch below reads it, e.g. a starting value of 2
            // gives the first board caption 3 and the next board caption 0; the modulo keeps it
            // inside the four switch cases.
            randMSG = (randMSG + 1) % 4;

            texture = GameTest.Core.Level.levelShips;
            version = setversion;

            mapZombieMaxTimer = 0.55f;
             drawLevel = 1;
            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanBigBoardChain;

            origin = new Vector2(0, 0);
            // Rescales relative to a 1600-pixel-wide window and shrinks by 0.82, so at a width of
            // 1600 the board is 0.82 of the inherited scale. Every offset below is multiplied by
            // this value, so it must be set first.
            Scale = Scale * Game1.windowWidth / 1600 * 0.82f;

            // The spawn position is given in layout units and mapped onto the play area by adding
            // the Left/Top edge to the value scaled by SCALE.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;


            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BigBoardMain);

            // Each GetLastPlacement call returns the offset of the region fetched just before it,
            // so every GetHumans/GetLastPlacement pair must stay adjacent and in this order.
            BigBoardSetka = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BigBoardSetka);
            BigBoardSetkaPos = BasicLevelTexture.GetLastPlacement * Scale;

            BigBoardGlow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BigBoardGlow1);
            BigBoardGlow1Pos = BasicLevelTexture.GetLastPlacement * Scale;

            BigBoardGlow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BigBoardGlow2);
            BigBoardGlow2Pos = BasicLevelTexture.GetLastPlacement * Scale;


            slider = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.slider);
            // The two sliders are thin stretched strips that sweep across the screen area. Their
            // Fader alpha, running 0→1, multiplies the travel distance, 200 units sideways for the
            // first and 120 down for the second.
            slider1pos = new Vector2(11, 13) * Scale;
            slider1scale = new Vector2(1, 4.75f) * Scale;
            slider1distance = new Vector2(200, 0) * Scale;
            slider1FaderDistance = new GameObject.Interface.Fader();
            slider1FaderDistance.Start(0.002f, true, 0, 2000);
            slider1FaderDistance.startFrom0 = true;

            slider2pos = new Vector2(11, 28) * Scale;
            slider2scale = new Vector2(1, 8.25f) * Scale;
            slider2distance = new Vector2(0, 120) * Scale;
            slider2FaderDistance = new GameObject.Interface.Fader();
            slider2FaderDistance.Start(0.0025f, true, 0, 4000);
            slider2FaderDistance.waitPause = 2000;
            slider2FaderDistance.startFrom0 = true;

            noise = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.noise);
            noiseFader = new GameTest.GameObject.Interface.Fader();
            noiseFader.Alpha = 1;

            white = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.white);
            whitePos = new Vector2(9, 11) * Scale;
            whiteScale = new Vector2(19, 11) * Scale;
            // Opaque black backdrop painted behind the caption text.
            whiteColor = new Color(0, 0, 0, 255);

            enginePos1 = new Vector2(253, 51) * Scale;
            enginePos2 = new Vector2(253, 96) * Scale;

            fader1 = new GameObject.Interface.Fader();
            fader1.Start(0.003f, true, 0);

            // Collision size comes from the main sprite region times the final scale.
            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            Health = 50;

            enemyScore = Game1.EnemyScore.s50;

            // Version picks the dropped bonus. Case 6 leaves bonus at its field default, and any
            // value above 6 falls back to a small health bonus.
            switch (version)
            {
                case 0: bonus = Game1.BonusType.None; break;
                case 1: bonus = Game1.BonusType.HealthBonusSmall; break;
                case 2: bonus = Game1.BonusType.EnergyBonusSmall; break;
                case 3: bonus = Game1.BonusType.AmmoBonusSmall; break;
                case 4: bonus = Game1.BonusType.ScoreEggGold; break;
                case 5: bonus = Game1.BonusType.ScoreEggMetal; break;
                case 6: break;
                default: bonus = Game1.BonusType.HealthBonusSmall; break;
            }



            // Only values 0..3 can reach here because of the modulo above; the cases differ only
            // in text and text offset.
            switch (randMSG)
            {
                case 0:
                    font = Game1.bigFont;
                    text = "      我们喜欢 \n 犹可射击！";
                    pos = new Vector2(10,35) * Game1.Scaler1600;
                    color = new Color(100, 150, 185);
                    textScale = 0.7f * Game1.Scaler1600;
                    break;
                case 1:
                    font = Game1.bigFont;
                    text = " 梅拉米德 - \n    对于你的 \n          未来";
                    pos = new Vector2(10, 20) * Game1.Scaler1600;
                    color = new Color(100, 150, 185);
                    textScale = 0.7f * Game1.Scaler1600;
                    break;
                case 2:
                    font = Game1.bigFont;
                    text = "    咯咯咯 \n   非常棒！";
                    pos = new Vector2(20, 40) * Game1.Scaler1600;
                    color = new Color(100, 150, 185);
                    textScale = 0.7f * Game1.Scaler1600;
                    break;
                case 3:
                    font = Game1.bigFont;
                    text = "     哐哐哐 \n      帅呆了";
                    pos = new Vector2(20, 40) * Game1.Scaler1600;
                    color = new Color(100, 150, 185);
                    textScale = 0.7f * Game1.Scaler1600;
                    break;
            }


            #region DOTS
            fader = new GameTest.GameObject.Interface.Fader();
            faderFlick = new GameTest.GameObject.Interface.Fader();
            onFader = new GameTest.GameObject.Interface.Fader();
            glowFader = new GameTest.GameObject.Interface.Fader();
            gologramFader = new GameTest.GameObject.Interface.Fader();
            flickFader = new GameTest.GameObject.Interface.Fader();
            gradientFader = new GameTest.GameObject.Interface.Fader();
            faderFlick.Alpha = 1f;
            fader.Start(0.005f);
            onFader.Start(0.005f);


            // The faders collected here are advanced together in Update with dts converted to
            // milliseconds. The Fader fields outside this list are updated separately.
            faders = new List<GameTest.GameObject.Interface.Fader>();
            faders.Add(fader);
            faders.Add(faderFlick);
            faders.Add(flickFader);

            faders.Add(onFader);
            faders.Add(glowFader);
            faders.Add(gologramFader);
            faders.Add(gradientFader);

            flickFader.Start(0.05f, true, 0, 0, 0.25f, 1);
            randomTimer = 0f;
            gologramFader.Start(0.005f, true, 100, 3000);
            glowFader.Start(0.001f, true, 0, 0, 0.75f, 1);
            gradientFader.Start(0.0005f, true, 0);
            #endregion



        }

        #endregion

        private Rectangle sourceMain;
        private Vector2 origin;

        private Rectangle BigBoardSetka;
        private Vector2 BigBoardSetkaPos;


        private Rectangle BigBoardGlow1;
        private Vector2 BigBoardGlow1Pos;

        private Rectangle BigBoardGlow2;
        private Vector2 BigBoardGlow2Pos;


        private Rectangle white;
        private Vector2 whitePos;
        private Color whiteColor;
        private Vector2 whiteScale;

        /// <summary>
        /// Engine particle effects are created on the first Update, not in the constructor, so they
        /// stay null until then. The death methods check that before using them.
        /// </summary>
        private ParticleSystem.ParticleSys.BaseEf engines1, engines2;
        private Vector2 enginePos1, enginePos2;


        private Rectangle slider;

        private Vector2 slider1pos;
        private Vector2 slider1scale;
        private Color sliderColor1 = new Color(255,255,255);
        private Vector2 slider1distance;
        private GameObject.Interface.Fader slider1FaderDistance;

        private Vector2 slider2pos;
        private Vector2 slider2scale;
        private Color sliderColor2 = new Color(255, 255, 255);
        private Vector2 slider2distance;
        private GameObject.Interface.Fader slider2FaderDistance;


        private Rectangle noise;
        private Vector2 noisePos;
        private GameTest.GameObject.Interface.Fader noiseFader;




        private byte version;
        private Game1.BonusType bonus;


        /// <summary>
        /// Drives the crossfade between the two glow sprites in Draw.
        /// </summary>
        private GameObject.Interface.Fader fader1;//bgFader

        private BackGroundManager.HardDecorations.Robots.SubDecorations.RobotLongEkranHologram hologram;


        /// <summary>
        /// The ints and list below are declared for this class, but none of the methods here read
        /// them.
        /// </summary>
        private int rSizeX = 20;
        private int rSizeY = 21;
        private int r2SizeX = 20;
        private int r2SizeY = 10;

        private int rnd;
        private float updaterects;
        private List<Rectangle> rects;

        /// <summary>
        /// Per-frame jitter offsets for the two ghost copies of the caption text.
        /// </summary>
        private Vector2 randomizer;
        private Vector2 randomizer2;
        private float randomTimer;

        #region DotsRegion

        private Interface.Fader fader;
        private Interface.Fader faderFlick;


        private SpriteFont font;
        private string text;

        private List<Interface.Fader> faders;

        protected Interface.Fader onFader;
        protected Interface.Fader glowFader;
        protected Interface.Fader gologramFader;
        protected Interface.Fader flickFader;
        protected Interface.Fader gradientFader;


        private Color color;
        private Color noiseColor;
        private Vector2 addscaler;
        private Vector2 pos;

        private float textScale;

        #endregion


        #region Methods
        /// <summary>
        /// Plays the explosion sound three times, immediately and after delays of 100 and 250,
        /// before the base handling runs.
        /// </summary>
        public override void MapZombieMod()
        {
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioPlayer.AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_1");
            AudioPlayer.AudioManager.PlayDelaySound(250, "sfx_explosion_generic_regular_1");



            base.MapZombieMod();
        }
        /// <summary>
        /// Spawns three debris pieces, indexed 0..2 to select their sprite, each at its atlas
        /// offset from the board. The first flies toward negative X and Y, the second toward
        /// positive X, and the third toward positive Y, each with a small random spin, and all
        /// inherit half the board's speed.
        /// </summary>
        public override void MapZombieEnd()
        {

            Rectangle src1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BigBoardDebris1);
            Vector2 posDeb = BasicLevelTexture.GetLastPlacement * Scale;
            GameTest.Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanBigBoardDebris(0, GameTest.Core.Level.StaticEnemyManager, (position + posDeb), new Vector2(Helper.Rand(-30, -45), Helper.Rand(-30, -50)), new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1f, speed * 0.5f, 1, 1));
            // Relies on Add appending to the end of the list, so the last element is the piece
            // just created.
            GameTest.Core.Level.StaticEnemyManager.debrisObjects[GameTest.Core.Level.StaticEnemyManager.debrisObjects.Count-1].levelspd = 0.7f;


            Rectangle src2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BigBoardDebris2);
            posDeb = BasicLevelTexture.GetLastPlacement * Scale;
            GameTest.Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanBigBoardDebris(1, GameTest.Core.Level.StaticEnemyManager, (position + posDeb), new Vector2(Helper.Rand(60, 70), Helper.Rand(-20, 20)), new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1f, speed * 0.5f, 1, 1));
            GameTest.Core.Level.StaticEnemyManager.debrisObjects[GameTest.Core.Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.7f;


            Rectangle src3 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BigBoardDebris3);
            posDeb = BasicLevelTexture.GetLastPlacement * Scale;
            GameTest.Core.Level.StaticEnemyManager.debrisObjects.Add(new GameObject.Objects.RandomObjects.RobotDebris.HumanBigBoardDebris(2, GameTest.Core.Level.StaticEnemyManager, (position + posDeb), new Vector2(Helper.Rand(-20, 20), Helper.Rand(60, 70)), new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1f, speed * 0.5f, 1, 1));
            GameTest.Core.Level.StaticEnemyManager.debrisObjects[GameTest.Core.Level.StaticEnemyManager.debrisObjects.Count - 1].levelspd = 0.7f;


            base.MapZombieEnd();

        }



        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // One-time setup on the first update: both engine effects are created, then startState
            // is cleared so this block does not run again.
            if (startState)
            {

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, position + enginePos1, 23 * Scale / Game1.Scaler1600, Color.Gold);
                engines1 = Game1.effectManager.GetLastCreated();
                engines1.SetLayerDepth(1);
                // The second engine is created at the first engine's offset, and the block below
                // moves it to enginePos2 on every update.
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, position + enginePos1, 23 * Scale / Game1.Scaler1600, Color.Gold);
                engines2 = Game1.effectManager.GetLastCreated();
                engines2.SetLayerDepth(1);

                startState = false;
            }

            MapZombieUpdate(dts);

            // Both engines are created together, so checking only the first one is enough.
            if (engines1 != null)
            {
                engines1.SetParticlesPosition(position + enginePos1);
                engines2.SetParticlesPosition(position + enginePos2);
            }

            


            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(dts * 1000);
            }




            // The timer is set back to zero as soon as it reaches zero. With a non-negative dts
            // the jitter offsets are therefore re-rolled on every update, which makes the ghost
            // text shimmer.
            randomTimer += dts;
            if (randomTimer >= 0)
            {
                randomTimer = 0;
                randomizer.X = Helper.Rand(4,4) * Game1.Scaler1600;
                randomizer.Y = Helper.Rand(-4,4) * Game1.Scaler1600;

                randomizer2.X = Helper.Rand(-4,4) * Game1.Scaler1600;
                randomizer2.Y = Helper.Rand(4,4) * Game1.Scaler1600;
            }





            cb += dts;


            // These faders run on the enemy manager's elapsed milliseconds rather than on this
            // call's dts.
            fader1.Update(GameTest.GameObjectManager.EnemyManager.elapsedMiliseconds);

            slider1FaderDistance.Update(GameTest.GameObjectManager.EnemyManager.elapsedMiliseconds);
            slider2FaderDistance.Update(GameTest.GameObjectManager.EnemyManager.elapsedMiliseconds);

            noiseFader.Update(GameTest.GameObjectManager.EnemyManager.elapsedMiliseconds);

            // The position advances by speed times dts, and the collision rectangle follows it,
            // truncated to whole pixels.
            position += speed * dts;
            boundRect.X = (int)(position.X);
            boundRect.Y = (int)(position.Y);
        }

        /// <summary>
        /// Draws from back to front in call order: black backdrop, the two sliders, three caption
        /// copies, then the frame, the main body and the two glows.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(texture, position + whitePos, white, whiteColor, 0, Vector2.Zero, whiteScale, SpriteEffects.None, 0);

            // A slider's brightness is 0.25·a·(1−a), so it is invisible at both ends of its sweep
            // and peaks mid-way. At a = 0.5 that gives 0.25·0.25 = 0.0625. The second slider is
            // rotated about −90°.
            spriteBatch.Draw(texture, position + slider1pos + slider1distance * slider1FaderDistance.Alpha, slider, sliderColor1 * (0.25f * slider1FaderDistance.Alpha * (1 - slider1FaderDistance.Alpha)), 0, Vector2.Zero, slider1scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position + slider2pos + slider2distance * slider2FaderDistance.Alpha, slider, sliderColor2 * (0.25f * slider2FaderDistance.Alpha * (1 - slider2FaderDistance.Alpha)), -1.57f, Vector2.Zero, slider2scale, SpriteEffects.None, 0);

            // Two jittered ghost copies come first. While onFader is fully on they use only the
            // hologram and glow faders; while it is still rising, flickFader multiplies in to make
            // the sign flicker on.
            if (onFader.Alpha == 1f)
            Game1.spriteBatch.DrawString(font, text, pos + randomizer + position, color * (0.7f * gologramFader.Alpha * glowFader.Alpha), 0f, Vector2.Zero, textScale, SpriteEffects.None, 0);
            else Game1.spriteBatch.DrawString(font, text, pos + randomizer + position, color * (onFader.Alpha * flickFader.Alpha * (0.7f * gologramFader.Alpha) * glowFader.Alpha), 0f, Vector2.Zero, textScale, SpriteEffects.None, 0);
            if (onFader.Alpha == 1f)
            Game1.spriteBatch.DrawString(font, text, pos + randomizer2 + position, color * (0.6f * gologramFader.Alpha * glowFader.Alpha), 0f, Vector2.Zero, textScale, SpriteEffects.None, 0);
            else Game1.spriteBatch.DrawString(font, text, pos + randomizer2 + position, color * (onFader.Alpha * flickFader.Alpha * (0.7f * gologramFader.Alpha) * glowFader.Alpha), 0f, Vector2.Zero, textScale, SpriteEffects.None, 0);


            // The steady copy has no jitter. Once fully on it follows glowFader alone; before that
            // it fades against the ghosts through (1 − gologramFader).
            if (onFader.Alpha == 1f)
            {
            Game1.spriteBatch.DrawString(font, text, pos + position, color * glowFader.Alpha, 0f, Vector2.Zero, textScale, SpriteEffects.None, 0);
            }
            else Game1.spriteBatch.DrawString(font, text, pos + position, color * (onFader.Alpha * flickFader.Alpha * (1 - gologramFader.Alpha) * glowFader.Alpha), 0f, Vector2.Zero, textScale, SpriteEffects.None, 0);


            spriteBatch.Draw(texture, position + BigBoardSetkaPos, BigBoardSetka, color, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position, sourceMain, color, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);


            // The glow sprites crossfade, one at fader1's alpha and the other at 1 − alpha, so
            // their combined weight stays at 1.
            spriteBatch.Draw(texture, position + BigBoardGlow1Pos , BigBoardGlow1, Color.White * fader1.Alpha, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position + BigBoardGlow2Pos , BigBoardGlow2, Color.White * (1 - fader1.Alpha), 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

        }

        /// <summary>
        /// Normal kill: the engines are stopped and the bonus is dropped at the center, drifting
        /// back at half the board's speed in the opposite direction.
        /// </summary>
        public override void Die()
        {
            if (engines1 != null)
            {
                engines1.Die(100f);
                engines2.Die(100f);
            }
            IsAlive = false;
            GameObjectManager.BonusManager.AddBonus(bonus, Center, -speed / 2, false, false);
        }
        /// <summary>
        /// Crash kill drops the same bonus but with zero velocity.
        /// </summary>
        public override void DieByCrash()
        {
            if (engines1 != null)
            {
                engines1.Die(100f);
                engines2.Die(100f);
            }
            GameObjectManager.BonusManager.AddBonus(bonus, Center, Vector2.Zero, false, false);
            IsAlive = false;
        }
        /// <summary>
        /// Leaving the screen only stops the engines and drops no bonus.
        /// </summary>
        public override void DieLeft()
        {
            if (engines1 != null)
            {
                engines1.Die(100f);
                engines2.Die(100f);
            }
            IsAlive = false;
        }
        #endregion

    }


}
