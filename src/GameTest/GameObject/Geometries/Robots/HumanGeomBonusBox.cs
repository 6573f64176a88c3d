/*
 * A destructible bonus crate whose type argument selects its sprite, the bonus it grants and the
 * colour of its explosion lights. Each update it may fall: after a short settling time it probes a
 * thin strip at its bottom edge against every other geometry in the enemy manager, and if nothing
 * is hit it moves down with growing speed. On level 101 it is made very tough for its first two
 * seconds. Destruction plays an explosion, a sound and three lights, and drawing shows the crate
 * only while it is undamaged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Player;
using GameTest.AudioPlayer;
using Game1 = GameTest.Game1;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomBonusBox : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;

        Rectangle btmChecker;
        float xSpeed = 0.01f * Game1.Scaler1600;
        bool check;
        bool faling;
        float timer2 = 0;

        float timer101;
        Color col1;
        public HumanGeomBonusBox(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            // typeNumber1 values 0 to 5 set the sprite, bonus and col1; other values leave them at
            // their defaults.
            switch (typeNumber1)
            {
                case 0:
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxGold);
                    bonustype = Game1.BonusType.ScoreEggGold;
                    col1 = new Color(207, 215, 45) * 0.75f;
                    break;
                case 1:
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxSilver);
                    bonustype = Game1.BonusType.ScoreEggMetal;
                    col1 = new Color(155, 155, 155);
                    break;
                case 2:
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxHealth);
                    bonustype = Game1.BonusType.HealthBonusSmall;
                    col1 = new Color(75, 155, 75);
                    break;
                case 3:
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxEnergy);
                    bonustype = Game1.BonusType.EnergyBonusSmall;
                    col1 = new Color(75, 75, 155);
                    break;
                case 4:
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxAmmo);
                    bonustype = Game1.BonusType.AmmoBonusSmall;
                    col1 = new Color(155, 75, 75);
                    break;
                case 5:
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BonusBoxSpecial);
                    bonustype = Game1.BonusType.SpecialSmall;
                    col1 = new Color(255, 153, 32);
                    break;
            }

            MainRect = sourceMain;
            // Zeroing the position keeps only the size, so BoundRectLeft is the scaled size placed
            // at the origin.
            MainRect.X = 0;
            MainRect.Y = 0;
            BoundRectLeft = Helper.FixRect1600(MainRect);
            // btmChecker is a probe under the box. Its X and Y are rewritten every update and its
            // width stops 20 pixels short of the bound width. Its height is zero, so Intersects
            // acts as a horizontal line test that hits only a rectangle whose top lies above the
            // line and whose bottom lies below it.
            btmChecker.X = 0;
            btmChecker.Y = BoundRectLeft.Height - 2;
            btmChecker.Width = BoundRectLeft.Width - 20;
            btmChecker.Height = (int)(0 * Game1.Scaler1600);

            fliped = true;
            midleRect = false;
            rightRect = false;
            hpLeft = 15f;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            RectsAdd();

            // Two seconds of extra toughness, used only on level 101.
            timer101 = 2000;
        }
        public override void Update(float miliseconds)
        {
            // On level 101 hit points are held at 30000 while the timer runs and drop to 30 once
            // it reaches zero; after the timer goes negative this block no longer runs.
            if (PlayerVariables.currentLvl == 101 && timer101 >= 0)
            {
                hpLeft = 30000;
                timer101 -= miliseconds;
                if (timer101 <= 0) hpLeft = 30;
            }

            timer2 += miliseconds;
            check = false;
            // The probe starts 20 pixels in from the left edge and, with its shortened width,
            // reaches the right edge along the box's bottom.
            btmChecker.X = (int)position.X + 20;
            btmChecker.Y = (int)position.Y + BoundRectLeft.Height;
            // Falling is checked only 500 ms after creation, and only when dontCheckBtm is false
            // and the left rect is active.
            if (!dontCheckBtm) if (timer2 > 500) if (leftRect)
                    {
                        for (int a = 0; a < Level.StaticEnemyManager.geometries.Count; a++)
                        {
                            if (Level.StaticEnemyManager.geometries[a] != this)
                                if (Level.StaticEnemyManager.geometries[a].BoundRectLeft.Intersects(btmChecker))
                                {
                                    // Landing on another geometry zeroes the fall speed, so a
                                    // later fall starts from rest rather than from the initial
                                    // 0.01 * Scaler1600.
                                    xSpeed = 0f;
                                    check = true;
                                    break;
                                }
                        }
                        // Frames of 20 ms or longer skip the fall step. Speed is in pixels per
                        // millisecond and grows by 0.0005 per millisecond: with Scaler1600 at 1, a
                        // 16 ms frame moves the box 0.16 pixels and raises the speed to 0.018.
                        if (check == false && miliseconds < 20)
                        {
                            position.Y += xSpeed * miliseconds;
                            faling = true;
                            xSpeed += 0.0005f * miliseconds;
                        }

                    }


            // The base update runs after the fall movement.
            base.Update(miliseconds);
        }


        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            // Effects are centred at a fixed offset into the box, scaled with the screen.
            slider = new Vector2(45, 23) * Game1.Scaler1600;
            RandomDamage.RandomExplosion2Robots(position + slider, Level.additionalSpeedVect * 1000, 1f, false, true, false, false);
            AudioManager.Play("sfx_explosion_generic_regular_1");

            timerLeft = 250f;
            // Each light is configured right after it is created, through GetLastCreated, so any
            // effect created between these calls would receive the settings instead. The first
            // light is bluish white on layer 254; the next two use col1 on layers 0 and 4.
            Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + slider, new Vector2(25f, 25f), new Color(180, 180, 255, 200), 0.17f, 0.3f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
            Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + slider, new Vector2(25f, 25f), col1 * 0.75f, 0.17f, 2.1f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(0);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
            Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + slider, new Vector2(15f, 15f), col1 * 0.8f, 0.17f, 1.4f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
        }


        public override void Draw(SpriteBatch spriteBatch)
        {
            // No debris sprite is set, so once damaged the box itself is no longer drawn.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }

            // The flash overlay always uses the intact sprite.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.5f);

            base.Draw(spriteBatch);
        }



    }
}
