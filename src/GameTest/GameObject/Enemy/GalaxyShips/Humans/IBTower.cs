/*
 * Tower enemy built from four gear sprites and sixteen shock overlay sprites taken from the Humans
 * atlas entries. It opens, fires plasma bullets in one of several patterns, and after MapZombieEnd
 * turns into debris with a one-time burst of effects. Two faders drive it: faders[0] gates
 * shooting and the shock flicker, and faders[1] drives scale, rotation, brightness, collision and
 * the movement sounds. Shoot starts both faders and the IBshahta part, and Close fades them out.
 * Update advances state each frame, while Draw1, DrawShadowBoss and DrawShahta do all the drawing,
 * because the Draw override is empty.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Player;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class IBTower : Enemy
    {
        /// <summary>
        /// Three faders are created. Index 0 gates shooting and flicker, index 1 drives size,
        /// rotation, tint, collision and sounds, and index 2 is advanced in Update but not read in
        /// this class.
        /// </summary>
        public List<Interface.Fader> faders;

        /// <summary>
        /// Gear index 0 is the shadow drawn by DrawShadowBoss. Index 1 sets the hitbox size and is
        /// the point that bullets and effects come from. Indices 2 and 3 take the flicker
        /// brightness, and index 3 also carries the shock overlays.
        /// </summary>
        private List<ComplexEnemies.ShipGears> gears;
        /// <summary>
        /// Sixteen overlay pieces, grouped in fours, one group per z slot.
        /// </summary>
        private List<ComplexEnemies.ShipGears> shocks;

        private Bosses.IndustrialBossBlocks.Tower.IBshahta shahta;

        private Rectangle debris;
        private Rectangle shadowDebris;
        private Vector2 debrisP;
        private Vector2 shadowDebrisP;
        private Vector2 debrisO;
        private Vector2 shadowDebrisO;
        

        /// <summary>
        /// Scratch values for aiming in pattern 3 of ShootBullet.
        /// </summary>
        private float dx, dy, k;

        private Vector2 bulletSpeed;
        private float maxSpeed;

        /// <summary>
        /// Firing pattern taken from the constructor's setversion. Patterns 0 and 2 step through
        /// three shot directions, 1 fires a three-way spread, and 3 aims at Level.playerCopy.
        /// </summary>
        private int CannonType;
        /// <summary>
        /// Seconds into the current two-second cycle for patterns 0 to 2.
        /// </summary>
        private float timeshootpause;

        /// <summary>
        /// Selects which of three shots patterns 0 and 2 fire; it is advanced modulo 3 at the end
        /// of each cycle.
        /// </summary>
        private int count;
        private bool soundOnclose = true;

        /// <summary>
        /// One index into shocks per slot; any value of 16 or more, such as 99, draws nothing for
        /// that slot.
        /// </summary>
        private int[] z = new int[4];

        /// <summary>
        /// Variant taken from the constructor's counter. It raises the fader rates in Shoot, picks
        /// the debris sprites in MapZombieEnd and picks the debris wave settings in MapZombieMod.
        /// </summary>
        private int visualType;

        /// <summary>
        /// Offset added to position to place the IBshahta part.
        /// </summary>
        private Vector2 shahtaPos;

        /// <summary>
        /// Seconds since the last shot. Patterns 0 to 2 need more than 0.2 before firing again,
        /// pattern 3 more than 1.
        /// </summary>
        private float respawnTimer;

        private bool bullet = true;

        private bool soundOnOpen;

        /// <summary>
        /// Grey tint for gears[1] and the debris. Update sets its RGB from 55 at faders[1].Alpha 0
        /// up to 255 at Alpha 1.
        /// </summary>
        private Color dark;

        /// <summary>
        /// Set by MapZombieEnd; switches drawing to debris and stops collision, flicker and
        /// shooting.
        /// </summary>
        private bool destroyed;
        /// <summary>
        /// Makes MapZombieMod spawn its effects and call the base method only once.
        /// </summary>
        private bool detonated;

        /// <summary>
        /// setversion becomes CannonType and counter becomes visualType; the tower starts with 100
        /// health.
        /// </summary>
        public IBTower(BulletManager bulletManager, Vector2 setposition, byte setversion, int counter)
            : base(bulletManager, setposition, Vector2.Zero, 0, false)
        {
            mapZombieMaxTimer = 0.2f;

            visualType = counter;

            isGeometryCollisioned = false; 
            Scale = Game1.Scaler1600;
            dontDieAfterDeath = true;

            faders = new List<Interface.Fader>(10);
            for (int i = 0; i < 3; i++)
            {
                faders.Add(new Interface.Fader());
            }
            CannonType = setversion;
            gears = new List<ComplexEnemies.ShipGears>();
            texture = Level.bossTexture;
            int anchor = 364;
            // The four gears read Humans values 364 to 367 (i + anchor). Each piece's placement
            // and origin are read through GetLastPlacement and GetLastOrigin straight after its
            // GetHumans call. Placement is multiplied by Scale, while origin stays in texture
            // pixels because the draw calls scale around it.
            for (int i = 0; i < 4; i++)
            {
                gears.Add(new ComplexEnemies.ShipGears());
                gears[i].source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(i + anchor));
                Utlities.BasicLevelTexture.newSystem = true;
                gears[i].position = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;
                gears[i].color = Color.White;
            }
            anchor = 368;
            shocks = new List<ComplexEnemies.ShipGears>();
            // The shocks use the next sixteen values, 368 to 383; MapZombieEnd continues the
            // sequence from 384.
            for (int i = 0; i < 16; i++)
            {
                shocks.Add(new ComplexEnemies.ShipGears());
                shocks[i].source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(i + anchor));
                Utlities.BasicLevelTexture.newSystem = true;
                shocks[i].position = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                shocks[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;
                shocks[i].color = Color.White;
            }
            // The hitbox size comes from gears[1]'s source scaled by Scale. Its corner is set to
            // position here and again on every Update.
            Width = (int)(gears[1].source.Width * Scale);
            Height = (int)(gears[1].source.Height * Scale);
            boundRect = new Rectangle(0, 0, Width, Height);
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            Health = 100f;
            enemyScore = Game1.EnemyScore.s0;

            

            bulletSpeed = new Vector2(0f, 0f);
            maxSpeed = -300f * Game1.SCALE;

            // With every slot at 99, no shock piece is drawn until the flicker runs.
            z[0] = z[1] = z[2] = z[3] = 99;

            shahta = new Bosses.IndustrialBossBlocks.Tower.IBshahta(position + shahtaPos);
        }

        /// <summary>
        /// Each frame, in order: the movement sounds, MapZombieUpdate, the faders (advanced by
        /// EnemyManager.elapsedMiliseconds, while the timers below use dts), the hitbox position,
        /// collision, then shooting and flicker while not destroyed. After that come IBshahta and
        /// the dark tint.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Plays one of two movement sounds the first time faders[1] leaves zero; soundOnOpen
            // stays set after that.
            if (!soundOnOpen && faders[1].Alpha != 0)
            {
                if (Utlities.Helper.TrueOrFalse()) AudioPlayer.AudioManager.Play("sfx_env_robo_movement_2");
                else AudioPlayer.AudioManager.Play("sfx_env_robo_movement_3");
                soundOnOpen = true;
            }
            // The closing sound is armed when faders[1] reaches exactly 1 and plays once when it
            // next drops below 1. Because soundOnclose starts true, nothing plays before the first
            // full opening.
            if (faders[1].Alpha == 1) soundOnclose = false;
            if (faders[1].Alpha != 1 && !soundOnclose)
            {
                soundOnclose = true;
                if (Utlities.Helper.TrueOrFalse()) AudioPlayer.AudioManager.Play("sfx_env_robo_movement_2");
                else AudioPlayer.AudioManager.Play("sfx_env_robo_movement_3");
            }
            MapZombieUpdate(dts);
            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(EnemyManager.elapsedMiliseconds);
            }
           

            if (startState)
            {
                startState = false;
            }

            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            // Collision is on only while faders[1].Alpha is at least 0.75 and the tower is not
            // destroyed.
            if (faders[1].Alpha < 0.75f || destroyed) isCollisioned = false;
            else isCollisioned = true;
            // a1 widens the random range below, and a2 collects extra brightness for gears 2 and
            // 3.
            int a1 = 50;
            float a2 = 0f;
            if (!destroyed)
            {                
                if (faders[0].Alpha > 0)
                {
                    // Bullets fire only while faders[0] is exactly 1, but the flicker runs
                    // whenever it is above 0.
                    if (faders[0].Alpha == 1) ShooTUpdate(dts);
                    for (int i = 0; i < 4; i++)
                    {
                        // A slot re-rolls only when TrueOrFalse is true; otherwise it keeps last
                        // frame's pick. Slot i picks between 4i and 4i+55+50·alpha, cast to int.
                        // With alpha 1, slot 0 picks from 0 to 105: picks below 4 land in its own
                        // group and add 0.55 to a2, picks from 4 to 15 still draw a shock from
                        // another group, and higher picks draw nothing.
                        if (Utlities.Helper.TrueOrFalse())
                        {
                            z[i] = (int)Utlities.Helper.Rand(4 * i, 4 * i + 5 + a1 + a1* faders[0].Alpha);
                            if (z[i] < 4 * (i + 1))
                            {
                                a2 += 0.55f;
                            }
                        }
                    }                    
                }
                else
                {
                    // With faders[0] at zero, all shock overlays are hidden.
                    z[0] = 99;
                    z[1] = 99;
                    z[2] = 99;
                    z[3] = 99;
                }
                // Multiplier is a2 plus half of faders[0].Alpha; e.g. two hits at full fader give
                // 0.55·2 + 0.5 = 1.6. While destroyed these colours are left as they were.
                gears[2].color = Color.White * (a2 + faders[0].Alpha * 0.5f);
                gears[3].color = Color.White * (a2 + faders[0].Alpha * 0.5f);
            }

            // IBshahta updates every frame, destroyed or not.
            shahta.Update();

            dark.R = dark.G = dark.B = (byte)(55 + 200 * faders[1].Alpha);
        }

        /// <summary>
        /// Update never moves IBshahta; after construction, this is the only place that places it
        /// at position plus shahtaPos.
        /// </summary>
        public void ShataPos()
        {
            shahta.position = shahtaPos + position;
        }

        /// <summary>
        /// Loops from gear index 1 because gear 0 is the shadow, drawn separately by
        /// DrawShadowBoss. Once destroyed, the debris sprite is drawn in place of the gears. The
        /// hit flash is then set up from gears[1].
        /// </summary>
        public void Draw1(SpriteBatch spriteBatch)
        {
            if (!destroyed)
            {
                for (int i = 1; i < gears.Count; i++)
                {
                    switch (i)
                    {
                        case 3:
                            // gears[3] grows from half to full Scale as faders[1] goes from 0 to
                            // 1. The shock overlays are drawn right after it, so they sit on top.
                            spriteBatch.Draw(texture, gears[i].position + position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale * 0.5f + 0.5f * Scale * faders[1].Alpha, SpriteEffects.None, 0);
                            for (int a = 0; a < 4; a++)
                            {
                                if (z[a] < 16) spriteBatch.Draw(texture, shocks[z[a]].position + position, shocks[z[a]].source, shocks[z[a]].color, shocks[z[a]].rotation, shocks[z[a]].origin, Scale, SpriteEffects.None, 0);
                            }
                            break;
                        case 2:
                            // gears 1 and 2 grow from 0.7 to full Scale and turn from -1.5 radians
                            // to 0 as faders[1] rises. For example, Alpha 0.5 gives 0.85·Scale and
                            // -0.75 radians; the debris uses the same formula.
                            spriteBatch.Draw(texture, gears[i].position + position, gears[i].source, gears[i].color, -1.5f * (1 - faders[1].Alpha), gears[i].origin, Scale * 0.7f + 0.3f * Scale * faders[1].Alpha, SpriteEffects.None, 0);
                            break;
                        default:
                            // gears[1] ignores its own colour and uses the dark tint.
                            spriteBatch.Draw(texture, gears[i].position + position, gears[i].source, dark, -1.5f * (1 - faders[1].Alpha), gears[i].origin, Scale * 0.7f + 0.3f * Scale * faders[1].Alpha, SpriteEffects.None, 0);
                            break;
                    }                                        
                }
            }
            else spriteBatch.Draw(texture, debrisP + position + gears[1].position, debris, dark, -1.5f * (1 - faders[1].Alpha), debrisO, Scale * 0.7f + 0.3f * Scale * faders[1].Alpha, SpriteEffects.None, 0);
            listOfDrawFlash[0].Init(texture, position, gears[1].source, 0f, Scale, gears[1].origin, SpriteEffects.None);
            DrawFlash(1, 0.8f);
        }

        /// <summary>
        /// Draws gears[0] while alive, otherwise the shadow debris placed relative to the debris.
        /// Opacity follows faders[1] and scale goes from half to full, so the shadow is invisible
        /// while faders[1] is 0.
        /// </summary>
        public void DrawShadowBoss()
        {
            int ax = 0;
            if (!destroyed) Game1.spriteBatch.Draw(texture, gears[ax].position + position, gears[ax].source, Color.White * faders[1].Alpha, 0f, gears[ax].origin, Scale * 0.5f + 0.5f * Scale * faders[1].Alpha, SpriteEffects.None, 0);
            else Game1.spriteBatch.Draw(texture, shadowDebrisP + position + debrisP + gears[1].position, shadowDebris, Color.White * faders[1].Alpha, 0f, shadowDebrisO, Scale * 0.5f + 0.5f * Scale * faders[1].Alpha, SpriteEffects.None, 0);
        }

        public void DrawShahta()
        {
            shahta.Draw();
        }

        /// <summary>
        /// Switches to the destroyed state and reads the debris pieces by visualType: Humans 384 +
        /// 2·visualType for the debris and the next value for its shadow, e.g. visualType 1 uses
        /// 386 and 387. Both placements are moved up by 5 units scaled by Scaler1600.
        /// </summary>
        public override void MapZombieEnd()
        {
            destroyed = true;
            debris = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(384 + 2 * visualType));
            debrisP = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 - new Vector2(0, 5) * Game1.Scaler1600;
            debrisO = Utlities.BasicLevelTexture.GetLastOrigin;
            shadowDebris = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(385 + 2 * visualType));
            shadowDebrisP = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 - new Vector2(0, 5) * Game1.Scaler1600;
            shadowDebrisO = Utlities.BasicLevelTexture.GetLastOrigin;
        }

        /// <summary>
        /// On the first call only, spawns a set explosion, possibly smoke, a debris burst and, for
        /// visualType 0 to 2, two debris waves. It then calls the base method. Any other visualType
        /// gets no waves.
        /// </summary>
        public override void MapZombieMod()
        {
            if (!detonated)
            {
                GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.Shaht, position + gears[1].position, Vector2.Zero, 1f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
                // Two random picks: long smoke, otherwise medium smoke, otherwise no smoke.
                if (Utlities.Helper.TrueOrFalse())
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeLong, position + gears[1].position, 45f, new Color(125, 125, 125) * 0.9f);
                    // Settings go through GetLastCreated right after each Create call, so no other
                    // effect call should be placed between them.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                }
                else if (Utlities.Helper.TrueOrFalse())
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MediumSmokeMedium, position + gears[1].position, 45f, new Color(125, 125, 125) * 0.9f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                }
                Game1.effectManager.CreateDebrisNoResFix(15f, 0.9f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, position + gears[1].position, speed * 0.7f, Utlities.Helper.FixX(8) * Utlities.Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                // The three variants pass the same values except the two integer arguments before
                // 0.75. Within each pair, the first wave uses 80 and stop time 0.15, and the
                // second uses 55 and 0.25.
                switch (visualType)
                {
                    case 0:
                        Game1.effectManager.CreateDebrisWave(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionPartWaveSetup, position + gears[1].position, speed, 80f * Utlities.Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 30f * Utlities.Helper.Rand(0.8f, 1f), 15f, -90, -10, 0.75f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                        // Respawn comes after the variables are set.
                        Game1.effectManager.GetLastCreated().Respawn();
                        Game1.effectManager.CreateDebrisWave(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionPartWaveSetup, position + gears[1].position, speed, 55f * Utlities.Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 30f * Utlities.Helper.Rand(0.8f, 1f), 15f, -150, -10, 0.75f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.25f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                        Game1.effectManager.GetLastCreated().Respawn();
                        break;
                    case 1:
                        Game1.effectManager.CreateDebrisWave(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionPartWaveSetup, position + gears[1].position, speed, 80f * Utlities.Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 30f * Utlities.Helper.Rand(0.8f, 1f), 15f, -180, 0, 0.75f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                        Game1.effectManager.GetLastCreated().Respawn();
                        Game1.effectManager.CreateDebrisWave(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionPartWaveSetup, position + gears[1].position, speed, 55f * Utlities.Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 30f * Utlities.Helper.Rand(0.8f, 1f), 15f, -180, 0, 0.75f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.25f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                        Game1.effectManager.GetLastCreated().Respawn();
                        break;
                    case 2:
                        Game1.effectManager.CreateDebrisWave(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionPartWaveSetup, position + gears[1].position, speed, 80f * Utlities.Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 30f * Utlities.Helper.Rand(0.8f, 1f), 15f, -180, -100, 0.75f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.15f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                        Game1.effectManager.GetLastCreated().Respawn();
                        Game1.effectManager.CreateDebrisWave(ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosionPartWaveSetup, position + gears[1].position, speed, 55f * Utlities.Helper.Rand(0.8f, 1f), 0.17f, 0.23f, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 30f * Utlities.Helper.Rand(0.8f, 1f), 15f, -170, -70, 0.75f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.TimeBeforeStop, 0.25f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.SpeedStopKoef, 0.8f);
                        Game1.effectManager.GetLastCreated().SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.AccelKoef, 0.2f);
                        Game1.effectManager.GetLastCreated().Respawn();
                        break;
                }
                detonated = true;
                base.MapZombieMod();
            }
        }

        /// <summary>
        /// Starts both faders with rates raised by 0.000225 for each visualType step, e.g.
        /// visualType 2 gives 0.00295 and 0.00145. The offsets are time - 4000 and time - 2500, and
        /// the wait pauses are 1500 + additionalPause and additionalPause. IBshahta is closed with
        /// time and additionalPauseTower.
        /// </summary>
        public void Shoot(float time, float additionalPause = 3500f, float additionalPauseTower = 0f)
        {
            faders[0].Start(0.0025f + 0.000225f * visualType, false, time - 4000f);
            faders[0].waitPause = 1500f + additionalPause;
            shahta.Close(time, additionalPauseTower);
            faders[1].Start(0.001f + 0.000225f * visualType, false, time - 2500f);
            faders[1].waitPause = additionalPause;
        }

        /// <summary>
        /// Fades both faders out over 250 times a random 0.8 to 1.2. faders[0].waitTimer is set to
        /// 0 and faders[1].waitTimer to 1500, and IBshahta is closed at once.
        /// </summary>
        public void Close()
        {
            faders[0].FadeOut(250f * Utlities.Helper.Rand(0.8f, 1.2f));
            faders[0].waitTimer = 0f;
            faders[1].FadeOut(250f * Utlities.Helper.Rand(0.8f, 1.2f));
            faders[1].waitTimer = 1500f;
            shahta.CloseNow();
        }

        /// <summary>
        /// Spawns a light and enemy plasma bullets at the gears[1] point, with speeds multiplied by
        /// Game1.SCALE. Patterns 0 and 2 mirror each other's vertical values and fire one bullet
        /// chosen by count. Pattern 1 fires three bullets at +200, -200 and 0 vertical speed, each
        /// with a second vector opposite in sign to its vertical speed.
        /// </summary>
        void ShootBullet()
        {
            bullet = true;
            Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.SoftLight, position + gears[1].position, 15f, new Color(45, 235, 255) * 0.9f, 0.03f, 0.5f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            switch (CannonType)
            {
                case 0:
                    if (count == 0) Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, new Vector2(-250f * Game1.SCALE, 0f), Vector2.Zero, Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    else if (count == 1) Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, new Vector2(-250f * Game1.SCALE, 150f * Game1.SCALE), new Vector2(0f, -70 * Game1.SCALE), Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    else if (count == 2) Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, new Vector2(-250f * Game1.SCALE, 250f * Game1.SCALE), new Vector2(0f, -125 * Game1.SCALE), Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    break;
                case 1:
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, new Vector2(-250f * Game1.SCALE, 200f * Game1.SCALE), new Vector2(0f, -100 * Game1.SCALE), Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, new Vector2(-250f * Game1.SCALE, -200f * Game1.SCALE), new Vector2(0f, 100 * Game1.SCALE), Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, new Vector2(-250f * Game1.SCALE, 0f), new Vector2(0f, 0f * Game1.SCALE), Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    break;
                case 2:
                    if (count == 0) Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, new Vector2(-250f * Game1.SCALE, 0f), Vector2.Zero, Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    else if (count == 1) Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, new Vector2(-250f * Game1.SCALE, -150f * Game1.SCALE), new Vector2(0f, 70f * Game1.SCALE), Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    else if (count == 2) Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, new Vector2(-250f * Game1.SCALE, -250f * Game1.SCALE), new Vector2(0f, 125f * Game1.SCALE), Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    break;
                case 3:
                    // dx and dy point from the player to the tower point, so atan2 gives that
                    // direction, and the negative maxSpeed turns the bullet back toward the
                    // player. For example, a player straight to the left gives k = 0 and a speed
                    // of (-300·SCALE, 0).
                    dx = (position.X + gears[1].position.X) - Level.playerCopy.position.X;
                    dy = (position.Y + gears[1].position.Y) - Level.playerCopy.position.Y;
                    k = (float)Math.Atan2(dy, dx);
                    bulletSpeed.X = maxSpeed * (float)Math.Cos(k);
                    bulletSpeed.Y = maxSpeed * (float)Math.Sin(k);
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, bulletSpeed, Vector2.Zero, Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    break;
                default:
                    // Only pattern 3 changes bulletSpeed, so here it keeps the zero set by the
                    // constructor.
                    Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet, position + gears[1].position, bulletSpeed, new Vector2(-75f, Utlities.Helper.Rand(-10f, 10f)) * Game1.Scaler1600, Game1.Ownership.Enemy, 60f, 25f, 1, new Color(80, 220, 255), 0f);
                    break;
            }
        }

        /// <summary>
        /// Called only while faders[0] is 1, and both timers add dts. Patterns 0 and 2 fire between
        /// 1 and 2 seconds into each cycle, then advance count at 2. Pattern 1 fires during the
        /// first second and waits until 2. respawnTimer keeps growing outside the window, so the
        /// first frame inside it fires at once. At 1/60 s frames that gives roughly five shots per
        /// window. Pattern 3 simply fires once per second.
        /// </summary>
        void ShooTUpdate(float dts)
        {
            respawnTimer += dts;
            timeshootpause += dts;
            switch (CannonType)
            {
                case 0:
                    if (timeshootpause > 1f && timeshootpause < 2f)
                    {
                        if (respawnTimer > 0.2f)
                        {
                            ShootBullet();
                            respawnTimer = 0f;
                        }
                    }
                    else if (timeshootpause > 2f)
                    {
                        timeshootpause = 0f;
                        count = (count + 1) % 3;
                    }
                    break;
                case 1:
                    if (timeshootpause < 1f)
                    {
                        if (respawnTimer > 0.2f)
                        {
                            ShootBullet();
                            respawnTimer = 0f;
                        }
                    }
                    else if (timeshootpause > 2f)
                    {
                        timeshootpause = 0f;
                    }
                    break;
                case 2:
                    if (timeshootpause > 1f && timeshootpause < 2f)
                    {
                        if (respawnTimer > 0.2f)
                        {
                            ShootBullet();
                            respawnTimer = 0f;
                        }
                    }
                    else if (timeshootpause > 2f)
                    {
                        timeshootpause = 0f;
                        count = (count + 1) % 3;
                    }
                    break;
                case 3:
                    if (respawnTimer > 1f)
                    {
                        ShootBullet();
                        respawnTimer = 0f;
                    }
                    break;
            }
        }

        /// <summary>
        /// Empty; drawing goes through Draw1, DrawShadowBoss and DrawShahta.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch){}

        /// <summary>
        /// All three death overrides only clear IsAlive, while the effects and debris come from
        /// MapZombieMod and MapZombieEnd.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
        }

        public override void DieByCrash()
        {
            IsAlive = false;
        }

        public override void DieLeft()
        {
            IsAlive = false;
        }

    }
}
