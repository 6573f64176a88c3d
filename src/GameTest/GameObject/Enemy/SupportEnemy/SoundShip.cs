/*
 * An invisible one-shot event: on its first Update it asks the audio manager to start the given
 * track with the given change time, then marks itself dead so it never acts again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.Utlities;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class SoundShip : Enemy
    {
        int track;
        int timeChange;

        public SoundShip(int timeSpawn, int track,int timeChange)
            : base(Core.Level.StaticBulletManager, Vector2.Zero, Vector2.Zero, timeSpawn, false)
        {
            this.track = track;
            this.timeChange = timeChange;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            AudioPlayer.AudioManager.StartTrack(track,timeChange);
            Die();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
           
        }

        public override void Die()
        {
            IsAlive = false;
        }

        public override void DieByCrash()
        {

            IsAlive = false;
        }
    }
}
