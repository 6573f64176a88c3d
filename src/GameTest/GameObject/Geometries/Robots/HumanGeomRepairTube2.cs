/*
 * Builds a destructible tube prop in three sizes chosen by typeNumber1, each a size factor applied
 * to its rectangles, offsets and scale. The two larger sizes own a smoke effect that the effect
 * manager is told not to draw. Update keeps the smoke at the tube's moving position, and Draw
 * paints it itself between the back piece and the main sprite. When the left part explodes, the
 * smoke is pushed away, given a finite life, made drawable by the manager and released. From then
 * on, Draw shows the debris sprite instead.
 */
using System;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject.Objects;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomRepairTube2 : DestructableGeom
    {

        Texture2D texture;
        float Scale;
        Vector2 posFon;
        SpriteEffects spriteEffects = SpriteEffects.None;

        float additionalScaler;

        Rectangle back;
        Vector2 backPos;

        Vector2 efPos;
        ParticleSystem.ParticleSys.BaseEf Smoke;

        public HumanGeomRepairTube2(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {

            texture = Level.levelGeometryTexture;

            Scale = Game1.Scaler1600;

            // The size factor is 1.0, 0.85 or 0.7 for typeNumber1 of 0, 1 or 2, and every offset,
            // rectangle and the draw scale below are multiplied by it.
            switch (typeNumber1)
            {
                case 0:
                     additionalScaler = 1.0f;
                    break;
                case 1:
                     additionalScaler = 0.85f;
                    break;
                case 2:
                     additionalScaler = 0.7f;
                    break;
            }


            // Only sizes 0 and 1 get smoke; with size 2, Smoke stays null and every later use
            // checks for that.
            if (typeNumber1 < 2)
            {
                efPos.X = 10;
                efPos.Y = 45;
                // The smoke source offset scales with size: at size 1 with a scaler of 1 it is
                // (8.5, 38.25).
                efPos *= Game1.Scaler1600 * additionalScaler;

                Game1.effectManager.CreateRotationEffect(ParticleSystem.ParticleSys.EffectManager.Effects.SmokeRotator, 0, 0, Helper.Rand(5, 12),
                           efPos + position, Vector2.Zero, 25 * additionalScaler, new Color(125, 125, 125) * 0.75f);
                Smoke = Game1.effectManager.GetLastCreated();

                Smoke.SetVariable(BaseEf.Variables.MaxSpeed, new Vector2(-3, -60));
                Smoke.SetVariable(BaseEf.Variables.MinSpeed, new Vector2(3, -90));

                Smoke.particleMultiplayer = 1.5f;

                Smoke.IsDrawble = false;
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
            }


            MainRect = sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.YellowTube2);
            // Width shrinks by a further 0.9 beyond the size factor, so a 100-pixel-wide source at
            // size 1 gives (int)76.5 = 76.
            MainRect.Width = (int)(MainRect.Width * 0.9f * additionalScaler);
            MainRect.Height = (int)(MainRect.Height * additionalScaler);

            Scale *= additionalScaler;

            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.YellowTube2Debris);
            // GetLastPlacement is read right after each GetHumans call so that it gives the offset
            // for that same piece; reordering these pairs would mix the offsets up.
            posDamaged = BasicLevelTexture.GetLastPlacement* additionalScaler;

            back = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.YellowTube2Btm);
            backPos = BasicLevelTexture.GetLastPlacement * additionalScaler;

            BoundRectLeft = Helper.FixRect1600(MainRect);
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            midleRect = false;
            rightRect = false;

            hpLeft = 10;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            RectsAdd();
        }


public override void Update(float miliseconds)
{

	// The tube moves, so the smoke is re-placed at position + efPos on every update.
	if (Smoke != null)
		Smoke.SetParticlesPosition(position + efPos);

    base.Update(miliseconds);

}

override protected void ExplodeLeft()
{

    base.ExplodeLeft();
    AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

    // This hands the smoke back to the manager: the impulse and Die give it motion and a 2000
    // lifetime, IsDrawble lets the manager draw it, and nulling it stops this object from moving
    // or drawing it again.
    if (Smoke != null)
    {

        Smoke.GiveImpulse(Level.additionalSpeedVect*1000 + speed*1000);
        Smoke.Die(2000);
        Smoke.IsDrawble = true;
        Smoke = null;

    }

    slider = new Vector2(10, 42) * Game1.Scaler1600 * additionalScaler;

    ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(position + slider, Level.additionalSpeedVect * 1000, 0.75f * additionalScaler, true, true, false, false);

    if (Type < 2)
        ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, Level.additionalSpeedVect * 1000, 1.1f, (int)Helper.Rand(0,3) , false, 0, false);

    timerLeft = 150;
    dontMakeEffects = true;

    Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + slider, new Vector2(20, 20) * additionalScaler,
            new Color(100, 100, 255, 200), 0.17f, 0.3f);
    Game1.effectManager.GetLastCreated().SetLayerDepth(254);
    Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);

}

override public void Draw(SpriteBatch spriteBatch)
{


    if (!damagedLeft)
    {

        // The back piece is drawn first, then the smoke, then the front sprite, so the smoke shows
        // between the two layers.
        spriteBatch.Draw(texture, position + backPos, back, Color.White, 0,
          Vector2.Zero, Scale, spriteEffects, 0);

		if (Smoke != null)
			Smoke.DrawNoCheck(Game1.spriteBatch);

        spriteBatch.Draw(texture, position, sourceMain, Color.White, 0,
          Vector2.Zero, Scale, spriteEffects, 0);


    }
    else
    {

        // The debris sprite uses posDamaged, which was scaled by the size factor, so it lines up
        // with the shrunken tube.
        spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0,
          Vector2.Zero, Scale, spriteEffects, 0);

    }

    // falsh
    listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
    DrawFlash(1);


    base.Draw(spriteBatch);

}

    }
}
