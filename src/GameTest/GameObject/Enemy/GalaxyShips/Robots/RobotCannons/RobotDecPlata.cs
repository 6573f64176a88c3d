/*
 * Large robot built from three layered regions of the shared level texture: a background plate, a
 * slider that moves up and down, and the main body. All three are placed from the main position
 * using the placement offsets the atlas reports. Update shifts every part, and a float copy of the
 * bounding box, by the same speed·dts, animates the slider from a fader, and keeps attached damage
 * effects moving with the robot. ZombieMod starts the death sequence. After 0.62 seconds Update
 * swaps in a damaged body region, stops drawing the other parts and may attach up to two damage
 * effects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.Core;

using GameTest.GameObject.Interface;
using GameTest.Utlities;
using System.Linq;
using ParticleSystem.ParticleSys;
using System.Collections.Generic;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    /// <summary>
    /// Big Plata robot.
    /// </summary>
    class RobotDecPlata : Enemy
    {
        SpriteEffects spriteEffects = SpriteEffects.None;
        Vector2 offset;

        Rectangle sourceMain; //Main
        Vector2 posMain, posRect;
        Vector2 originMain;     //offset

        Rectangle sourceSlider1;   //Second
        Vector2 posSlider1;
        FaderS faderSlider;
        Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(30)); //offset slider

        Rectangle sourceFon;   //Third
        Vector2 posFon;

        List<BaseEf> ef = new List<BaseEf>(2);
        Vector2[] efOffset = new Vector2[2];
        bool TurnIntoZombie, DrawZombie;
        float zombietimer = 0f;

        ParticleSys.MySystem.Chain_Profiles.BasicChain chain;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="setposition">Spawn position.</param>
        /// <param name="setspeed">Moving speed.</param>
        /// <param name="timeSpawn">Spawn time.</param>
        public RobotDecPlata(Vector2 setposition,
                            Vector2 setspeed,
                            int timeSpawn) : base(null, setposition, setspeed, timeSpawn, false)
        {
            texture = Level.levelShips;

            Scale = Scale * Game1.windowWidth / 1600f;

            //texture with input parameter position
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigPlata3Main);
            posMain = position;
            originMain = new Vector2(0, 0);

            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigPlata1Fon);
            // GetLastPlacement is read straight after each GetRobots call, so it gives the offset
            // of the region just fetched; keep each pair together if the calls are reordered.
            posFon = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            sourceSlider1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigPlata2Slider1);
            posSlider1 = posMain + BasicLevelTexture.GetLastPlacement * Scale;
            faderSlider = new FaderS();

            boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigPlataBound);
            // The box position is kept as a float in posRect and copied into the integer rectangle
            // each frame, so sub-pixel movement is not lost to truncation; only width and height
            // are scaled here.
            posRect.X = posMain.X + boundRect.X * Scale;
            posRect.Y = posMain.Y + boundRect.Y * Scale;
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)(boundRect.Height * Scale);

            color = Color.White;
            drawLevel = 2;

            isTurnZombie = true;
            isGeometryCollisioned = false;

            Health = 25;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.05f;
        }
        /// <summary>
        /// Update
        /// </summary>
        /// <param name="dts">Delta time of screen.</param>
        /// <param name="playerPosition">Player position.</param>
        /// <param name="playerSpeed">Player moving speed.</param>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // The fader is started once, on the first Update, rather than in the constructor.
            if (startState)
            {
                faderSlider.Start(0.3f, true, 0);
                startState = false;
            }

            offset = speed * dts;
            posMain += offset;
            posSlider1 += offset;
            posFon += offset;
            posRect += offset;

            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            if (!DrawZombie && IsOnScreen)
            {
                faderSlider.Update(dts);
                // The slider animates only on screen and before the damaged sprite shows. It sits
                // 111·Scale below the body top at fader alpha 0 and 31·Scale at alpha 1, so it
                // travels 80·Scale.
                posSlider1.Y = posMain.Y + 111f * Scale - 80 * faderSlider.Alpha * Scale;
            }

            // Damage effects get the robot's velocity every frame so their particles drift with
            // the wreck.
            for (int a = 0; a < ef.Count; a++)
                ef[a].SetParticlesVel(speed);
            if (TurnIntoZombie)
            {
                zombietimer += dts;
                // After 0.62 seconds the body switches to the damaged region, shifted by that
                // region's own placement offset. Clearing TurnIntoZombie makes this run a single
                // time.
                if (zombietimer > 0.62f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigPlata4Damaged);
                    posMain += BasicLevelTexture.GetLastPlacement * Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;
                    // Each of the two offset points has its own random chance to spawn a damage
                    // effect, so zero, one or two can appear.
                    for (int a = 0; a < efOffset.Length; a++)
                        if (Helper.TrueOrFalse())
                        {
                            ParticleSys.MySystem.RandomDamage.RandomDamageRobots(ef, efOffset[a] + posMain, speed, 1.3f, 100f, 0);
                            // The newly added effect goes to layer depth 0; the count check keeps
                            // Last() from throwing on an empty list.
                            if (ef.Count > 0) ef.Last().SetLayerDepth(0);
                        }
                }
            }
        }
        /// <summary>
        /// Draw.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {

            // Before the swap the parts are drawn back to front (plate, slider, then body) so the
            // body covers the slider; afterwards only the damaged body is drawn.
            if (!DrawZombie)
            {
                spriteBatch.Draw(texture, posFon, sourceFon, color, 0, originMain, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, posSlider1, sourceSlider1, color, 0, originMain, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, spriteEffects, 0);
            }
            else
            {
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, spriteEffects, 0);
            }
        }
        /// <summary>
        /// Dying.
        /// </summary>
        public override void DieLeft()
        {
            // Also ends every damage effect attached during the death sequence.
            IsAlive = false;

            for (int a = 0; a < ef.Count; a++)
                ef[a].Die();
        }

        public override void ZombieMod()
        {
            // Collision is switched off at once, while the damaged sprite appears only after the
            // timer in Update runs out.
            isCollisioned = false;
            TurnIntoZombie = true;
            // Damage spots are design-pixel points on the body, scaled for the current resolution
            // and added to posMain when used.
            efOffset[0] = new Vector2(28, 39) * Game1.Scaler1600;
            efOffset[1] = new Vector2(78, 21) * Game1.Scaler1600;
            chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.RobotPlataDeath, posMain, speed);
            Game1.scoreManager.CreatePoint(enemyScore, posMain);
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
