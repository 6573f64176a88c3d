/*
 * Spawns an ammo bonus that owns a particle aura effect and a looping suction sound. On each
 * Update, the square pickup bounds follow the position, and the aura is switched on or off by the
 * player-inside flag that InteractionOn and InteractionOff set. The loop sound starts once the
 * player has stayed inside for more than 0.25 seconds. After lifeTime seconds the bonus marks
 * itself not alive, and Die releases the aura and stops a running loop.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;
using Microsoft.Xna.Framework.Audio;

namespace GameTest.GameObject.Objects.Bonuses
{
    class AmmoKitBonus : Bonus
    {
        private ParticleSystem.ParticleSys.BaseEf matterAura;
        private Texture2D texture;
        private Rectangle source;
        private Vector2 origin;
        private float rotation;

        private float sizeBonus;
        private float sizeAura;

        private bool isPlayerIn;

        Cue cue;
        float timerSound;
        bool isSoundReady = true;

        public AmmoKitBonus(Vector2 position) : base(position)
        {
            bonusType = Game1.BonusType.AmmoKit;

            texture = Core.Level.levelShips;
            source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.RobotBottleAmmo);
            origin = new Vector2((source.Width / 2), (source.Height / 2));
            // Scales against a 1600-pixel-wide window, so an 800-pixel window halves the inherited
            // scale.
            scale *= Game1.windowWidth / 1600f;
            Width = (int)(scale * source.Width);
            Height = (int)(scale * source.Height);

            sizeBonus = 315f;
            lifeTime = 7f;
            isAlive = true;
            sizeAura = 60f;

            isAura = true;

            // The pickup square is 315 wide at a game width of 1280. At 1920 it becomes 472.5 and
            // is cut to 472, and the square is centred on position.
            sizeBonus *= Game1.Width / 1280f;
            boundRect = new Rectangle((int)(position.X - sizeBonus / 2f), (int)(position.Y - sizeBonus / 2f), (int)sizeBonus, (int)sizeBonus);

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MatterAura, position, sizeAura, Color.White);
            // Takes the effect that the previous CreateEffect call made, so the two calls must
            // stay together.
            matterAura = Game1.effectManager.GetLastCreated();

        }

        public override void Update(float dts, Vector2 playerPosition)
        {
            time += dts;
           
            rotation += dts;

            boundRect.X = (int)(position.X - sizeBonus / 2f);
            boundRect.Y = (int)(position.Y - sizeBonus / 2f);

            if (matterAura != null) matterAura.SetParticlesPosition(position);

            if (isAlive)
            {
                if (isPlayerIn)
                {
                    matterAura.SetParametrs(true);
                    timerSound += dts;
                    // isSoundReady stops the loop from starting again every frame. It is cleared
                    // when the cue starts and set again when the player leaves.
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
                    matterAura.SetParametrs(false);
                    if (!isSoundReady)
                    {
                        AudioManager.StopLoop(cue);
                        isSoundReady = true;
                    }
                    // Resetting the timer means the 0.25-second wait starts over each time the
                    // player comes back in.
                    timerSound = 0;
                }
                matterAura.Hit(playerPosition);
            }

            if (time > lifeTime)
            {
                isAlive = false;
            }
        }


        public override void Draw()
        {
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
            if (matterAura != null)
                matterAura.Die(1000);
            // Clearing the field makes a second Die call skip releasing the aura.
            matterAura = null;

            // The cue is stopped only if the loop was started and not stopped already.
            if (!isSoundReady)
            {
                AudioManager.StopLoop(cue);
            }
        }
    }
}
