/*
 * Draws and runs a horizontally flipped generator turret built from nine sprite pieces, whose
 * animated glow periodically drains energy or ammo from the player. A repeating timing fader
 * switches the work cycle on and off. While it is on, fifteen faders drive the piece animations,
 * the size of the drain area and the power of two aura effects created on the first update. After
 * ZombieMod is called the turret stops and explodes, and 0.3 seconds later Update replaces the
 * body with a debris sprite that is then drawn alone. Every piece moves by the same per-frame
 * offset so the pieces stay aligned.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.ComplexEnemies;


namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotActiveGeneratorFlip:RobotBaseCannon
    {       
        /// <summary>
        /// Nine sprite pieces. Index 3 is the body, which positions, bounds and the drain area are
        /// based on; Draw chooses how each index is drawn.
        /// </summary>
        List<ShipGears> gears;
        Vector2 posRect;
        Fader shootFader;
        Rectangle fon;
        Vector2 fonPos;
        float fonScale;
        /// <summary>
        /// Animation faders, updated in milliseconds. Faders 0 to 11 animate pieces, 12 scales gear
        /// 0's spin, 13 sets overall brightness, and 14 sets the drain-area size and aura power.
        /// </summary>
        List<Fader> faders = new List<Fader>();
        /// <summary>
        /// True for type 0, where the drain takes energy; any other type drains ammo.
        /// </summary>
        bool isEnergy;
        bool isSuck;
        Rectangle hitRect;
        float rotationSpeed1;
        float rotationSpeed2;
        float rotationSpeed3;
        /// <summary>
        /// Guards Start and Stop so faders are restarted or faded out only when the state changes,
        /// not every frame.
        /// </summary>
        bool working = false;
        ParticleSystem.ParticleSys.BaseEf light1;
        ParticleSystem.ParticleSys.BaseEf light2;
        Vector2 effPos;
        Color tempColor;
        Color colorFon;
        /// <summary>
        /// ZombieMod sets TurnIntoZombie, and Update counts zombietimer up to 0.3 seconds.
        /// DrawZombie then switches drawing and the drain logic to the debris state.
        /// </summary>
        bool TurnIntoZombie;
        float zombietimer;
        bool DrawZombie;
        Vector2 slider;

        public RobotActiveGeneratorFlip(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition, byte type, int WaitBeforeStartMiliseconds = 1000, int WorkMiliseconds = 6000, int WaitBeforeNextMiliseconds = 6000)
            : base( bulletManager, setposition, setspeed, 0, false)
        {
            spriteEffect = SpriteEffects.FlipHorizontally;
            tempRect = new Rectangle(00, 0, 600, 600);
            texture = Level.levelShips;
            if (type == 0) isEnergy = true; else isEnergy = false;
            
            // Scales sprites to the window width relative to a 1600-pixel layout, then reduces by
            // 0.8: at 1200 wide, a base scale of 1 becomes 0.6.
            Scale = Scale * Game1.windowWidth / 1600 * 0.8f;
            for(int i=0;i<15;i++)
            {
                faders.Add(new Fader());
            }
            gears=new List<ShipGears>();
            // Called only for its side effect, which makes GetLastPlacement return the generator
            // offset that the fixed-position shift below subtracts.
            GameTest.Utlities.BasicLevelTexture.GetRobots(GameTest.Utlities.BasicLevelTexture.Robots.CannonGeneratorOffset);
            drawLevel=3;
            // Fixed turrets are moved left by that offset and drawn on a lower level. In Update
            // they do not take the level's additional scroll offset.
            if(fixposition)
            {
                position.X = position.X - GameTest.Utlities.BasicLevelTexture.GetLastPlacement.X * Scale;
                drawLevel = 2;
                geom = false;
            }
            // Pieces come from consecutive robot sprite ids starting at 228. Flip flags are set
            // before each lookup so the returned placement, origin and rotation match the flipped
            // drawing. Body index 3 skips the extra flags and is afterwards placed at position
            // itself.
            int l=228;
            for(int i=0;i<9;i++)
            {                
                GameTest.Utlities.BasicLevelTexture.FlipY = true;
                gears.Add(new ShipGears());                                
                gears[i].source = GameTest.Utlities.BasicLevelTexture.GetRobots((GameTest.Utlities.BasicLevelTexture.Robots)(i+l));
                if(i!=3)
                {
                    GameTest.Utlities.BasicLevelTexture.FlipYOrigin = true;
                    GameTest.Utlities.BasicLevelTexture.FlipY = true;
                    GameTest.Utlities.BasicLevelTexture.newSystem = true;
                }                
                gears[i].position = position + GameTest.Utlities.BasicLevelTexture.GetLastPlacement*Scale;
                if (i != 3) GameTest.Utlities.BasicLevelTexture.FlipYOrigin = true;                   
                gears[i].origin = GameTest.Utlities.BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = GameTest.Utlities.BasicLevelTexture.GetLastRotation;
            }
            gears[3].position = position;
            // Type 0 gives a blue palette and glow, type 1 a red one; any other value leaves these
            // colours and the glow sprite unset here.
            switch (type)
            {
                case 0:
                    gears[0].color = new Color(98, 188, 255);
                    gears[1].color = new Color(90, 180, 255);
                    gears[2].color = new Color(255, 255, 255);
                    gears[7].color = gears[6].color = gears[5].color = gears[4].color = new Color(255, 255, 255);
                    colorFon = new Color(14,58,102);
                    gears[8].source = GameTest.Utlities.BasicLevelTexture.GetRobots(GameTest.Utlities.BasicLevelTexture.Robots.CannonGeneratorGlowBlue);
                    break;
                case 1:
                    gears[0].color = new Color(220, 80, 113);
                    gears[1].color = new Color(220, 80, 113);
                    gears[2].color = new Color(255, 255, 255);
                    gears[7].color = gears[6].color = gears[5].color = gears[4].color = new Color(255, 255, 255);
                    colorFon = new Color(103, 14, 24);
                    gears[8].source = GameTest.Utlities.BasicLevelTexture.GetRobots(GameTest.Utlities.BasicLevelTexture.Robots.CannonGeneratorGlowRed);
                    break;
            }
            fonPos = new Vector2(5, 5) * Scale;
            fonScale = 1.3f * Scale;
            fon = new Rectangle(479, 49, 58, 56);
            // Bounds start from the body's unscaled source size and are then scaled. Their X and Y
            // are copied from posRect on each Update.
            boundRect = gears[3].source;
            posRect.X = gears[3].position.X;
            posRect.Y = gears[3].position.Y;
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)(boundRect.Height * Scale);       
            isTurnZombie = true;
            isGeometryCollisioned = false;
            Health = 100;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;
            shootFader = new Fader();
            // The fader's timings come from WorkMiliseconds and WaitBeforeNextMiliseconds, and its
            // initial wait from WaitBeforeStartMiliseconds. Update treats an Alpha of exactly 1 as
            // working.
            shootFader.Start(0.1f, true, WorkMiliseconds, WaitBeforeNextMiliseconds);
            shootFader.waitPause = WaitBeforeStartMiliseconds;
            effPos.X = gears[3].source.Width / 2 * Scale;
            effPos.Y = gears[3].source.Height / 2 * Scale;
            // Raises gear 2 by 31 units of the 1600-wide layout, after the loop has computed its
            // placement.
            gears[2].position.Y -= 31 * Game1.Scaler1600;
            // Full-size drain area, before Update scales it by faders[14].
            tempRect = GameTest.Utlities.Helper.FixRect1600(new Rectangle(0, 0, 475,475));
        }

        SpriteEffects spriteEffect;
        Rectangle tempRect;
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {            
            base.Update(dts, playerPosition, playerSpeed);
            // The switch to debris is delayed so the explosion from ZombieMod shows first. The
            // body moves to the debris placement and position follows it, and clearing light1 ends
            // the drain logic below.
            if (TurnIntoZombie)
            {
                zombietimer +=dts;
                if(zombietimer>0.3f)
                {
                    gears[3].source=GameTest.Utlities.BasicLevelTexture.GetRobots(GameTest.Utlities.BasicLevelTexture.Robots.CannonGeneratorDebris);
                    GameTest.Utlities.BasicLevelTexture.FlipY = true;
                    GameTest.Utlities.BasicLevelTexture.newSystem = true;
                    gears[3].position=position + GameTest.Utlities.BasicLevelTexture.GetLastPlacement*Scale;
                    position = gears[3].position;
                    TurnIntoZombie=false;                    
                    DrawZombie=true;
                    efOffset.Add(new Vector2(15,25)*Scale);
                    CreateEf(true);
                    light1=null;
                    light2 = null;
                }
            }
            // The drain area is centred on the body's centre, measured with Scaler1600, and grows
            // with faders[14]. With tempRect 400 wide and an alpha of 0.5, the area is 200 wide
            // and starts 100 to the left of that centre.
            if(!DrawZombie)
            {
            //hitrect            
            hitRect.X =(int)(gears[3].position.X - tempRect.Width/2*faders[14].Alpha+gears[3].source.Width*Game1.Scaler1600/2);
            hitRect.Y = (int)(gears[3].position.Y - tempRect.Height/2*faders[14].Alpha + gears[3].source.Height * Game1.Scaler1600 / 2);
            hitRect.Width = (int)(tempRect.Width * faders[14].Alpha);
            hitRect.Height =(int) (tempRect.Height * faders[14].Alpha);

            // startState is cleared after the first pass, so the two aura effects are created
            // once, in gear 1's colour. One sits behind the turret at depth 0 and the other above
            // it at depth 4.
            if (startState)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SuckAura, gears[3].position+effPos, 300, gears[1].color);
                light1 = Game1.effectManager.GetLastCreated();
                light1.SetLayerDepth(0);
                
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SuckAuraTop, gears[3].position+effPos, 300, gears[1].color);
                light2 = Game1.effectManager.GetLastCreated();
                light2.SetLayerDepth(4);

                startState = false;
            }
          }

            // The auras follow the body and brighten with faders[14]. Draining happens only while
            // the player overlaps the area and alpha is above 0.5, and light1's parameters show
            // whether the suck call succeeded.
            if (light1 != null)
            {
                light1.SetParticlesPosition(effPos + gears[3].position);
                light2.SetParticlesPosition(effPos + gears[3].position);
                
                light1.SetPower(faders[14].Alpha);
                light2.SetPower(faders[14].Alpha);

                if (Level.playerCopy.BoundRect.Intersects(hitRect) && faders[14].Alpha > 0.5)
                {
                    if (isEnergy) isSuck = GameTest.Core.Level.playerCopy.EnergySuck(); else isSuck = GameTest.Core.Level.playerCopy.AmmoSuck();
                    if (!isSuck) light1.SetParametrs(false); else light1.SetParametrs(true);
                }
                else
                {
                    light1.SetParametrs(false);                    
                }
                light1.Hit(playerPosition);
            }
            // Faders count in milliseconds, so frame seconds are multiplied by 1000.
            for (int i=0;i<faders.Count;i++) faders[i].Update(dts*1000);
            
            shootFader.Update(dts * 1000);
            // Start and Stop are called every frame, but their working flag makes them act only on
            // a change.
            if (shootFader.Alpha == 1) Start(); else Stop();

             // Gear 0 spins at a speed drawn at random for each cycle and scaled by faders[12].
             gears[0].rotation +=rotationSpeed1*faders[12].Alpha;

            // The same offset moves every piece and posRect, so all of them stay aligned.
            // Non-fixed turrets also take the level's additional scroll offset, which is applied
            // to position as well.
            offset=speed*dts;
            if (geom)
            {
                offset.X += Level.additionalOffset;
                position.X += Level.additionalOffset;
            }
            for (int i = 0; i < gears.Count;i++) gears[i].position += offset;
            posRect+=offset;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;            
 
        }

        void Start()
        {
            // Work begins only when the turret is visible; while the cycle stays on, the next
            // frame tries again. Each fader gets its own speed and delay so rings and lights pulse
            // out of step, for example faders 6 to 9 start 400 ms apart.
            if (!working && IsOnScreen)
            {
                working = true;
                rotationSpeed1=0.1f*Utlities.Helper.Rand(0.8f,1);
                faders[0].Start(0.0005f, true, 0);
                faders[0].startFrom0 = true;
                faders[1].Start(0.001f, true,0);
                faders[1].startFrom0 = true;
                faders[1].waitPause = 400;
                faders[2].Start(0.001f, true,0);
                faders[2].startFrom0 = true;
                faders[2].waitPause = 800;
                faders[3].Start(0.001f, true, 0, 0);
                faders[3].waitPause = 0;
                faders[4].Start(0.001f, true, 0, 0);
                faders[4].waitPause = 500;
                faders[5].Start(0.001f, true, 100, 0);
                faders[5].waitPause = 1000;
                for (int i = 0; i < 4; i++)
                {
                    faders[i + 6].Start(0.002f, true, 150, 250f);
                    faders[i + 6].waitPause = 400 * i;
                }
                faders[10].Start(0.0005f, true, 0, 0);
                faders[11].Start(0.001f,true, 0, 0,0.25f,1);
                faders[12].Start(0.0001f);
                faders[13].Start(0.00025f);
                faders[14].Start(0.00035f);
                faders[14].waitPause = 1500;
            }
        }
        /// <summary>
        /// Each fader fades out over a random 750 to 1500 ms, so the pieces dim unevenly.
        /// </summary>
        void Stop()
        {
            if (working)
            {
                working = false;
                for (int i = 0; i < faders.Count; i++)
                {                    
                    faders[i].FadeOut(1500*Utlities.Helper.Rand(0.5f,1));
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The background panel is drawn black, then tinted by faders[13] so it glows in the
            // type colour as work ramps up.
            if(!DrawZombie)
            {
            spriteBatch.Draw(texture, fonPos+gears[3].position, fon, Color.Black, 0, Vector2.Zero, fonScale, spriteEffect, 0);
            spriteBatch.Draw(texture, fonPos+gears[3].position, fon, colorFon*faders[13].Alpha, 0, Vector2.Zero, fonScale, spriteEffect, 0);

            for (int i = 0; i < gears.Count; i++)
            {
                if (gears[i].isDrawable)
                {
                    switch (i)
                    {
                        // Two copies turning in opposite directions.
                        case 0:
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color*faders[13].Alpha, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color*faders[13].Alpha, -gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);                            
                            break;
                        case 1:
                            // Three copies grow with faders 0 to 2. Their opacity, (1 - alpha) *
                            // 10, falls from 1 at alpha 0.9 to 0 at alpha 1, so each ring fades as
                            // it reaches full size.
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color*((1 - faders[0].Alpha)*10)*faders[13].Alpha, gears[i].rotation, gears[i].origin, Scale*faders[0].Alpha, spriteEffect, 0);
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color*((1-faders[1].Alpha)*10)*faders[13].Alpha, gears[i].rotation, gears[i].origin, Scale*faders[1].Alpha, spriteEffect, 0);
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color*((1-faders[2].Alpha)*10)*faders[13].Alpha, gears[i].rotation, gears[i].origin, Scale*faders[2].Alpha, spriteEffect, 0);
                            break;
                        case 2:
                            // Two copies, scaled by faders 4 and 3, fade out as faders[5] rises,
                            // while a full-size copy in gear 0's colour fades in.
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color*((1-faders[5].Alpha))*faders[13].Alpha, gears[i].rotation, gears[i].origin, Scale*faders[4].Alpha, spriteEffect, 0);
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color*((1-faders[5].Alpha))*faders[13].Alpha, gears[i].rotation, gears[i].origin, Scale*faders[3].Alpha, spriteEffect, 0);
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[0].color*(faders[5].Alpha*faders[13].Alpha), gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);                            
                            break;
                        // Gears 4 to 7 use faders 6 to 9 in turn.
                        case 4:case 5:case 6:case 7:                        
                            spriteBatch.Draw(texture,gears[i].position, gears[i].source,  gears[i].color*(faders[i+2].Alpha*faders[13].Alpha), gears[i].rotation,gears[i].origin, Scale, spriteEffect,0);
                            break;
                        // The glow follows faders[11] alone, not the overall brightness.
                        case 8:
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color * faders[11].Alpha, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                            break;
                        // Gear 3, the body, is drawn at full colour.
                        default:
                            spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                            break;
                    }                    
                }
            }
            }
            else spriteBatch.Draw(texture, gears[3].position, gears[3].source, gears[3].color, gears[3].rotation, gears[3].origin, Scale, spriteEffect, 0);
            // Flash entries 0 to 2 are refreshed every frame with gears 1 to 3, so they match the
            // current positions and sprites.
            for (int i = 1; i < 4; i++)
            {
                listOfDrawFlash[i - 1].Init(texture, gears[i].position, gears[i].source, gears[i].rotation, Scale, gears[i].origin, spriteEffect);
            }
            DrawFlash(3, 2);
        }

        /// <summary>
        /// The auras are ended over 500 ms before the base DieLeft runs.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
            if (light1 != null)
            {
                light1.Die(500);
                light2.Die(500);
            }
            base.DieLeft();
        }

        /// <summary>
        /// Collisions are turned off and the work cycle is stopped, while the debris swap happens
        /// later in Update. Explosions are centred on the body through slider. Fixed turrets give
        /// them zero speed; others give their speed minus the level's additional speed.
        /// </summary>
        public override void ZombieMod()
        {
            isCollisioned = false;
            TurnIntoZombie = true;
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_1");
            Game1.PostEffect.shake.CreateShake(0.1f, 3, 0.1f, 1.5f, 5);
            shootFader.StopOut();
            Stop();
            slider.X = gears[3].source.Width / 2 * Scale;
            slider.Y = gears[3].source.Height / 2 * Scale;
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(gears[3].position+slider, actualSpeed, 1.1f, (int)Utlities.Helper.Rand(1, 5),false,180);
            Vector2 tempSpeed;
            if (geom) tempSpeed = Vector2.Zero; else tempSpeed = speed - Level.additionalSpeedVect * 1000;
            if (light1 != null)
            {
                light1.Die(500);
                light2.Die(500);
            }
            ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.BlueSaturn, gears[3].position+slider, tempSpeed, 1);
            Game1.scoreManager.CreatePoint(this.enemyScore, Center);
        }
    }
}
