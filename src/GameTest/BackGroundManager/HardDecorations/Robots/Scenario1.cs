/*
 * Animates a composite scene sprite built from ten texture pieces that sway and pulse, with
 * particle effects that follow the sway. The constructor loads the pieces and starts looping
 * faders. Go spawns the effects, and it must run before Update or Die, because it creates the
 * effect lists they walk. Each Update advances all faders, tints pieces by fader alpha, derives a
 * shared sway offset from four phase-shifted faders and moves the effects by it, so sprites and
 * effects stay together. Draw expects an open sprite batch, switches it between additive and alpha
 * blending, and leaves it open in alpha-blend mode.
 */
using System.Collections.Generic;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Scenario1
    {
        /// <summary>
        /// Ten pieces, indexed 0–9, loaded from interface entries 232–241 in order; Update and Draw
        /// address several of them by fixed index, so that order must hold.
        /// </summary>
        private List<ShipGearsHard> Gears;
        /// <summary>
        /// Every fader that Update advances each frame; a fader not added here would stay frozen.
        /// </summary>
        private List<Fader> faders;
        private Rectangle main;

        private float timerChangeTime = 0;
        private float Scale;
        /// <summary>
        /// Offset of each effect in listEf relative to position; index i of both lists refers to
        /// the same effect, so entries must be added in pairs.
        /// </summary>
        private List<Vector2> efPos;

        private Fader glowWingsFader;
        private Fader engines1Fader;
        private Fader engines2Fader;
        private Fader glideFader;
        private List<BaseEf> listEf;
        public Vector2 position;
        private BaseEf hyper;
        private BaseEf hyper2;
        Fader[] distFader;
        /// <summary>
        /// Maximum sway per axis, 15 pixels at 1600 width scaled by Scaler1600; with fader alphas
        /// between 0 and 1, totalDist stays between -addDist and +addDist.
        /// </summary>
        private Vector2 addDist = new Vector2(15,15)*Game1.Scaler1600;
        /// <summary>
        /// Current sway offset, recomputed each Update and added to every drawn piece and every
        /// effect position.
        /// </summary>
        Vector2 totalDist;
        public Scenario1 (Vector2 pos )
        {
            position = pos;
         
            faders = new List<Fader>();
            Gears = new List<ShipGearsHard>();
            int interFaceStart = 232;
             Scale = Game1.Scaler1600;
            for (int i = 0; i < 10; i++)
            {
                Gears.Add(new ShipGearsHard());
                // GetLastPlacement, GetLastOrigin and GetLastRotation are read right after this
                // lookup in the same iteration, so each piece takes the data of its own entry.
                Gears[i].source = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(i + interFaceStart));
                Gears[i].DefaultPosition = BasicLevelTexture.GetLastPlacement*Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White ;
                Gears[i].Scale = Scale;
            }
            distFader = new Fader[4];
            for (int i = 0; i < 4; i++)
            {
                distFader[i] = new Fader();
                // Staggered start alphas 0, 0.25, 0.5 and 0.75 keep the sway faders out of phase;
                // at the start X = addDist.X*(0-0.25) and Y = addDist.Y*(0.5-0.75).
                distFader[i].Alpha = i * 0.25f;
                distFader[i].Start(0.002f,true,0);
                distFader[i].slowSoft  = true;
                distFader[i].SaveBaseSpeed();
                faders.Add(distFader[i]);
            }
            // Four pulse faders each start at alpha 0.5 with their own speed and drive the tint of
            // pieces 2–9 in Update; the different speeds keep the pulses from moving together.
            glowWingsFader = new Fader();
            faders.Add(glowWingsFader);
            glowWingsFader.Alpha = 0.5f;
            glowWingsFader.Start(0.002f,
                 true,
                0, 0,
                0.75f, 1f);
            engines1Fader = new Fader();
            faders.Add(engines1Fader);
            engines1Fader.Alpha = 0.5f;
            engines1Fader.Start(0.005f,
                true,
                0, 0,
                0.75f, 1f);
            engines2Fader = new Fader();
            faders.Add(engines2Fader);
            engines2Fader.Alpha = 0.5f;
            engines2Fader.Start(0.0035f,
                true,
               0, 0,
               0.65f, 1f);
            glideFader = new Fader();
            faders.Add(glideFader);
            glideFader.Alpha = 0.5f;
            glideFader.Start(0.003f,
                true,
                0, 0,
                0.6f, 1f);

        }
        public void Update(float miliseconds)
        {
            // The threshold 250*Rand(1,2) is re-rolled every frame, so a change fires somewhere
            // between 250 and 500 ms; resetting the timer to 85–125 instead of 0 makes the next
            // one come 125–415 ms later.
            timerChangeTime += miliseconds;
            if (timerChangeTime > 250 * Helper.Rand(1f, 2f))
            {
                timerChangeTime = Helper.Rand(0.85f,1.25f)*100f;
                // Sets one randomly chosen sway fader to 75–100% speed so the sway does not keep a
                // fixed rhythm.
                distFader[(int)Helper.Rand(0, 3)].SetAllSpeedPercent(Helper.Rand(0.75f,1f));
            }

            // Faders advance before their alphas are read below; reversing the order would make
            // tints and sway lag one frame.
            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);
            // Multiplying White by alpha fades a piece; pieces 0, 1 and 8 keep their constructor
            // color.
            Gears[2].color = Color.White*glowWingsFader.Alpha;
            Gears[3].color = Color.White * engines1Fader.Alpha;
            Gears[4].color = Color.White * engines2Fader.Alpha;
            Gears[5].color = Color.White * glideFader.Alpha;
            Gears[6].color = Color.White * glideFader.Alpha;
            Gears[7].color = Color.White * glideFader.Alpha;
            Gears[9].color = Color.White * glideFader.Alpha;

            // X comes from the difference of faders 0 and 1, Y from faders 2 and 3; e.g. alphas
            // 0.75 and 0.25 give X = 15*0.5 = 7.5 scaled pixels.
            totalDist = new Vector2(
                 addDist.X* distFader[0].Alpha - addDist.X* distFader[1].Alpha,  addDist.Y* distFader[2].Alpha - addDist.Y * distFader[3].Alpha);

            // listEf is created in Go, so calling Update before Go throws; each effect is moved
            // here every frame, which overrides the position it was created with.
            for (int i = 0; i < listEf.Count; i++)
            {
                listEf[i].SetParticlesPosition(totalDist +efPos[i]+ position);
            }
        }
        /// <summary>
        /// Each effect is fetched with GetLastCreated right after its CreateEffect call, so no
        /// other effect may be created in between.
        /// </summary>
        public void Go()
        {
            listEf = new List<BaseEf>(10);
            efPos = new List<Vector2>(10);
            Game1.effectManager.CreateEffect(EffectManager.Effects.HyperSpace1, new Vector2(2700, 400) * Game1.Scaler1600, 35, Color.White);
            // Layer depths 2 and 100 correspond to the DrawAdd2 call before the pieces and the
            // DrawAdd100 call after them in Draw.
            Game1.effectManager.GetLastCreated().SetLayerDepth(2);
            hyper = Game1.effectManager.GetLastCreated();
            Game1.effectManager.CreateEffect(EffectManager.Effects.HyperSpace2, new Vector2(2700, 400) * Game1.Scaler1600, 35, Color.White);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            hyper2 = Game1.effectManager.GetLastCreated();


            // The spawn position given here is temporary; Update places the effect at totalDist +
            // efPos + position.
            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPointSpeeder, new Vector2(-214 , 175 ) , 25, 3,
                Color.White * 0.15f);
            Game1.effectManager.GetLastCreated().SetPower(35000) ;
            listEf.Add(Game1.effectManager.GetLastCreated());
            efPos.Add(new Vector2(207, 153)*Game1.Scaler1600);

            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPointSpeeder, new Vector2(-214 , 175 ), 25,3,
                Color.White * 0.15f);
            Game1.effectManager.GetLastCreated().SetPower(35000);
            listEf.Add(Game1.effectManager.GetLastCreated());
            efPos.Add(new Vector2(265,147)*Game1.Scaler1600);

            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPointSpeeder, new Vector2(-214, 175), 25, 3,
                Color.White * 0.15f);
            Game1.effectManager.GetLastCreated().SetPower(35000);
            listEf.Add(Game1.effectManager.GetLastCreated());
            efPos.Add(new Vector2(308 , 146 )*Game1.Scaler1600);


            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPointSpeeder, new Vector2(518, 250 ) , 25, 3,
                Color.White * 0.15f);
            Game1.effectManager.GetLastCreated().SetPower(35000);
            listEf.Add(Game1.effectManager.GetLastCreated());
            efPos.Add(new Vector2(670,165)*Game1.Scaler1600);


            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPointSpeeder, new Vector2(518, 250 ) , 25, 3,
                Color.White * 0.15f);
            Game1.effectManager.GetLastCreated().SetPower(35000);
            listEf.Add(Game1.effectManager.GetLastCreated());
            efPos.Add(new Vector2(700, 165 )*Game1.Scaler1600);


            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPointSpeeder, new Vector2(518, 250 ) , 25, 3,
                Color.White * 0.15f);
            Game1.effectManager.GetLastCreated().SetPower(35000);
            listEf.Add(Game1.effectManager.GetLastCreated());
            efPos.Add(new Vector2(750 , 165)*Game1.Scaler1600);

            

            // Unlike the six above, this effect uses the arguments 55 and 2 and near-opaque white
            // at 0.85 instead of 0.15.
            Game1.effectManager.CreateEffect(EffectManager.Effects.HotAirPointSpeeder, new Vector2(518, 250 ), 55, 2,
                Color.White* 0.85f);
            Game1.effectManager.GetLastCreated().SetPower(35000);
            listEf.Add(Game1.effectManager.GetLastCreated());
            efPos.Add(new Vector2(429,322)*Game1.Scaler1600);

           
        }
        /// <summary>
        /// Draws piece i at its layout position plus the scene position, its own per-piece position
        /// and the shared sway, so all pieces move as one.
        /// </summary>
        void DRW(int i)
        {
            Game1.spriteBatch.Draw(StoryScene.scenario1Texture, totalDist+Gears[i].DefaultPosition+position+Gears[i].position, Gears[i].source, Gears[i].color,
                    Gears[i].rotation, Gears[i].origin, Gears[i].Scale,
                    Gears[i].spriteEffects, 0);
        }
        /// <summary>
        /// Ends only the effects held in listEf, which Go fills.
        /// </summary>
        public void Die()
        {
            for (int i = 0; i < listEf.Count; i++)
            {
                listEf[i].Die();
            }
        }
        /// <summary>
        /// The caller must have begun spriteBatch. The background region is drawn at 20% opacity
        /// and 0.8 scale in the caller's batch, and the batch is then restarted in additive mode.
        /// </summary>
        public void Draw()
        {
            Game1.spriteBatch.Draw(StoryScene.scenario1Texture, new Vector2(250f, 100f) * Game1.Scaler1600, new Rectangle(449, 1151, 1596, 897), Color.White * 0.2f, 0,
                            Vector2.Zero, 0.8f * Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

            Game1.effectManager.DrawAdd2(Game1.spriteBatch);
            // Runs from piece 9 down to piece 1, and piece 0 is not drawn here; deferred sorting
            // draws in call order, so higher indices end up underneath.
            for (int i = Gears.Count - 1; i >= 1; i--)
            {
                if (Gears[i].isDrawable)
                {
                    // Pieces 3 and 8 need normal alpha blending, and the blend state can only
                    // change between batches, so the batch is ended, the single piece is drawn,
                    // and additive mode resumes.
                    if (i == 3 || i == 8)
                    {
                      
                        Game1.spriteBatch.End();
                        Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                        DRW(i);
                        Game1.spriteBatch.End();
                        Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                        
                    }
                    else
                    {
                        DRW(i);
                    }
                }
            }
            Game1.effectManager.DrawAdd100(Game1.spriteBatch);
            // Leaves an open alpha-blend batch for whatever the caller draws next.
            Game1.spriteBatch.End();
            Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            
        }
    }
}
