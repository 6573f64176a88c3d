/*
 * Builds a destructible level prop whose sprite variant is picked from typeNumber1. It has 5 hit
 * points on a single left bound rectangle. When the left part explodes, ExplodeLeft spawns robot
 * explosion particles, a sound and a blue light at a fixed offset. After that, Draw stops painting
 * the intact sprite but still runs the flash and base drawing.
 */
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
	class HumanGeomKolonka : DestructableGeom
	{
        Texture2D texture;
        float Scale;
        Rectangle btmChecker;
        bool check;
        bool faling;
        float timer2;
        SpriteEffects spriteEffects = SpriteEffects.None;

        float xSpeed = 0.01f * Game1.Scaler1600;


		public HumanGeomKolonka(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {


            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            // Adding typeNumber1 to kolonka1 steps through consecutive Humans entries, so
            // typeNumber1 of 1 picks the entry right after kolonka1.
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.kolonka1 + typeNumber1);
		    // The collision rectangle copies the sprite size with X and Y zeroed, so it is
		    // relative to the object's position rather than to the texture sheet.
		    MainRect = sourceMain;
		    MainRect.X = 0;
		    MainRect.Y = 0;
		    BoundRectLeft = Helper.FixRect1600(MainRect);

            btmChecker.X = 0;
            btmChecker.Y = BoundRectLeft.Height;
            btmChecker.Width = BoundRectLeft.Width-20;
            btmChecker.Height = (int)(1*Game1.Scaler1600);

            fliped = true;

            midleRect = false;
            rightRect = false;

            hpLeft = 5;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            RectsAdd();


        }
public override void Update(float miliseconds)
{

    base.Update(miliseconds);


}
override protected void ExplodeLeft()
{
    base.ExplodeLeft();

    // The explosion point is offset from the top-left corner and scaled like the sprite; with a
    // scaler of 1 the blast sits 14 right and 18 down.
    slider = new Vector2(14, 18);
    slider *= Game1.Scaler1600;
    ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(position + slider, Level.additionalSpeedVect * 1000,0.5f, true, true, false, false);

    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

    timerLeft = 250;
    Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + slider, new Vector2(25, 25),
            new Color(180, 180, 255, 200), 0.17f, 0.3f);
    // Both calls act on the light just created, so they must come straight after CreateLight with
    // no other effect created in between.
    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
    Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);

}

            override public void Draw(SpriteBatch spriteBatch)
    {


                if (!damagedLeft)
                {
                    spriteBatch.Draw(texture, position, sourceMain, Color.White, 0,
                      Vector2.Zero, Scale, spriteEffects, 0);
                }


   // falsh
                listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
                DrawFlash(1);

                base.Draw(spriteBatch);

    }

  

	}
}
