/*
 * Leaves a stationary lightning remnant at a point. It updates a lightning sprite and a shared EMP
 * drawer until one fader, which starts at full alpha, fades out over lightningpower seconds; then
 * it marks itself dead. A particle effect is spawned alongside it with the same power in
 * milliseconds.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Bullets
{
    class EmpLightingCorpse : Bullet
    {
        EmpBulletLighting lighting;
        EmpBulletDraw empBulletDraw;
        float miliseconds;

        Fader playinFader;
        List<Fader> faders;

        public EmpLightingCorpse(Vector2 position, int lvl, EmpBulletDraw empBulletDraw, float lightningpower, float lightingSize)
            : base(position, Vector2.Zero, Vector2.Zero, 1, Game1.Ownership.None, 0f, lvl)
        {
            this.empBulletDraw = empBulletDraw;

            scale = Game1.windowWidth / 1600;

            lighting = new EmpBulletLighting(lvl, position, lightingSize);

            // load fader
            faders = new List<Fader>();
            playinFader = new Fader();
            playinFader.Alpha = 1;
            // The fade lasts lightningpower × 1000 ms, so lightningpower 0.5 keeps the remnant for
            // about 500 ms.
            playinFader.FadeOut(lightningpower * 1000f);

            faders.Add(playinFader);

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.BigBlueBullet, position, Vector2.Zero, 170f, Color.White);
            Game1.effectManager.GetLastCreated().SetPower(lightningpower * 1000f);
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Parks the hit box far off-screen every frame, so overlap tests against play-area
            // rectangles do not match it.
            boundRect.X = -9999;
            boundRect.Y = -9999;

            miliseconds = dts * 1000f;

            // Alpha is checked before the faders update, so the death is seen one frame after the
            // fade reaches zero.
            if (playinFader.Alpha == 0) 
            {
                IsAlive = false;
            }

            lighting.Update(miliseconds);
            empBulletDraw.Update(miliseconds);

            // The shared drawer's Life follows the fade.
            empBulletDraw.Life = playinFader.Alpha;

            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
            }
        }

        public override void Draw255(SpriteBatch spriteBatch)
        {
            lighting.Draw255(spriteBatch);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            empBulletDraw.Draw(spriteBatch);

            lighting.Draw(spriteBatch);
        }
        /// <summary>
        /// Die and DieLeft do nothing here; the remnant is removed by the fade ending in Update.
        /// </summary>
        public override void Die()
        {

        }

        public override void DieLeft()
        {
           
        }
    }
}
