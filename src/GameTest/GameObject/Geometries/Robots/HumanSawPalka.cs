/*
 * A tall bar geometry that carries three HumanGeomSaw objects spaced 79 scaled pixels apart
 * vertically. The constructor adds the saws to the level's geometry list, and Update drags them
 * along with the bar every frame. The bar's hit points are refilled on every update. Its explosion
 * spawns robot-style blasts, fire parts and a blue light at a fixed offset.
 */
using GameTest.GameObject.Geometries.Humans.Destructable;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Humans;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanSawPalka : DestructableGeom
    {
        #region Override

        public override void Update(float miliseconds)
        {

            // hpLeft is reset to 99999 before base.Update on every frame, so damage from earlier
            // frames does not add up.
            hpLeft = 99999;

            base.Update(miliseconds);

            // The saws are separate geometries, so they are re-pinned to the bar each frame.
            // HumanSawVan in turn sets the bar's own position.
            saw1.position = position + saw1pos;
            saw2.position = position + saw2pos;
            saw3.position = position + saw3pos;
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            // All explosion effects and the light share this offset of (32, 26) scaled pixels from
            // the bar's position.
            slider = new Vector2(32, 26) * Game1.Scaler1600;
            ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(position + slider, Core.Level.additionalSpeedVect * 1000, 0.75f, true, true, false, false);
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, Core.Level.additionalSpeedVect * 1000, 1.1f, (int)Helper.Rand(0, 3), false, 180, false);
            // This death timer is set to 150000, far longer than the 300 used by the vans.
            timerLeft = 150000;
            Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight,
                position + slider, new Vector2(25, 25), new Color(180, 180, 255, 200), 0.17f, 0.3f);
            // GetLastCreated must follow CreateLight directly so that it returns the light.
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            Game1.effectManager.GetLastCreated().GiveImpulse(Core.Level.additionalSpeedVect * 1000);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The body is drawn before base.Draw, the opposite order to the vans.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain,
                    Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);
            }
            base.Draw(spriteBatch);
        }

        #endregion
        #region Fields

        Texture2D texture;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float Scale;

        HumanGeomSaw saw1;
        HumanGeomSaw saw2;
        HumanGeomSaw saw3;
        Vector2 saw1pos;
        Vector2 saw2pos;
        Vector2 saw3pos;
        #endregion
        #region Constructor
        public HumanSawPalka(Vector2 position, Vector2 speed, int number)
            : base(position, speed, 0, 0, 0)
        {
             texture = Core.Level.levelGeometryTexture;
             Scale = Game1.Scaler1600;
             sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanSawPalka);
             // MainRect copies the sprite size but has X and Y zeroed, so the collision box starts
             // at the bar's own origin.
             MainRect = sourceMain;
             MainRect.X = 0;
             MainRect.Y = 0;
             BoundRectLeft = Helper.FixRect1600(MainRect);

             // The Y offsets 17, 96 and 175 put the saws 79 unscaled pixels apart.
             saw1pos = new Vector2(20, 17) * Game1.Scaler1600;
             saw2pos = new Vector2(20, 96) * Game1.Scaler1600;
             saw3pos = new Vector2(20, 175) * Game1.Scaler1600;
             saw1 = new HumanGeomSaw(position + saw1pos, speed, 1);
             saw2 = new HumanGeomSaw(position + saw2pos, speed, 1);
             saw3 = new HumanGeomSaw(position + saw3pos, speed, 1);

             Core.Level.StaticEnemyManager.geometries.Add(saw1);
             Core.Level.StaticEnemyManager.geometries.Add(saw2);
             Core.Level.StaticEnemyManager.geometries.Add(saw3);
             midleRect = false;
             rightRect = false;

             hpLeft = 99999;
             #region Score
             enemyScore = Game1.EnemyScore.s10;
             #endregion
             #region SpellPower
             spellPower = 0.01f;
             #endregion

             RectsAdd();
        }

        #endregion
    }
}
