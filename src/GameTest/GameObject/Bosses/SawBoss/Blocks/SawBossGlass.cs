/*
 * Runs one glass panel of the saw boss: it fades the panel sprite in, blows the glass out once
 * with sound, debris, smoke, screen shake and sparks, then keeps firing blue electric flashes that
 * draw a lightning frame and spawn an enemy-owned damage area. The constructor fixes size, sprite
 * and lightning frames from type; Update must run before Draw each frame because it sets position,
 * alpha, power, the chosen frame z and its rotation. Birth runs once, from Update, the first time
 * timerFader.Alpha is non-zero. It fills effPoses, which the flash code reads later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.Core;

namespace GameTest.GameObject.Bosses.SawBoss.Blocks
{
    class SawBossGlass
    {
        /// <summary>
        /// Four lightning frames; only their source and origin are used when drawing, and z picks
        /// which one is shown.
        /// </summary>
        List<ShipGearsHard> lightings;
        float Scale;
        List<Vector2> effPoses;
        float effScale;
        Vector2 position;
        Rectangle main;
        Vector2 origin;
        Vector2 hitRectScale;
        Vector2 rectPos;
        Vector2 rectScale;
        int type;
        /// <summary>
        /// z indexes lightings; 999 (or any value of at least lightings.Count) means no lightning
        /// is drawn for this tick.
        /// </summary>
        float timer; int z;

        Vector2 tmpSpeed;

        /// <summary>
        /// Size factor by type: 1 for types 0 and 1, 0.8 for 2 and 3, 0.6 for 4 and 5; any other
        /// type keeps 1.
        /// </summary>
        public float ScaleAll = 1f;

        Vector2 defpos;

        /// <summary>
        /// Fades the panel sprite in; its Alpha tints the glass in Draw.
        /// </summary>
        Fader birthFader = new Fader();

        float timerLight;
        bool explos;

        /// <summary>
        /// Drives alpha and power; while its Alpha is zero the panel stays intact and no flashes
        /// happen.
        /// </summary>
        public Fader timerFader = new Fader();

        Color blueColor = new Color(150, 200, 255);

        int cc;

        /// <summary>
        /// Degree range for the flash rotation, passed to Helper.Rand as (minRandomRot,
        /// maxRandomRot).
        /// </summary>
        public float maxRandomRot = 0;
        public float minRandomRot = 360;

        /// <summary>
        /// A flash tick is blanked when a roll from 0 to 100 * power falls under this value.
        /// </summary>
        public float zeroChance = 37.5f;

        public float timeWait;

        float rotation;
        public float alpha;
        public float power;

        public SawBossGlass(Vector2 position, Vector2 defPos, int type, int pause)
        {
            // A 150 by 150 square centred on the panel, later shrunk by ScaleAll; at Scaler1600 1
            // and type 4 it becomes (-45,-45) with size 90 by 90.
            rectPos = new Vector2(-75, -75) * Game1.Scaler1600;
            rectScale = new Vector2(150, 150) * Game1.Scaler1600;

            switch (type)
            {
                case 0: case 1:
                    ScaleAll = 1f;
                    break;

                case 2: case 3:
                    ScaleAll = 0.8f;
                    break;

                case 4: case 5:
                    ScaleAll = 0.6f;
                    break;
            }

            rectPos *= ScaleAll;
            rectScale *= ScaleAll;

            this.type = type;
            // Sprite chosen by offsetting the enum, so types 0 to 5 map to consecutive glass
            // entries; origin is read right after that lookup.
            main = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.MonsterBossGlass00 + type);
            origin = BasicLevelTexture.GetLastOrigin;

            birthFader.Start(0.005f);
            // The sprite fade waits 150 on top of the caller's pause.
            birthFader.waitPause = 150 + pause;

            defpos = defPos;
            this.position = position;

            // Lightning frames are the four consecutive Humans entries starting at 472.
            int startLight = 472;

            Scale = Game1.Scaler1600;

            lightings = new List<ShipGearsHard>();
            for (int i = 0; i < 4; i++)
            {
                lightings.Add(new ShipGearsHard());
                lightings[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + startLight));
                BasicLevelTexture.newSystem = true;
                // Placement and origin are read right after each GetHumans lookup so they belong
                // to that frame.
                lightings[i].DefaultPosition = lightings[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                lightings[i].origin = BasicLevelTexture.GetLastOrigin;
                lightings[i].ScaleVect.X = Game1.Scaler1600;
                lightings[i].ScaleVect.Y = Game1.Scaler1600;
                lightings[i].color = Color.White;
            }

            alpha = 1f;
            power = 0.5f;


            timerFader.Start(0.0025f, true, 1500f, 1000f);
            // The same pause delays the break-out, so panels given different pauses break one
            // after another.
            timerFader.waitPause = pause;
        }

        public void Update(float miliseconds, Vector2 pos)
        {
            // timerFader is updated first so alpha and power reflect this frame; alpha is capped
            // at 0.9 and power is half of the fader's Alpha.
            timerFader.Update(miliseconds);

            alpha = MathHelper.Clamp(timerFader.Alpha * 0.9f, 0f, 1f);
            power = timerFader.Alpha * 0.5f;

            birthFader.Update(miliseconds);
            
            // explos makes Birth run only once, on the first frame with a non-zero fader Alpha.
            if (timerFader.Alpha != 0 && !explos)
            {
                explos = true;
                Birth();
            }

            position = pos;

            if (alpha > 0 && power < 0.4f && timerFader.inHit && power > 0f)
            {
                timerLight += miliseconds;
                if (timerLight > 100)
                {
                    timerLight = 0;
                }
            }

            // This branch needs power above zero, so timerFader.Alpha is non-zero and Birth has
            // already filled effPoses earlier in this same call.
            if (alpha > 0 && power > 0f)
            {
                timer += miliseconds;
                // One flash decision every 20 ms of accumulated time.
                if (timer > 20)
                {
                    // With power 0.5 the roll spans 0 to 50, so any result under 37.5 blanks the
                    // tick; lower power narrows the range and blanks more ticks.
                    if (Helper.Rand(0, 100 * power) < zeroChance) z = 999;
                    else
                    {
                        z = (int)Helper.Rand(0, lightings.Count);
                        // Guards the case where the roll returns the upper bound 4, which would be
                        // past the last frame.
                        if (z > lightings.Count - 1) z = 0;

                        rotation = (float)Helper.DegreeToRadians(Helper.Rand(minRandomRot, maxRandomRot));

                        Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position + defpos, 65f * ScaleAll, blueColor * 0.65f, 0.01f, 0.05f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                        cc++;
                        // Sparks walk through effPoses in order, wrapping to the first point after
                        // the last.
                        if (cc > effPoses.Count - 1) cc = 0;
                        Game1.effectManager.CreateEffect(EffectManager.Effects.SparklesNoRespawnOneSide, position + effPoses[cc], 55f * Helper.Rand(1f, 1.25f), Helper.Rand(0f, 360f), Color.White);
                        Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow2, position + effPoses[cc], 10f, Color.White * 0.05f);
                        Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position + effPoses[cc], 15 * ScaleAll, blueColor * 0.75f, 0.01f, 0.05f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                        // Damage area over the centred square, owned by Enemy, with strength 4 *
                        // power; at power 0.5 that is 2.
                        Game1.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, position + defpos + rectPos, rectScale, Game1.Ownership.Enemy, 4f * power);
                        Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                    }


                    timer = 0;
                }
            }
        }

        public void Draw()
        {
            // The panel sprite always draws, scaled by Scaler1600 only, faded by birthFader.
            Game1.spriteBatch.Draw(Level.bossTexture, position + defpos, main, Color.White * birthFader.Alpha, 0f, origin, Game1.Scaler1600, 0, 0);
            if (power > 0 && alpha > 0)
            {
                if (z < lightings.Count)
                {
                    // Two copies of the frame: one at full size with rotation, one at half size
                    // with the opposite rotation, both tinted by alpha * power.
                    Game1.spriteBatch.Draw(Level.bossTexture, position + defpos, lightings[z].source, Color.White * (alpha * power), rotation, lightings[z].origin, Game1.Scaler1600 * ScaleAll, 0, 0);
                    Game1.spriteBatch.Draw(Level.bossTexture, position + defpos, lightings[z].source, Color.White * (alpha * power), -rotation, lightings[z].origin, 0.5f * Game1.Scaler1600 * ScaleAll, 0, 0);
                }
            }
                
        }

        /// <summary>
        /// One-time break-out: sound, a flying glass piece, waves, light, shake, smoke and sparks
        /// at each spark point.
        /// </summary>
        void Birth()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");


            // Debris speed: 25 to 50 per axis, each sign flipped on a coin toss, then scaled to
            // resolution.
            tmpSpeed.X = Helper.Rand(25, 50);
            tmpSpeed.Y = Helper.Rand(25, 50);

            if (Helper.TrueOrFalse())
                tmpSpeed.X *= -1;

            if (Helper.TrueOrFalse())
                tmpSpeed.Y *= -1;

            tmpSpeed *= Game1.Scaler1600;

            float tmpNumRot = Helper.Rand(0.2f, 0.5f);
            if (Helper.TrueOrFalse()) tmpNumRot *= -1;

            // Only types 0 to 3 throw a glass debris piece and a distortion blast; the enum offset
            // picks the matching debris sprite.
            if (type < 4)
            {
                Level.StaticEnemyManager.decorObjects.Add(new
                    HumanAllDebrisFader(0, Level.StaticEnemyManager, position + defpos, tmpSpeed, Vector2.Zero, 0f, tmpNumRot, 
                    1f, Vector2.Zero, BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SawBossGlassDebris00 + type), Level.bossTexture, 0.005f, true));


                Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, position + defpos, 0.8f, Color.White, new Vector2(40, 40) * 4, 0f);
            }

            Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionWave, position + defpos, Vector2.Zero, 170 * ScaleAll, 0.1f, 0.1f,
                EffectManager.EffectProfile.Robots, 1f, 75 * ScaleAll);
            Game1.effectManager.GetLastCreated().SetLayerDepth(0);

            // Created here and read by Update for later sparks, so Birth must run before any flash
            // tick.
            effPoses = new List<Vector2>();

            Game1.effectManager.CreateLight(1f, EffectManager.Effects.SoftLight, position + defpos, 45f * ScaleAll, blueColor * 0.85f, 0.01f, 0.15f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);


            // Spark points are given in sprite pixels from the sprite's top-left corner; smaller
            // glass types have fewer points.
            switch (type)
            {
                case 0:
                    effPoses.Add(new Vector2(61, 119));
                    effPoses.Add(new Vector2(114, 57));
                    effPoses.Add(new Vector2(195, 147));
                    effPoses.Add(new Vector2(189, 125));

                    effPoses.Add(new Vector2(106, 147));
                    effPoses.Add(new Vector2(179, 59));

                    effScale = 1f;
                    break;

                case 1:
                    effPoses.Add(new Vector2(66, 153));
                    effPoses.Add(new Vector2(84, 112));
                    effPoses.Add(new Vector2(153, 65));
                    effPoses.Add(new Vector2(200, 72));
                    effPoses.Add(new Vector2(190, 120));
                    effPoses.Add(new Vector2(128, 142));

                    effScale = 1f;
                    break;

                case 2:
                    effPoses.Add(new Vector2(40, 104));
                    effPoses.Add(new Vector2(82, 72));
                    effPoses.Add(new Vector2(105, 37));
                    effPoses.Add(new Vector2(146, 89));
                    effPoses.Add(new Vector2(108, 105));
                    effPoses.Add(new Vector2(70, 33));

                    effScale = 0.9f;
                    break;

                case 3:
                    effPoses.Add(new Vector2(47, 124));
                    effPoses.Add(new Vector2(94, 67));
                    effPoses.Add(new Vector2(139, 55));
                    effPoses.Add(new Vector2(138, 107));
                    effPoses.Add(new Vector2(89, 136));

                    effScale = 0.9f;
                    break;

                case 4:
                    effPoses.Add(new Vector2(44, 79));
                    effPoses.Add(new Vector2(76, 38));
                    effPoses.Add(new Vector2(93, 84));

                    effScale = 0.8f;
                    break;

                case 5:
                    effPoses.Add(new Vector2(55, 102));
                    effPoses.Add(new Vector2(100, 57));

                    effScale = 0.8f;
                    break;
            }

            // Shake strength grows with the point count: 6 points give 2 + 3 = 5, 2 points give 3.
            Game1.PostEffect.shake.CreateShake(0.1f, 2 + effPoses.Count / 2f, 0.2f, 0.75f, 5f);

            Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLongSoftBoss, position + defpos, 45f * Helper.Rand(1f, 1.25f) * effScale, new Color(120, 120, 120) * 0.8f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(0);
            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, position + defpos, 30f * Helper.Rand(1f, 1.25f) * effScale, new Color(100, 100, 100) * 0.6f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(0);

            // Converts each point to an offset from position: scale, add defpos, subtract the
            // scaled origin; at Scaler1600 0.5, (61,119) becomes (30.5,59.5) + defpos - origin *
            // 0.5.
            for (int i = 0; i < effPoses.Count; i++)
            {
                effPoses[i] *= Game1.Scaler1600;
                effPoses[i] += defpos;
                effPoses[i] -= origin * Game1.Scaler1600;

                Game1.effectManager.CreateEffect(EffectManager.Effects.SparklesNoRespawn, position + effPoses[i], 55f * Helper.Rand(1f, 1.25f), Color.White);
                if (Helper.TrueOrFalse())
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position + effPoses[i], 10f * Helper.Rand(1f, 2f), Color.White);
                else
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position + effPoses[i], 10f * Helper.Rand(1f, 2f), Color.White);
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);

                // One debris sphere per spark point, all placed at the panel centre rather than at
                // the point.
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.DebrisExplosionSphere, position + defpos, Vector2.Zero * 0.5f, 20 * ScaleAll, 0.1f, 0.3f,
                EffectManager.EffectProfile.Robots, 10 * ScaleAll, 2f * ScaleAll);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            }

        }
    }
}
