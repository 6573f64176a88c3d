/*
 * Defines a vertically flipped tank truck enemy built as a ComplexEnemy: a body sprite, a lower
 * trailer sprite, three ShipModule hit boxes and one overall hit box covering them. The
 * constructor converts the spawn point to screen coordinates, places the trailer from
 * BasicLevelTexture placements and sets module X positions from fixed scaled offsets. Update runs
 * the death timer, creates the engine effect once, then moves the body, trailer and glow and calls
 * UpdateBoundShip to move the overall box and every module by the same offset. DamageCheck starts
 * MapZombieMod at zero health and deactivates all modules. MapZombieEnd then adds debris placed
 * relative to the body or to the trailer.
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
    internal class HumanCarTruckTankFlip : ComplexEnemy
    {
        private Rectangle sourceMain;
        private Vector2 origin;

        /// <summary>
        /// The trailer has its own screen position, which the last three debris pieces in
        /// MapZombieEnd are placed relative to.
        /// </summary>
        private Rectangle sourcePricep;
        private Vector2 posPricep;

        private Rectangle sourceGlow;
        private Vector2 posGlow;

        private Vector2 offset;
        /// <summary>
        /// Only X is used; the overall box's Y is always position.Y.
        /// </summary>
        private Vector2 boundrectOffset;

        private Fader fader1;

        /// <summary>
        /// Static, so every instance shares it and each constructor rewrites it.
        /// </summary>
        private static Vector2 enginesOffset;
        private BaseEf engines;

        private SpriteEffects spriteEffect = SpriteEffects.FlipVertically;

        private Color engineColor;

        /// <summary>
        /// Per-module X offsets from position. They are read only in the constructor, since
        /// UpdateBoundShip moves modules by offset instead.
        /// </summary>
        private float[] shipboundrectoffset = new float[3];

        public HumanCarTruckTankFlip(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn)
        {
            drawLevel = 1;//повышенный уровень
            mapZombieMaxTimer = 0.905f; //начальное значение для воскрешения
            ChainType = EffectManager.Chain.HumanTruckTankFlipChain;//код инструкции для создания взрыва при воскрешении

            origin = new Vector2(0, 0);
            texture = Level.levelShips;

            Scale = Scale * Game1.windowWidth / 1600f; //вычисление Scale

            position.X = Game1.Left + setposition.X * Game1.SCALE;//настройка начального положения
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE; //Настройка скорости

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAMain);//получение source изображения
            // Shifts left by the scaled body width, so setposition.X marks the body's right edge.
            position.X = position.X - sourceMain.Width * Scale;

            //нижний кусок
            sourcePricep = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAPricep);
            posPricep.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            // The trailer's X is measured from the right edge of the body: (mainWidth -
            // trailerWidth - placementX) * Scale.
            posPricep.X = position.X + (sourceMain.Width - sourcePricep.Width - BasicLevelTexture.GetLastPlacement.X) * Scale;

            //-------------------------------
            //Glow
            sourceGlow =BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAPricepGlow);

            posGlow.Y = position.Y + (sourceMain.Width - sourceGlow.Width - BasicLevelTexture.GetLastPlacement.X) * Scale;
       
            //модули корабля и их boundRect (задел для комплексных врагов)
            for (int i = 0; i < 3; i++)
            {
                // Module i takes its rectangle from table entry TruckRectSmall1 + i, so these
                // three entries must stay consecutive.
                ship.Add(new ShipModule());
                // The chained assignment below gives both the module position and its box the
                // absolute Y position.Y + tableY*Scale. The table X is replaced further down.
                ship[i].boundRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckRectSmall1+i);
                ship[i].position.Y = //индекс BasicLvlTxtr.Humans.TruckBigSourceCircle = 199, 
                    //значит поочередно с 0 в перечислении Humans идут boundRect следующих BigSourceCircle
                ship[i].boundRect.Y = (int) (position.Y + ship[i].boundRect.Y*Scale);
                // Module sizes are scaled once here and never changed by UpdateBoundShip.
                ship[i].boundRect.Width = (int)(ship[i].boundRect.Width * Scale);
                ship[i].boundRect.Height = (int)(ship[i].boundRect.Height * Scale);
            }
            shipboundrectoffset[0] = 50*Scale;
            // Both the module position and its box X get position.X plus the offset; at Scale 0.8
            // the offsets are 40, 4 and -80 px.
            ship[0].position.X = ship[0].boundRect.X = (int) (position.X + shipboundrectoffset[0]);
            shipboundrectoffset[1] = 5*Scale;
            ship[1].position.X = ship[1].boundRect.X = (int)(position.X + shipboundrectoffset[1]);
            shipboundrectoffset[2] = -100 * Scale;
            ship[2].position.X = ship[2].boundRect.X = (int)(position.X + shipboundrectoffset[2]);
            //-------------------------------
            //bound rect сесодонного врага, когда все корабли еще рядом
            Width = (int) (400*Scale);
            // The overall box is 400 by 80 units and starts 215 units left of position; at Scale 1
            // it spans position.X-215 to position.X+185.
            Height = (int) (80*Scale);
            boundrectOffset.X = -215*Scale;
            boundRect = new Rectangle((int) (position.X + boundrectOffset.X),
                (int) position.Y, Width, Height);
            //-------------------------------
            posGlow += new Vector2(697,1)*Game1.Scaler1600;//пересчет положения для мерцания

            Health = 50;//здоровье  
            enemyScore = Game1.EnemyScore.s0;  //Количество очков

            //---------------

            fader1 = new Fader();
            // Alpha is then randomised through Helper.Rand(0.4f, 1).
            fader1.Start(0.0075f, true, 1000, 0, 0.4f, 1f);
            fader1.Alpha = 1;
            //случайное начальное значение
            fader1.Alpha = Utlities.Helper.Rand(0.4f, 1);

            // The Gold engine colour and this offset differ from the medium truck's values.
            enginesOffset = new Vector2(22,73)*Game1.Scaler1600;
            engineColor = Color.Gold;
        }

        public override void MapZombieMod()
        {
            // Three overlapping plays of one sound, at 0, 100 and 250 delay, come before the base
            // death logic.
            AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(250, "sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }

        public override void MapZombieEnd() //создание окрошки после смерти
        {
            Vector2 placementDebris;
            // A coin flip picks one of two debris pieces. Their placement is used unmirrored,
            // unlike the pieces below.
            if (Utlities.Helper.TrueOrFalse())
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris1);
                placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(3, Level.StaticEnemyManager,
                    position + placementDebris,
                    new Vector2(Utlities.Helper.Rand(25f, -25f), Utlities.Helper.Rand(55f, 75f)),
                    new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));
            }
            else
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris2);
                placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(4, Level.StaticEnemyManager,
                    position + placementDebris,
                    new Vector2(Utlities.Helper.Rand(15f, 30f), Utlities.Helper.Rand(10f, 25f)),
                    new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));
            }

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris3);
            placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;
            // Mirrors X across the body width: X = mainWidth*Scaler1600 - placementX.
            placementDebris.X = sourceMain.Width*Game1.Scaler1600 - placementDebris.X;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(5, Level.StaticEnemyManager,
                position + placementDebris,
                new Vector2(Utlities.Helper.Rand(40f, 70f), Utlities.Helper.Rand(60f, 80f)),
                new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckADebris1);
            placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;

            placementDebris.X = sourceMain.Width*Game1.Scaler1600 - placementDebris.X;
            // This piece is thrown hard to the left, with X velocity from the -330 to -300 range.
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckDebris(4, Level.StaticEnemyManager,
                position + placementDebris,
                new Vector2(Utlities.Helper.Rand(-330, -300), Utlities.Helper.Rand(10, -10)),
                new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckADebris2);
            placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;
            // Mirrors X across the trailer width, then offsets from the trailer: with trailer
            // width 250, Scaler1600 0.8 and placement X 30, X = 200 - 24 = 176 px right of
            // posPricep.X.
            placementDebris.X *= -1;
            placementDebris.X += sourcePricep.Width*Game1.Scaler1600;
            placementDebris += posPricep;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckDebris(5, Level.StaticEnemyManager,
                placementDebris,
                new Vector2(Utlities.Helper.Rand(20, -20), Utlities.Helper.Rand(-100f, -180f)),
                new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckADebris3);
            placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;
            placementDebris.X *= -1;
            placementDebris.X += sourcePricep.Width*Game1.Scaler1600;
            // Same trailer-relative placement as above, for the third trailer piece.
            placementDebris += posPricep;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckDebris(6, Level.StaticEnemyManager,
                placementDebris,
                new Vector2(Utlities.Helper.Rand(50f, 70f), Utlities.Helper.Rand(150f, 200f)),
                new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckADebris4);
            placementDebris = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;
            placementDebris.X *= -1;
            placementDebris.X += sourcePricep.Width*Game1.Scaler1600;
            placementDebris += posPricep;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckDebris(7, Level.StaticEnemyManager,
                placementDebris,
                new Vector2(Utlities.Helper.Rand(100, 150), Utlities.Helper.Rand(10, -10)),
                new Vector2(0, 0), 0, Utlities.Helper.Rand(0.3f, -0.3f), 1, speed*0.5f, 1f, 1));

            // The base call runs only after all seven debris pieces are queued.
            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed) // апдейт
        {
            //MapZombie-------------------
            MapZombieUpdate(dts);

            //Двигатели корабля-----------------
            if (startState)//накладываем только один эффект поскольку корабли в странной формации
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine,
                    position + enginesOffset, 50, engineColor);//создаем эффект двигателей
                // GetLastCreated must follow CreateEffect at once to fetch this effect.
                engines = Game1.effectManager.GetLastCreated();//получаем наш эффект
                // The engine is positioned right away, so it does not wait a frame at the spawn
                // point.
                engines.SetParticlesPosition(position + enginesOffset);//пересчет расположения эффект с учетом движения корабля
                engines.SetLayerDepth(1);
                fader1.Update(dts*1000);
                engines.SetParticleRotation(180);//поворачиваем в нужную сторону
                startState = false;
            }

            // Runs every frame, including the first, where the startState block has already
            // advanced fader1 once.
            fader1.Update(dts * 1000);
            if (engines != null)
                engines.SetParticlesPosition(position + enginesOffset);//пересчет расположения эффект с учетом движения корабля

            //----------------------
            offset = speed * dts;

            // Body, trailer and glow share one offset so their layout stays fixed.
            position += offset;
            posPricep += offset;
            posGlow += offset;

            // Must come after offset is set, because UpdateBoundShip moves the modules by that
            // field.
            UpdateBoundShip();
        }

        public override void Draw(SpriteBatch spriteBatch) //отрисовка
        {
            // The body and trailer are drawn flipped, and both are registered in flash slots 0 and
            // 1 for DrawFlash(2, 0.8f).
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, spriteEffect, 0);
            spriteBatch.Draw(texture, posPricep, sourcePricep, color, 0, origin, Scale, spriteEffect, 0);

            listOfDrawFlash[0].Init(texture, position, sourceMain,
                0, Scale, origin, spriteEffect);
            listOfDrawFlash[1].Init(texture, posPricep, sourcePricep,
                0, Scale, origin, spriteEffect);
            DrawFlash(2, 0.8f);

            // Slot 0 is then re-initialised with the unflipped body and drawn through DrawFlash(1,
            // 1).
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 1);
        }
        
        //обновление положения модулей
        private void UpdateBoundShip()
        {
            // The overall box is recomputed from position each frame, but modules are moved
            // incrementally by offset. Module positions must therefore be correct from
            // construction onward.
            boundRect.X = (int) (position.X + boundrectOffset.X);
            boundRect.Y = (int) (position.Y);
            for (int i = 0; i < ship.Count; i++)
            {
                // Module boxes copy the truncated module position, which is kept as float so
                // sub-pixel movement adds up.
                ship[i].position += offset;
                ship[i].boundRect.X = (int) (ship[i].position.X);
                ship[i].boundRect.Y = (int) (ship[i].position.Y);
            }
        }

        public override void Die() // смерть
        {
            // The death paths are identical: they end the engine effect with 100 and clear
            // IsAlive. The null check covers a death before the first Update.
            if (engines != null)
                engines.Die(100);
            IsAlive = false;
        }
        public override void DieLeft() //Смерть при выходе за левую границу
        {
            if (engines != null)
                engines.Die(100);
            IsAlive = false;
        }


        public override void DieByCrash()//смерть при столкновении с кораблем
        {
            if (engines != null)
                engines.Die(100);
            IsAlive = false;
        }

        public override void DamageCheck(int i) //Проверка здоровья
        {
            // The hit fader runs on every call. Only at zero or negative health does it start the
            // death sequence and switch off every module, so modules stop acting as separate
            // targets.
            ComplexEnemyHitFader();
            if (Health <= 0)
            {
                MapZombieMod();

                for (int j = 0; j < ship.Count; j++)
                    ship[j].isActive = false;
            }
        }
    }
}
