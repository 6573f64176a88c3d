/*
 * Runs a destructible launch structure that holds a big rocket and a separate head geometry, and
 * plays a timed launch sequence driven by ten indexed faders. The constructor builds fifteen
 * sprite parts from consecutive texture entries, adds the rocket to the enemy list and gives the
 * left part 150000 health. The first Update spawns the head. When the structure has lost more than
 * 100 health or the head is destroyed, StartLaunch schedules the faders that slide the shutters,
 * ignite the rocket, light the head and raise the launch smoke. When the smoke fader reaches 1 the
 * health drops to 50, and ExplodeLeft also destroys the head if it still has health.
 */
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using System.Collections.Generic;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomChick : DestructableGeom
    {

        Texture2D texture;
        float Scale;

        /// <summary>
        /// Fifteen sprite parts, indexed by their offset from the first texture entry; Draw gives
        /// each index its own animation.
        /// </summary>
        List<ShipGears> gears;
        /// <summary>
        /// Faders are used by index: 1 and 2 blink parts 12 and 13, 3 slides and fades the
        /// shutters, 4 ignites the rocket, 5 lights the head and part 14, 6 powers the smoke, 7
        /// turns gears 0 and 1, 8 speeds up fader 7, and 9 fades out parts 10 to 13.
        /// </summary>
        List<Fader> faders;

        HumanBigRocket rocket;
        /// <summary>
        /// The head geometry is created on the first Update and added to the level's geometry list;
        /// StartLaunch and ExplodeLeft both act on it.
        /// </summary>
        HumanGeomChickTop golova;
        Vector2 rocketPos;
        Vector2 rocketSpeed;

        SpriteEffects spriteEffects = SpriteEffects.None;

        /// <summary>
        /// Defers creating the head until the first Update.
        /// </summary>
        bool first = true;
        bool launch;
        BaseEf smokeLeft, smokeRight;

        /// <summary>
        /// Counts milliseconds after the smoke fader stops; at 2500 ms both smoke effects are
        /// stopped and released.
        /// </summary>
        float nullertimer;

        Vector2 smokeLeftPos = new Vector2(78, 80) * Game1.Scaler1600, smokeRightPos = new Vector2(120, 80) * Game1.Scaler1600;
        /// <summary>
        /// Shutter offset: parts 4 to 6 are drawn this vector times fader 3's Alpha higher, so they
        /// slide down 22 scaled units as that fader goes from 1 to 0.
        /// </summary>
        Vector2 galuziPos = new Vector2(0, 22) * Game1.Scaler1600;

        float timerLAunch = 1000;

        /// <summary>
        /// Ensures StartLaunch runs only once.
        /// </summary>
        bool launchAll;

        /// <summary>
        /// Ensures the drop of health to 50 happens only once.
        /// </summary>
        bool exploded;

        Fader galuziFader;

        public HumanGeomChick(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            //current geometry gears
            gears = new List<ShipGears>();
            // Builds k − p + 1 = 15 parts from consecutive Humans entries starting at p, reading
            // each part's placement, origin and rotation right after its own GetHumans call.
            int p = 579, k = 593;
            for (int i = 0; i < k - p + 1; i++)
            {
                gears.Add(new ShipGears());
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)i + p);
                gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
            }

            //left gear
            gears[0].origin.X = 34;
            gears[0].origin.Y = 17;
            // Gears 0 and 1 get hand-set origins because Draw rotates them; adding the scaled
            // origin keeps each unrotated sprite at its placement, for example origin (34, 17) at
            // scale 1 moves the draw point by (34, 17).
            gears[0].position += gears[0].origin * Game1.Scaler1600;

            //mid gear
            gears[1].origin.X = 7;
            gears[1].origin.Y = 18;
            gears[1].position += gears[1].origin * Game1.Scaler1600;

            faders = new List<Fader>();
            for (int i = 0; i < 10; i++)
            {
                faders.Add(new Fader());
            }

            // This sprite and offset replace the whole structure once the left part is damaged.
            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ChickDebris);
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;

            // Faders 1 and 2 run from construction, so the blinking lamp parts animate before any
            // launch starts.
            faders[1].Start(0.001f, true);
            faders[2].Start(0.05f, true, 25f, 0f, 0.5f, 1f);

            // Shutters start fully raised and opaque; StartLaunch fades this value to 0 over 1500
            // ms.
            faders[3].Alpha = 1;

            rocketPos = new Vector2(99, 40) * Game1.Scaler1600;
            // The rocket is a separate enemy; its mPos is set from this object's position after
            // RectsAdd, and its X is re-synced on every Update.
            rocket = new HumanBigRocket(rocketPos, Vector2.Zero, 0);
            Level.StaticEnemyManager.enemies.Add(rocket);

            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ChickMain));
            // The hit box starts 50 scaled units in from the left, is shortened by the same
            // amount, and is pinned to Y 0.
            BoundRectLeft.X = (int)(50 * Game1.Scaler1600);
            BoundRectLeft.Y = 0;
            BoundRectLeft.Width -= (int)(50 * Game1.Scaler1600);
            fliped = true;

            midleRect = false;
            rightRect = false;

            // Any loss of more than 100 health (below 149900) makes Update start the launch, and
            // the health is later cut to 50.
            hpLeft = 150000;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            // Fader 7 turns gears 0 and 1 slowly from the start; Update recalculates its speed
            // every frame from fader 8.
            faders[7].Start(0.001f, true, 0, 1500);

            RectsAdd();

            rocket.mPos = rocketPos + position;

        }

        public override void Update(float miliseconds)
        {
            if (first)
            {
                // The returned rectangle is discarded; the call only sets the placement read on
                // the next line.
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ChickHead);
                golova = new HumanGeomChickTop(position + BasicLevelTexture.GetLastPlacement * Scale, speed, 0, 0, 0);
                Level.StaticEnemyManager.geometries.Add(golova);
                first = false;
            }

            // Fader 4 is given a waitPause of 1600 in StartLaunch; the first frame its Alpha is
            // above 0, the rocket ignites once.
            if (faders[4].Alpha > 0f && !launch)
            {
                launch = true;
                rocket.Ignite();
            }

            // When fader 6 first rises above 0, two smoke plumes are created, the left one rotated
            // 180, both pushed by the level's additional speed, and a gold score egg is dropped at
            // half of part 7's width.
            if (faders[6].Alpha > 0f && smokeLeft == null)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RocketLaunchSmoke, position + smokeLeftPos, 65f, new Color(200, 200, 200));
                smokeLeft = Game1.effectManager.GetLastCreated();
                smokeLeft.SetLayerDepth(0);
                smokeLeft.SetRotationEffect(180);
                smokeLeft.GiveImpulse(Level.additionalSpeedVect * 1000f);
                Game1.effectManager.CreateEffect(EffectManager.Effects.RocketLaunchSmoke, position + smokeRightPos, 65f, new Color(200, 200, 200));
                smokeRight = Game1.effectManager.GetLastCreated();
                smokeRight.SetLayerDepth(0);
                smokeRight.GiveImpulse(Level.additionalSpeedVect * 1000f);

                BonusManager.AddBonus(Game1.BonusType.ScoreEggGold, position + new Vector2(gears[7].source.Width / 2, 0), new Vector2(0, 135) * Game1.Scaler1600, true, true);
            }

            // While the smoke exists it follows the structure, and its power tracks fader 6.
            if (smokeLeft != null)
            {
                smokeLeft.SetParticlesPosition(position + smokeLeftPos);
                smokeLeft.SetPower(faders[6].Alpha);
                smokeRight.SetParticlesPosition(position + smokeRightPos);
                smokeRight.SetPower(faders[6].Alpha);
                // After fader 6 is no longer active, 2500 ms are counted before both plumes are
                // stopped and released.
                if (!faders[6].IsActive())
                {
                    nullertimer += miliseconds;
                    if (nullertimer >= 2500)
                    {
                        smokeLeft.StopActivity();
                        smokeRight.StopActivity();
                        smokeLeft = null;
                        smokeRight = null;
                    }
                }
            }

            // Gear turning speed ramps from 0.001 to 0.011 as fader 8 goes from 0 to 1; at Alpha
            // 0.5 it is 0.006.
            faders[7].fadeSpeed = faders[7].dieFadeSpeed = 0.001f + 0.01f * faders[8].Alpha;

            // Only X is copied, so the rocket keeps its own vertical position.
            rocket.mPos.X = position.X + rocketPos.X;

            golova.lightAlpha = faders[5].Alpha;

            // When the smoke reaches full power, health is cut once to 50, far below the 150000
            // starting value.
            if (faders[6].Alpha == 1 && !exploded)
            {
                exploded = true;
                hpLeft = 50;
            }
            // Either trigger starts the launch; a single hit that leaves 149850 health is enough,
            // and so is the head reaching zero health.
            if ((hpLeft < 149900 || golova.hpLeft <= 0) && !launchAll)
            {
                launchAll = true;
                StartLaunch();
            }

            // The base update runs after the checks above, and every fader advances afterward, so
            // fader changes are seen by the next frame's checks.
            base.Update(miliseconds);

            for (int j = 0; j < faders.Count; j++)
                faders[j].Update(miliseconds);
        }
        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            // If the head is still alive, its health is forced below zero and its whole bound
            // rectangle is hit once so that it is destroyed together with this part.
            if (golova.hpLeft > 0)
            {
                golova.hpLeft = -10;
                golova.GeometrySimpleIntersect(golova.BoundRectLeft, 1f, Game1.DamageType.Kinetic, EffectManager.Effects.none, null);
            }

            fliped = false;
            // slider places the hard light relative to the structure's position.
            slider = new Vector2(32, 26) * Game1.Scaler1600;
            chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanChickChain,
                    position, speed * 1000 + Level.additionalSpeedVect * 1000f);
            // timerLeft is set to 550 here, compared with 350 on the wagon boss.
            timerLeft = 550;
            Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, position + slider, new Vector2(25, 25), new Color(180, 180, 255, 200), 0.17f, 0.3f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000f);
            efOffset.Add(new Vector2(37, 25) * Game1.Scaler1600);

        }

        /// <summary>
        /// Schedules the launch through fader pauses: the shutters fade over 1500 ms, and the
        /// waitPause values are 1350 for the smoke, 1600 for ignition, 2450 for the head light and
        /// 2700 for fading parts 10 to 13, while fader 8 slowly speeds up the gears.
        /// </summary>
        private void StartLaunch()
        {

            faders[3].FadeOut(1500);

            faders[4].Start(0.1f);
            faders[4].waitPause = 1600;

            faders[5].Start(0.0015f, false, 150, 0, 0, 1f, 0.00075f);
            faders[5].waitPause = 2450;

            faders[6].Start(0.002f, false, 2500, 0, 0, 1f, 0.001f);
            faders[6].waitPause = 1350;

            // Fader 7's Alpha is saved and restored around StopOut so gears 0 and 1 keep their
            // current angle instead of jumping when the fader restarts.
            float oldAlpha = faders[7].Alpha;
            faders[7].StopOut();
            faders[7].Alpha = oldAlpha;
            faders[7].Start(0.01f, true, 0f);

            faders[8].Start(0.0005f, false, 0f);

            // This is set from fader 8 just as it starts; Update then overwrites it every frame
            // with 0.001 + 0.01 × fader 8.
            faders[7].fadeSpeed = faders[7].dieFadeSpeed = 0.01f * faders[8].Alpha;

            faders[9].Start(0.001f);
            faders[9].waitPause = 2700;

            golova.StartRotate();

        }

        /// <summary>
        /// While intact, each part is drawn with its own animation by index; once damaged, only the
        /// debris sprite is drawn, and the flash is then set up from gears 0, 1 and 7.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                for (int i = 0; i < gears.Count; i++)
                {
                    if (gears[i].isDrawable)
                    {
                        switch (i)
                        {
                            case (0):
                                {
                                    // Gears 0 and 1 turn in opposite directions: from −0.2 to 0.5
                                    // rad and from 0.2 to −0.5 rad as fader 7 goes from 0 to 1.
                                    spriteBatch.Draw(texture, gears[i].position + position, gears[i].source, gears[i].color, -0.2f + 0.7f * faders[7].Alpha, gears[i].origin, Scale, SpriteEffects.None, 0f);
                                    break;
                                }
                            case (1):
                                {
                                    spriteBatch.Draw(texture, gears[i].position + position, gears[i].source, gears[i].color, 0.2f - 0.7f * faders[7].Alpha, gears[i].origin, Scale, SpriteEffects.None, 0f);
                                    break;
                                }
                            // Parts 2 and 3 are not drawn in this switch, and part 7 falls to the
                            // default case.
                            case (2):
                            case (3):
                                {
                                    break;
                                }
                            case (4):
                            case (5):
                            case (6):
                                {
                                    spriteBatch.Draw(texture, gears[i].position + position
                                        - galuziPos * faders[3].Alpha,
                                        gears[i].source, gears[i].color,
                                        gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0f);
                                    break;
                                }
                            // Parts 8 and 9 fade out together with the shutters through fader 3.
                            case (8):
                            case (9):
                                {
                                    spriteBatch.Draw(texture, gears[i].position + position, gears[i].source,
                                        gears[i].color * faders[3].Alpha,
                                        gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0f);
                                    break;
                                }
                            // These parts fade out as fader 9 rises near the end of the launch.
                            case (10):
                            case (11):
                                {
                                    spriteBatch.Draw(texture, gears[i].position + position, gears[i].source,
                                        gears[i].color * (1 - faders[9].Alpha),
                                        gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0f);
                                    break;
                                }
                            case (12):
                            case (13):
                                {
                                    // The lamps blink: while fader 1 is above 0.65 they use fader
                                    // 2's opacity, otherwise a dim 0.25, and both cases are scaled
                                    // down by fader 9.
                                    if (faders[1].Alpha > 0.65f)
                                        spriteBatch.Draw(texture, gears[i].position + position, gears[i].source,
                                        gears[i].color * (faders[2].Alpha * (1 - faders[9].Alpha)),
                                        gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0f);
                                    else
                                        spriteBatch.Draw(texture, gears[i].position + position, gears[i].source,
                                        gears[i].color * (0.25f * (1 - faders[9].Alpha)),
                                        gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0f);
                                    break;
                                }
                            case (14):
                                {
                                    // Drawn twice, at full and at 0.65 of fader 5's Alpha, so the
                                    // part brightens as the head light comes on.
                                    spriteBatch.Draw(texture, gears[i].position + position, gears[i].source,
                                        gears[i].color * (faders[5].Alpha),
                                        gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(texture, gears[i].position + position, gears[i].source,
                                        gears[i].color * (faders[5].Alpha * 0.65f),
                                        gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0f);
                                    break;
                                }
                            default:
                                {
                                    spriteBatch.Draw(texture, gears[i].position + position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffects, 0f);
                                    break;
                                }
                        }
                    }
                }

            }
            else
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0);


            // The flash rotation for gears 0 and 1 uses the same formula as their drawn rotation,
            // so the flash lines up with the turning gears.
            listOfDrawFlash[0].Init(texture, gears[0].position + position, gears[0].source, -0.2f + 0.7f * faders[7].Alpha, Scale, gears[0].origin, SpriteEffects.None);
            listOfDrawFlash[1].Init(texture, gears[1].position + position, gears[1].source, 0.2f - 0.7f * faders[7].Alpha, Scale, gears[1].origin, SpriteEffects.None);
            listOfDrawFlash[2].Init(texture, gears[7].position + position, gears[7].source, 0f, Scale, gears[7].origin, SpriteEffects.None);

            DrawFlash(3, 1);
            base.Draw(spriteBatch);
        }
    }
}
