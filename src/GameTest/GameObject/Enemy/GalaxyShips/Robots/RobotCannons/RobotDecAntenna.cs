using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;
using System.Linq;
using GameTest.ParticleSys.MySystem;
using GameTest.ParticleSys.MySystem.Chain_Profiles;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    /// <summary>
    /// Большая антенна - Enemy (как RobotDecBoard); геометрия с теми же спрайтами - RobotDecAntenaG
    /// </summary>
    class RobotDecAntenna : Enemy
    {
        private Rectangle sourceMain, sourceFon, sourceSlider;

        private Vector2 posMain, posFon, posSlider;

        private FaderS faderSlider = new FaderS();

        private Vector2 offset;

        private bool TurnIntoZombie;

        private float zombietimer;

        private bool DrawZombie;

        private List<BaseEf> ef = new List<BaseEf>(2);

        private Vector2[] efOffset = new Vector2[2];

        private BasicChain chain;

        public RobotDecAntenna(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            texture = Level.levelShips;

            Scale = Scale * Game1.windowWidth / 1600;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecAntena3Main);
            posMain = position;

            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecAntena1Fon);
            posFon = BasicLevelTexture.GetLastPlacement * Scale;

            sourceSlider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecAntena2Slider);
            posSlider = BasicLevelTexture.GetLastPlacement * Scale;

            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            color = Color.White;

            drawLevel = 2;

            isTurnZombie = true;

            isGeometryCollisioned = false;

            Health = 25;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;

            faderSlider.Start(1, true);
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                startState = false;
            }

            offset = speed * dts;
            posMain += offset;

            boundRect.X = (int)posMain.X;
            boundRect.Y = (int)posMain.Y;

            if (!DrawZombie)
            {
                faderSlider.Update(dts);
                posSlider.Y = 18 * Scale + 70 * faderSlider.Alpha * Scale;
            }

            for (int a = 0; a < ef.Count; a++) ef[a].SetParticlesVel(speed);

            if (TurnIntoZombie)
            {
                zombietimer += dts;
                if (zombietimer > 0.6f)
                {
                    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecAntena4Damaged);
                    posMain += BasicLevelTexture.GetLastPlacement * Scale;
                    TurnIntoZombie = false;
                    DrawZombie = true;

                    for (int a = 0; a < 2; a++)
                    {
                        if (Helper.TrueOrFalse())
                        {
                            RandomDamage.RandomDamageRobots(ef, efOffset[a] + posMain, speed, 1.3f, 100, 0);
                            if (ef.Count > 0) ef.Last().SetLayerDepth(0);
                        }
                    }
                }
            }

            if (chain != null) chain.SetChainPosition(posMain);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!DrawZombie)
            {
                spriteBatch.Draw(texture, posMain + posFon, sourceFon, color, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
                spriteBatch.Draw(texture, posMain + posSlider, sourceSlider, color, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
            }
            spriteBatch.Draw(texture, posMain, sourceMain, color, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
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

            chain = Game1.effectManager.CreateChain(EffectManager.Chain.RobotAntennaDeath, posMain, speed);

            efOffset[0] = new Vector2(29, 28) * Game1.Scaler1600;
            efOffset[1] = new Vector2(77, 31) * Game1.Scaler1600;

            Game1.scoreManager.CreatePoint(enemyScore, posMain);

            AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_5");
        }
    }
}
