/*
 * A static platform geometry that carries a big rocket enemy and launches it once as the platform
 * scrolls into view. The rocket is registered in the shared enemy list. Each Update keeps the
 * rocket's X aligned with the platform and leaves its Y to the rocket.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanPlatformArmy2 : Geometry
    {
        Rectangle main;
        HumanBigRocket rocket;
        bool launch;
        float timerLaunch = 5000;
        Vector2 rocketPos = new Vector2(200, 60) * Game1.Scaler1600;

        public HumanPlatformArmy2(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = Helper.FixFlickRect(new Rectangle(1040, 271, 251, 67));

            BoundRectLeft = Helper.FixRect1600(new Rectangle(17, 7, 217, 58));

            // The rocket is built at the bare offset; mPos is set to platform position plus offset
            // at the end of the constructor.
            rocket = new HumanBigRocket(rocketPos, Vector2.Zero, 0);
            Level.StaticEnemyManager.enemies.Add(rocket);

            midleRect = false;
            rightRect = false;

            // Type 1 marks the rocket as already launched, so this platform never ignites it.
            if (typeNumber1 == 1)
                launch = true;

            RectsAdd();
            rocket.mPos = rocketPos + position;
        }

        public override void Update(float miliseconds)
        {
            if (!launch)
            if (IsOnScreen)
            {
                // Ignition happens once, on the first Update where the platform is on screen with
                // X below 1000 scaled design pixels. launch then blocks repeats.
                if (position.X < 1000 * Game1.Scaler1600)
                {
                    launch = true;
                    rocket.Ignite();
                }
            }


            rocket.mPos.X = position.X + rocketPos.X;
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelGeometryTexture, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }
    }
}
