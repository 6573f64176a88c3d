/*
 * Draws a destructable building from a base sprite and several glowing overlays whose brightness
 * comes from six faders. The constructor looks up every sprite region and its placement offset in
 * the level atlas, and starts the faders with settings chosen by typeNumber1. Update advances all
 * six through faderList. Draw multiplies fader alphas into the overlay colours and switches
 * between intact and debris sprites on damagedLeft. ExplodeLeft starts the chain effect and
 * restarts the glow and flicker faders, which then drive the debris lights.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Interface;
using ParticleSystem;
using ParticleSystem.ParticleSys;
using GameTest.Core;
using Microsoft.Xna.Framework.Input;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomZapravka : DestructableGeom
    {

        Texture2D texture;
        float Scale;
        Vector2 posFon;

        Rectangle ZapravkaLights1;
        Rectangle ZapravkaLights2;
        Rectangle ZapravkaGlow1;
        Rectangle ZapravkaGlow2;
        Rectangle ZapravkaSaturn1;
        Rectangle ZapravkaSaturn2;
        Rectangle ZapravkaDebrisLights;
        Rectangle ZapravkaDebrisBlack;

        Vector2 ZapravkaLights1pos;
        Vector2 ZapravkaLights2pos;
        Vector2 ZapravkaGlow1pos;
        Vector2 ZapravkaGlow2pos;
        Vector2 ZapravkaSaturn1pos;
        Vector2 ZapravkaSaturn2pos;
        Vector2 ZapravkaDebrisLightspos;
        Vector2 ZapravkaDebrisBlackpos;

        /// <summary>
        /// Holds all six faders so Update advances them in one loop; a fader not added here is not
        /// advanced by Update.
        /// </summary>
        List<Fader> faderList;
        Fader Flights;
        Fader Fsaturn1;
        Fader Fsaturn2;
        Fader FsaturnFlick;
        Fader FsaturnGlow;
        Fader power;


        BaseEf sparkles;
        Vector2 sparklesPos;

        SpriteEffects spriteEffects = SpriteEffects.None;
        float additionalScaler;

        public HumanGeomZapravka(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            faderList = new List<Fader>();

            Flights = new Fader();
            faderList.Add(Flights);
            Fsaturn1 = new Fader();
            faderList.Add(Fsaturn1);
            Fsaturn2 = new Fader();
            faderList.Add(Fsaturn2);
            FsaturnFlick = new Fader();
            faderList.Add(FsaturnFlick);
            FsaturnGlow = new Fader();
            faderList.Add(FsaturnGlow);
            power = new Fader();
            faderList.Add(power);

            sparklesPos = new Vector2(62, 12) * Game1.Scaler1600;

            // Cases 0 and 2 differ only in power.waitPause. Case 1 also starts FsaturnGlow and
            // starts FsaturnFlick with 0.05 and 0.5 instead of 0.025 and 0.3. Case 3 leaves
            // Flights unstarted. Any other value starts no fader.
            switch (typeNumber1)
            {
                case 0:
                    power.Start(0.0005f);
                    Flights.Start(0.0005f, true, 0, 0, 0.7f, 1f);
                    Fsaturn1.Start(0.005f, true, 300, 300, 0.2f, 1f);
                    Fsaturn1.Alpha = 0.5f;
                    // Fsaturn2 matches Fsaturn1 except for a waitPause of 700.
                    Fsaturn2.Start(0.005f, true, 300, 300, 0.2f, 1f);
                    Fsaturn2.waitPause = 700;
                    Fsaturn2.Alpha = 0.5f;
                    FsaturnFlick.Start(0.025f,
                        true,
                        0, 0, 0.3f, 1f);
                    break;
                case 1:
                    power.Start(0.0005f);
                    Flights.Start(0.0005f, true, 0, 0, 0.7f, 1f);
                    Fsaturn1.Start(0.005f, true, 300, 300, 0.2f, 1f);
                    Fsaturn1.Alpha = 0.5f;
                    Fsaturn2.Start(0.005f, true, 300, 300, 0.2f, 1f);
                    Fsaturn2.waitPause = 700;
                    Fsaturn2.Alpha = 0.5f;
                    FsaturnGlow.Start(0.0004f,
                        true,
                        0);
                    FsaturnFlick.Start(0.05f,
                        true,
                        0, 0, 0.5f, 1f);
                    break;
                case 2:
                    power.Start(0.0005f);
                    power.waitPause = 15000;
                    Flights.Start(0.0005f, true, 0, 0, 0.7f, 1f);
                    Fsaturn1.Start(0.005f, true, 300, 300, 0.2f, 1f);
                    Fsaturn1.Alpha = 0.5f;
                    Fsaturn2.Start(0.005f, true, 300, 300, 0.2f, 1f);
                    Fsaturn2.waitPause = 700;
                    Fsaturn2.Alpha = 0.5f;
                    FsaturnFlick.Start(0.025f,
                        true,
                        0, 0, 0.3f, 1f);
                    break;
                case 3:

                    power.Start(0.0005f);
                    Fsaturn1.Start(0.005f, true, 300, 300, 0.2f, 1f);
                    Fsaturn1.Alpha = 0.5f;
                    Fsaturn2.Start(0.005f, true, 300, 300, 0.2f, 1f);
                    Fsaturn2.waitPause = 700;
                    Fsaturn2.Alpha = 0.5f;
                    FsaturnFlick.Start(0.025f,
                        true,
                        0, 0, 0.3f, 1f);
                    break;
            }

            // MainRect is replaced by a fixed rectangle right away, so the hit box built from it
            // below does not follow the atlas region.
            MainRect = sourceMain = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaMain);
            MainRect = new Rectangle(10, 11, 149, 105);
            // Each GetLastPlacement is read right after its GetHumans call and scaled by Scale;
            // keep each pair together and in this order.
            sourceDamaged = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaDebris);
            posDamaged = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            ZapravkaLights1 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaLights1);
            ZapravkaLights1pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            ZapravkaLights1 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaLights1);
            ZapravkaLights1pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            ZapravkaLights2 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaLights2);
            ZapravkaLights2pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            ZapravkaGlow1 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaGlow1);
            ZapravkaGlow1pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            ZapravkaGlow2 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaGlow2);
            ZapravkaGlow2pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            ZapravkaSaturn1 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaSaturn1);
            ZapravkaSaturn1pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            ZapravkaSaturn2 = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaSaturn2);
            ZapravkaSaturn2pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            ZapravkaDebrisLights = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaDebrisLights);
            ZapravkaDebrisLightspos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            ZapravkaDebrisBlack = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.ZapravkaDebrisBlack);
            ZapravkaDebrisBlackpos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            BoundRectLeft = Utlities.Helper.FixRect1600(MainRect);

            // Only the left rect is used; the middle and right ones are turned off.
            midleRect = false;
            rightRect = false;
            hpLeft = 40f;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            RectsAdd();
        }
        /// <summary>
        /// Scratch value, written in Draw each frame before it is read.
        /// </summary>
        float percent;
        public override void Update(float miliseconds)
        {
            // All faders advance before base.Update runs.
            for (int a = 0; a < faderList.Count; a++)
            {
                faderList[a].Update(miliseconds);
            }

            base.Update(miliseconds);
        }

        public override void DieLeft()
        {
            base.DieLeft();
        }
        protected override void ExplodeLeft()
        {
            // base.ExplodeLeft runs first; then the chain effect is created at the current
            // position with the object's and the level's speeds combined.
            base.ExplodeLeft();

            chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanZapravkaChain, position, speed * 1000 + Level.additionalSpeedVect * 1000);
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

            // Two scaled offsets are appended to efOffset.
            efOffset.Add(new Vector2(113, 25) * Game1.Scaler1600);
            efOffset.Add(new Vector2(68, 22) * Game1.Scaler1600);
            timerLeft = 650;

            // The glow and flicker faders are stopped and restarted with new rates. After the
            // explosion, FsaturnGlow runs on every type, including those whose constructor never
            // started it.
            FsaturnGlow.StopOut();
            FsaturnFlick.StopOut();
            FsaturnGlow.Start(0.001f,
                    true,
                0);
            FsaturnFlick.Start(0.05f,
            true,
            0, 0, 0.45f, 1f);

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                // While intact, each overlay's alpha is power.Alpha times the layer's own fader.
                // Once FsaturnGlow reaches 0.9 or the screen shake power is 7 or more,
                // FsaturnFlick is multiplied in too. For example, power 1, flick 0.4 and Flights
                // 0.8 give the lights an alpha of 0.32.
                if (FsaturnGlow.Alpha < 0.9f && Game1.PostEffect.shake.power < 7)
                {
                    percent = power.Alpha;
                }
                else
                {
                    percent = power.Alpha * FsaturnFlick.Alpha;
                }
                // The base sprite is always drawn at full colour; only the overlays fade.
                spriteBatch.Draw(texture, position, sourceMain, Color.White,
                0, Vector2.Zero, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + ZapravkaLights1pos, ZapravkaLights1, Color.White * (percent * Flights.Alpha),
                0, Vector2.Zero, Scale, spriteEffects, 0);

                spriteBatch.Draw(texture, position + ZapravkaLights2pos, ZapravkaLights2, Color.White * (percent * Flights.Alpha),
                    0, Vector2.Zero, Scale, spriteEffects, 0);

                // The glow and saturn layers share Fsaturn1 and Fsaturn2 pairwise, so each glow
                // brightens together with its saturn layer.
                spriteBatch.Draw(texture, position + ZapravkaGlow1pos, ZapravkaGlow1, Color.White * (percent * Fsaturn1.Alpha),
                0, Vector2.Zero, Scale, spriteEffects, 0);

                spriteBatch.Draw(texture, position + ZapravkaGlow2pos, ZapravkaGlow2, Color.White * (percent * Fsaturn2.Alpha),
                    0, Vector2.Zero, Scale, spriteEffects, 0);

                spriteBatch.Draw(texture, position + ZapravkaSaturn1pos, ZapravkaSaturn1, Color.White * (percent * Fsaturn1.Alpha),
                    0, Vector2.Zero, Scale, spriteEffects, 0);

                spriteBatch.Draw(texture, position + ZapravkaSaturn2pos, ZapravkaSaturn2, Color.White * (percent * Fsaturn2.Alpha),
                    0, Vector2.Zero, Scale, spriteEffects, 0);
            }
            else
            {
                // After damage, the debris lights stay at a steady 0.25 until FsaturnGlow reaches
                // 0.7 or the shake power is 7 or more; then they follow FsaturnFlick alone.
                if (FsaturnGlow.Alpha < 0.7f && Game1.PostEffect.shake.power < 7)
                {
                    percent = 0.25f;
                }
                else
                {
                    percent = FsaturnFlick.Alpha;
                }
                // posDamaged places the debris sprite relative to position.
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White,
                0, Vector2.Zero, Scale, spriteEffects, 0);

                spriteBatch.Draw(texture, position + ZapravkaDebrisLightspos, ZapravkaDebrisLights, Color.White * percent,
                0, Vector2.Zero, Scale, spriteEffects, 0);

                // The black debris layer is drawn last, at full opacity, over the debris lights.
                spriteBatch.Draw(texture, position + ZapravkaDebrisBlackpos, ZapravkaDebrisBlack, Color.White,
                0, Vector2.Zero, Scale, spriteEffects, 0);
            }
            // Five flash slots are filled from the intact sprite and four overlays, even when
            // damaged. DrawFlash is called with 5, the number of slots filled here, just as the
            // barrel calls it with 1 after filling one slot.
            Geometry.listOfDrawFlash[0].Init(texture, position,
                    sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
            Geometry.listOfDrawFlash[1].Init(texture, position + ZapravkaLights1pos,
                ZapravkaLights1, 0, Scale, Vector2.Zero, SpriteEffects.None);
            Geometry.listOfDrawFlash[2].Init(texture, position + ZapravkaLights2pos,
                ZapravkaLights2, 0, Scale, Vector2.Zero, SpriteEffects.None);
            Geometry.listOfDrawFlash[3].Init(texture, position + ZapravkaSaturn1pos,
                ZapravkaSaturn1, 0, Scale, Vector2.Zero, SpriteEffects.None);
            Geometry.listOfDrawFlash[4].Init(texture, position + ZapravkaSaturn2pos,
                ZapravkaSaturn2, 0, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(5, 0.65f);

            base.Draw(spriteBatch);
        }
    }
}
