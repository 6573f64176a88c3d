/*
 * Renders one lightning emitter: a glow plus five bolt sprites whose fader alphas flash one at a
 * time. A random timer, sped up by power and PewFader, picks which bolt fires and tilts it. The
 * summed bolt alphas become outPower, which scales the glow here and which CoreBossCore reads to
 * tint its gears.
 */
using System.Collections.Generic;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Enemy.ComplexEnemies;


namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class CoreBossLighting
    {
        
        Rectangle main;
        List<ShipGearsHard> Gears;
        List<Fader> faders;
        float Scale;
        float timerP;
        public Vector2 position;
        Vector2 glowOrigin;
        public float rotation;
        public Fader PewFader;
        /// <summary>
        /// CoreBossCore raises this by 0.25 on each core hit.
        /// </summary>
        public float power = 0.25f;
        public float outPower;
        Rectangle glow = new Rectangle(419, 14, 142, 143);

        public CoreBossLighting(Vector2 pos)
        {
            position = pos;
            faders = new List<Fader>();
            Gears = new List<ShipGearsHard>();
            int enemiesnum = 726;
            Scale = Game1.Scaler1600;
            for (int i = 0; i < 5; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i + enemiesnum));
                Gears[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                Gears[i].origin = BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
            for (int i = 0; i < 5; i++)
                faders.Add(new Fader());
            
            glowOrigin = new Vector2(glow.Width / 2,glow.Height/2);

            // A random start between -2500 and 2500 keeps the six emitters out of step.
            timerP = Helper.Rand(-2500, 2500);
            PewFader = new Fader();
        }
        public void Update(float miliseconds)
        {
            // With power 0.25 and PewFader.Alpha 0, each 1000 ms adds 125 to 500, so a bolt fires
            // every 2 to 8 s. PewFader at full Alpha adds 2000 to 8000 per 1000 ms, so a bolt
            // fires on almost every frame.
            timerP += miliseconds*power*Helper.Rand(0.5f,2.0f)+miliseconds*Helper.Rand(0.5f,2f)*PewFader.Alpha*4f;

            PewFader.Update(miliseconds);

            if (timerP >= 1000)
            {
                timerP = 0;
                int a = (int)Helper.Rand(0, 5);
                faders[a].Start(0.03f, false, 0, 0, 0, 1, 0.01f);
                Gears[a].rotation = Helper.Rand(-0.3f, 0.3f);
            }

            // outPower is rebuilt every frame from the five alphas divided by 3, so it ranges from
            // 0 to 5/3.
            outPower = 0;
            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
                Gears[i].color = Color.White * faders[i].Alpha;
                outPower += faders[i].Alpha / 3;
            }
        }
        public void Draw()
        {
            Game1.spriteBatch.Draw(Level.bossTexture,
                    position,
                        glow, Color.White*outPower, 0,
                        glowOrigin,
                        Game1.Scaler1600,
                        SpriteEffects.None, 0);

            for (int i = 0; i < Gears.Count; i++)
            {

                if (Gears[i].isDrawable)
                {

                    Game1.spriteBatch.Draw(Level.bossTexture,
                        Gears[i].DefaultPosition + position + Gears[i].position,
                            Gears[i].source, Gears[i].color, Gears[i].rotation+rotation,
                            Gears[i].origin,
                            Gears[i].Scale,
                            Gears[i].spriteEffects, 0);

                }
            }
        }
    }
}
