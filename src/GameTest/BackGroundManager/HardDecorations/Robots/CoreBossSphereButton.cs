/*
 * Builds and animates a five-layer decoration: sprite regions from Level.bossTexture plus one
 * ShieldAbsorb particle effect, tinted red or green by the constructor flag. Update moves the
 * effect to the anchor it is given, advances three looping faders, and uses them to pulse layer
 * colors and effect alpha. Draw stores its alpha, and the next Update scales the effect by that
 * value, so the effect follows the sprites one call later.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class CoreBossSphereButton
    {
        #region Texture
        Rectangle main;  
        #endregion

        #region Declarations
        List<ShipGearsHard> Gears;
        List<Fader> faders;
        float Scale;
        Vector2 add;
        Fader glow1;
        Fader glow2;
        Fader glow3;
        Fader glow4;
        List<BaseEf> effectsMid;
        float timer;
        #endregion
        
        #region Properties
        public Vector2 position;
        private float alpha;
        #endregion
        
        public CoreBossSphereButton(Vector2 pos,bool red)
        {
            // This offset places both the sprites and the effect at position + add, scaled by
            // Game1.Scaler1600.
            add = new Vector2(60, 60) * Game1.Scaler1600;
            #region Faders

            faders = new List<Fader>();
            #endregion

            #region Gears
            Gears = new List<ShipGearsHard>();
            // Gear i uses Robots value i + 743, so the five layers take 743 through 747 in order.
            int k = 743;
            Scale = Game1.Scaler1600;
            for (int i = 0; i < 5; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + k));
                // Origin and rotation are read from the state BasicLevelTexture keeps for its
                // latest lookup, so these reads must stay right after GetRobots for the same gear.
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
            // defColor is kept because Update recomputes color as a fraction of it every frame.
            if (red)
            {
                Gears[2].defColor = Gears[2].color = new Color(255, 255, 255);//first
                Gears[3].defColor = Gears[3].color = new Color(255, 30, 30);//mid
                Gears[4].defColor = Gears[4].color = new Color(255, 30, 30);//core
            }
            else
            {
                Gears[2].defColor = Gears[2].color = new Color(255, 255, 255);
                Gears[3].defColor = Gears[3].color = new Color(30, 255, 30);
                Gears[4].defColor = Gears[4].color = new Color(30, 255, 30);
            }
            #endregion
            #region Effects Mid
            effectsMid = new List<BaseEf>();
            if (red)
            {
                // The effect is created at the position field, which still holds its default here;
                // the first Update moves it to position + add.
                Game1.effectManager.CreateEffect(EffectManager.Effects.ShieldAbsorb, position, 87.0f, new Color(255, 50, 50));
                }
            else
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.ShieldAbsorb, position, 87.0f, new Color(50, 255, 0));
            }
            // GetLastCreated returns the effect just made, so these calls must come before any
            // other effect is created.
            effectsMid.Add(Game1.effectManager.GetLastCreated());
            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            Game1.effectManager.GetLastCreated().ThirdEf.SetAlphasPercent(.2f);
            glow1 = new Fader();
            // The three faders run at different rates and start at alphas 0, 1 and .5, so the
            // pulses they drive stay out of step.
            glow1.Start(.002f, true, 0);
            faders.Add(glow1);
            glow2 = new Fader();
            glow2.Start(.001f, true, 0);
            faders.Add(glow2);
            glow2.Alpha = 1;
            glow3 = new Fader();
            glow3.Start(.003f, true, 0);
            faders.Add(glow3);
            glow3.Alpha = .5f;

            #endregion
        }

        public void Update(float miliseconds, Vector2 position)
        {
            this.position = position;
            #region Effects mid
            if (effectsMid.Count > 0)
            {
                // Effect alpha is the Draw alpha times a pulse between .75 and 1. With alpha 1 and
                // glow1 at .4, it is .75 + .1 = .85.
                effectsMid[0].SetAlphasPercent(alpha * (.75f + .25f * glow1.Alpha));
                effectsMid[0].ThirdEf.SetAlphasPercent(.2f);
            }
            for (int i = 0; i < effectsMid.Count; i++)
            {
                effectsMid[i].SetParticlesPosition(position + add);
            }
            #endregion
            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);
            Gears[4].color = Gears[4].defColor * (.5f + .5f * glow2.Alpha);//core
            // Layers 2 and 1 cross-fade: glow3 at .3 shows layer 2 at 30% and layer 1 at 70%.
            Gears[2].color = Gears[2].defColor * glow3.Alpha;//first
            Gears[1].color = Gears[1].defColor * (1 - glow3.Alpha);
            timer += miliseconds;
            // The limit is rolled again on every call, between 875 and 7000 ms, and the timer
            // restarts anywhere from -2000 to 2000. So the jumps of layers 1 and 2 to new random
            // rotations come at irregular times.
            if (timer > 3500f * Helper.Rand(.25f, 2f))
            {
                timer = Helper.Rand(-2000, 2000);
                Gears[2].rotation = Helper.Rand(0f, 360f);
                Gears[1].rotation = Helper.Rand(0f, 360f);
            }
        }

        public void Draw(float alpha)
        {
            this.alpha = alpha;

                // Layers are submitted from index 4 down to 0 at the same depth, so with
                // submission-order batching Gears[0] ends up on top.
                for (int i = Gears.Count - 1; i >= 0; i--)
                {
                    if (Gears[i].isDrawable)
                        Game1.spriteBatch.Draw(Level.bossTexture, position + add, Gears[i].source, Gears[i].color * this.alpha,
                            Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0f);
                }
        }

        
    }
}
