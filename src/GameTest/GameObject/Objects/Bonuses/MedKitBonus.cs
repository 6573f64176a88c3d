/*
 * Implements a timed healing bonus. The constructor sizes a sprite and a square trigger area to
 * the window, then spawns a heal aura effect and keeps a handle to it. Each Update moves the
 * trigger area and the aura to the bonus position and switches the aura on or off, following
 * whichever of InteractionOn or InteractionOff was called last. It also starts a looping sound
 * once the player has stayed inside for a quarter second, and marks the bonus dead after seven
 * seconds. Die releases the aura and stops a loop that is still playing.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
namespace GameTest.GameObject.Objects.Bonuses
{
    class MedKitBonus : Bonus
    {
        BaseEf healAura;
        bool isPlayerIn;
        Texture2D texture; 
        Rectangle source;
        Vector2 origin;
        float rotation;

        float sizeBonus;
        float sizeAura;


        Cue cue;
        float timerSound;
        bool isSoundReady = true;

        public MedKitBonus(Vector2 position)
            : base(position)
        {
            bonusType = Game1.BonusType.MedKit;

            texture = GameTest.Core.Level.levelShips;
          source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.RobotBottleHeal);
          origin = new Vector2(source.Width / 2, source.Height / 2);
          scale = scale * Game1.windowWidth/1600f;
          Width = (int)(scale * source.Width); Height = (int)(scale * source.Height);

            isAura = true;
            sizeBonus = 315;
            sizeAura = 60;
            lifeTime = 7f;
            isAlive = true;

            // The trigger side is scaled to the window width. At 1280 wide it stays 315; at 1920
            // wide it becomes 472.5, which the cast below truncates to 472.
            sizeBonus = sizeBonus * Game1.Width / 1280f;

            boundRect = new Rectangle((int)(position.X - sizeBonus / 2f), (int)(position.Y - sizeBonus / 2f), (int)sizeBonus, (int)sizeBonus);


            Game1.effectManager.CreateEffect(EffectManager.Effects.HealAura, position, sizeAura, Color.White);
            // The handle is read straight after CreateEffect, so it refers to the aura that was
            // just spawned.
            healAura = Game1.effectManager.GetLastCreated();

            
        }
        public override void Update(float dts, Vector2 playerPosition)
        {
            time += dts;
            rotation += dts;


            boundRect.X = (int)(position.X - sizeBonus / 2f);
            boundRect.Y = (int)(position.Y - sizeBonus / 2f);


            if(healAura!=null)healAura.SetParticlesPosition(position);
            if (isAlive)
            {
                if (isPlayerIn)
                {
                    healAura.SetParametrs(true);

                    timerSound += dts;
                    // The loop starts once timerSound passes 0.25. isSoundReady then stays false,
                    // so the loop starts only once per stay, until leaving the area stops it and
                    // resets the flag.
                    if (timerSound > 0.25f)
                    {
                        if (isSoundReady)
                        {
                            cue = AudioPlayer.AudioManager.PlayLoop("sfx_bonus_suck_loop_1");
                            isSoundReady = false;
                        }
                    }

                    

                }
                else
                {
                    healAura.SetParametrs(false);
                    if (!isSoundReady)
                    {

                        AudioPlayer.AudioManager.StopLoop(cue);
                        isSoundReady = true;
                    }
                    timerSound = 0;
                }

                healAura.Hit(playerPosition);
            }


             
            if (time > lifeTime)
            {
                isAlive = false;
            }
        }
        public override void Draw(){ }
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
            // Nulling the handle makes a later Die, and the position step in Update, skip the
            // aura.
            if(healAura!=null)healAura.Die(1000);
            healAura = null;
           
            if (!isSoundReady)
            {
                AudioPlayer.AudioManager.StopLoop(cue);
            }

        }


    }
}
