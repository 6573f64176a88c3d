/*
 * Builds an animated EMP projectile from 17 layered sprite pieces, 16 lightning sprites, a
 * distortion smoke effect and two counter-rotating shield sprites. The constructor looks up each
 * piece on the shared bullet sheet and sets up faders for staggered appearance, pulsing glow and
 * scale. Update advances the faders and rotations, keeps the smoke on the projectile and fires
 * random flashes on timers. Draw needs an open sprite batch: it draws pieces 0–12, restarts the
 * batch in additive mode for pieces 13–16, then reopens it with deferred alpha blending.
 * DrawDistort draws the shield pair on its own.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Bullets
{
    class EmpBulletDraw
    {
        /// <summary>
        /// Pieces come from bullet-sheet entries 16 to 32; only pieces 2 to 11 get a colorFader,
        /// which the random flashes use.
        /// </summary>
        private List<ShipGearsHard> Gears;
        private List<ShipGearsHard> Lightings;
        /// <summary>
        /// Entries 0–16 are per-piece reveal faders index-matched to Gears, and Draw reads
        /// faders[i] on that basis; the shared faders must stay appended after them.
        /// </summary>
        private List<Fader> faders;

        public Vector2 position;

        private float lightTimer;
        private float lightTimer2;
        private float maxLightTimer = 32f;
        private float maxLightTimer2 = 32f;
        private float howManyLightings = 2;

        private Vector2 smeshenie = new Vector2(-45, -45) * Game1.Scaler1600;
        private float life;
        private int level;

        private Rectangle shield = new Rectangle(364, 1114, 64, 64);
        private Vector2 shieldOrigin = new Vector2(32, 32);
        private Vector2 addPosShield = new Vector2(5, 5) * Game1.Scaler1600;

        private ParticleSystem.ParticleSys.BaseEf smoke;
        private Vector2 smokePos = new Vector2(0, 25) * Game1.Scaler1600;
        private Vector2 center = new Vector2(25, 25) * Game1.Scaler1600; 
        private float timerSmoke = 0;
        private float Scale;
        private float addScaler;
        private Color tmpColor;

        private Fader idleFader;
        private Fader playInFader;
        private Fader topGlowScaleFader;
        private Fader glowFader;
        private Fader rotFader;
        /// <summary>
        /// Maps the value into 0.25..1, e.g. 0 gives 0.25 and 0.5 gives 0.625; life multiplies
        /// every drawn scale, and the constructor writes the field directly without this mapping.
        /// </summary>
        public float Life { get { return life; } set {life = 0.25f+ 0.75f*value; } }
       public EmpBulletDraw(int level, Vector2 position, float scaler )
        {
            this.position = position;
            life = 100;
            this.level = level;
            this.addScaler = scaler ;

            faders = new List<Fader>(20);
            Gears = new List<ShipGearsHard>(30);

            int start = 16;

            Scale = Game1.Scaler1600;
            // Recomputed with the caller's scaler, replacing the Scaler1600-based initial values.
            smokePos = new Vector2(0, 25) * scaler;
            center = new Vector2(25, 25) * scaler;

            for (int i = 0; i < 17; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = Utlities.BasicLevelTexture.GetBullets((Utlities.BasicLevelTexture.Bullets)(i + start));
                // Placement, origin and rotation are read immediately after this piece's
                // GetBullets call.
                Gears[i].position = Utlities.BasicLevelTexture.GetLastPlacement * this.Scale;
                Gears[i].DefaultPosition = Gears[i].position;
                Gears[i].origin = Utlities.BasicLevelTexture.GetLastOrigin ;
                Gears[i].rotation = Utlities.BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = this.Scale;

                faders.Add(new Fader());
                // Every piece fades in at the same rate but waits 20 longer than the one before,
                // e.g. piece 5 waits 100, so the pieces appear one after another.
                faders[faders.Count -1].Start(0.0075f);
                faders[faders.Count - 1].waitPause = i * 20;
            }

            Lightings = new List<ShipGearsHard>();

            start = 33;
            for (int i = 0; i < 16; i++)
            {
                Lightings.Add(new ShipGearsHard());
                Lightings[i].source = Utlities.BasicLevelTexture.GetBullets((Utlities.BasicLevelTexture.Bullets)(i + start));
                Lightings[i].position = Utlities.BasicLevelTexture.GetLastPlacement * this.Scale;
                Lightings[i].DefaultPosition = Lightings[i].position;
                Lightings[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;
                Lightings[i].rotation = Utlities.BasicLevelTexture.GetLastRotation;
                Lightings[i].isDrawable = true;
                Lightings[i].colorFader = new Fader();
                Lightings[i].color = Color.White;
                Lightings[i].Scale = this.Scale;

                // Sixteen steps of 0.3925 rad span 6.28 rad, spreading the lightning sprites over
                // a full turn until Update gives them random angles.
                Lightings[i].rotation = 0.3925f * i;
            }
            // Flashes per burst: scaler 1 gives 7; the bound is a float, so scaler 0.5 gives 3.5
            // and the loop runs 4 times.
            howManyLightings = 7*scaler;

            for (int i = 2; i < 12; i++)
            {
                Gears[i].colorFader = new Fader();
                Gears[i].rotationSpeed = Helper.Rand(-0.001f, 0.001f);
            }

            idleFader = new Fader();
            faders.Add(idleFader);
            idleFader.Start(0.01f, true, 0);
            idleFader.slowSoft = true;

            playInFader = new Fader();
            faders.Add(playInFader);
            playInFader.Start(0.5f);

            Gears[13].rotationSpeed = -0.005f;
            Gears[14].rotationSpeed = -0.001f;
            // Piece 15 turns at the same rate as piece 14 but in the opposite direction.
            Gears[15].rotationSpeed = -Gears[14].rotationSpeed;

            topGlowScaleFader = new Fader();
            faders.Add(topGlowScaleFader);
            topGlowScaleFader.Start(0.005f, true  ,0,0);
            topGlowScaleFader.startFrom0 = true;

            glowFader = new Fader();
            faders.Add(glowFader);
            glowFader.Start(0.01f, true, 0, 0, 0.5f, 1);
            glowFader.slowSoft = true;

            rotFader = new Fader();
            faders.Add(rotFader);
            rotFader.Start(0.0035f, true, 0);
            rotFader.slowSoft = true;

            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionSmoke, position + smokePos, 25*scaler, Color.White*(0.5f + scaler*0.5f));
            // Must come straight after CreateEffect so the handle is the smoke just made; Update
            // moves and respawns it.
            smoke = Game1.effectManager.GetLastCreated();

        }

        public void Update(float miliseconds)
        {
            smoke.SetEffectPosition(position + smokePos);
            timerSmoke+= miliseconds ;
            // Respawns the smoke once at least 50 units have built up; resetting to 0 drops any
            // surplus.
            if (timerSmoke >= 50)
            {
                smoke.Respawn();
                timerSmoke = 0;
            }
            // Pieces 0, 1 and 12 have no colorFader, so these colors are not overwritten by the
            // loop below; piece 0 peaks at 0.75 alpha with addScaler 1 and at 0.375 with addScaler
            // 0.
            Gears[12].color = Color.White*0.25f;
            Gears[0].color = Color.White * (glowFader.Alpha*0.75f*(0.5f+0.5f*addScaler)) ;
            Gears[1].color = Color.Wheat * (0.65f + 0.35f * addScaler); 

            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);
            for (int i = 0; i < Gears.Count; i++)
            {
                Gears[i].rotation += Gears[i].rotationSpeed * miliseconds;

                if (Gears[i].colorFader != null)
                {
                    Gears[i].colorFader.Update(miliseconds);
                    Gears[i].color = Color.White * Gears[i].colorFader.Alpha;
                }
            }

            // The top glow grows and shrinks with its fader, e.g. alpha 0.5 and addScaler 1 give
            // 0.875 × Scale.
            Gears[16].Scale = Scale *          (1.75f*topGlowScaleFader.Alpha*addScaler) ;

            lightTimer += miliseconds;
            if (lightTimer >= maxLightTimer)
            {
                lightTimer = 0;
                // The index must land on 2 to 11, the only gears that have a colorFader.
                Gears[(int)Helper.Rand(2, 12)].colorFader.Start(0.06f, false, 0, 0); 
            }

            for (int i = 0; i < Lightings.Count; i++)
            {
                Lightings[i].colorFader.Update(miliseconds);
                Lightings[i].color = Color.White * Lightings[i].colorFader.Alpha;
            }

            lightTimer2 += miliseconds;
            if (lightTimer2 >= maxLightTimer2)
            {
                for (int i = 0; i < howManyLightings; i++)
                {
                    lightTimer2 = 0;
                  
                  // Restarts a random lightning's flash and gives it a new random angle; one burst
                  // can pick the same sprite twice.
                  int id = (int)Helper.Rand(0, 16);
                  Lightings[id].colorFader.Start(0.06f, false, 0, 0);
                  Lightings[id].rotation =  Helper.Rand(-6.28f, 6.28f);  
               }

            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
                
            // Pieces 0–12 are drawn here in the caller's batch; pieces 13–16 go in the additive
            // pass below.
            for (int i = 0; i < 13; i++)
            {
                if (Gears[i].isDrawable)
                {
                    switch (i)
                    {
                        case 0: 
                            {
                                Game1.spriteBatch.Draw(Game1.objectsTexture, Gears[i].position + position, Gears[i].source,
                               Gears[i].color, Gears[i].rotation, Gears[i].origin,
                               Gears[i].Scale*faders[i].Alpha*life, Gears[i].spriteEffects, 0); 
                               
                               // Lightning is queued right after piece 0, and sprites whose flash
                               // alpha is 0 are skipped.
                               for (int q = 0; q < Lightings.Count; q++)
                               {
                                   if (Lightings[q].colorFader.Alpha > 0) Game1.spriteBatch.Draw(Game1.objectsTexture, Lightings[q].position + position, Lightings[q].source,
                                       Lightings[q].color, Lightings[q].rotation, Lightings[q].origin,
                                       Lightings[q].Scale * life, Lightings[q].spriteEffects, 0);
                               }
                              
                                break;
                            }
                        default : 
                            {
                                // As the play-in fader rises from 0 to 1, each piece unwinds one
                                // extra 6.28 rad turn and its origin grows from zero to full, e.g.
                                // at 0.5 it is half a turn ahead with half its origin.
                                Game1.spriteBatch.Draw(Game1.objectsTexture, Gears[i].position + position, Gears[i].source,
                                Gears[i].color, Gears[i].rotation + 6.28f * (1 - playInFader.Alpha), Gears[i].origin*playInFader.Alpha,
                                Gears[i].Scale*faders[i].Alpha*life, Gears[i].spriteEffects, 0);
                                break;
                }
                    }
                }
               
            }

            // Ends the caller's batch to switch to additive blending, so the spriteBatch passed in
            // must be the one already begun.
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

            for (int i = 13; i < 17; i++)if (Gears[i].isDrawable) Game1.spriteBatch.Draw(Game1.objectsTexture, Gears[i].position + position, Gears[i].source,
                Gears[i].color, Gears[i].rotation, Gears[i].origin,
                Gears[i].Scale*playInFader.Alpha*life, Gears[i].spriteEffects, 0);

            spriteBatch.End();
            // Reopens with deferred alpha blending, whatever mode the caller began with.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
        }
        float r1 = 0;
        public void DrawDistort(SpriteBatch spriteBatch)
        {
            // Advances a fixed 0.05 rad per call rather than per elapsed time, so spin speed
            // follows the call rate.
            r1 += 0.05f;
            // Two copies at 20% white spin in opposite directions around the middle of the
            // 64-pixel source.
            Game1.spriteBatch.Draw(Game1.objectsTexture, position+center + addPosShield, shield, Color.White * 0.2f , r1, shieldOrigin, Scale*life, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Game1.objectsTexture, position+center + addPosShield, shield, Color.White * 0.2f, -r1, shieldOrigin, Scale*life, SpriteEffects.None, 0);
    
        }
    }
}
