/*
 * A level-geometry gun tower that tracks the player and fires three-shot volleys. The constructor
 * cuts five tower sprites and five flash sprites from the level texture, and lays ten small
 * collision rects along the barrel. Update turns the barrel toward the player at a capped rate and
 * moves the rects with it. It also runs the shot cycle: a charge flash, a 200 ms wait, then the
 * volley. The otkat fader, started at each charge, drives the tint of the lit pieces, the light
 * flicker and whether flash sprites are drawn. After the left part explodes, the rects are parked
 * off screen and only base.Draw runs.
 */
using System;
using System.Collections.Generic;
using GameTest.Core;
using Microsoft.Xna.Framework;
using static GameTest.Utlities.TextureSource;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.GameObject.Weapons;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Enemy.ComplexEnemies;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;


namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomRotator : DestructableGeom
    {
        private Texture2D texture;          //текстура всей локации
        /// <summary>
        /// Leftward bullet velocity before rotation; Update turns it by the barrel angle for each
        /// shot.
        /// </summary>
        private Vector2 bulletspeed = new Vector2(-650, 0) * Game1.Scaler1600;
        private SpriteEffects spriteEffects = 0;
        private float Scale;

        private List<ShipGears> gears;
        private List<ShipGears> Shok;
        private List<Fader> faders;
        //ректы оружия
        private OnlyRect[] rects;
        //позиции
        private Vector2[] rectsPos;
        //позиция от цента оружия
        private Vector2 midRectRect;

        private float rotationBarrel = 0f, dx, dy, angle, difference;
        private Vector2 mid; //центр оружия

        private float timerLighting;
        private SpriteEffects lightEffect;
        /// <summary>
        /// Index of the Shok flicker sprite; Update cycles it through 1 to 4, while Shok[0] is
        /// drawn separately.
        /// </summary>
        private int z = 3;

        /// <summary>
        /// Milliseconds counted toward the next charge; it only grows while the left part is intact
        /// and on screen.
        /// </summary>
        private float timershoot;
        /// <summary>
        /// The recoil fader is also the last entry of faders, so the shared loop in Update advances
        /// it.
        /// </summary>
        private Fader otkat;


        /// <summary>
        /// bulletOutTimer is the delay in ms between a charge and its volley; bullets is set at the
        /// charge and cleared when the volley leaves.
        /// </summary>
        private float bulletOutTimer;
        private bool bullets;

        /// <summary>
        /// Pivot shared by Center, GetWeaponPosition and GetPos; Center and GetPos overwrite it, so
        /// GetWeaponPosition depends on which of them ran last.
        /// </summary>
        private Vector2 rotateBack;
        private Vector2 Center()
        {
            // Also stores the tower centre in rotateBack, where GetWeaponPosition reads it as its
            // pivot.
            return rotateBack = position + mid;
        }
        private Vector2 GetWeaponPosition()
        {
            return Helper.RotateVector(gears[2].position, rotateBack, 360 - Helper.RadiansToDegree(gears[2].rotation));
        }
        private Vector2 GetPos(Vector2 pos)
        {
            rotateBack = pos;
            // Rotates mid about the piece offset pos by the barrel angle, passed as 360 minus its
            // degrees, so pieces 3 and 4 and the flash sprites swing with the barrel.
            return Helper.RotateVector(mid, rotateBack, 360 - Helper.RadiansToDegree(gears[2].rotation));
        }

        public HumanGeomRotator(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;
            faders = new List<Fader>();
            gears = new List<ShipGears>();
            mid = new Vector2(35, 35) * Game1.Scaler1600;
            //загрузка кусков
            int temp = (int)BasicLevelTexture.Humans.RotateTowerMain;
            // Reads five consecutive Humans entries from RotateTowerMain on; each piece takes the
            // placement, origin and rotation reported for the entry just fetched, so GetHumans
            // must come before the GetLast reads.
            for (int i = 0; i < 5; i++)
            {
                gears.Add(new ShipGears());
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + temp));
                BasicLevelTexture.newSystem = true;
                gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
                gears[i].color = Color.White;

            }
            // Piece 2 is the barrel: its origin moves to the middle of its right edge so it pivots
            // there, and its position shifts by the same scaled origin so the unrotated sprite
            // stays in place.
            gears[2].origin.X = gears[2].source.Width;
            gears[2].origin.Y = gears[2].source.Height / 2;
            gears[2].position += gears[2].origin * Scale;
            temp = (int)BasicLevelTexture.Humans.RotateTowerLight1;
            Shok = new List<ShipGears>();
            for (int i = 0; i < 5; i++)
            {
                Shok.Add(new ShipGears());
                Shok[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + temp));
                Shok[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                Shok[i].origin = BasicLevelTexture.GetLastOrigin;
                Shok[i].rotation = BasicLevelTexture.GetLastRotation;


            }
            //иниц
            int tempCountRects = 10;
            rects = new OnlyRect[tempCountRects];
            rectsPos = new Vector2[tempCountRects];
            Vector2 posVect = new Vector2(-35, -20) * Game1.Scaler1600;
            float tempWidth = 15 * Game1.Scaler1600;
            float tempHeight = 15 * Game1.Scaler1600;
            //высчитываем позии блоков
            for (int i = 0; i < tempCountRects; i++)
            {
                // Each offset is posVect, (-35, -20) scaled, passed to Helper.RotateVector with an
                // angle of 7 * i, so the ten offsets use angles 0 to 63.
                rectsPos[i] = Helper.RotateVector(Vector2.Zero, posVect, 7 * i);
            }
            midRectRect = new Vector2(tempWidth / 2, tempHeight / 2);
            //добавляем блоки
            for (int i = 0; i < tempCountRects; i++)
            {
                // Subtracting midRectRect centres each 15x15 (scaled) rect on mid plus its offset,
                // measured from the tower position.
                rects[i] = new OnlyRect(rectsPos[i] + position - midRectRect + mid, Vector2.Zero, (int)tempWidth, (int)tempHeight);
            }
            MainRect = sourceMain;
            BoundRectLeft = new Rectangle(15, 7, 64, 54).FixRect1600();
            fliped = true;
            midleRect = false;
            rightRect = false;
            // Only the left part has collision and health, with 250 points.
            hpLeft = 250f;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            for (int i = 0; i < 4; i++) faders.Add(new Fader());
            RectsAdd();
            otkat = new Fader();
            faders.Add(otkat);




        }

        public override void Update(float miliseconds)
        {
            // The volley fires 200 ms after a charge; while the tower is at or left of x = 200
            // (scaled), the pending volley is held and its timer does not run.
            if (position.X > 200 * Game1.Scaler1600&&bullets)
            {

                    bulletOutTimer -= miliseconds;
                    if (bulletOutTimer <= 0)
                    {
                        // Muzzle point: tower position plus mid, plus the (-85, 0) scaled barrel
                        // offset rotated by the barrel angle.
                        Vector2 gun = position + new Vector2(35, 35) * Game1.Scaler1600 + Helper.RotateVector(gears[2].rotation, Vector2.Zero, new Vector2(-85, 0) * Game1.Scaler1600);
                        bulletOutTimer = 0;
                        bullets = false;

                        // The centre bullet flies along the barrel at full speed; the outer two
                        // are turned by -0.25 and +0.25 rad and slowed to 0.8 of it.
                        Game1.effectManager.CreateBullet(EffectManager.Effects.DimensionBullet, gun, Helper.RotateVector(gears[2].rotation - 0.25f, Vector2.Zero, bulletspeed) * 0.8f, new Vector2(0, 0) * Game1.Scaler1600, Game1.Ownership.Enemy, 75 * Game1.Scaler1600, 10f, 5);
                        Game1.effectManager.CreateBullet(EffectManager.Effects.DimensionBullet, gun, Helper.RotateVector(gears[2].rotation, Vector2.Zero, bulletspeed), new Vector2(0, 0) * Game1.Scaler1600, Game1.Ownership.Enemy, 75, 10f, 5);
                        Game1.effectManager.CreateBullet(EffectManager.Effects.DimensionBullet, gun, Helper.RotateVector(gears[2].rotation + 0.25f, Vector2.Zero, bulletspeed) * 0.8f, new Vector2(0, 0) * Game1.Scaler1600, Game1.Ownership.Enemy, 75 * Game1.Scaler1600, 10f, 5);

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.SoftLight, gun, 35, new Color(40, 140, 240) * 0.95f, 0.05f, 0.3f);
                        // GetLastCreated returns the light just made, so these calls must directly
                        // follow CreateLight.
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                        Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
                        AudioManager.Play("sfx_enemy_electro_bullet_shoot");
                        AudioManager.Play("sfx_enemy_electro_bullet_shoot");

                    }
                
            }
            // Lit pieces are tinted White times otkat.Alpha, so they vanish whenever the fader is
            // at 0.
            gears[1].color = Color.White*otkat.Alpha;
            gears[3].color = Color.White*otkat.Alpha;
            gears[4].color = Color.White*otkat.Alpha;
            if (!damagedLeft&&IsOnScreen) timershoot += miliseconds;
            // Each charge after 1000 counted ms shows a distortion at the muzzle, arms the volley
            // for 200 ms later and starts the recoil fader.
            if (timershoot > 1000f)
            {


                timershoot = 0;
                Vector2 gun = position + new Vector2(35, 35) * Game1.Scaler1600 + Helper.RotateVector(gears[2].rotation, Vector2.Zero, new Vector2(-85, 0) * Game1.Scaler1600);
                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow2, gun, 15, Color.White * 0.5f);
                Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
                bullets = true;
                bulletOutTimer = 200;
                otkat.Start(0.005f);

            }
           // The rects follow the barrel only while the left part still has rects and is not
           // zombieLeft.
           if (leftRect&& !zombieLeft)
                for (int i = 0; i < rects.Length; i++) rects[i].position = Helper.RotateVector(gears[2].rotation, Vector2.Zero, rectsPos[i]) + position - midRectRect + mid;

            // Flicker time is scaled by otkat.Alpha, so the lights stop changing while the fader
            // is at 0.
            timerLighting += miliseconds*otkat.Alpha;
            
            for (int i = 0; i < faders.Count; i++) faders[i].Update(miliseconds);
            //мигание огней
            if (timerLighting > 20f)
            {

                // At most one flicker step per frame: over 50 is cut to 20, then 20 is taken off,
                // so 35 leaves 15 and 60 leaves 0.
                if (timerLighting > 50f) timerLighting = 20f;
                timerLighting -= 20;
                if (Helper.TrueOrFalse()) lightEffect = 0; else lightEffect = SpriteEffects.FlipVertically;
                z++;
                // z runs 1, 2, 3, 4, 1 and never returns to 0.
                if (z == 5) z = 1;

            }
            //поворот ствола
            dx = Level.playerCopy.Center.X - position.X - mid.X;
            dy = Level.playerCopy.Center.Y - position.Y - mid.Y;
            // Adding pi makes 0 point at a player straight to the left, which is where the barrel
            // points at rotation 0 (its muzzle offset is -85 on x).
            angle = 3.14f + (float)Math.Atan2(dy, dx);
            difference = Helper.CalcAngle(angle - rotationBarrel); //прибавка угла

            // The turn is capped at 0.005 * 156.5 = 0.7825 rad per second, about 0.0125 rad in a
            // 16 ms frame, and the barrel stays within ±1.8 rad.
            difference = MathHelper.Clamp(difference, -0.005f, 0.005f);
            rotationBarrel += difference * 156.5f * miliseconds / 1000f;
            rotationBarrel = MathHelper.Clamp(rotationBarrel, -1.8f, 1.8f);

            // Draw, the rect positions and the muzzle all read the barrel angle from
            // gears[2].rotation.
            gears[2].rotation = rotationBarrel;

            base.Update(miliseconds);

        }

        

        protected override void AdditionalDamageLeft()
        {
            

        }
        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            fliped = false;
            timerLeft = 550;
            AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioManager.Play("sfx_explosion_generic_regular_1");

            // The chain effect starts at the tower, moving with the tower speed plus the level
            // scroll, both times 1000.
            chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanAngar1Chain,position,speed*1000+Level.additionalSpeedVect*1000);
            // Rects are switched off and parked at x = -900, left of the screen.
            for (int i = 0; i < rects.Length; i++)
            {
                rects[i].leftRect = false;
                rects[i].position.X = -900;
            }

        }
        

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            { 
                for (int i=0;i<gears.Count;i++)
                switch(i)
                {
                    
                    // Piece 1 is drawn in place, then flash slot 0 is set up with piece 0's sprite
                    // before DrawFlash(1).
                    case 1:
                spriteBatch.Draw(Level.levelGeometryTexture, gears[i].position + position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, 0, 0f);
                Geometry.listOfDrawFlash[0].Init(Level.levelGeometryTexture, position, gears[0].source, 0f, Scale, Vector2.Zero, 0);

                DrawFlash(1);

                        break;
                    // Pieces 3 and 4 orbit and turn with the barrel; pieces 0 and 2 use their own
                    // rotation, which for 2 is the barrel angle.
                    case 3:
                        spriteBatch.Draw(Level.levelGeometryTexture, GetPos(gears[i].position) + position, gears[i].source, gears[i].color, gears[2].rotation, gears[i].origin, Scale, 0, 0f);
                        break;
                    case 4:
                        spriteBatch.Draw(Level.levelGeometryTexture, GetPos(gears[i].position) + position, gears[i].source, gears[i].color, gears[2].rotation, gears[i].origin, Scale, 0, 0f);
                        break;
                    default:
                            spriteBatch.Draw(Level.levelGeometryTexture, gears[i].position + position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, 0, 0f);
                        break;
                }
                


                //вспышки
                if (otkat.Alpha > 0)
                { 
                // While the fader is above 0, a flicker sprite Shok[z] with a random vertical flip
                // and the base flash Shok[0] are drawn along the barrel.
                spriteBatch.Draw(Level.levelGeometryTexture, GetPos(Shok[z].position) + position, Shok[z].source, Shok[z].color, gears[2].rotation, Shok[z].origin, Scale, lightEffect, 0f);
                spriteBatch.Draw(Level.levelGeometryTexture, GetPos(Shok[0].position) + position, Shok[0].source, Shok[0].color, gears[2].rotation, Shok[0].origin, Scale, 0, 0f);
                }
            }
            else
            {

            }
            base.Draw(spriteBatch);




        }
    }
}
