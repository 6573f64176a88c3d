using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Спутник RoboPlanet: время от времени светит лазером в планету, planet разгорается от силы лазеров
    class RobotSputnik
    {
        public class Laser
        {
            public float power;
            public Fader fader = new Fader();
        }

        public Laser laser = new Laser();

        Vector2 offset;
        Vector2 position;
        float scale;
        ShipGearsHard glow, main, light, beam, beamGlow;

        // центр планеты в координатах RoboPlanet
        static readonly Vector2 planetCenter = new Vector2(670, 600);

        public RobotSputnik(Vector2 offset, int number, float scale)
        {
            this.offset = offset;
            this.scale = scale;
            int first = (int)BasicLevelTexture.Robots.spytnik_1_PlanetGlow + number * 3;
            glow = AddGear(first);
            main = AddGear(first + 1);
            light = AddGear(first + 2);
            beam = AddGear((int)BasicLevelTexture.Robots.spytnik_laser);
            beamGlow = AddGear((int)BasicLevelTexture.Robots.spytnik_laserGlow);

            Vector2 toPlanet = planetCenter * scale - offset;
            beam.rotation = beamGlow.rotation = (float)Math.Atan2(toPlanet.Y, toPlanet.X);
            beam.ScaleVect = new Vector2(toPlanet.Length() / Math.Max(1, beam.source.Width), scale);
            beamGlow.ScaleVect = new Vector2(toPlanet.Length() / Math.Max(1, beamGlow.source.Width), scale);

            laser.fader.Start(0.001f, true, 2000 + 700 * number, 4000 + 900 * number);
        }

        ShipGearsHard AddGear(int number)
        {
            ShipGearsHard gear = new ShipGearsHard();
            gear.source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)number);
            gear.position = BasicLevelTexture.GetLastPlacement * scale;
            gear.origin = BasicLevelTexture.GetLastOrigin;
            gear.rotation = BasicLevelTexture.GetLastRotation;
            gear.Scale = scale;
            return gear;
        }

        public void Update(float miliseconds, Vector2 planetPosition)
        {
            position = planetPosition + offset;
            laser.fader.Update(miliseconds);
            laser.power = laser.fader.Alpha;
        }

        void DrawGear(ShipGearsHard gear, Color color)
        {
            Game1.spriteBatch.Draw(Level.roboPlanetTexture, position + gear.position, gear.source, color, gear.rotation, gear.origin, gear.Scale, gear.spriteEffects, 0f);
        }

        public void DrawLasers()
        {
            Game1.spriteBatch.Draw(Level.roboPlanetTexture, position, beamGlow.source, Color.White * (laser.power * 0.5f), beamGlow.rotation, new Vector2(0, beamGlow.source.Height / 2), beamGlow.ScaleVect, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Level.roboPlanetTexture, position, beam.source, Color.White * laser.power, beam.rotation, new Vector2(0, beam.source.Height / 2), beam.ScaleVect, SpriteEffects.None, 0f);
        }

        public void Draw()
        {
            DrawGear(main, Color.White);
        }

        public void DrawTop()
        {
            DrawGear(light, Color.White * (0.3f + 0.7f * laser.power));
            DrawGear(glow, Color.White * laser.power);
        }
    }
}
