/*
 * Runs a stealth robot enemy that crosses the screen at a fixed speed, fires one spread of bullets
 * when it reaches 1100 scaled units and another at 150, and is faded out in between. Its
 * visibility is one value, distGlowFader.Alpha. InvisOn and InvisOff drive it, Update copies it
 * onto the engine effect's alpha and scale, Draw shows the left share of the sprite and
 * DrawDistortion shows the remaining right share of a distortion strip. The engine effect and the
 * optional shield are created only in the first Update, so that call must come before any death
 * method that touches them.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObjectManager;
using GameTest.Core;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.ParticleSys;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem;
using Microsoft.Xna.Framework.Input.Touch;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class HumanStealth : Enemy
    {
        Rectangle source;
        Vector2 origin;
        Vector2 weaponpos = new Vector2(3, 29) * Game1.Scaler1600;
        BaseEf engine1;

        Vector2 engPosition;

        float offset;
        float safeZone;
        
        /// <summary>
        /// Version 2 moves the given vertical speed into offset and zeroes speed.Y, so the ship
        /// flies level; other versions keep the vertical speed.
        /// </summary>
        private byte version;
        private bool isShielded;

        /// <summary>
        /// Every fader added to this list is advanced once per Update, so a fader left out of it
        /// would never change.
        /// </summary>
        List<Fader> faders;

        Rectangle distTexture, distTexture2;
        Rectangle setka;
        Fader distGlowFader;
        Fader stealthFader;
        Fader distflickFader;
        Fader distscreenfader;

        /// <summary>
        /// Both flags start false; the first Update sets state1, firing the first volley switches
        /// to state2, and once the second volley fires neither is set and no more bullets come.
        /// </summary>
        bool state1, state2;

        public HumanStealth(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, byte setversion, byte setshield) 
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            texture = Level.levelShips;
            source = new Rectangle(798, 143, 227, 53);
            origin = new Vector2(0, 0);

            // With a window 800 wide the base Scale is halved, so Width below becomes (int)(227 *
            // 0.5) = 113.
            Scale = 1f * Scale * Game1.windowWidth / 1600;

            // setposition is given in SCALE units measured from the play area's top-left corner,
            // not in screen pixels.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            faders = new List<Fader>();
            stealthFader = new Fader();
            faders.Add(stealthFader);
            distGlowFader = new Fader();
            distGlowFader.Alpha = 1f;
            faders.Add(distGlowFader);
            distflickFader = new Fader();
            distflickFader.Start(0.1f, true, 0f);
            faders.Add(distflickFader);
            distscreenfader = new Fader();
            distscreenfader.Start(0.1f, true, 500f, 1250f);
            faders.Add(distscreenfader);
            
            version = setversion;
            // Only the value 1 turns the shield on; any other byte leaves it off.
            if (setshield == 1) isShielded = true;

            if (version == 2)
            {
                offset = speed.Y;
                speed.Y = 0;
            }

            safeZone = 10 * Game1.SCALE;

            Health = 100;
            enemyScore = Game1.EnemyScore.s100;
            spellPower = 1;

            distortionDraw = true;
            distTexture = new Rectangle(783, 272, 227, 53);
            // distTexture2 has the same 227 by 53 size as source, so the strips cut from each in
            // Draw and DrawDistortion add up to the full sprite width.
            distTexture2 = new Rectangle(781, 342, 227, 53);
            setka = new Rectangle(779, 414, 227, 53);

            weaponpos = new Vector2(-7.5f, 34) * Game1.Scaler1600;
        }

        /// <summary>
        /// Fades distGlowFader out over 500; Update feeds the faders milliseconds. The engine
        /// shrinks with it, and the sprite is wiped away in favour of the distortion strip.
        /// </summary>
        public void InvisOn()
        {
            distGlowFader.FadeOut(500);
        }

        /// <summary>
        /// Counterpart of InvisOn; restarts distGlowFader, whose Alpha the draw methods and the
        /// engine effect read.
        /// </summary>
        public void InvisOff()
        {
            distGlowFader.Start(0.01f);
        }

        /// <summary>
        /// Scratch rectangle shared by Draw and DrawDistortion; each overwrites it before use.
        /// </summary>
        Rectangle tmp;

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // The engine effect is only reachable through GetLastCreated, so it has to be
                // fetched right after CreateEffect, before anything else creates an effect.
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition(), 45, Color.Gold);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);

                if (isShielded)
                {
                    shield = new ShieldAbsorbEnemy(75, 7, 0, 80000, 1, Center, Color.White);
                    shield.ShieldOn();
                }

                startState = false;
                state1 = true;
            }

            cb += dts;

            if (state1)
            {
                // Checked once per frame after the move below, so the volley fires on the first
                // frame at or past the line, not exactly on it.
                if (position.X <= 1100 * Game1.SCALE)
                {
                    bulletManager.BlueCircleBullet(position, new Vector2(1.5f * speed.X, 0), Vector2.Zero, 1, Game1.Ownership.Enemy, 10, 1);
                    bulletManager.BlueCircleBullet(position, new Vector2(1.5f * speed.X, 50), Vector2.Zero, 1, Game1.Ownership.Enemy, 10, 1);
                    bulletManager.BlueCircleBullet(position, new Vector2(1.5f * speed.X, -50), Vector2.Zero, 1, Game1.Ownership.Enemy, 10, 1);
                    InvisOn();
                    state1 = false;
                    state2 = true;
                }
            }

            if (state2)
            {
                if (position.X <= 150 * Game1.SCALE)
                {
                    InvisOff();
                    // Each bullet here takes half of speed.X with the sign flipped, and vertical
                    // speeds of ±100 and ±200, a wider fan than the first volley's ±50.
                    bulletManager.BlueCircleBullet(position, new Vector2(-speed.X/2, 100), Vector2.Zero, 1, Game1.Ownership.Enemy, 10, 1);
                    bulletManager.BlueCircleBullet(position, new Vector2(-speed.X/2, -100), Vector2.Zero, 1, Game1.Ownership.Enemy, 10, 1);
                    bulletManager.BlueCircleBullet(position, new Vector2(-speed.X/2, 200), Vector2.Zero, 1, Game1.Ownership.Enemy, 10, 1);
                    bulletManager.BlueCircleBullet(position, new Vector2(-speed.X/2, -200), Vector2.Zero, 1, Game1.Ownership.Enemy, 10, 1);
                    state2 = false;
                }
            }

            // Faders are advanced before their Alpha is read, so the engine and the draw calls use
            // this frame's value.
            for (int i = 0; i < faders.Count; i++) { faders[i].Update(EnemyManager.elapsedMiliseconds); }
            engine1.SetAlphasPercent(distGlowFader.Alpha);
            engine1.SetScale(distGlowFader.Alpha);

            // The move comes before the engine and bounds are updated, so both follow this frame's
            // position.
            Position += Speed * dts;

            if (isShielded)
                shield.Update(Center, dts);

            engine1.SetParticlesPosition(GetEnginePosition());
            UpdateBoundRect();

            if (IsOnScreen)
            {
            }              
        }

        public override void DrawDistortion(SpriteBatch spriteBatch)
        {
            tmp = distTexture2;
            // With Alpha 0.25 the strip is (int)(227 * 0.75) = 170 wide, starts at (int)(781 +
            // 56.75) = 837, and is tinted 0.95 * 0.75 ≈ 0.71.
            tmp.Width = (int)(distTexture2.Width * (1-distGlowFader.Alpha));
            tmp.X = (int)(distTexture2.X + distTexture2.Width * distGlowFader.Alpha);
            spriteBatch.Draw(texture, position + new Vector2(distTexture2.Width * distGlowFader.Alpha,0)*Game1.Scaler1600, tmp, Color.White * (0.95f * (1-distGlowFader.Alpha)), 0f, origin, Scale, SpriteEffects.None, 0f);
        }
        
        public override void Draw(SpriteBatch spriteBatch)
        {
            tmp = source;
            tmp.Width = (int)(source.Width * distGlowFader.Alpha);

            // At Graphics above 1 only the left Alpha share of the sprite is drawn, and the
            // distortion strip fills the rest.
            if (Game1.Graphics > 1)
                spriteBatch.Draw(texture, position, tmp, Color.White * distGlowFader.Alpha, 0f, origin, Scale, SpriteEffects.None, 0f);
            else
            {
                //сделал плавно гаснущий (чтобы потеря альфы не бросалась в глаза), а то проявляется на секунду слишком быстро. Просто в этом русме не видно как там "растворяется"(
                tmp.Width = source.Width;
                // Full width with a tint floor of 0.3, so at Alpha 0 the ship is still drawn at
                // 0.3 instead of vanishing.
                spriteBatch.Draw(texture, position, tmp, Color.White * (0.3f+0.7f*distGlowFader.Alpha), 0f, origin, Scale, SpriteEffects.None, 0f);
            }

        }

        /// <summary>
        /// The only death path that awards score, and the only one that calls Destroy rather than
        /// Die on the engine effect.
        /// </summary>
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            AudioManager.Play("sfx_explosion_electrical_light_1");
            AudioManager.Play("sfx_explosion_generic_regular_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidA, Center, Vector2.Zero, 1f,
                EffectManager.EffectProfile.Robots, 0, true);
            engine1.Destroy();

            if (isShielded)
                shield.ShieldDestroy();

            IsAlive = false;
        }

        /// <summary>
        /// Same effects as Die but with no score point, and the engine is ended with Die instead of
        /// Destroy.
        /// </summary>
        public override void DieByCrash()
        {
            AudioManager.Play("sfx_explosion_electrical_light_1");
            AudioManager.Play("sfx_explosion_generic_regular_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidA, Center, Vector2.Zero, 1f,
                EffectManager.EffectProfile.Robots, 0, true);
            engine1.Die();

            if (isShielded)
                shield.ShieldDestroy();

            IsAlive = false;
        }

        /// <summary>
        /// Only ends the engine and shield; IsAlive is not changed here.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Die();
            if (isShielded)
                shield.ShieldDestroy();
        }

        public Vector2 GetEnginePosition()
        {
            // The engine sits 176 by 33 source pixels from the sprite's top-left corner, scaled
            // with the sprite; engPosition is reused each call, and the caller gets a copy of the
            // Vector2 struct.
            engPosition.X = position.X + 176*Scale;
            engPosition.Y = position.Y + 33*Scale;

            return engPosition;
        }
    }
}
