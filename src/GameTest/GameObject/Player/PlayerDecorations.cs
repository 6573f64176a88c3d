/*
 * Draws the player's armor overlay, pulsing glow sprites, speed-stretched tracer trails and engine
 * flames. PlayerDecorations loads sprite rectangles and offsets from BasicLevelTexture once in its
 * constructor, then each frame Update advances its Fader objects, whose Alpha values tint the
 * sprites, and turns the player's speed into stretch factors. Draw and DrawGlow read that state,
 * and Draw also hands an engine power target to PlayerEngines. PlayerEngines eases its power
 * toward the latest target over roughly 300 ms of update time and widens its flames with both that
 * power and the level's additional speed. Update should run before the draw calls so positions and
 * speeds are current.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Input;
using GameTest.Utlities;

namespace GameTest.GameObject.Player
{
    class PlayerDecorations
    {
        public enum ArmorTypeDec
        { 
            normal,
            heavy,
            energy
        }

        /// <summary>
        /// Swaps mainSource between the energy and plain gold armor sprites and reads
        /// GetLastPlacement straight after that lookup, so offsetArmor matches whichever sprite was
        /// just fetched.
        /// </summary>
        public bool Energy { get { return energy; } set {
                if (value)
                    mainSource = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.GoldEnergy);
                else
                    mainSource = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.GoldArmor);
                offsetArmor = BasicLevelTexture.GetLastPlacement * scale;
                energy = value;
            } }

        /// <summary>
        /// Static and shared by all instances; each new PlayerDecorations replaces it, and every
        /// Update advances it.
        /// </summary>
        public static PostShield postShield;

        /// <summary>
        /// Parallel lists indexed together: entries 0 to 7 are the pulsing glows drawn in Draw, and
        /// entries 8 and 9 are drawn in DrawGlow.
        /// </summary>
        List<Fader> faders = new List<Fader>();
        List<Vector2> positionsGlow = new List<Vector2>();
        List<Rectangle> sourcesGlow = new List<Rectangle>();
        List<Color> colors = new List<Color>();
        Vector2 offsetArmor;
        Rectangle mainSource;

        /// <summary>
        /// Heavy-armor sprite and offset, fixed at construction and drawn only when the armor is
        /// HeavyArmor.
        /// </summary>
        Rectangle mainHSource;
        Vector2 offsetHArmor;

        List<Fader> fadersTracer = new List<Fader>();
        List<Vector2> positionsTraser = new List<Vector2>();
        List<Rectangle> sourcesTraser = new List<Rectangle>();
        List<Vector2> originTracer = new List<Vector2>();

        /// <summary>
        /// Starts true to match the constructor, which picks the GoldEnergy sprite for mainSource.
        /// </summary>
        bool energy = true;


        PlayerEngines engines;
        public PlayerLightings lightings;

        float scale;
        Vector2 position;

        int number = 0;        
        Vector2 originGlow;

        /// <summary>
        /// Multiplier set in Draw to 1.35 for energy armor and 0.8 for heavy armor; any other armor
        /// keeps the last value, which starts at 1.
        /// </summary>
        float acc = 1f;
        float vel = 0f;

        /// <summary>
        /// The scale passed here sizes the armor, glow and tracer sprites, while PlayerEngines
        /// sizes itself with Game1.Scaler1600.
        /// </summary>
        public PlayerDecorations(Vector2 position,float scale)
        {
            this.position = position;
            this.scale = scale;
            engines = new PlayerEngines(position);
            lightings = new PlayerLightings(position);

            mainSource = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.GoldEnergy);
            offsetArmor = BasicLevelTexture.GetLastPlacement * scale;

            mainHSource = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.GoldArmor);
            offsetHArmor = BasicLevelTexture.GetLastPlacement * scale;
            
            // Loads the ten glow sprites from consecutive enum values 3 to 12, keeping list order
            // equal to enum order.
            for(int a=0;a<10;a++)
            {
                sourcesGlow.Add(BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(3+a)));
                positionsGlow.Add(BasicLevelTexture.GetLastPlacement*scale);
                colors.Add(Color.White);
            }
            faders.Add(new Fader());
            // Each glow fader gets its own rate and waitPause, so the glows do not pulse together.
            faders[0].Start(0.001f, true, 300, 300);
            faders[0].waitPause = 100;

            faders.Add(new Fader());
            faders[1].Start(0.00075f, true, 0, 0);
            faders[1].waitPause = 500;
            colors[1] = new Color(255,126,0);

            faders.Add(new Fader());
            faders[2].Start(0.0005f, true, 0, 0);
            faders[2].waitPause = 750;

            faders.Add(new Fader());
            faders[3].Start(0.0005f, true, 0, 0);
            faders[3].waitPause = 1000;

            faders.Add(new Fader());
            faders[4].Start(0.001f, true, 0, 0);
            faders[4].waitPause = 1350;

            faders.Add(new Fader());
            faders[5].Start(0.0005f, true, 0, 0);
            faders[5].waitPause = 1650;

            faders.Add(new Fader());
            faders[6].Start(0.0005f, true, 100, 0);
            faders[6].waitPause = 1950;

            faders.Add(new Fader());
            faders[7].Start(0.001f, true, 0, 100);
            faders[7].waitPause = 2150;

            faders.Add(new Fader());//8
            faders[8].Start(0.0001f, true, 0, 0,0.55f,0.75f);
            faders[8].waitPause = 0;

            faders.Add(new Fader());//9
            faders[9].Start(0.00025f, true, 0, 0, 0.55f, 0.75f);
            faders[9].waitPause = 0;
            faders[9].Alpha = 0.55f;

            faders.Add(new Fader());//10
            faders[10].Start(0.00015f, true, 0, 0, 0.75f, 1f);
            faders[10].waitPause = 0;
            faders[10].Alpha = 0.75f;

            // The returned rectangle is discarded; the call is made only so GetLastOrigin
            // afterwards gives energyBigGlow2's origin, used as the pivot for glow 9.
            BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.energyBigGlow2);
            originGlow = BasicLevelTexture.GetLastOrigin;


            // Tracer origins sit at the right edge and vertical middle, and the placement is
            // pushed by that origin plus 2 pixels down, all scaled. For example, a 40x10 sprite at
            // scale 0.5 gets origin (40,5) and a shift of (20,3.5).
            for (int a = 0; a < 4; a++)
            {
                sourcesTraser.Add(BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(13+a)));
                positionsTraser.Add(BasicLevelTexture.GetLastPlacement  * scale);
                originTracer.Add(new Vector2(sourcesTraser[a].Width, sourcesTraser[a].Height / 2));
                positionsTraser[a] += originTracer[a] * scale +new Vector2(0,2)*scale ;
            }

            // Draw uses positionsTraser.Count-1 tracers, which is three, one per fader here, and
            // the rising waitPause values stagger them.
            fadersTracer.Add(new Fader());
            fadersTracer[0].Start(0.0035f, true, 150, 100,0.35f,1f);
            fadersTracer[0].waitPause = 0;
            fadersTracer[0].Alpha = 0.75f;

            fadersTracer.Add(new Fader());
            fadersTracer[1].Start(0.0035f, true, 150, 100, 0.35f, 1f);
            fadersTracer[1].waitPause = 200;
            fadersTracer[1].Alpha = 0.75f;

            fadersTracer.Add(new Fader());
            fadersTracer[2].Start(0.0035f, true, 150, 100, 0.35f, 1f);
            fadersTracer[2].waitPause = 400;
            fadersTracer[2].Alpha = 0.75f;

            postShield = new PostShield();

        }

        public void Update(Vector2 pos, float miliseconds, Vector2 speed)
        {
            lightings.Update(miliseconds,pos);
            postShield.Update(miliseconds);
            engines.Update(miliseconds,pos);

            // Decoration faders run at twice the elapsed time; tracer faders run at real time.
            for (int a = 0; a < faders.Count;a++) faders[a].Update(miliseconds*2);
            for (int a = 0; a < fadersTracer.Count; a++) fadersTracer[a].Update(miliseconds);

            position = pos;

            // Speed becomes a small factor after resolution correction: a corrected 150 gives 0.5,
            // and a zero speed gives 0, which Draw treats separately.
            speedX = Helper.TrueResolutionFix(speed.X) / 300;
            speedY = Helper.TrueResolutionFix(speed.Y) / 300;
        }

        float speedX, speedY;
        public void Draw()
        {
            // Armor type picks both the overlay sprite and acc, which Draw uses in the same frame
            // for tracer width and engine power.
            if (PlayerVariables.armor == Game1.ItemType.EnergyArmor)
            {
                acc = 1.35f;
                Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsetArmor, mainSource, Color.White*1.5f, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            }
            if (PlayerVariables.armor == Game1.ItemType.HeavyArmor)
            {
                acc = 0.8f;
                Game1.spriteBatch.Draw(Game1.objectsTexture, position + offsetHArmor, mainHSource, Color.White * 1.5f, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            }
            if (PlayerVariables.armor == Game1.ItemType.EnergyArmor)
            {
                // faders.Count - 3 is 8, so only glow entries 0 to 7 are drawn here.
                for (int a = 0; a < faders.Count - 3; a++)
                    Game1.spriteBatch.Draw(Game1.objectsTexture, position + positionsGlow[a] + offsetArmor, sourcesGlow[a], colors[a] * faders[a].Alpha, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            }
            // Tracers stretch only horizontally and leftward from their right-edge origin. With
            // scale 1, acc 1 and speedX 0.5, the width factor is 0.175 + 0.65 = 0.825.
            for (int a = 0; a < positionsTraser.Count-1;a++)
                Game1.spriteBatch.Draw(Game1.objectsTexture, position + positionsTraser[a] + offsetArmor, sourcesTraser[a], Color.White * fadersTracer[a].Alpha, 0, originTracer[a], new Vector2(speedX * scale * 0.35f + scale*0.65f*acc, scale), SpriteEffects.None, 0);
            // Builds the engine target from movement direction: rightward 0.75, none 0.5, leftward
            // 0.3, plus 0.35 when moving vertically or 0.1 otherwise. Right and vertical movement
            // in energy armor gives (0.75+0.35)*1.35 = 1.485.
            vel = 0;
            if (speedX > 0) vel += 0.75f;
            else
                if (speedX == 0) vel += 0.5f;
                else
                    if (speedX < 0) vel += 0.3f;

            if (speedY != 0) vel += 0.35f;
            else vel += 0.1f;

            // SetPower is called every frame, so the easing rate is recomputed from the current
            // power each time.
            engines.SetPower(vel* acc);
            engines.DrawTop();

            lightings.Draw();

        }
        /// <summary>
        /// The big glow is centered on originGlow at 85% scale, while glow 8 is placed by its
        /// top-left corner; the engine flames draw whatever the armor.
        /// </summary>
        public void DrawGlow()
        {
            if (PlayerVariables.armor == Game1.ItemType.EnergyArmor)
            {
                Game1.spriteBatch.Draw(Game1.objectsTexture, position + positionsGlow[9], sourcesGlow[9], colors[9] * faders[9].Alpha, 0, originGlow, scale*0.85f, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Game1.objectsTexture, position + positionsGlow[8], sourcesGlow[8], colors[8] * faders[8].Alpha, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            }
            engines.Draw();   
        }
    }
    class PlayerEngines
    {
        float percentTarget;
        float percentSpeed;
        float power = 1;
        float power2;
        Vector2 position;


        Rectangle[] s;
        Vector2[] p, o;
        Fader[] f;
        Fader[] f2;

        /// <summary>
        /// The five-slot arrays leave index 0 at defaults; entries 1 to 4 come from enum values 31
        /// to 34, with their origins at the right edge and vertical middle.
        /// </summary>
        public PlayerEngines(Vector2 pos)
        { 
            position = pos;

            s = new Rectangle[5];
            p = new Vector2[5];
            o = new Vector2[5];
            f = new Fader[5];
            f2 = new Fader[5];
            for (int a = 0; a < s.Length;a++)
            {
                s[a] = new Rectangle();
                p[a] = new Vector2();
                o[a] = new Vector2();
                f[a] = new Fader();
                f2[a] = new Fader();
                f[a].Alpha = 1;
                f2[a].Alpha = 1;
            }
            s[1] = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.engines1);
            p[1] = BasicLevelTexture.GetLastPlacement * 0.9f;
            o[1] = Vector2.Zero;

            for (int a = 1; a < s.Length;a++)
            {
                s[a] = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(30 + a));
                o[a] = new Vector2(s[a].Width, s[a].Height/2);
                p[a] = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600*0.9f + o[a]*Game1.Scaler1600;
            }
            // Flame faders get different rates and ranges; only f2 entries 1 and 2 are started,
            // and they scale flame width.
            f[1].Start(0.025f, true, 0, 0, 0.65f, 1f);
            f[1].Alpha = 1;
            
            f[2].Start(0.001f, true, 0, 0, 0.45f, 1f);
            f[2].Alpha = 1f;

            f[3].Start(0.002f, true, 0, 0, 0.55f, 1f);
            f[3].Alpha = 1f;

            f[4].Start(0.003f, true, 0, 0, 0.55f, 1f);
            f[4].Alpha = 1f;

            f2[1].Start(0.005f, true, 0, 0, 0.85f, 1f);
            f2[1].Alpha = 0.85f;
            f2[2].Start(0.0025f, true, 0, 0, 0.85f, 1f);
            f2[2].Alpha = 0.85f;
        }
        /// <summary>
        /// Sets a rate that would reach the target in 300 ms. Going from power 0.5 to 1.485, the
        /// rate is about 0.00328 per ms, so a 16 ms update adds about 0.053.
        /// </summary>
        public void SetPower(float percent)
        {
            percentTarget = percent;
            percentSpeed = (percent - power) / 300;
        }
        public void Update(float milisecodns,Vector2 pos)
        {
            // Snaps to the target once it is passed in either direction and stops moving; the
            // later clamp keeps power within 0 to 3 whatever the target.
            power += percentSpeed * milisecodns;
            if (percentSpeed > 0)
                if (power >= percentTarget)
                {
                    power = percentTarget;
                    percentSpeed = 0;
                }
            if(percentSpeed<0)
                if (power <= percentTarget)
                {
                    power = percentTarget;
                    percentSpeed = 0;
                }
            // A second power term from the level's additional speed, normalized by Scaler1600,
            // taken as absolute and doubled; it is not eased.
            power2 = 2 * Math.Abs(Core.Level.additionalSpeed/Game1.Scaler1600);
            power = MathHelper.Clamp(power, 0, 3);

            position = pos;
            for (int a = 0; a < f.Length; a++)
            {
                f[a].Update(milisecodns);
                f2[a].Update(milisecodns);
            }
        }
        public void DrawTop()
        {
            Game1.spriteBatch.Draw(Game1.objectsTexture, position + p[0], s[0], Color.White * f[0].Alpha, 0, o[0], Game1.Scaler1600, SpriteEffects.None, 0);
        }
        public void Draw()
        {
            // Draws entries 4 down to 1, skipping index 0. The width is
            // Scaler1600*alpha*1.1*(power+power2)*0.9, so Scaler1600 1, alpha 0.9, power 1 and
            // power2 0.5 give about 1.34, and the height is 0.9.
            for (int a = 5; a > 1; a--)
            {
                Game1.spriteBatch.Draw(Game1.objectsTexture, position + p[a-1], s[a-1], Color.White * f[a-1].Alpha, 0, o[a-1], 
                    new Vector2(Game1.Scaler1600 * f2[a-1].Alpha * power*1.1f + Game1.Scaler1600 * f2[a-1].Alpha * power2*1.1f, Game1.Scaler1600)*0.9f, SpriteEffects.None, 0);
            }
        }
    }
}
