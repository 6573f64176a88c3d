/*
 * Builds and animates a decorative cluster of eleven interface sprites and a few
 * ManMenuFlyInfoLine rows, all placed relative to a base point. The constructor lays out the
 * sprites and creates their faders, and it also gathers every fader into one list so Update can
 * advance them together. Update spins two sprites, slides four sideways, flickers four others and
 * sets Allive from playInFader. Draw fades and scales everything by that same fader. PlayIn and
 * PlayOff start or reverse playInFader and pass the same pause to every line.
 */
using System.Collections.Generic;
using GameTest.GameObject.Player;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using static GameTest.Core.Level;
using Microsoft.Xna.Framework.Audio;
using GameTest.GameObject.Interface;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    public class MainMenuFlyInfo
    {
        private List<ShipGearsHard> Gears;

        private List<Fader> faders;

        private float Scale;
        private Vector2 position;
        private List<ManMenuFlyInfoLine> lines;
        float timer;
        List<Fader> eleFaders;
        Vector2 distance;
        public bool Allive = true;
        Fader playInFader = new Fader();
        public MainMenuFlyInfo(Vector2 pos)
        {
            int loops;
            position = pos;
            faders = new List<Fader>();
            Gears = new List<ShipGearsHard>();
            int subt = 205;
            Scale = Game1.Scaler1600;
            for (int a = 0; a < 11; a++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[a].source = BasicLevelTexture.GetInterFace((BasicLevelTexture.InterFace)(a + subt));
                Gears[a].DefaultPosition = Gears[a].position = BasicLevelTexture.GetLastPlacement * Scale;
                if (a < 9)
                {
                    // Sprites 0 to 8 get a random pivot inside their source rectangle, and the
                    // position is shifted by that pivot times Scale. The sprite therefore lands
                    // where it would with a zero origin, but it rotates around the random point.
                    Gears[a].origin = new Vector2(Helper.Rand(0, Gears[a].source.Width), Helper.Rand(0, Gears[a].source.Height));
                    Gears[a].DefaultPosition = Gears[a].position = Gears[a].position + Gears[a].origin * Scale;
                }
                else
                {
                    // Sprites 9 and 10 keep the stored origin because Update spins them
                    // continuously around it.
                    Gears[a].origin = BasicLevelTexture.GetLastOrigin;
                }
                Gears[a].rotation = BasicLevelTexture.GetLastRotation;
                Gears[a].isDrawable = true;
                Gears[a].color = Color.White;

                Gears[a].Scale = Scale;
            }
           // playInFader is advanced only through this shared list, so it must be added here like
           // the other faders.
           faders.Add(playInFader);
            Allive = true;
            for (int a = 0; a < 4; a++)
            {
                Gears[a].fader = new Fader();
                faders.Add(Gears[a].fader);
                // A random starting Alpha staggers the four sliding sprites so they do not move in
                // step.
                Gears[a].fader.Alpha = Helper.Rand(0, 1);
                Gears[a].fader.Start(0.001f, true);
                Gears[a].fader.SaveBaseSpeed();
            }
            distance = new Vector2(50, 0) * Game1.Scaler1600;
            lines = new List<ManMenuFlyInfoLine>();
            // The (int) cast truncates Helper.Rand's result to a whole line count. Each line sits
            // 24 scaled units below the one before it, starting at (135,35) scaled, offset from
            // position.
            loops = (int)Helper.Rand(2, 5);
            Vector2 POS = new Vector2(135, 35) * Scale;
            Vector2 oss = new Vector2(0, 24 ) * Scale;
            for (int a = 0; a < loops; a++)
            {
                lines.Add(new ManMenuFlyInfoLine(POS + oss * a + position));
            }
            eleFaders = new List<Fader>();
            for (int a = 0; a < 4; a++)
            {
                eleFaders.Add(new Fader());
                faders.Add(eleFaders[eleFaders.Count - 1]);
                eleFaders[eleFaders.Count - 1].Start(0.005f * Helper.Rand(0.5f, 1f), true);
            }
        }
        public void Update(float miliseconds)
        {
            for (int a = 0; a < faders.Count; a++) faders[a].Update(miliseconds);
            // Sprites 9 and 10 turn in opposite directions, and sprite 10 turns twice as fast.
            Gears[9].rotation -= 0.001f * miliseconds;
            Gears[10].rotation += 0.002f * miliseconds;
            timer += miliseconds;
            // The threshold is drawn again on every frame, between 500 and 1500 ms, and the timer
            // restarts somewhere from -500 to 500. As a result the speed changes come at irregular
            // intervals.
            if (timer > 1000 * Helper.Rand(0.5f, 1.5f))
            {
                timer = Helper.Rand(-500, 500);
                Gears[(int)Helper.Rand(0, 4)].fader.SetAllSpeedPercent(Helper.Rand(0, 1f));
            }
            for (int a = 0; a < 4; a++)
            {
                // Each of the first four sprites slides right by up to distance (50 scaled units)
                // as its fader Alpha goes from 0 to 1. For Alpha 0.5 the offset is 25 scaled
                // units.
                Gears[a].position = Gears[a].DefaultPosition + distance * Gears[a].fader.Alpha;
             }
            for (int a = 0; a < lines.Count; a++)
            { 
                lines[a].Update(miliseconds); 
            }
            // Sprites 5 to 8 take their brightness from eleFaders 0 to 3 in order.
            for (int a = 5; a < 9; a++) { Gears[a].color = Color.White * eleFaders[a - 5].Alpha; }
            // Allive drops only when the intro fader sits exactly at 0, which is why PlayIn starts
            // it at 0.001.
            if (playInFader.Alpha == 0) Allive = false;
        }
        public void Draw()
        {
            for (int a = 1; a < Gears.Count; a++)
            {
                // Both color and scale are multiplied by playInFader.Alpha, so the sprites grow
                // while fading in and shrink while fading out.
                if (Gears[a].isDrawable) Game1.spriteBatch.Draw(Game1.MenuDxt, Gears[a].position + position, Gears[a].source, Gears[a].color * playInFader.Alpha, Gears[a].rotation, Gears[a].origin, Gears[a].Scale * playInFader.Alpha, Gears[a].spriteEffects, 0);
            }
            for (int a = 0; a < lines.Count; a++)
            {
                lines[a].Draw();
            }
        }

        public void PlayIn(float pauseMiliseconds)
        {
            playInFader.Start(0.005f);
            playInFader.waitPause = pauseMiliseconds;
            // Starting just above zero keeps Update from clearing Allive before the fade-in has
            // begun.
            playInFader.Alpha = 0.001f;
            Allive = true;
            for (int a = 0; a < lines.Count; a++) lines[a].PlayIn(pauseMiliseconds);
        }
        public void PlayOff(float pauseMiliseconds)
        {
            // Once this fader reaches 0 after the pause, the next Update clears Allive.
            playInFader.FadeOut(250);
            playInFader.waitPause = pauseMiliseconds;
            for (int a = 0; a < lines.Count; a++)lines[a].PlayOff(pauseMiliseconds);
        }
    }
}
