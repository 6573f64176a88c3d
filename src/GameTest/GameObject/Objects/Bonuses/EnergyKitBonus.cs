/*
 * Spawns an energy bonus with the same aura, sound and lifetime logic as the ammo kit, and draws
 * itself as a layered animated atom. The constructor fetches four atlas regions with their origins
 * and starts seven faders. Update steps those faders by EnemyManager.elapsedMiliseconds, while the
 * lifetime and sound timers use dts. Draw stacks glow, ripple circles, main circle, atom and
 * centre glow, with sizes, opacities and rotations taken from fader alphas. In the final second of
 * lifeTime, the birth fader fades out and the layers that depend on it shrink.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Objects.Bonuses
{
    class EnergyKitBonus : Bonus
    {
        private ParticleSystem.ParticleSys.BaseEf energyAura;
        private Texture2D texture;
        private Rectangle source;
        private Vector2 origin;
        private float rotation;

        private float sizeBonus;
        private float sizeAura;

        private bool isPlayerIn;

        private Rectangle main;
        private Rectangle center;
        private Rectangle circle;
        private Rectangle mainblured;

        private Vector2 originMain;
        private Vector2 originCenter;
        private Vector2 originCircle;
        private Vector2 originMainblured;

        private Interface.Fader birthFader, blurFader, circleFader, circleFader2, glowFader, rotateFader, scaleMainFader;

        Cue cue;
        float timerSound;
        bool isSoundReady = true;

        public EnergyKitBonus(Vector2 position) : base(position)
        {
            bonusType = Game1.BonusType.EnergyKit;

            texture = Core.Level.levelShips;
            // This region only feeds origin, Width and Height; Draw uses the atom regions instead.
            source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.RobotBottleAmmo);

            main = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.AtomBigMain);
            // Each origin is read right after its GetPlayer call, which keeps each region paired
            // with the origin GetLastOrigin reports for it.
            originMain = Utlities.BasicLevelTexture.GetLastOrigin;
            center = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.AtomBigMid);
            originCenter = Utlities.BasicLevelTexture.GetLastOrigin;
            circle = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.AtomBigCircle);
            originCircle = Utlities.BasicLevelTexture.GetLastOrigin; ;
            mainblured = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.AtomBigBig);
            originMainblured = Utlities.BasicLevelTexture.GetLastOrigin; ;

            origin = new Vector2((source.Width / 2), (source.Height / 2));
            scale *= Game1.windowWidth / 1600f;
            Width = (int)(scale * source.Width);
            Height = (int)(scale * source.Height);

            isAura = true;

            sizeBonus = 315f;
            sizeAura = 60f;

            lifeTime = 7f;
            isAlive = true;

            blurFader = new Interface.Fader();
            birthFader = new Interface.Fader();
            circleFader = new Interface.Fader();
            glowFader = new Interface.Fader();
            circleFader2 = new Interface.Fader();
            rotateFader = new Interface.Fader();
            scaleMainFader = new Interface.Fader();

            // birthFader's alpha multiplies the scale of every layer except the atom's fixed 0.1
            // term. Its rise is the spawn-in animation.
            birthFader.Start(0.0015f);

            blurFader.Start(0.0011f, true, 0);

            circleFader.Start(0.001f, true, 0);
            circleFader2.Start(0.001f, true, 0);
            // Setting circleFader2's alpha to 0.5 after Start puts the second ripple half a cycle
            // ahead of the first.
            circleFader2.Alpha = 0.5f;
            glowFader.Start(0.003f, true, 0);

            rotateFader.Start(true, 0.001f, 0, 0, -1f, 1f);
            rotateFader.waitPause = 750;
            scaleMainFader.Start(0.001f,true,0);

            sizeBonus *= Game1.Width / 1280f;
            // The bounds work as in the ammo kit: a 315 side at width 1280, centred on position.
            boundRect = new Rectangle((int)(position.X - sizeBonus / 2f), (int)(position.Y - sizeBonus / 2f), (int)sizeBonus, (int)sizeBonus);

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.EnergyAura, position, sizeAura, Color.White);
            energyAura = Game1.effectManager.GetLastCreated();
        }

        public override void Update(float dts, Vector2 playerPosition)
        {
            // The faders advance by the enemy manager's elapsed milliseconds rather than by dts.
            birthFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            circleFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            blurFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            glowFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            circleFader2.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            rotateFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);
            scaleMainFader.Update(GameObjectManager.EnemyManager.elapsedMiliseconds);

            time += dts;
            
            rotation += dts;

            boundRect.X = (int)(position.X - sizeBonus / 2f);
            boundRect.Y = (int)(position.Y - sizeBonus / 2f);

            if (energyAura != null) energyAura.SetParticlesPosition(position);

            if (isAlive)
            {
                if (isPlayerIn)
                {
                    energyAura.SetParametrs(true);
                    timerSound += dts;
                    if (timerSound > 0.25f)
                    {
                        if (isSoundReady)
                        {
                            cue = AudioManager.PlayLoop("sfx_bonus_suck_loop_1");
                            isSoundReady = false;
                        }
                    }
                }
                else
                {
                    energyAura.SetParametrs(false);
                    if (!isSoundReady)
                    {
                        AudioManager.StopLoop(cue);
                        isSoundReady = true;
                    }
                    timerSound = 0;
                }
                energyAura.Hit(playerPosition);
            }

            // A ripple's alpha wraps to 0 once it passes 0.9, so the circle grows and fades over
            // and over instead of stopping.
            if (circleFader.Alpha > 0.9f) circleFader.Alpha = 0;
            if (circleFader2.Alpha > 0.9f) circleFader2.Alpha = 0;

            // From 6 s (with lifeTime 7), FadeOut(650) is called on every frame until the bonus
            // dies.
            if (time > lifeTime - 1f)
                birthFader.FadeOut(650);
            if (time > lifeTime)
            {
                isAlive = false;
            }
        }


        /// <summary>
        /// Glow rotation is -6 * (1 - birth) radians plus a small swing from rotateFader, so it
        /// unwinds to 0 as birth reaches 1. Its scale is scale * (birth - 0.65 * blur): with both
        /// at 1 it is 0.35 * scale.
        /// </summary>
        public override void Draw()
        {
            // glow
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, mainblured, Color.White * birthFader.Alpha, -6 * (1 - birthFader.Alpha) + rotateFader.Alpha * 0.1f, originMainblured, scale * (birthFader.Alpha - blurFader.Alpha * 0.65f), SpriteEffects.None, 0);

            // circle move glow
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, circle, Color.White * (1 - circleFader2.Alpha), 0, originCircle, 1f * scale * birthFader.Alpha * circleFader2.Alpha, SpriteEffects.None, 0);
            // Each ripple grows with its alpha while fading by 1 - alpha. At alpha 0.5 it is drawn
            // at half scale and half opacity.
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, circle, Color.White * (1 - circleFader.Alpha), 0, originCircle, 1f * scale * birthFader.Alpha * circleFader.Alpha, SpriteEffects.None, 0);
            // This inner copy does the reverse: it brightens as its size shrinks from 0.5 * scale.
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, circle, Color.White * circleFader.Alpha, 0, originCircle, 0.5f * scale * birthFader.Alpha * (1 - circleFader.Alpha), SpriteEffects.None, 0);

            // circle main
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, circle, Color.White, 0, originCircle, scale * birthFader.Alpha, SpriteEffects.None, 0);

            // atom
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, main, Color.White * birthFader.Alpha, 6 * (1 - birthFader.Alpha) + rotateFader.Alpha * 0.1f, originMain, scale * birthFader.Alpha * 0.9f+0.1f*(scaleMainFader.Alpha), SpriteEffects.None, 0);
            
            // energo glow
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, center, Color.White * glowFader.Alpha, 0, originCenter, scale * birthFader.Alpha, SpriteEffects.None, 0);
        }


        public override void InteractionOn()
        {
            isPlayerIn = true;
        }

        public override void InteractionOff()
        {
            isPlayerIn = false;
        }

        public override void Die()
        {
            // Clearing the field makes a second Die call skip releasing the aura.
            if (energyAura != null)
                energyAura.Die(1000);
            energyAura = null;

            if (!isSoundReady)
            {
                AudioManager.StopLoop(cue);
            }
        }
    }
}
