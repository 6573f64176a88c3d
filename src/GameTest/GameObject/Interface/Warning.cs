/*
 * Shows a timed alert banner along with a screen-noise post effect and, for two of its three
 * kinds, a looping sound; the static ttt holds which kind. Start turns the banner on and starts
 * the fader, the noise and the sound. Stop turns it off, fades out and stops the loop. Update
 * advances the fader and counts timerbzz down, calling Stop once when it drops below zero. Because
 * active, timerbzz and ttt are static, all instances share them, so ttt should be set before Start
 * and Draw read it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using GameTest.GameObject.Player;

namespace GameTest.GameObject.Interface
{
    public class Warning
    {
        public enum TYPE
        {
            warning,
            scaning,
            hacking
        }

        private float timer;
        private Fader fader;

        //Texture
        private Texture2D text;
        private Rectangle source;
        private Rectangle dest;

        //Sound
        private Cue cue;

        /// <summary>
        /// Static, so a change from anywhere affects every instance; the fader update and Draw run
        /// only while it is true.
        /// </summary>
        public static bool active = false;
        /// <summary>
        /// Counts down by Update's miliseconds, and any negative value disables it, as with the
        /// constructor's -999. For example, 100 with 16 per frame reaches -12 on the seventh
        /// update, which calls Stop once.
        /// </summary>
        public static float timerbzz;
        public static TYPE ttt = TYPE.warning;

        //SCALER
        private float scaler = 0.75f;
        /// <summary>
        /// Start clears this after playing a loop, which blocks a second loop; Stop stops the cue
        /// only while it is false, then sets it back.
        /// </summary>
        private bool isSoundReady = true;

        public Warning(Texture2D text)
        {
            //Set Texture
            this.text = text;

            //New Fader
            fader = new Fader();

            //Init Souce/Dest
            source = new Rectangle(0, 0, 1172, 198);

            dest.X = Utlities.Helper.TrueResolutionFixInt(200);
            dest.Y = Utlities.Helper.TrueResolutionFixInt(250) + (int)Game1.offsetY;
            dest.Width = Utlities.Helper.TrueResolutionFixInt(1200 * scaler);
            dest.Height = Utlities.Helper.TrueResolutionFixInt(186 * scaler);

            timerbzz = -999;

            active = false;
        }

        public void Start()
        {
            timer = 0;

            active = true;

            fader.Start(0.0035f, true, 550f, 650f);

            Game1.PostEffect.noise.StartNoise(0.0035f, 550f, true, 650f, 0.075f, 0.2f);

            switch(ttt)
            {
                case TYPE.hacking:
                    break;
                case TYPE.scaning:
                    if (isSoundReady)
                    {
                        cue = AudioPlayer.AudioManager.PlayLoop("sfx_env_field_loop");
                        isSoundReady = false;
                    }
                    break;
                case TYPE.warning:
                    if (isSoundReady)
                    {
                        // Level 201 plays no alarm for this type.
                        if(PlayerVariables.currentLvl != 201)
                            cue = AudioPlayer.AudioManager.PlayLoop("sfx_env_alarm_3");
                        isSoundReady = false;
                    }
                    break;
            }
        }

        public void Stop()
        {
            active = false;

            fader.FadeOut(2500);
            Game1.PostEffect.noise.Out(2f);

            if(!isSoundReady)
            {
                AudioPlayer.AudioManager.StopLoop(cue);
                isSoundReady = true;
            }
        }

        public void Update(float miliseconds)
        {
            if (active)
            {
                fader.Update(miliseconds);
            }

            if(timerbzz >= 0)
            {
                timerbzz -= miliseconds;
                if(timerbzz < 0)
                {
                    Stop();
                }
            }
        }

        public void Draw()
        {
            if (active)
            {
                Utlities.Logger.log(Utlities.Logger.Log_Type.INFO, "PostEffect_Draw_WarningDraw", false);

                Vector2 vv = new Vector2(250, 200) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

                // Each case replaces the constructor's texture with one from Core.Level and uses
                // position (320, 280); the (250, 200) value remains only if ttt holds none of the
                // three named values.
                switch(ttt)
                {
                    case TYPE.warning:
                        text = Core.Level.warningTexture;
                        vv = new Vector2(320, 280) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
                        break;
                    case TYPE.scaning:
                        text = Core.Level.scanningTexture;
                        vv = new Vector2(320, 280) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
                        break;
                    case TYPE.hacking:
                        text = Core.Level.hackingTexture;
                        vv = new Vector2(320, 280) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
                        break;
                }

                // Alpha is clamped to at most 0.9, so the banner stays slightly translucent
                // whatever the fader reports.
                Game1.spriteBatch.Draw(text,
                    vv,
                    new Rectangle(0, 0, text.Width, text.Height),
                    Color.White * MathHelper.Clamp(fader.Alpha, 0, 0.9f), 0,
                    Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
        }
    }
}
