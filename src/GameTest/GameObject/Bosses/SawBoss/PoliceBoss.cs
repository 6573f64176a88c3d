/*
 * Boss wrapper that builds one PoliceBossMain, registers it with the level's enemy manager, and
 * then drives it through the Boss override hooks. Update runs a penalty clock: after a calm
 * period, points are taken off at a fixed interval until the main part reports deathIn. The
 * drawing hooks call the main part's pieces in a set order and switch the sprite batch between
 * alpha and additive blending for the light passes. Command maps four codes to opening and closing
 * the wings and the cannon gate.
 */
using GameTest.GameObject.Bosses.SawBoss.Blocks;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.Core;

namespace GameTest.GameObject.Bosses.SawBoss
{
    class PoliceBoss : Boss
    {
        /// <summary>
        /// Accumulated time in dts units, used first for the calm wait and then for the deduction
        /// interval, with any overshoot carried over.
        /// </summary>
        float timer;
        /// <summary>
        /// жди отката
        /// </summary>
        float time = 120000;//ms
        /// <summary>
        /// вычитаем время
        /// </summary>
        float timeSubstract = 150;
        /// <summary>
        /// отнимется очков гейма
        /// </summary>
        int DeltaPoints = -10 * ((int)Game1.Difficulty + 1);
        /// <summary>
        /// True during the initial wait of time (120000, two minutes if dts is in milliseconds);
        /// once cleared it is never set back in this class.
        /// </summary>
        bool Calm = true;
         /// <summary>
        /// Голушка
        /// </summary>
        PoliceBossMain policeBossMain;
        /// <summary>
        /// Sets score spell points to 10000 times the difficulty's enum value plus one (20000 for
        /// value 1), creates the main part at (1800, 270) in reference space and adds it to the
        /// static enemy manager's list.
        /// </summary>
        public PoliceBoss()
            : base()
        {
            GameTest.GameObjectManager.ScoreSpellManager.SetPoints(10000 * ((int)Game1.Difficulty + 1));
                policeBossMain = new PoliceBossMain(Level.StaticBulletManager, new Vector2(1800, 270) * Game1.Scaler1600);
                Level.StaticEnemyManager.enemies.Add(policeBossMain);
        }
        /// <summary>
        /// тестик
        /// </summary>
        /// <param name="t"></param>
        public override void Test(int t)
        {
            // Test does nothing for any code.
            switch (t)
            {
                case 0:
                    break;
            }
        }
        public override void DrawLightMask254()
        {
            
        }
        /// <summary>
        /// Обновяем
        /// </summary>
        /// <param name="dts"></param>
        public override void Update(float dts)
        {
            timer += dts;
            // Waits until timer passes time, then leaves the calm phase, subtracting time instead
            // of zeroing so the overshoot counts toward the first interval.
            if (Calm)
            {
                if (timer > time)
                {
                    Calm = false;
                    timer -= time;
                }
            }
            else
            {
                // Penalties stop once the main part has deathIn set.
                if (!policeBossMain.deathIn)
                {
                    if (timer > timeSubstract)
                    {
                        // Calls PointsMinus with DeltaPoints, -10 times (enum value + 1), e.g. -30
                        // for value 2, for each timeSubstract (150) of accumulated time; at most
                        // one call happens per Update and the rest stays in timer.
                        ScoreSpellManager.PointsMinus(DeltaPoints);
                        timer -= timeSubstract;
                    }
                }
            }
            base.Update(dts);
        }
        public override void Draw2()
        {
            
            // Pieces gated on DrawAllFader.Alpha == 1 appear only while that fader is exactly at
            // full strength; ungated pieces draw at any Alpha.
            policeBossMain.DrawTrusters();
            policeBossMain.DrawElements(0, 770, 769);
            if (policeBossMain.DrawAllFader.Alpha == 1)
                policeBossMain.DeputyDraw0();
            if (policeBossMain.DrawAllFader.Alpha == 1)
                policeBossMain.MissileDraw0();

            policeBossMain.DrawElements(0, 766, 747);
            if (policeBossMain.DrawAllFader.Alpha == 1)
                policeBossMain.DrawGenerators();
            // Ends the current batch and reopens it additively for generator lights, then goes
            // back to alpha blending; the method ends with a deferred AlphaBlend batch left open.
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            if (policeBossMain.DrawAllFader.Alpha == 1)
                policeBossMain.DrawGeneratorsLights();
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            policeBossMain.DrawElements(0, 746, 732);
            policeBossMain.DrawDamages();
            if (policeBossMain.DrawAllFader.Alpha == 1)
                policeBossMain.DrawSmallCannons();
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive); 
            if (policeBossMain.DrawAllFader.Alpha == 1)
                policeBossMain.DrawLights();
            policeBossMain.DrawElementsHit(0,732,732);
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
        }
        public override void DrawShadow()
        {
            policeBossMain.DeputyDrawShadow();
            policeBossMain.MissileDrawShadow();
        }
        public override void Draw4()
        {
            policeBossMain.DeputyDraw1();
            policeBossMain.MissileDraw1();
            base.Draw5();
        }
        public override void DrawLights254()
        {
            base.DrawLights254();
        }
        public override void Draw3()
        {
            base.Draw3();
        }
        public override void Command(int c, float param)
        {
            switch (c)
            {
                case 0:
                    // Each code opens or closes the wings or the cannon gate with the argument
                    // 250; param is not used.
                    policeBossMain.OpenWings(250);
                    break;
                case 1:
                    policeBossMain.CloseWings(250);
                    break;
                case 2:
                    policeBossMain.OpenCannonGate(250);
                    break;
                case 3:
                    policeBossMain.CloseCannonGate(250);
                    break;
            }
        }
    }
}
