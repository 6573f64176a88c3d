/*
 * Defines a vertically flipped medium truck enemy made of one body sprite and three glow sprites,
 * all cut from Level.levelShips. The constructor turns the spawn point into screen coordinates and
 * places each glow and the hit box from BasicLevelTexture placements. Each call to
 * GetLastPlacement must directly follow the GetHumans call whose placement it reads. Update
 * creates the engine particle effect on the first frame only, then moves the body, the glows and
 * the hit box by speed times dts, while three faders pulse the glow alpha. On death, MapZombieMod
 * plays explosion sounds and MapZombieEnd adds debris pieces to the shared enemy manager.
 */
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;
using GameTest.Core;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    internal class HumanCarTruckMedFlip : Enemy
    {
        /// <summary>
        /// Source region of the body in the atlas; its width right-aligns the spawn point and
        /// mirrors the debris X placements.
        /// </summary>
        private Rectangle sourceMain;
        private Rectangle sourceGlow1;
        /// <summary>
        /// Screen positions of the glows are absolute and are shifted by the same offset as the
        /// body every Update.
        /// </summary>
        private Vector2 posGlow1;
        private Rectangle sourceGlow2;
        private Vector2 posGlow2;
        private Rectangle sourceGlow3;
        private Vector2 posGlow3;

        private Vector2 origin;
        private Vector2 offset;
        /// <summary>
        /// Scaled offset of the hit box from position, fixed at construction and reapplied each
        /// frame so the box follows the body.
        /// </summary>
        private Vector2 offsetboundRect;

        /// <summary>
        /// Applied to the body, every glow and the flash sprite alike.
        /// </summary>
        private SpriteEffects spriteEffects = SpriteEffects.FlipVertically;

        /// <summary>
        /// Static, so all instances share one value; each constructor rewrites it with the same
        /// scaled vector.
        /// </summary>
        private static Vector2 enginesOffset;
        /// <summary>
        /// Stays null until the first Update creates the effect; every Die path checks for that.
        /// </summary>
        private BaseEf engines;

        /// <summary>
        /// One fader per glow; its Alpha multiplies that glow's colour in Draw.
        /// </summary>
        private Fader fader1;
        private Fader fader2;
        private Fader fader3;

        private Color engineColor;
        
        public HumanCarTruckMedFlip(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn)
        {
            drawLevel = 1;
            mapZombieMaxTimer = 0.475f;
            ChainType = EffectManager.Chain.HumanTruckGarbageChain;
            texture = Level.levelShips;
            origin = new Vector2(0,0);

            Scale = Scale*Game1.windowWidth/1600f;

            // Design coordinates are scaled by Game1.SCALE and offset from the play area's left
            // and top edges.
            position.X = Game1.Left + setposition.X*Game1.SCALE;
            position.Y = Game1.Top + setposition.Y*Game1.SCALE;

            speed = setspeed*Game1.SCALE;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMedMain);
            // Shifts left by the scaled body width, so setposition.X marks the right edge; e.g.
            // width 200 at Scale 0.8 moves the body 160 px left.
            position.X = position.X - sourceMain.Width*Scale;
            //------------------------------
            //Glow1
            sourceGlow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMedGlow1);

            // GetLastPlacement holds the offset of the region fetched just above; Y is used as is,
            // scaled.
            posGlow1.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y*Scale;
            // X is measured from the right edge of the body: with body width 300, glow width 40
            // and placement X 20, the glow sits (300-40-20)*Scale = 240*Scale right of position.X.
            posGlow1.X = position.X + (sourceMain.Width - sourceGlow1.Width - BasicLevelTexture.GetLastPlacement.X)*Scale;
            //------------------------------
            //Glow2
            sourceGlow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMedGlow2);

            posGlow2.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y*Scale;
            posGlow2.X = position.X + (sourceMain.Width - sourceGlow2.Width - BasicLevelTexture.GetLastPlacement.X)*Scale;
            //-------------------------------
            //Glow3
            sourceGlow3 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMedGlow3);

            posGlow3.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y*Scale;
            posGlow3.X = position.X + (sourceMain.Width - sourceGlow3.Width - BasicLevelTexture.GetLastPlacement.X)*Scale;
            //-------------------------------
            //BountRect

            boundRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckRectBig);
            // The X and Y read from the table are offsets inside the sprite; they are saved,
            // scaled, before the next two lines overwrite them with absolute coordinates.
            offsetboundRect.X = boundRect.X*Scale;
            offsetboundRect.Y = boundRect.Y*Scale;
            boundRect.X = (int) (position.X + offsetboundRect.X);
            boundRect.Y = (int) (position.Y + offsetboundRect.Y);
            // Width and height are scaled here once; Update only moves X and Y.
            boundRect.Width = (int) (boundRect.Width*Scale);
            boundRect.Height = (int) (boundRect.Height*Scale);
            //----------------------------
            Health = 50;
            enemyScore = Game1.EnemyScore.s0;

            // The offset is given in 1600-wide units and converted with Scaler1600.
            enginesOffset = new Vector2(30, 77) * Game1.Scaler1600;
            engineColor = Color.White;

            fader1 = new Fader();
            fader2 = new Fader();
            fader3 = new Fader();
            // Update advances the faders by dts*1000, so the waitPause values 0, 600 and 1200
            // differ per glow on that same time scale.
            fader1.Start(0.01f, true, 100, 0, 0.4f, 1f);
            fader1.waitPause = 0;
            fader2.Start(0.01f, true, 100, 500, 0.5f, 1f);
            fader2.waitPause = 500+100;
            fader3.Start(0.01f, true, 100, 500, 0.5f, 1f);
            fader3.waitPause = 1000+200;
        }

        public override void MapZombieMod()
        {
            // The same sound plays three times, at 0, 100 and 250 delay, before the base class
            // starts the death sequence.
            AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(250, "sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }

        public override void MapZombieEnd() //создание окрошки после смерти
        {
            // The returned rectangle is discarded; the call is made only so GetLastPlacement then
            // holds this debris piece's placement.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris3);
            Vector2 placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;

            // Mirrors X across the body width: with width 300, Scaler1600 0.8 and placement X 50,
            // X = 240 - 40 = 200.
            placementDebris.X = sourceMain.Width*Game1.Scaler1600 - placementDebris.X;
            // Each piece gets a random velocity from the given ranges, a random value from ±0.3
            // and half of the truck's speed.
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(5, Level.StaticEnemyManager,
                position + placementDebris,
                new Vector2(Utlities.Helper.Rand(25f, -25f), Utlities.Helper.Rand(55f, 75f)),
                new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));

            // A coin flip adds exactly one of the two middle debris pieces.
            if (Utlities.Helper.TrueOrFalse())
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris1);
                placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;

                placementDebris.X = sourceMain.Width*Game1.Scaler1600 - placementDebris.X;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(3, Level.StaticEnemyManager,
                    position + placementDebris,
                    new Vector2(Utlities.Helper.Rand(-15, -30), Utlities.Helper.Rand(10, 25)),
                    new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));
            }
            else
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris2);
                placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;

                placementDebris.X = sourceMain.Width*Game1.Scaler1600 - placementDebris.X;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(4, Level.StaticEnemyManager,
                    position + placementDebris,
                    new Vector2(Utlities.Helper.Rand(-40, -70), Utlities.Helper.Rand(60, 80)),
                    new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));
            }

            // The two Mysor pieces use HumanTruckMedDebris instead of HumanTruckAllDebris, with
            // the same mirrored placement.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorDebris1);
            placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;

            placementDebris.X = sourceMain.Width*Game1.Scaler1600 - placementDebris.X;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckMedDebris(2, Level.StaticEnemyManager,
                position + placementDebris,
                new Vector2(Utlities.Helper.Rand(-75, -125), Utlities.Helper.Rand(-35, -50)),
                new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorDebris2);
            placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;

            placementDebris.X = sourceMain.Width*Game1.Scaler1600 - placementDebris.X;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckMedDebris(3, Level.StaticEnemyManager,
                position + placementDebris,
                new Vector2(Utlities.Helper.Rand(100, 140), Utlities.Helper.Rand(10, 30)),
                new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));

            // The base call comes only after all debris has been added.
            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed) // апдейт
        {
            // The engine effect is made on the first Update rather than in the constructor.
            // GetLastCreated must be read straight after CreateEffect to get this effect.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, position + enginesOffset, 45, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(1);
                engines.SetParticleRotation(180);
                startState = false;
            }
            // Places the engine at position before this frame's movement, which is applied further
            // down.
            if (engines != null)
                engines.SetParticlesPosition(position + enginesOffset);
            //------------------------------
            MapZombieUpdate(dts);
            // Faders are fed milliseconds, while dts is used unscaled for movement.
            fader1.Update(dts*1000);
            fader2.Update(dts*1000);
            fader3.Update(dts*1000);
            //------------------------------
            cb += dts;

            // One offset moves the body and all three glows, so their layout relative to each
            // other never drifts.
            offset = speed * dts;

            position += offset;
            posGlow1 += offset;
            posGlow2 += offset;
            posGlow3 += offset;

            // The hit box is rebuilt from position and the stored offset each frame, truncated to
            // whole pixels.
            boundRect.X = (int)(position.X + offsetboundRect.X);
            boundRect.Y = (int)(position.Y + offsetboundRect.Y);

            
        }

        public override void Draw(SpriteBatch spriteBatch) //отрисовка
        {
            // The body is drawn first and the glows on top, each glow's colour scaled by its
            // fader's Alpha.
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, spriteEffects, 0);

            spriteBatch.Draw(texture, posGlow1, sourceGlow1,
                color*fader1.Alpha, 0, origin, Scale, spriteEffects, 0);

            spriteBatch.Draw(texture, posGlow2, sourceGlow2,
                color*fader2.Alpha, 0, origin, Scale, spriteEffects, 0);

            spriteBatch.Draw(texture, posGlow3, sourceGlow3,
                color*fader3.Alpha, 0, origin, Scale, spriteEffects, 0);

            // Only the body is registered in flash slot 0 before DrawFlash(1, 0.8f); the glows get
            // no flash.
            listOfDrawFlash[0].Init(texture, position, sourceMain,
                0, Scale, origin, spriteEffects);
            DrawFlash(1, 0.8f);
        }

        public override void Die() // смерть
        {
            // The three death paths are identical: they end the engine effect with 200 and clear
            // IsAlive. The null check covers a death before the first Update.
            if (engines != null)
                engines.Die(200);
            IsAlive = false;
        }

        public override void DieByCrash()//смерть при столкновении с кораблем
        {
            if (engines != null)
                engines.Die(200);
            IsAlive = false;
        }

        public override void DieLeft() //Смерть при выходе за левую границу
        {
            if (engines != null)
                engines.Die(200);
            IsAlive = false;
        }
    }
}
