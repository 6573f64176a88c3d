/*
 * Defines a destructible crane built from pieces of the shared level texture. The constructor
 * looks up each sprite piece and its offset. Until the left section is damaged, Draw shows two
 * attached parts under the main body; after that it shows a single wreck sprite. The overridden
 * damage hook throws two debris pieces, and the explosion hook starts a chain effect, plays a
 * sound and adds an effect offset. Only the left bounding rectangle is used.
 */
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static ParticleSystem.ParticleSys.EffectManager;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomCrane : Geometries.Robots.GeometryDecorations.Robots.Big.DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;
        Vector2 klesh1pos;
        Vector2 klesh1origin;
        Vector2 klesh2pos;
        Vector2 klesh2origin;

        Rectangle klesh1;
        Rectangle klesh2;
        bool stoped;

        public HumanGeomCrane(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Core.Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            // Each GetHumans call is followed by GetLastPlacement, which is read as the offset of
            // the piece just fetched, so the two calls must stay paired and in this order.
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CraneMain);
            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CraneDebris3);
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;
            klesh1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CraneKlesh1);
            // klesh1 pivots on its right edge, and that origin is added back into its position.
            klesh1origin.X = klesh1.Width; 
            klesh1pos = BasicLevelTexture.GetLastPlacement * Scale + klesh1origin;
            // klesh2 pivots five texture pixels below its top, and half of that offset, scaled, is
            // added to its position.
            klesh2origin.Y = 5;
            klesh2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CraneKlesh2);
            klesh2pos = BasicLevelTexture.GetLastPlacement * Scale + klesh2origin*Scale/2;
            MainRect = new Rectangle(29, 5, 54, 141);

            // The collision box comes from MainRect through FixRect1600 and is set before RectsAdd
            // registers the rectangles at the end of the constructor.
            this.BoundRectLeft = Utlities.Helper.FixRect1600(this.MainRect);

            fliped = true;
            // The middle and right sections are switched off, so the left section with its 65 hit
            // points stands for the whole crane.
            this.midleRect = false;
            this.rightRect = false;

            hpLeft = 65;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        protected override void AdditionalDamageLeft()
        {
           // po is not read; the GetHumans call is there so that GetLastPlacement returns this
           // debris piece's offset.
           Rectangle po=BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CraneDebris1);
           Vector2 pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
           // The first piece flies left (x speed -50 to -10) and upward, and the second one below
           // flies right. Both carry half the crane's speed.
           Core.Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0,
               Core.Level.StaticEnemyManager, position + pos,
               new Vector2(Helper.Rand(-50, -10), Helper.Rand(-30, -40)), new Vector2(0, 0), 0,
               Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, BasicLevelTexture.Humans.CraneDebris1, 35));

            po = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CraneDebris2);
            pos =BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Core.Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0,
                Core.Level.StaticEnemyManager, position + pos,
                new Vector2(Helper.Rand(10, 50), Helper.Rand(-40, -30)), new Vector2(0, 0), 0,
                Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, BasicLevelTexture.Humans.CraneDebris2, 35));

        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            // After the explosion the sprite is no longer flipped, and timerLeft is set to 300.
            fliped = false;
            this.timerLeft = 300;
            // The chain effect starts at the crane and takes the crane's speed plus the level's
            // additional speed, both multiplied by 1000.
            chain = Game1.effectManager.CreateChain(Chain.HumanKranChain, position,
               speed * 1000 + Core.Level.additionalSpeedVect * 1000);


            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            // Adds an effect offset of 72,24, scaled to the 1600 layout.
            efOffset.Add(new Vector2( 72, 24) * Game1.Scaler1600);
        }

        public override void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch)
        {
           // Until the left section is damaged, the two parts are drawn first so that the main
           // body covers them. After that only the wreck sprite is drawn, at its own offset.
           if(!damagedLeft)
           {
            spriteBatch.Draw(texture, klesh1pos+position, klesh1,
    Color.White, 0,
    klesh1origin, Scale, spriteEffects, 0);
            spriteBatch.Draw(texture, klesh2pos+position, klesh2,
    Color.White, 0,
    klesh2origin, Scale, spriteEffects, 0);


            spriteBatch.Draw(texture, position, sourceMain,
 Color.White, 0,
 Vector2.Zero, Scale, spriteEffects, 0);
            }else{
                 spriteBatch.Draw(texture, position+posDamaged, sourceDamaged,
                           Color.White, 0,
                            Vector2.Zero, Scale, spriteEffects, 0);
            }
            // The flash is set up from the intact main sprite on every frame, damaged or not,
            // before DrawFlash and the base drawing run.
            Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.5f);
            base.Draw(spriteBatch);
        }

    }
}
