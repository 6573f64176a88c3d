/*
 * Runs a large board enemy, made of a main sprite and a foreground image, that drifts at a
 * constant speed and shows a damaged sprite with random damage effects once destroyed. The
 * constructor places both sprites and a hit box from the sprite sheet. Update moves them together
 * and performs the delayed swap that ZombieMod starts. ZombieMod sets the effect spots and creates
 * a chain effect, which Update keeps at the main position.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;
using ParticleSystem.ParticleSys;
using System.Linq;
using GameTest.ParticleSys.MySystem;
using GameTest.ParticleSys.MySystem.Chain_Profiles;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    /// <summary>
    /// Большая доска с большими экранами- Enemy frontside
    /// </summary>
    class RobotDecBoard : Enemy
    {
        /// <summary>
        /// ShowPositDevice - задний фон с забавлениеметром
        /// </summary>
        private Rectangle sourceMain;

        private Vector2 posMain;

        private Vector2 originMain;

        /// <summary>
        /// Материк через который забалвлениетрон можно пробить а также он отвечает за портал
        /// </summary>
        private Rectangle sourceFon;

        private Vector2 posFon;

        SpriteEffects spriteEffects = SpriteEffects.None;

        /// <summary>
        /// Смещение вектора за 1 кадр
        /// </summary>
        private Vector2 offset;

        private Vector2 posRect;

        private bool TurnIntoZombie;

        private float zombietimer;

        private bool DrawZombie;

        /// <summary>
        /// Damage effects spawned at the swap. Update keeps their particle velocity equal to the
        /// board speed, and DieLeft ends them.
        /// </summary>
        private List<BaseEf> ef = new List<BaseEf>(3);

        /// <summary>
        /// Three spot offsets, set in ZombieMod and read at the swap.
        /// </summary>
        private Vector2[] efOffset = new Vector2[3];

        private BasicChain chain;

        private Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(30));

        public RobotDecBoard(Vector2 setposition, Vector2 setspeed, int timeSpawn) //в конструктор добовляю нужный мне параметр
            : base(null, setposition, setspeed, timeSpawn, false) //base(string pathToBullet, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool isBull)
        {
            texture = Level.levelShips; //Здесь все текстуры для каждого поезда

            Scale = Scale * Game1.windowWidth / 1600;

            // Position is the screen's top-left corner plus the given coordinates scaled by
            // Game1.SCALE, and speed is scaled the same way.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            //source и origin это пока отвечают только за background - зона первой части будет записана в bound

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigBoard1Main);

            posMain = position;

            originMain = new Vector2(0, 0);

            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigBoard2ImageTriangle);

            // The foreground image sits at its scaled sheet placement from the main position. The
            // placement is read right after its GetRobots call.
            posFon = posMain + BasicLevelTexture.GetLastPlacement * Scale;

            // The bound entry's X and Y are used as a scaled offset from the main position, and
            // its size is scaled the same way.
            boundRect = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigBoardBound);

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

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                startState = false;
            }

            // The main sprite, the foreground and the hit box all move by the same offset. The
            // bounds are truncated from the float posRect.
            offset = speed * dts;
            posMain += offset;
            posFon += offset;
            posRect += offset;


            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            for (int a = 0; a < ef.Count; a++) ef[a].SetParticlesVel(speed);

            if (TurnIntoZombie)
            {
                zombietimer += dts;
                // After 0.6 s the damaged sprite replaces the main one and posMain jumps by its
                // placement. The chain and the new effects are placed from that moved position.
                if (zombietimer > 0.6f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigBoard3Damaged);
                    posMain += BasicLevelTexture.GetLastPlacement * Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;

                    for (int a = 0; a < 3; a++)
                    {
                        // Each of the three spots gets a damage effect at random, so anywhere from
                        // zero to three may appear. The guard skips setting a layer while the list
                        // is empty.
                        if (Helper.TrueOrFalse())
                        {
                            RandomDamage.RandomDamageRobots(ef, efOffset[a] + posMain, speed, 1.3f, 100, 0);
                            if (ef.Count > 0) ef.Last().SetLayerDepth(0);
                        }
                    }
                }

            }

            // chain exists only after ZombieMod has run.
            if (chain != null) chain.SetChainPosition(posMain);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The foreground image is drawn only while the board is intact.
            if (!DrawZombie)
            {
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, spriteEffects, 0); //trest
                spriteBatch.Draw(texture, posFon, sourceFon, color, 0, originMain, Scale, spriteEffects, 0); //trest
            }
            else
            {
                spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, spriteEffects, 0); //trest
            }
        }

        public override void DieLeft()
        {
            IsAlive = false;

            for (int a = 0; a < ef.Count; a++) ef[a].Die();
        }

        public override void ZombieMod()
        {
            isCollisioned = false;

            TurnIntoZombie = true;

            chain = Game1.effectManager.CreateChain(EffectManager.Chain.RobotBoardDeath, posMain, speed);

            // The spots are fixed offsets at the 1600 base. They are added to posMain as it stands
            // after the swap.
            efOffset[0] = new Vector2(22, 72) * Game1.Scaler1600;
            efOffset[1] = new Vector2(126, 46) * Game1.Scaler1600;
            efOffset[2] = new Vector2(180, 48) * Game1.Scaler1600;

            Game1.scoreManager.CreatePoint(enemyScore, posMain);

            AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_1");
        }
    }
}
