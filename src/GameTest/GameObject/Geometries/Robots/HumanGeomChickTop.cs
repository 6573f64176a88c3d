/*
 * A destroyable chick head with a ceiling lamp piece (kypol) on top. StartRotate tips the head
 * over by up to 1.74 radians, launches the lamp upward and flashes a light; ExplodeLeft instead
 * blasts the head and launches the lamp with a slower random push. Update moves and spins the lamp
 * using defaultSpeedKypol and the three faders, and reshapes the left hit box to follow the head's
 * tilt, while Draw reads the same faders for rotation, tint and lamp size. The lamp stays at its
 * placement until one of those two methods sets defaultSpeedKypol and kypolRotationSpeed.
 */
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using ParticleSystem;
using ParticleSystem.ParticleSys;


namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomChickTop : DestructableGeom
    {
        Texture2D texture;
        /// <summary>
        /// Pivot of the head in texture pixels; drawing at position plus this pivot times the
        /// scaler keeps the unrotated head's top left at position.
        /// </summary>
        Vector2 originMain;
        Vector2 originLight;
        Rectangle m;

        Vector2 lightPos;
        Vector2 kypolPos;

        Rectangle light;
        Rectangle kypol;

        public float hpmax;
        Vector2 lightPosDef;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float Scale;

        float rotationspeed;
        /// <summary>
        /// Alpha of the head lights; nothing in this class changes it from 0, and Draw skips the
        /// lights while it is 0.
        /// </summary>
        public float lightAlpha = 0f;

        Color cc;

        float rotation;
          
        Vector2 speedKypol;
        Vector2 defaultSpeedKypol;
        float rotationKypol;
        float kypolRotationSpeed;

        /// <summary>
        /// Lets StartRotate act only on its first call.
        /// </summary>
        bool rotating = false;

        Fader speedFader = new Fader();
        Fader fadeFader = new Fader();

        Fader rotationFader = new Fader();

        public HumanGeomChickTop(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2) :
            base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;



            m = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ChickHead);
            kypol = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ChickPlafon);
            kypolPos = BasicLevelTexture.GetLastPlacement * Scale;

            light = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.ChickHeadOnTopLights);
            lightPosDef = lightPos = BasicLevelTexture.GetLastPlacement * Scale;

            originMain.X = 35;
            originMain.Y = 45;

            BoundRectLeft = Helper.FixRect1600(sourceMain);
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            fliped = true;

            midleRect = false;
            rightRect = false;
            // hpmax keeps the starting 15 hit points.
            hpmax = hpLeft = 15;
            this.enemyScore = Game1.EnemyScore.s10;
            spellPower = 1 / 100f;
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            // The hit box follows the tilt: at rotationFader alpha 0 the offset is (0,0), and at 1
            // it is (40,10) scaled, with the width 5 scaled units smaller and the height 5 larger.
            // With scaler 1 and a head 60 wide, that gives 55 by 65.
            rectLeftPos.X = (int)(0  + 40 * Game1.Scaler1600 * rotationFader.Alpha);
            rectLeftPos.Y = (int)(0  + 10 * Game1.Scaler1600 * rotationFader.Alpha);

            BoundRectLeft.Width = (int)(m.Width * Game1.Scaler1600 - 5 * Game1.Scaler1600 * rotationFader.Alpha);
            BoundRectLeft.Height = (int)(m.Width * Game1.Scaler1600 + 5 * Game1.Scaler1600 * rotationFader.Alpha);

            speedFader.Update(miliseconds);
            fadeFader.Update(miliseconds);
            rotationFader.Update(miliseconds);

            // Lamp velocity is per millisecond and scaled by speedFader; X is then added again
            // without the fader, so horizontal drift keeps its full speed.
            kypolPos += miliseconds * defaultSpeedKypol * speedFader.Alpha;
            kypolPos.X += miliseconds * defaultSpeedKypol.X;
            // Spin is added per update, not per millisecond, and grows as speedFader drops: none
            // at alpha 1 and the full kypolRotationSpeed at 0.
            rotationKypol += kypolRotationSpeed * (1 - speedFader.Alpha);

            base.Update(miliseconds);
             
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            // slider points at the head's centre, where the blast, light and effects are placed.
            slider = new Vector2((m.Width/ 2 -position.X + BoundRectLeft.X)  , (  m.Height/2)) * Game1.Scaler1600;
            ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(position + slider, Level.additionalSpeedVect* 1000, 0.75f, true, true);
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, Level.additionalSpeedVect * 1000, 1.1f, (int)Helper.Rand(0,3f), false, 0,false);

            timerLeft = 150f;
            Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, position + slider,
             new Vector2(25,25), new Color(180, 180, 255, 200), 0.17f, 0.3f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);

            kypolRotationSpeed = 0.003f;
            // Rand gives units per second, and dividing by 1000 makes them per millisecond: a Y of
            // -160 moves the lamp 0.16 units up per millisecond, times speedFader.
            defaultSpeedKypol.X = Helper.Rand(-5, 5);
            defaultSpeedKypol.Y = Helper.Rand(-175, -145);
            defaultSpeedKypol = defaultSpeedKypol / 1000;

            speedFader.Start(0.0007f);
            fadeFader.Start(0.00025f);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            rotation = 1.74f * rotationFader.Alpha;
            // Lamp tint goes from 255 (white) at fadeFader 0 to 155 (grey) at 1, while the lamp's
            // scale drops to 80 percent.
            byte c = (byte)((1 - fadeFader.Alpha) * 100f + 155f);
            cc.A = 255;
            cc.B = cc.G = cc.R = c;
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position + originMain * Game1.Scaler1600, m, Color.White, rotation, originMain,
                Scale, spriteEffects, 0);
                
                if (lightAlpha != 0)
                spriteBatch.Draw(texture, position + lightPosDef + originMain * Game1.Scaler1600, light, Color.White * lightAlpha, rotation, originMain,
                Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + kypolPos, kypol, cc, rotationKypol, Vector2.Zero, Scale * (1f - fadeFader.Alpha * 0.2f), spriteEffects, 0);

            }
            else
            {

                // After damage only the lamp is drawn; the head is no longer shown.
                spriteBatch.Draw(texture, position + kypolPos, kypol, cc, rotationKypol, Vector2.Zero, Scale * (1f - fadeFader.Alpha * 0.2f), spriteEffects, 0);
                
            }
           

            // The flash uses the head with the same pivot and rotation, so it lies over the drawn
            // head.
            Geometry.listOfDrawFlash[0].Init(texture, position + originMain * Game1.Scaler1600, m, rotation, Scale, originMain, SpriteEffects.None);
            DrawFlash(1, 0.75f);

             base.Draw(spriteBatch);
        }

        public void StartRotate()
        {
            if (!rotating)
            {
                rotating = true;
                rotationspeed = 0.0015f;
                kypolRotationSpeed = -0.003f;
                defaultSpeedKypol.X = Helper.Rand(15, 15);
                defaultSpeedKypol.Y = Helper.Rand(-340, -355);
                defaultSpeedKypol = defaultSpeedKypol / 1000;

                // The lamp launches at full speed, then speedFader fades toward its floor of 0.05,
                // so the lamp keeps 5 percent of its push and starts to spin.
                speedFader.Alpha = 1f;
                speedFader.minAlpha = 0.05f;
                speedFader.FadeOut(700f);
                speedFader.waitPause = 0f;

                Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, position + new Vector2(m.Width / 2, m.Height) * Game1.Scaler1600,
                  new Vector2(9,9), Color.White, 0.1f, 0.1f);
                Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000); 

                fadeFader.Start(0.0002f);

                // rotationFader is started with a waitPause of 1275; Update and Draw read its
                // alpha for the tilt.
                rotationFader.Start(0.001f);
                rotationFader.waitPause = 1275;
            }
        }
         
    }
}
