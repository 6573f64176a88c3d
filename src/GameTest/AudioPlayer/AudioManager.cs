/*
 * Plays sound effects and music cues through one XACT audio engine loaded from the content sound
 * and wave banks, and drives all timed audio from a single Update call made each frame with
 * elapsed milliseconds. Init must run first: it loads the banks, sets category volumes and creates
 * the lists and faders that the other methods use, while SmallInit resets only the per-level part
 * of that state. Cues started here are added to a shared list so Stop, StopAllSound and
 * PauseAllSound can reach them. Update advances delayed sounds, faded looping cues, the single
 * music track and the three layered level-music cues, each by writing a fader value into the cue
 * variable VolumeCue, and it also ends gamepad vibration after its set time.
 */
using System.Collections.Generic;


using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;
using GameTest.GameObject;
using GameTest.GameObject.Interface;

namespace GameTest.AudioPlayer
{
    public static class AudioManager
    {
        /// <summary>
        /// Milliseconds counted since the current vibration began; Update resets it to 0 when the
        /// vibration ends, and StartVibr does not reset it.
        /// </summary>
        public static float timer = 0;
        /// <summary>
        /// Vibration length in the same milliseconds that Update receives; Update stops the motors
        /// once timer exceeds it.
        /// </summary>
        public static float timeVibr = 0;

        /// <summary>
        /// A cue queued to play after a delay; it plays through AudioManager.Play, so the cue joins
        /// the shared cue list only at that moment.
        /// </summary>
        public class DelayedSound
        {
            public float delay = 0;
            public string cueName = "";
            public bool isActive = false;

            public DelayedSound(float delay, string cueName)
            {
                this.delay = delay;
                this.cueName = cueName;
                this.isActive = true;
            }

            /// <summary>
            /// Counts delay down by the elapsed milliseconds; at zero or below it plays once and
            /// clears isActive, which makes AudioManager.Update drop it. Example: delay 300 with 16
            /// ms frames plays on the 19th update (300 − 19 × 16 = −4).
            /// </summary>
            public void Update(float miliseconds)
            {
                delay -= miliseconds;
                if (delay <= 0)
                {
                    this.isActive = false;
                    AudioManager.Play(cueName);
                }
            }

        }
        /// <summary>
        /// A looping cue whose loudness follows its own Fader: Update writes VolumeFader.Alpha ×
        /// 100 into the cue's VolumeCue variable each frame until the element is removed.
        /// </summary>
        public class AudioRPCElement
        {
            public Cue rpcCue;
            public Fader VolumeFader;
            public bool isActive = false;

            public AudioRPCElement(string name, float fadeSpeed = 0, float waitTime = 0)
            {
                // Registering here means rpcElements must already exist, so Init has to run before
                // any element is created.
                AudioManager.rpcElements.Add(this);

                rpcCue = soundBank.GetCue(name);
                rpcCue.Play();
                // VolumeCue 0 keeps the cue silent until the first Update writes the fader value.
                rpcCue.SetVariable("VolumeCue", 0);

                VolumeFader = new Fader();
                // With fadeSpeed 0 the fader is not started here, so the caller controls it
                // through VolumeFader.
                if (fadeSpeed != 0)
                {
                    VolumeFader.Start(fadeSpeed);
                    VolumeFader.waitPause = waitTime;
                }
                // Alpha starts just above 0 because Update removes an element when Alpha equals
                // exactly 0.
                VolumeFader.Alpha = 0.0001f;

                // Also tracked in listCue so Stop and the all-sound methods reach it; leaving
                // rpcElements does not stop the cue.
                AudioManager.listCue.Add(rpcCue);
                isActive = true;
            }
        }

        private static AudioEngine audioEngine;
        private static SoundBank soundBank;        
        private static WaveBank waveBank;

        /// <summary>
        /// Cues started by the play, loop, RPC and level-music methods, kept so they can be stopped
        /// or paused by name or all at once; Update drops those that report IsStopped.
        /// </summary>
        private static List<Cue> listCue;

        public static AudioCategory catMusic;
        public static AudioCategory catDefault;
        public static AudioCategory catInterface;

        /// <summary>
        /// Elements whose fader still drives their cue volume; filled by the AudioRPCElement
        /// constructor and emptied by Update.
        /// </summary>
        private static List<AudioRPCElement> rpcElements;


      
        public static bool isVibr = false;


        /// <summary>
        /// Pending delayed sounds; Update advances and removes them, but only outside the death and
        /// pause scenes.
        /// </summary>
        public static List<DelayedSound> listDelayedSounds;

        /// <summary>
        /// Replacing the list discards the pending sounds, so none of them will play.
        /// </summary>
        public static void DeleteAllDelayedSounds()
        {
            listDelayedSounds = new List<DelayedSound>();
        }

        public static void PlayDelaySound(float delay, string cueName)
        {
            listDelayedSounds.Add(new DelayedSound(delay, cueName));
        }

        /// <summary>
        /// Starts a fade-out of timeFade on each registered element after a wait of
        /// timeBeforeStart. With isKill each element is also marked inactive, so Update removes it
        /// once its fader reaches 0 even if its waitPause is nonzero.
        /// </summary>
        public static void FadeAllRPC(float timeFade, float timeBeforeStart, bool isKill)
        {
            for (int i = 0; i < rpcElements.Count; i++)
            {
                 rpcElements[i].VolumeFader.FadeOut(timeFade);
                 rpcElements[i].VolumeFader.waitTimer = timeBeforeStart;
                 if (isKill)
                     rpcElements[i].isActive = false;
            }
        }

        public static AudioRPCElement CreateRPCsound(string name, float fadeSpeed = 0, float waitTime = 0)
        {
            return new AudioRPCElement(name, fadeSpeed, waitTime);
        }

        /// <summary>
        /// Creates the engine, banks, category handles, cue list and RPC list, and through
        /// SmallInit the faders and queues that Update reads, so it must run before any other
        /// member.
        /// </summary>
        public static void Init()
        {
            Logger.log(Logger.Log_Type.INFO, "AudioManagerInit", true);

            audioEngine = new AudioEngine("Content/Audio/endofspace.xgs");
            
            soundBank = new SoundBank(audioEngine, "Content/Audio/Sound Bank.xsb");
            waveBank = new WaveBank(audioEngine, "Content/Audio/Wave Bank.xwb");
            
            listCue = new List<Cue>();

            catMusic = audioEngine.GetCategory("Music");
            catDefault = audioEngine.GetCategory("Default");
            catInterface = audioEngine.GetCategory("Interface");

            // Settings map to category volume as value / 10 × 4, so a setting of 10 gives 4.0 and
            // 5 gives 2.0.
            catMusic.SetVolume((Game1.MusicVolume / 10f) * 4);
            catDefault.SetVolume((Game1.EffectVolume / 10f) * 4);
            catInterface.SetVolume((Game1.EffectVolume / 10f) * 4);

            // SmallInit creates musicFader, slowMusicFader and the timed track queue, which Init
            // does not create itself.
            SmallInit();

            singleMusicFader = new Fader();
            nextSingleMusic = null;
            rpcElements = new List<AudioRPCElement>();
            listDelayedSounds = new List<DelayedSound>();
        }

        /// <summary>
        /// Reapplies the same mapping as Init after Game1.MusicVolume or Game1.EffectVolume
        /// changes; interface sounds follow the effect setting.
        /// </summary>
        public static void SoundVolumeChange()
        {
            catMusic.SetVolume((Game1.MusicVolume / 10f) * 4);
            catDefault.SetVolume((Game1.EffectVolume / 10f) * 4);
            catInterface.SetVolume((Game1.EffectVolume / 10f) * 4);
            
        }

        /// <summary>
        /// Resets per-level state without reloading the banks: delayed sounds, the single-music
        /// fader, four layer faders, the slow fader and the timed track-switch queue. It leaves the
        /// cue list, the RPC elements and the level music cues as they are.
        /// </summary>
        public static void SmallInit()
        {
            listDelayedSounds = new List<DelayedSound>();

            singleMusicFader = new Fader();
            nextSingleMusic = null;
            // Four faders are created while PlayLevelMusic builds three cues; StartTrack and
            // Update index faders only up to music.Length.
            musicFader = new Fader[4];
            for (int i = 0; i < 4; i++)
                musicFader[i] = new Fader();
            slowMusicFader = new Fader();
            objects = new List<AudioObjects>();
        }

        

        public static void PlayStereoSfx(string name, Vector2 emitterPosition)
        {
            Cue cue = soundBank.GetCue(name);
            cue.Play();
            listCue.Add(cue);
        }

        /// <summary>
        /// Returns the playing cue so the caller can later end it with StopLoop.
        /// </summary>
        public static Cue PlayLoop(string name)
        {
            Cue cue = soundBank.GetCue(name);
            cue.Play();
                       listCue.Add(cue);
            return cue;
        }

        /// <summary>
        /// The cue is tracked but left unplayed; the caller decides when to call Play on it.
        /// </summary>
        public static Cue CreateCueNoPlay(string name)
        {
            Cue cue = soundBank.GetCue(name);
            listCue.Add(cue);
            return cue;
        }

        /// <summary>
        /// A null cue is ignored; otherwise it is cut off immediately instead of playing its
        /// authored ending.
        /// </summary>
        public static void StopLoop(Cue cue)
        {
            if(cue != null)
                cue.Stop(AudioStopOptions.Immediate);
        }

        public static void Play(string name)
        {
            Cue cue = soundBank.GetCue(name);
            cue.Play();
            listCue.Add(cue);
        }

        /// <summary>
        /// Stops every tracked cue with that name, so overlapping instances of the same sound all
        /// end.
        /// </summary>
        public static void Stop(string name)
        {
            foreach (Cue cue in listCue)
                if (cue.Name == name)
                    cue.Stop(AudioStopOptions.Immediate);
        }

        /// <summary>
        /// The three layered level cues; null until PlayLevelMusic runs, and Update skips the layer
        /// logic while it is null.
        /// </summary>
        private static Cue[] music;
        /// <summary>
        /// Timed track switches queued by AddObj and consumed by Update.
        /// </summary>
        private static List<AudioObjects> objects;
        private static Fader[] musicFader;
        /// <summary>
        /// Fades every layer except number out over time and fades layer number in; Fader.Start
        /// takes a speed, so the reciprocal is passed, e.g. time 500 gives 0.002. PlayLevelMusic
        /// must have run first because music.Length is read.
        /// </summary>
        public static void StartTrack(int number, float time)
        {
            for (int i = 0; i < music.Length; i++)
            {
                if (i != number)
                    musicFader[i].FadeOut(time);
                else
                    musicFader[i].Start(1f / time);
            }
        }
        /// <summary>
        /// Queues a StartTrack(track, fadetime) call that Update makes once the object's delay
        /// drops below 0, counted in game-speed-scaled milliseconds.
        /// </summary>
        public static void AddObj(int delay, int track, int fadetime)
        {
            objects.Add(new AudioObjects(delay, track, fadetime));
        }
        /// <summary>
        /// Drops queued track switches that have not fired yet.
        /// </summary>
        public static void ClearDynamicList()
        {
            objects.Clear();
        }
        public static Fader singleMusicFader;
        /// <summary>
        /// Set when PlaySingleMusic gets an empty name: the current single track fades out and
        /// nothing replaces it.
        /// </summary>
        private static bool dontPlayMoreSigle = false;
        /// <summary>
        /// Only fades the current single track out over 1000; the switch itself happens in Update
        /// once that fade reaches 0. A non-empty name loads the next cue, an empty one requests
        /// silence.
        /// </summary>
        public static void PlaySingleMusic(string name)
        {
             dontPlayMoreSigle = false;
            if (name != "")
                nextSingleMusic = soundBank.GetCue(name);
            else
                dontPlayMoreSigle = true;
            singleMusicFader.FadeOut(1000); 
        }
        private static Cue singleMusic = null;
        private static Cue nextSingleMusic;
        public static Fader slowMusicFader;
        /// <summary>
        /// Builds three layer cues for a level set, starts them together and registers them in
        /// listCue; each layer's volume is then set every frame by Update from musicFader and
        /// slowMusicFader.
        /// </summary>
        public static void PlayLevelMusic(int set)
        {
            music = new Cue[3];
            switch (set)
            {
                case 0:
                    music[0] = soundBank.GetCue("Music_Robot2_0");
                    music[1] = soundBank.GetCue("Music_Robot2_1");
                    music[2] = soundBank.GetCue("Music_Robot2_2");
                    break;
                case 2:
                    music[0] = soundBank.GetCue("Music_Robot3_0");
                    music[1] = soundBank.GetCue("Music_Robot3_1");
                    music[2] = soundBank.GetCue("Music_Robot3_2");
                    break;
                case 4:
                    music[0] = soundBank.GetCue("Music_Robot2_0");
                    music[1] = soundBank.GetCue("Music_Robot2_1");
                    music[2] = soundBank.GetCue("Music_Robot2_2");
                    break;
                case 5:
                    music[0] = soundBank.GetCue("Music_Robot4_0");
                    music[1] = soundBank.GetCue("Music_Robot4_1");
                    music[2] = soundBank.GetCue("Music_Robot4_2");
                    break;
                case 6:
                    music[0] = soundBank.GetCue("Music_Robot1_0");
                    music[1] = soundBank.GetCue("Music_Robot1_1");
                    music[2] = soundBank.GetCue("Music_Robot1_2");
                    break;
                case 7:
                    music[0] = soundBank.GetCue("Music_Robot2_0");
                    music[1] = soundBank.GetCue("Music_Robot2_1");
                    music[2] = soundBank.GetCue("Music_Robot2_2");
                    break;
                case 8:
                    music[0] = soundBank.GetCue("Music_Robot3_0");
                    music[1] = soundBank.GetCue("Music_Robot3_1");
                    music[2] = soundBank.GetCue("Music_Robot3_2");
                    break;
                case 9:
                    music[0] = soundBank.GetCue("Music_Robot4_0");
                    music[1] = soundBank.GetCue("Music_Robot4_1");
                    music[2] = soundBank.GetCue("Music_Robot4_2");
                    break;
                case 10:
                    music[0] = soundBank.GetCue("Music_Robot1_0");
                    music[1] = soundBank.GetCue("Music_Robot1_1");
                    music[2] = soundBank.GetCue("Music_Robot1_2");
                    break;
                case 11:
                    music[0] = soundBank.GetCue("Music_Robot1_0");
                    music[1] = soundBank.GetCue("Music_Robot1_1");
                    music[2] = soundBank.GetCue("Music_Robot1_2");
                    break;
                case 12:
                    music[0] = soundBank.GetCue("Music_Robot2_0");
                    music[1] = soundBank.GetCue("Music_Robot2_1");
                    music[2] = soundBank.GetCue("Music_Robot2_2");
                    break;
                case 14:
                    music[0] = soundBank.GetCue("Music_Robot4_0");
                    music[1] = soundBank.GetCue("Music_Robot4_1");
                    music[2] = soundBank.GetCue("Music_Robot4_2");
                    break;
                case 15:
                    music[0] = soundBank.GetCue("Music_Human3_0");
                    music[1] = soundBank.GetCue("Music_Human3_0");
                    music[2] = soundBank.GetCue("Music_Human3_2");
                    break;
                case 16:
                    music[0] = soundBank.GetCue("Music_Human2_0");
                    music[1] = soundBank.GetCue("Music_Human2_0");
                    music[2] = soundBank.GetCue("Music_Human2_2");
                    break;
                case 17:
                    music[0] = soundBank.GetCue("Music_Human2_0");
                    music[1] = soundBank.GetCue("Music_Human2_0");
                    music[2] = soundBank.GetCue("Music_Human2_2");
                    break;
                case 18:
                    music[0] = soundBank.GetCue("Music_Human1_0");
                    music[1] = soundBank.GetCue("Music_Human1_1");
                    music[2] = soundBank.GetCue("Music_Human1_2");
                    break;
                case 19:
                    music[0] = soundBank.GetCue("Music_Human1_0");
                    music[1] = soundBank.GetCue("Music_Human1_1");
                    music[2] = soundBank.GetCue("Music_Human1_2");
                    break;
                case 20:
                    music[0] = soundBank.GetCue("Music_Human1_0");
                    music[1] = soundBank.GetCue("Music_Human1_1");
                    music[2] = soundBank.GetCue("Music_Human1_2");
                    break;
                case 21:
                    music[0] = soundBank.GetCue("Music_Human2_0");
                    music[1] = soundBank.GetCue("Music_Human2_0");
                    music[2] = soundBank.GetCue("Music_Human2_2");
                    break;
                case 22:
                    music[0] = soundBank.GetCue("Music_Boss_1_0");
                    music[1] = soundBank.GetCue("Music_Boss_1_2");
                    music[2] = soundBank.GetCue("Music_Boss_1_2");
                    break;

                case 101:
                    music[0] = soundBank.GetCue("Music_Boss_2_0");
                    music[1] = soundBank.GetCue("Music_Boss_2_2");
                    music[2] = soundBank.GetCue("Music_Boss_2_2");
                    break;

                case 102:
                    music[0] = soundBank.GetCue("Music_Boss_2_0");
                    music[1] = soundBank.GetCue("Music_Boss_2_2");
                    music[2] = soundBank.GetCue("Music_Boss_2_2");
                    break;
                case 103:
                    music[0] = soundBank.GetCue("Music_Boss_1_0");
                    music[1] = soundBank.GetCue("Music_Boss_1_2");
                    music[2] = soundBank.GetCue("Music_Boss_1_2");
                    break;

                case 104:
                    music[0] = soundBank.GetCue("Music_Boss_2_0");
                    music[1] = soundBank.GetCue("Music_Boss_2_2");
                    music[2] = soundBank.GetCue("Music_Boss_2_2");
                    break;

                case 201:
                    music[0] = soundBank.GetCue("Music_Boss_1_0");
                    music[1] = soundBank.GetCue("Music_Boss_1_2");
                    music[2] = soundBank.GetCue("Music_Boss_1_2");
                    break;

                case 202:
                    music[0] = soundBank.GetCue("Music_Boss_2_0");
                    music[1] = soundBank.GetCue("Music_Boss_2_2");
                    music[2] = soundBank.GetCue("Music_Boss_2_2");
                    break;

                // Any set number without a case, such as 1 or 3, gets the Robot1 cues.
                default: 
                    music[0] = soundBank.GetCue("Music_Robot1_0");
                    music[1] = soundBank.GetCue("Music_Robot1_1");
                    music[2] = soundBank.GetCue("Music_Robot1_2");
                    break;
            }
            // All three layers start in the same loop so they play from the same moment; which
            // ones are heard is decided only by VolumeCue.
            for (int i = 0; i < music.Length; i++)
            {
                music[i].Play();
                music[i].SetVariable("VolumeCue", 1f);
            }
            
            for (int i = 0; i < music.Length; i++)
                listCue.Add(music[i]);
        }

        /// <summary>
        /// Called once per frame with elapsed milliseconds, in this order: single-music fader,
        /// vibration, delayed sounds, RPC volumes, single-music switch, level layers, engine
        /// update, then pruning of stopped cues.
        /// </summary>
        public static void Update(float miliseconds)
        {
            singleMusicFader.Update(miliseconds);


            // Vibration counts raw milliseconds, not game-speed-scaled time.
            if (isVibr)
            {
                timer += miliseconds;
                if (timer > timeVibr)
                {
                    GamePad.SetVibration(PlayerIndex.One, 0, 0);
                    timer = 0;
                    isVibr = false;
                }
            }

            // Delayed sounds freeze in the death and pause scenes, so their remaining delay
            // carries on afterwards.
            if (Game1.activeScene != Game1.deathScene && Game1.activeScene != Game1.pauseScene)
            {
                for (int i = 0; i < listDelayedSounds.Count; i++)
                {
                    listDelayedSounds[i].Update(miliseconds);
                    if (!listDelayedSounds[i].isActive)
                    {
                        // Decrementing i after RemoveAt keeps the next element, now shifted into
                        // slot i, from being skipped.
                        listDelayedSounds.RemoveAt(i);
                        i--;
                     }
                }
            }

            for (int i = 0; i < rpcElements.Count; i++)
            {
                rpcElements[i].VolumeFader.Update(miliseconds);
                // Alpha is scaled to the 0–100 range of VolumeCue, e.g. Alpha 0.25 gives 25.
                rpcElements[i].rpcCue.SetVariable("VolumeCue", rpcElements[i].VolumeFader.Alpha * 100);
                // An element is dropped once its fader reaches exactly 0 if it was killed by
                // FadeAllRPC or its waitPause is 0; a nonzero waitPause keeps a live element at 0
                // volume.
                if (!rpcElements[i].isActive && rpcElements[i].VolumeFader.Alpha == 0 ||
                    rpcElements[i].VolumeFader.Alpha == 0 && rpcElements[i].VolumeFader.waitPause == 0)
                {
                    rpcElements.RemoveAt(i);
                    i--;
                }
            }

            // Clamping keeps VolumeCue within 1–99 whatever the fader value: Alpha 0 gives 1 and
            // Alpha 1 gives 99.
            if (singleMusic != null)
                singleMusic.SetVariable("VolumeCue", MathHelper.Clamp(singleMusicFader.Alpha * 100, 1, 99));
            // The switch waits until the fade-out started by PlaySingleMusic has reached 0.
            if (singleMusicFader.Alpha == 0 && (nextSingleMusic != null || dontPlayMoreSigle))
            {
                // Restarting the fader at speed 0.001 fades the new track in; the old cue is then
                // cut and, unless silence was requested, the queued cue becomes current and plays.
                singleMusicFader.Start(0.001f);
                if (singleMusic != null)
                    singleMusic.Stop(AudioStopOptions.Immediate);
                if (!dontPlayMoreSigle)
                {
                    singleMusic = nextSingleMusic;
                    nextSingleMusic = null;
                    singleMusic.Play();
                }
                if (singleMusic != null)
                    singleMusic.SetVariable("VolumeCue", MathHelper.Clamp(singleMusicFader.Alpha * 100, 1, 99));
                    
            }

            if (music != null)
            {
                Logger.log(Logger.Log_Type.INFO, "AudioManager_Update", false);

                // slowMusicFader and the queued track switches advance in time scaled by
                // Game1.koefAnimation, while the layer faders use raw milliseconds.
                slowMusicFader.Update(miliseconds * Game1.koefAnimation);
                
                for (int i = 0; i < objects.Count; i++)
                {                    
                    objects[i].Update(miliseconds * Game1.koefAnimation);
                    if (objects[i].delay < 0)
                    {
                        StartTrack(objects[i].track, objects[i].fadetime);
                        objects.RemoveAt(i);
                        i--;
                    }
                }
                
                // Layer 0 gains what the others lose: layer faders at 0 and 1 with slowMusicFader
                // at 0.3 give layer 0 a volume of 30 and layer 1 a volume of 70, each then clamped
                // to 1–99.
                for (int i = 0; i < music.Length; i++)
                {

                    musicFader[i].Update(miliseconds);
                    if (i == 0)
                        music[i].SetVariable("VolumeCue", MathHelper.Clamp((100f * musicFader[i].Alpha) + slowMusicFader.Alpha * 100, 1, 99));
                    else
                        music[i].SetVariable("VolumeCue", MathHelper.Clamp((100f * musicFader[i].Alpha) - slowMusicFader.Alpha * 100, 1, 99));
                    
                    
                }
            }

            // XACT expects AudioEngine.Update once per frame for cue states and variable changes
            // to take effect.
            audioEngine.Update();



            // Removes cues that have finished so they are no longer held in listCue.
            for (int i = 0; i < listCue.Count; i++)
            {
                if (listCue[i].IsStopped)
                    listCue.RemoveAt(i);
            }
        }

        /// <summary>
        /// AsAuthored lets each cue end the way it was authored in XACT instead of cutting it off.
        /// </summary>
        public static void StopAllSound()
        {
            foreach (Cue cue in listCue)
                cue.Stop(AudioStopOptions.AsAuthored);
        }

        /// <summary>
        /// Acts as a toggle: paused cues resume and playing ones pause, so the same call both
        /// pauses and resumes.
        /// </summary>
        public static void PauseAllSound()
        {
            foreach (Cue cue in listCue)
            {
                if (cue.IsPaused)
                    cue.Resume();
                else
                    if (cue.IsPlaying)
                        cue.Pause();
            }
        }

        /// <summary>
        /// Vibration is set only when the gamepad is the input type; both motors get power scaled
        /// by Game1.VibrationVolume, and Update switches them off after time milliseconds.
        /// </summary>
        public static void StartVibr(float power, float time)
        {
            if (Game1.inputType == Game1.InputType.GamePad)
            {
                GamePad.SetVibration(PlayerIndex.One, Game1.VibrationVolume * power, Game1.VibrationVolume * power);
                timeVibr = time;
                isVibr = true;
            }
        }
    }
}
