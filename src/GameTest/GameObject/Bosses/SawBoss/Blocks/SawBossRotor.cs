/*
 * Animates a nine-frame rotor sprite whose frame rate rises while ShakeFader is visible. While the
 * fader is up it also jitters the sprite's rotation and offset and triggers screen shake. Update
 * must run before Draw so the position, frame and shake offsets are current.
 */
using Microsoft.Xna.Framework;
using ParticleSystem;

using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.Core;
using ParticleSystem.ParticleSys;
namespace GameTest.GameObject.Bosses.SawBoss.Blocks
{
    class SawBossRotor
    {

    
        Vector2[] origins=new Vector2[9];
        Vector2[] pos = new Vector2[9];
        Rectangle[] rects = new Rectangle[9];
        int frame;
        public float speed=1;
        float timer = 0;
        public Vector2 position;

        public SawBossRotor(Vector2 position) {
          

            int offset = (int)BasicLevelTexture.Humans.SawBossRotor0;
            for (int i = 0; i < origins.Length; i++) {
                rects[i] = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + offset));
                // The origin is the right edge at mid-height, so rotation pivots around that
                // point.
                origins[i] = new Vector2(rects[i].Width, rects[i].Height / 2f);
            }
            // Per-frame vertical nudges. Frames 2 and 8 are raised by 2 and 1 scaled pixels and
            // the rest stay at zero.
            pos[2].Y = -Game1.Scaler1600 * 2;
            pos[8].Y = -Game1.Scaler1600 * 1;
          
            this.position = position;
        }

        float rotation;
        Vector2 shaker;
        float maxer = 4 *Game1.Scaler1600;
        public Fader ShakeFader = new Fader();
        float rotationShakeTimer;
        float ShakeTimer;
        public void Update(float miliseconds, Vector2 pos) {
            position = pos;
            ShakeFader.Update(miliseconds);
            
            // The timer gains speed × ms × (0.5 + 0.75 × Alpha). At speed 1 and 16 ms it gains 8
            // when there is no shake, so the frame changes every second update. At full shake it
            // gains 20, so the frame changes every update.
            timer += speed * miliseconds*0.5f+speed*miliseconds* ShakeFader.Alpha * 0.75f;
            
            // Resetting to 0 discards any overshoot, and frame wraps from 8 back to 0.
            if (timer > 8) {
                timer = 0;
                frame++;
                if (frame > 8) frame = 0;
            }

            if (ShakeFader.Alpha > 0) {
                rotationShakeTimer += miliseconds;
                ShakeTimer += miliseconds;
                // Every 30 ms the shake is re-rolled: rotation within ±0.06 × Alpha radians, X
                // within half the Y range, and a screen shake scaled by Alpha.
                if (rotationShakeTimer > 30) {
                    rotation = Helper.Rand(-0.06f * ShakeFader.Alpha, 0.06f * ShakeFader.Alpha);
                    rotationShakeTimer = 0;  
                }
                if (ShakeTimer > 30) {
                    shaker.X = Helper.Rand(-maxer * ShakeFader.Alpha, maxer * ShakeFader.Alpha) / 2;
                    shaker.Y = Helper.Rand(-maxer * ShakeFader.Alpha, maxer * ShakeFader.Alpha) ;
                    ShakeTimer = 0;
                    Game1.PostEffect.shake.CreateShake(0.1f, 2* ShakeFader.Alpha, 0, 1, 2* ShakeFader.Alpha);
                }
            }
        }

        public void Draw() {

            Game1.spriteBatch.Draw(Level.bossTexture, position+shaker+pos[frame], rects[frame], Color.White, rotation,origins[frame], Game1.Scaler1600, SpriteEffects.None, 0);
        }
    }
}
