/*
 * Runs a player lightning weapon that fires a continuous beam to the right of the player while
 * active. The constructor builds six parallel lists of 14 sprite frames, where frames 0-6 are
 * normal and 7-13 are vertically flipped copies. It also creates a ring of light effects, a
 * sparkle emitter and one persistent damage bullet. Each Update clips the beam at the nearest
 * blocking geometry or enemy lightning rectangle and turns the visible length into a fraction.
 * That fraction crops the bolt sprites, resizes the damage rectangle, and feeds GoLighting, which
 * restarts faders round-robin on a timer. Damage is the sum of the bolt fader alphas. Draw0,
 * Draw2, Draw3 and Draw4 render different layers, and they draw only while the weapon was active
 * on the last Update.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Audio;
using GameTest.AudioPlayer;
using ParticleSystem;
using ParticleSystem.ParticleSys;
using GameTest.Core;
using static GameTest.Core.Level;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Weapons
{
    class LightingGun : PlayerWeapon
    {
        /// <summary>
        /// Handle of the looping shoot sound, kept so the same loop can be stopped on release or in
        /// WeaponDestroy.
        /// </summary>
        private Cue cue;
        /// <summary>
        /// Latch that is true when no loop is playing; it makes the sound start once per press
        /// instead of every frame.
        /// </summary>
        private bool isSoundReady = true;
        private Vector2 offset;
        private Vector2 gunposition, gunposoffset;
        private float Scale;
        /// <summary>
        /// Paired frame lists for the beam body (main), the muzzle flash (shoot) and the impact
        /// flash (hit). The L lists are drawn white and the G lists in the tints from colors. Every
        /// list holds 14 entries with the same index layout, and Update indexes all six with one
        /// loop counter, so their lengths must stay equal.
        /// </summary>
        private List<LightingGear> mainL, mainG, shootL, shootG, hitL, hitG;
        /// <summary>
        /// One light effect per beam frame, indexed together with mainG in Update.
        /// </summary>
        private List<BaseEf> lightsEf;
        /// <summary>
        /// Full-length anchor of the light effects; lightsEfPos.X is recomputed from it each frame
        /// as the beam shortens.
        /// </summary>
        private Vector2 lightsEfPosDef;
        private Vector2 lightsEfPos;
        private Vector2 lightsEfDefScale;

        private Vector2 scaleOffset;
        private float ADDitionalSCaler;
        private Rectangle lightSpriteRect;
        private Rectangle lightSplashRect;
        private Vector2 lightSpriteRectPos;
        private Vector2 lightSplashRectPos;
        /// <summary>
        /// Seven tints shared by the normal frames (index a) and the flipped frames (index a - 7).
        /// </summary>
        private Color[] colors = new Color[7];
        private bool tower;
        /// <summary>
        /// Accumulated seconds since the last bolt burst, compared against rateOfFire.
        /// </summary>
        private float timerLight = 0f;

        private int boltsCount;
        /// <summary>
        /// Number of frames restarted per burst in GoLighting.
        /// </summary>
        private int lightingIntencity = 1;
        private float miliseconds;

        /// <summary>
        /// Thin probe strip along the full beam length; anything blocking that it touches shortens
        /// the beam.
        /// </summary>
        private Rectangle maxPointRect;
        private Vector2 maxPointRectPos;

        private float maxPointX;
        private float maxPointDelta = 10f * Game1.Scaler1600;

        /// <summary>
        /// Visible fraction of the beam, at most 1 because maxPointX only moves left from the
        /// strip's right edge. It is also read by GoLighting to decide whether impact flashes play.
        /// </summary>
        private float percent;
        /// <summary>
        /// Area that actually deals damage; it is taller than the probe strip, and its width
        /// follows percent.
        /// </summary>
        private Rectangle DamageRect;
        private Vector2 DamageRectPos;

        /// <summary>
        /// Reused scratch position for spawned and moved sparkle effects; only its X or Y is
        /// overwritten per hit.
        /// </summary>
        private Vector2 effectPos = new Vector2(0f, 20f) * Game1.Scaler1600;
        /// <summary>
        /// Offset of the impact flashes from the player; X is set each frame to the damage width so
        /// the flashes sit at the beam's end.
        /// </summary>
        private Vector2 hitPos = new Vector2(0f, -40f) * Game1.Scaler1600;
        private Vector2 distortionOffset = new Vector2(50f, 0f) * Game1.Scaler1600;

        /// <summary>
        /// Persistent damage volume created once; Update changes only its damage, rectangle and
        /// position.
        /// </summary>
        private BaseEf bullet;

        private float tmpDamage = 0f;
        private Rectangle tmpRectLt;
        private Vector2 effSpeed;
        /// <summary>
        /// Round-robin cursor over the 14 frames, advanced before use, so the first burst starts at
        /// index 1.
        /// </summary>
        private int numberLighting = 0;

        private Vector2 vecotrScale;
        /// <summary>
        /// Single long-lived sparkle emitter that Update moves to whatever the beam is hitting.
        /// </summary>
        private BaseEf sparkles;

        public LightingGun(BulletManager bulletManager, Vector2 position, int weaponLevel, bool tower = false)
            : base(bulletManager, position, weaponLevel, null)
        {
            // Tower mode changes only which splash sprite and offset are used.
            this.tower = tower;
            boltsCount = 1;

            // Level pairs n and n + 10 share the same tuning; levels above 10 differ only in the
            // gun offset chosen further down. Every listed level uses the same rateOfFire of 0.15
            // seconds and differs in damage, energy use, bolts per burst and ADDitionalSCaler.
            if ((weaponLevel == 1) || (weaponLevel == 11))
            {
                damage = 1f;
                energyEat = 0.5f;
                rateOfFire = 0.15f;
                offset = new Vector2(0, 10f * Game1.SCALE);
                lightingIntencity = 3;
                ADDitionalSCaler = 0.9f;
                colors[0] = new Color(25, 122, 189);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(25, 122, 189);
                colors[3] = new Color(9, 54, 201);
                colors[4] = new Color(25, 122, 189);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);
            }

            if ((weaponLevel == 2) || (weaponLevel == 12))
            {
                damage = 1.1f;
                energyEat = 0.7f;
                rateOfFire = 0.15f;
                offset = new Vector2(0, 10f * Game1.SCALE);
                lightingIntencity = 3;
                ADDitionalSCaler = 0.915f;
                colors[0] = new Color(25, 122, 189);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(25, 122, 189);
                colors[3] = new Color(9, 54, 201);
                colors[4] = new Color(25, 122, 189);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);
            }

            if ((weaponLevel == 3) || (weaponLevel == 13))
            {
                damage = 1.2f;
                energyEat = 0.8f;
                rateOfFire = 0.15f;
                offset = new Vector2(0, 10f * Game1.SCALE);
                lightingIntencity = 4;
                ADDitionalSCaler = 0.93f;
                colors[0] = new Color(25, 122, 189);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(25, 122, 189);
                colors[3] = new Color(9, 54, 201);
                colors[4] = new Color(25, 122, 189);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);
            }

            if ((weaponLevel == 4) || (weaponLevel == 14))
            {
                damage = 1.3f;
                energyEat = 1f;
                rateOfFire = 0.15f;
                offset = new Vector2(0, 10f * Game1.SCALE);
                lightingIntencity = 4;
                ADDitionalSCaler = 0.95f;
                colors[0] = new Color(25, 122, 189);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(25, 122, 189);
                colors[3] = new Color(9, 54, 201);
                colors[4] = new Color(25, 122, 189);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);

                // These later assignments override the blue set just above, so entries 0 and 2 end
                // up red-orange while entries 1, 3 and 5 remain the deep blue.
                colors[0] = new Color(255, 50, 10);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(255, 50, 10);
                colors[3] = new Color(9, 54, 201);
                colors[2] = new Color(255, 50, 10);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);
            }

            if ((weaponLevel == 5) || (weaponLevel == 15))
            {
                damage = 1.4f;
                energyEat = 1.1f;
                rateOfFire = 0.15f;
                offset = new Vector2(0, 10f * Game1.SCALE);
                lightingIntencity = 5;
                ADDitionalSCaler = 1f;
                colors[0] = new Color(25, 122, 189);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(25, 122, 189);
                colors[3] = new Color(9, 54, 201);
                colors[4] = new Color(25, 122, 189);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);

                colors[0] = new Color(255, 50, 10);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(255, 50, 10);
                colors[3] = new Color(9, 54, 201);
                colors[2] = new Color(255, 50, 10);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);
            }

            if ((weaponLevel == 6) || (weaponLevel == 16))
            {
                damage = 1.5f;
                energyEat = 1.2f;
                rateOfFire = 0.15f;
                offset = new Vector2(0, 10f * Game1.SCALE);
                lightingIntencity = 5;
                ADDitionalSCaler = 1.05f;
                colors[0] = new Color(25, 122, 189);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(25, 122, 189);
                colors[3] = new Color(9, 54, 201);
                colors[4] = new Color(25, 122, 189);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);

                colors[0] = new Color(255, 50, 10);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(255, 50, 10);
                colors[3] = new Color(9, 54, 201);
                colors[2] = new Color(255, 50, 10);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);
            }

            if ((weaponLevel == 7) || (weaponLevel == 17))
            {
                damage = 1.6f;
                energyEat = 1.3f;
                rateOfFire = 0.15f;
                offset = new Vector2(0, 10f * Game1.SCALE);
                lightingIntencity = 6;
                ADDitionalSCaler = 1.1f;
                colors[0] = new Color(25, 122, 189);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(25, 122, 189);
                colors[3] = new Color(9, 54, 201);
                colors[4] = new Color(25, 122, 189);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);

                colors[0] = new Color(255, 50, 10);
                colors[1] = new Color(9, 54, 201);
                colors[2] = new Color(255, 50, 10);
                colors[3] = new Color(9, 54, 201);
                colors[2] = new Color(255, 50, 10);
                colors[5] = new Color(9, 54, 201);
                colors[6] = new Color(100, 155, 225);
            }

            if (weaponLevel <= 10)
            {
                gunposoffset.X = 62f * cs;
                gunposoffset.Y = 23f * cs;
            }
            else
            {
                gunposoffset.X = 37f * cs;
                gunposoffset.Y = 16f * cs;
            }

            type = Game1.ItemType.LightingGun;
            ammoEatType = Game1.AmmoEatType.Energy;
            speed = new Vector2(700f, 0f);
            // Overall sprite scale. For example, level 1 gives 0.9 × Scaler1600 and level 7 gives
            // 1.1 × Scaler1600.
            Scale = Game1.Scaler1600 * ADDitionalSCaler;

            // Enlarged beams are shifted up and left in proportion to the growth. Level 6 (1.05)
            // gives (-4.25, -1.5) × Scaler1600, and level 7 (1.1) gives (-8.5, -3) × Scaler1600;
            // levels at or below 1 get no shift.
            if (ADDitionalSCaler > 1)
                scaleOffset = new Vector2(-85f, -30f) * (ADDitionalSCaler - 1) * Game1.Scaler1600;
            else
                scaleOffset = Vector2.Zero;
            FixResolution();

            gunposition = position + gunposoffset;

            time = rateOfFire;

            // Sprite ids are consecutive members of BasicLevelTexture.Player starting at number,
            // so each group of seven frames is addressed as number + a.
            int number = 84;
            mainL = new List<LightingGear>(10);
            for (int a = 0; a < 7; a++)
            {
                BasicLevelTexture.newSystem = true;
                mainL.Add(new LightingGear());
                // DefaultSource keeps the full rectangle, since Rectangle is a struct and Update
                // later narrows only source.Width.
                mainL[a].source = mainL[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number));
                // GetLastPlacement is read right after GetPlayer, so it belongs to the sprite just
                // looked up; the lookup and the read must stay in this order.
                mainL[a].position = BasicLevelTexture.GetLastPlacement * Scale + scaleOffset;
                mainL[a].fader = new Fader();
                mainL[a].color = new Color(255, 255, 255);
            }
            number = 91;
            mainG = new List<LightingGear>(10);
            for (int a = 0; a < 7; a++)
            {
                BasicLevelTexture.newSystem = true;
                mainG.Add(new LightingGear());
                mainG[a].source = mainG[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number));
                mainG[a].position = BasicLevelTexture.GetLastPlacement * Scale + scaleOffset;
                mainG[a].fader = new Fader();
                mainG[a].color = colors[a];
            }

            number = 84;
            // Frames 7-13 reuse the same seven sprites (a + number - 7) but are drawn flipped
            // vertically and moved 10 scaled units down, giving a mirrored lower half of the beam.
            for (int a = 7; a < 14; a++)
            {
                BasicLevelTexture.newSystem = true;
                mainL.Add(new LightingGear());
                mainL[a].source = mainL[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number - 7));
                BasicLevelTexture.FlipY = true;
                mainL[a].position = BasicLevelTexture.GetLastPlacement * Scale + new Vector2(0f, 10f) * Game1.Scaler1600 * ADDitionalSCaler + scaleOffset;
                mainL[a].fader = new Fader();
                mainL[a].spriteEffects = SpriteEffects.FlipVertically;
                mainL[a].color = new Color(255, 255, 255);
            }
            number = 91;
            for (int a = 7; a < 14; a++)
            {
                BasicLevelTexture.newSystem = true;
                mainG.Add(new LightingGear());
                mainG[a].source = mainG[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number - 7));
                BasicLevelTexture.FlipY = true;
                mainG[a].position = BasicLevelTexture.GetLastPlacement * Scale + new Vector2(0f, 10f) * Game1.Scaler1600 * ADDitionalSCaler + scaleOffset;
                mainG[a].fader = new Fader();
                mainG[a].spriteEffects = SpriteEffects.FlipVertically;
                mainG[a].color = colors[a - 7];
            }

            // This sum equals (730, 25) × Scaler1600 × ADDitionalSCaler. For example, level 1
            // (0.9) gives (657, 22.5) × Scaler1600.
            lightsEfPosDef = lightsEfPos = new Vector2(730f, 25) * Game1.Scaler1600 + new Vector2(730f, 25) * Game1.Scaler1600 * (ADDitionalSCaler - 1);
            lightsEf = new List<BaseEf>(14);
            Color tempColor;
            for (int a = 0; a < 14; a++)
            {
                // The light ring follows the same index layout as the frames, so flipped entries
                // take tint a - 7.
                if (a < 7)
                    tempColor = colors[a];
                else
                    tempColor = colors[a - 7];
                // The effect manager has no return value here; the new effect is fetched with
                // GetLastCreated right after, so nothing may create another effect between the two
                // calls.
                Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, position, new Vector2(1.15f, 2.25f) + new Vector2(1.15f, 2.25f) * (ADDitionalSCaler - 1), tempColor);
                lightsEf.Add(new BaseEf());
                lightsEf[a] = Game1.effectManager.GetLastCreated();
                lightsEf[a].Figure = EffectManager.flameGunLight;
                lightsEf[a].SetRotationEffect(90);
                lightsEf[a].SetLayerDepth(255);
                lightsEf[a].SetParticlesPosition(position);
                lightsEf[a].origin = new Vector2(82f, 21f);
            }

            lightSpriteRect = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.LtPlayerFlash);
            lightSpriteRectPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // Tower mode uses a fixed splash rectangle and offset instead of the placement table.
            if (!tower)
            {
                lightSplashRect = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.LtPlayerLights);
                lightSplashRectPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            }
            else
            {
                lightSplashRect = new Rectangle(372, 1042, 61, 68);
                lightSplashRectPos = new Vector2(38f, -3f) * Game1.Scaler1600;
            }

            for (int a = 0; a < 14; a++)
            {
                // Origin Y is half the sprite width, using integer division. Moving position by
                // origin × Scaler1600 × ADDitionalSCaler, which equals origin × vecotrScale,
                // cancels the origin shift that SpriteBatch applies when drawing. As a result, the
                // top-left still lands on the original placement.
                mainL[a].origin.Y = mainL[a].DefaultSource.Width / 2;
                mainL[a].position += mainL[a].origin * Game1.Scaler1600 * ADDitionalSCaler;
                mainG[a].origin.Y = mainG[a].DefaultSource.Width / 2;
                mainG[a].position += mainG[a].origin * Game1.Scaler1600 * ADDitionalSCaler;
            }

            number = 98;
            shootL = new List<LightingGear>(10);
            for (int a = 0; a < 7; a++)
            {
                BasicLevelTexture.newSystem = true;
                shootL.Add(new LightingGear());
                shootL[a].source = shootL[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number));
                // Dividing by ADDitionalSCaler leaves placement × Scaler1600, so the white muzzle
                // frames are not moved by the level scale, while shootG below is.
                shootL[a].position = BasicLevelTexture.GetLastPlacement * Scale / ADDitionalSCaler;
                shootL[a].fader = new Fader();
                shootL[a].color = Color.White;
            }
            number = 105;
            shootG = new List<LightingGear>(10);
            for (int a = 0; a < 7; a++)
            {
                BasicLevelTexture.newSystem = true;
                shootG.Add(new LightingGear());
                shootG[a].source = shootG[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number));
                shootG[a].position = BasicLevelTexture.GetLastPlacement * Scale;
                shootG[a].fader = new Fader();
                shootG[a].color = colors[a];
            }

            number = 98;
            for (int a = 7; a < 14; a++)
            {
                BasicLevelTexture.newSystem = true;
                shootL.Add(new LightingGear());
                shootL[a].source = shootL[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number - 7));
                BasicLevelTexture.FlipY = true;
                // The two constants add up to a (10, 4) × Scaler1600 shift for the flipped muzzle
                // frames; Fixer then adjusts each of them further.
                shootL[a].position = BasicLevelTexture.GetLastPlacement * Scale + new Vector2(-10f, 2f) * Game1.Scaler1600 + new Vector2(20f, 2f) * Game1.Scaler1600;
                shootL[a].fader = new Fader();
                shootL[a].spriteEffects = SpriteEffects.FlipVertically;
                shootL[a].color = Color.White;
            }
            number = 105;
            for (int a = 7; a < 14; a++)
            {
                BasicLevelTexture.newSystem = true;
                shootG.Add(new LightingGear());
                shootG[a].source = shootG[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number - 7));
                BasicLevelTexture.FlipY = true;
                shootG[a].position = BasicLevelTexture.GetLastPlacement * Scale + new Vector2(-10f, 2f) * Game1.Scaler1600 + new Vector2(20f, 2f) * Game1.Scaler1600;
                shootG[a].fader = new Fader();
                shootG[a].spriteEffects = SpriteEffects.FlipVertically;
                shootG[a].color = colors[a - 7];
            }

            // Fixer touches indices 7-13 of both shoot lists, so it must run after both flipped
            // loops have filled them.
            Fixer();

            number = 112;
            hitL = new List<LightingGear>(10);
            for (int a = 0; a < 7; a++)
            {
                BasicLevelTexture.newSystem = true;
                hitL.Add(new LightingGear());
                hitL[a].source = hitL[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number));
                hitL[a].position = BasicLevelTexture.GetLastPlacement * Scale / ADDitionalSCaler;
                hitL[a].fader = new Fader();
                hitL[a].color = Color.White;
            }
            number = 119;
            hitG = new List<LightingGear>(10);
            for (int a = 0; a < 7; a++)
            {
                BasicLevelTexture.newSystem = true;
                hitG.Add(new LightingGear());
                hitG[a].source = hitG[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number));
                hitG[a].position = BasicLevelTexture.GetLastPlacement * Scale;
                hitG[a].fader = new Fader();
                hitG[a].color = colors[a];
            }

            number = 112;
            for (int a = 7; a < 14; a++)
            {
                BasicLevelTexture.newSystem = true;
                hitL.Add(new LightingGear());
                hitL[a].source = hitL[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number - 7));
                BasicLevelTexture.FlipY = true;
                // Flipped impact frames sit 130 scaled units lower than the normal ones.
                hitL[a].position = BasicLevelTexture.GetLastPlacement * Scale + new Vector2(0f, 130f) * Game1.Scaler1600;
                hitL[a].fader = new Fader();
                hitL[a].spriteEffects = SpriteEffects.FlipVertically;
                hitL[a].color = Color.White;
            }
            number = 119;
            for (int a = 7; a < 14; a++)
            {
                BasicLevelTexture.newSystem = true;
                hitG.Add(new LightingGear());
                hitG[a].source = hitG[a].DefaultSource = BasicLevelTexture.GetPlayer((BasicLevelTexture.Player)(a + number - 7));
                BasicLevelTexture.FlipY = true;
                hitG[a].position = BasicLevelTexture.GetLastPlacement * Scale + new Vector2(0f, 130f) * Game1.Scaler1600;
                hitG[a].fader = new Fader();
                hitG[a].spriteEffects = SpriteEffects.FlipVertically;
                hitG[a].color = colors[a - 7];
            }

            // FixHit needs the hit lists complete. The sparkle emitter is created once here and
            // only repositioned later.
            FixHit();
            Game1.effectManager.CreateEffect(EffectManager.Effects.ElectroSparkles, effectPos, 35, Color.Blue);
            sparkles = Game1.effectManager.GetLastCreated();

            vecotrScale.X = Scale;
            vecotrScale.Y = Scale;

            // With Scaler1600 = 1 at level 1, the probe strip is (int)441 wide and 10 tall,
            // starting 70 units right of the player.
            maxPointRectPos = new Vector2(70f, 25f) * Game1.Scaler1600;
            maxPointRect.Width = (int)(490.0f * Game1.Scaler1600 * ADDitionalSCaler);
            maxPointRect.Height = (int)(10.0f * Game1.Scaler1600);

            // The damage rectangle starts 20 units above the probe strip and is 50 ×
            // ADDitionalSCaler units tall. Its width is overwritten every active frame.
            DamageRectPos = new Vector2(70f, 5f) * Game1.Scaler1600;
            DamageRect.Width = (int)(490.0f * Game1.Scaler1600 * ADDitionalSCaler);
            DamageRect.Height = (int)(50f * Game1.Scaler1600 * ADDitionalSCaler);

            // The bullet starts with zero damage; Update supplies damage each frame from the fader
            // alphas.
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosionRectAllive, position, ownership: Game1.Ownership.Player);
            bullet = Game1.effectManager.GetLastCreated();
            bullet.SetDamage(0);
            bullet.SetParticlesPosition(position);
            bullet.SetRect(DamageRect);
        }

        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            this.position = position;
            gunposition = position + gunposoffset;

            time += dts;

            // Faders are advanced in milliseconds; a 0.016 s frame becomes 16.
            miliseconds = dts * 1000f;
            // One counter indexes all six lists, which relies on each having mainL.Count (14)
            // entries.
            for (int a = 0; a < mainL.Count; a++)
            {
                mainG[a].fader.Update(miliseconds);
                mainL[a].fader.Update(miliseconds);
                shootL[a].fader.Update(miliseconds);
                shootG[a].fader.Update(miliseconds);
                hitL[a].fader.Update(miliseconds);
                hitG[a].fader.Update(miliseconds);
            }
            if (isActive)
            {
                // Both rectangles are re-anchored to the player every frame, truncated to whole
                // pixels.
                maxPointRect.X = (int)(maxPointRectPos.X + position.X);
                maxPointRect.Y = (int)(maxPointRectPos.Y + position.Y);

                DamageRect.X = (int)(DamageRectPos.X + position.X);
                DamageRect.Y = (int)(DamageRectPos.Y + position.Y);

                // The beam end starts at the strip's right edge and is only ever pulled left.
                maxPointX = maxPointRect.Width + maxPointRect.X;

                // Only blocking geometry with a left bound larger than 3 × 3 that touches the
                // strip can shorten the beam, and the nearest left edge wins.
                for (int a = 0; a < StaticEnemyManager.geometries.Count; a++)
                {
                    if (StaticEnemyManager.geometries[a].leftRect)
                        if (StaticEnemyManager.geometries[a].BlockLighting)
                        {
                            if (StaticEnemyManager.geometries[a].BoundRectLeft.Width > 3 && StaticEnemyManager.geometries[a].BoundRectLeft.Height > 3)
                                if (maxPointRect.Intersects(StaticEnemyManager.geometries[a].BoundRectLeft))
                                {
                                    if (maxPointX > StaticEnemyManager.geometries[a].BoundRectLeft.X)
                                        maxPointX = StaticEnemyManager.geometries[a].BoundRectLeft.X;
                                }
                        }
                }

                // Living enemies can carry their own blocker rectangles, stored relative to the
                // enemy and moved to world space with its Position before testing.
                for (int a = 0; a < StaticEnemyManager.enemies.Count; a++)
                {
                    if (StaticEnemyManager.enemies[a].IsAlive)
                        if (StaticEnemyManager.enemies[a].lightingsRectList != null && StaticEnemyManager.enemies[a].lightingsRectList.Count > 0)
                        {
                            for (int b = 0; b < StaticEnemyManager.enemies[a].lightingsRectList.Count; b++)
                            {
                                tmpRectLt = Helper.GetRectPlusPos(StaticEnemyManager.enemies[a].Position, StaticEnemyManager.enemies[a].lightingsRectList[b]);

                                if (maxPointRect.Intersects(tmpRectLt))
                                {
                                    if (maxPointX > tmpRectLt.X)
                                        maxPointX = tmpRectLt.X;
                                }
                            }
                        }
                }

                // Example with Scaler1600 = 1 at level 5: the strip X is 170 and its width 490. A
                // blocker at X = 415 gives percent = (415 - 170) / 490 = 0.5.
                percent = (float)((maxPointX - maxPointRect.X) / (maxPointRect.Width));
                lightsEfPos.X = lightsEfPosDef.X * percent;

                // The extra 20 scaled units let the damage reach slightly past the blocking edge.
                // At percent 0.5 this gives 245 + 20 = 265.
                DamageRect.Width = (int)(maxPointRect.Width * percent + 20f * Game1.Scaler1600);
                hitPos.X = DamageRect.Width;
                tmpDamage = 0f;
                for (int a = 0; a < mainL.Count; a++)
                {
                    // Damage follows how lit the beam is. For example, damage 1.4 with three
                    // frames at alpha 1, 0.5 and 0 gives 2.1, and a fully faded beam gives 0.
                    tmpDamage += damage * mainL[a].fader.Alpha;
                }
                bullet.SetDamage(tmpDamage);
                // With no lit frames, the rectangle collapses so nothing is hit.
                if (tmpDamage <= 0f)
                    DamageRect.Width = 0;

                for (int a = 0; a < mainG.Count; a++)
                {
                    // Narrowing only the width crops the sprite from the right. A 200-pixel frame
                    // at percent 0.5 draws 100 pixels.
                    mainG[a].source.Width = (int)(mainG[a].DefaultSource.Width * percent);
                    mainL[a].source.Width = (int)(mainL[a].DefaultSource.Width * percent);
                }

                for (int a = 0; a < lightsEf.Count; a++)
                {
                    lightsEf[a].SetParticlesPosition(position + lightsEfPos);
                    // Light brightness tracks the tinted frame at 70 %. The vertical fader equals
                    // percent, and the horizontal one is percent × 2 clamped to 0.25-1, so percent
                    // 0.1 gives 0.25 and 0.6 gives 1.
                    lightsEf[a].faderLight.Alpha = mainG[a].fader.Alpha * 0.7f;
                    lightsEf[a].faderY.Alpha = percent;
                    lightsEf[a].faderX.Alpha = MathHelper.Clamp(percent * 2, 0.25f, 1);
                }
            }
            else
            {
                tmpDamage = 0f;
                DamageRect.Width = 0;

                // On release the beam is shut down at once rather than left to fade.
                StopDamage();
            }
            if (isActive)
            {
                // The loop and a one-shot start sound play only on the first active frame after a
                // release.
                if (isSoundReady)
                {
                    cue = AudioManager.PlayLoop("sfx_player_weapon_lighting_shoot_loop_2");
                    AudioManager.Play("sfx_player_weapon_lighting_shoot_1");
                    isSoundReady = false;
                }
                timerLight += dts;
                // Subtracting keeps leftover time. The follow-up check stops a long frame from
                // queuing bursts: at rateOfFire 0.15, a value of 0.5 becomes 0.35, which is above
                // 0.25, so it is set to 0.15 and the next frame fires again.
                if (timerLight > rateOfFire)
                {
                    timerLight -= rateOfFire;
                    if (timerLight > rateOfFire + 0.1f)
                        timerLight = rateOfFire;
                    // GoLighting reads percent, which was already updated above in this frame, so
                    // impact flashes match the current beam length.
                    GoLighting(lightingIntencity, 40);
                }
            }
            else
            {
                // Setting the timer to rateOfFire makes the first active frame after a release
                // fire at once, since any positive dts pushes it past the limit.
                timerLight = rateOfFire;              
                if (!isSoundReady)
                {
                    AudioManager.StopLoop(cue);
                    isSoundReady = true;
                }
            }
            // Runs on both paths, so an inactive weapon hands the bullet its zero-width rectangle.
            bullet.SetRect(DamageRect);
            bullet.SetParticlesPosition(position);
            // The Draw methods check this stored flag. StopDamage also clears it, and this line
            // then sets it from the argument.
            this.isActive = isActive;

            if (this.isActive)
            {
                // This second pass only places visual effects; damage is applied through the
                // bullet.
                for (int a = 0; a < StaticEnemyManager.geometries.Count; a++)
                {
                    if (StaticEnemyManager.geometries[a].leftRect)
                        if (StaticEnemyManager.geometries[a].BoundRectLeft.Width > 3 && StaticEnemyManager.geometries[a].BoundRectLeft.Height > 3)
                        {
                            // A hit needs both the trimmed damage area and the probe strip to
                            // touch the geometry.
                            if (DamageRect.Intersects(StaticEnemyManager.geometries[a].BoundRectLeft))
                            {
                                if (maxPointRect.Intersects(StaticEnemyManager.geometries[a].BoundRectLeft))
                                    if (StaticEnemyManager.geometries[a].BlockLighting)
                                    {
                                        // Blocking geometry spawns a new spark burst every active
                                        // frame at its left edge.
                                        effectPos.X = StaticEnemyManager.geometries[a].BoundRectLeft.X + 20f * Game1.Scaler1600;
                                        effectPos.Y = position.Y + 30f * Game1.Scaler1600;
                                        Game1.effectManager.CreateEffect(EffectManager.Effects.SawSparkles, effectPos, 35, Color.White);
                                    }
                                    else
                                    {
                                        // Non-blocking geometry reuses the persistent emitter. Its
                                        // power scales with the target's width; a 100-unit-wide
                                        // bound at Scaler1600 = 1 gives 70.
                                        effectPos.X = StaticEnemyManager.geometries[a].BoundRectLeft.X + 20f * Game1.Scaler1600;

                                        sparkles.SetEffectSpeed(Level.additionalSpeedVect * 5000f);
                                        sparkles.SetPower(StaticEnemyManager.geometries[a].BoundRectLeft.Width / Game1.Scaler1600 * 0.7f);
                                        sparkles.SetEffectPosition(effectPos);
                                    }
                            }
                        }
                }

                // Complex enemies, dead ones and those flagged as zombies are skipped. Each
                // remaining enemy touched by both rectangles pulls the shared emitter to itself,
                // so with several hits the last one in the list wins.
                for (int a = 0; a < StaticEnemyManager.enemies.Count; a++)
                {
                    if (!StaticEnemyManager.enemies[a].iScomplex)
                        if (StaticEnemyManager.enemies[a].Health > 0)
                            if (!StaticEnemyManager.enemies[a].isTurnZombie)
                                if (!StaticEnemyManager.enemies[a].inMapZombie)
                                    if (DamageRect.Intersects(StaticEnemyManager.enemies[a].BoundRect))
                                    {
                                        if (maxPointRect.Intersects(StaticEnemyManager.enemies[a].BoundRect))
                                        {
                                            effectPos.X = StaticEnemyManager.enemies[a].BoundRect.X + 20f * Game1.Scaler1600;
                                            sparkles.SetPower(StaticEnemyManager.enemies[a].BoundRect.Width / Game1.Scaler1600 * 0.7f);
                                            // Only X is copied, so the emitter's Y speed stays at
                                            // the zero default.
                                            effSpeed.X = StaticEnemyManager.enemies[a].Speed.X;
                                            sparkles.SetEffectSpeed(effSpeed);
                                            sparkles.SetEffectPosition(effectPos);                                            
                                        }
                                    }
                }

                // Vertical emitter position follows the player regardless of which target set X.
                sparkles.SetParticlesPositionYReal(position.Y + 30f * Game1.Scaler1600);
            }
        }

        /// <summary>
        /// White beam frames, drawn with their origin and the level scale; frames at zero alpha are
        /// skipped.
        /// </summary>
        public override void Draw4(SpriteBatch spriteBatch)
        {
            if (isActive)
            {
                for (int a = 0; a < mainL.Count; a++)
                {
                    if (mainL[a].fader.Alpha > 0f)
                    {
                        spriteBatch.Draw(Level.lightingTexture, mainL[a].position + position, mainL[a].source, mainL[a].color * mainL[a].fader.Alpha, 0f,
                            mainL[a].origin, vecotrScale, mainL[a].spriteEffects, 0f);
                    }
                }
            }
        }

        /// <summary>
        /// Tinted beam frames; both position and scale are multiplied by EffectManager.descaler
        /// before drawing.
        /// </summary>
        public override void Draw0(SpriteBatch spriteBatch)
        {
            if (isActive)
            {
                for (int a = 0; a < mainG.Count; a++)
                {
                    if (mainG[a].fader.Alpha > 0f)
                    {
                        spriteBatch.Draw(Level.lightingTexture, (mainG[a].position + position) * EffectManager.descaler, mainG[a].source, mainG[a].color * mainG[a].fader.Alpha, 0f,
                            mainG[a].origin, vecotrScale * EffectManager.descaler, mainG[a].spriteEffects, 0f);
                    }
                }
            }
        }

        /// <summary>
        /// The caller must already have a batch begun, since End is called first. The batch is
        /// reopened as Deferred with Additive blending for the flashes, then reopened as Deferred
        /// with AlphaBlend; other batch settings the caller used are not restored.
        /// </summary>
        public override void Draw2(SpriteBatch spriteBatch)
        {
            if (isActive)
            {
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

                for (int a = 0; a < shootG.Count; a++)
                {
                    if (shootG[a].fader.Alpha > 0f)
                    {
                        spriteBatch.Draw(Level.lightingTexture, shootG[a].position + position, shootG[a].source, shootG[a].color * shootG[a].fader.Alpha, 0f,
                            Vector2.Zero, Game1.Scaler1600, shootG[a].spriteEffects, 0f);
                    }
                }
                for (int a = 0; a < shootL.Count; a++)
                {
                    if (shootG[a].fader.Alpha > 0f)
                    {
                        spriteBatch.Draw(Level.lightingTexture, shootL[a].position + position, shootL[a].source, shootL[a].color * shootL[a].fader.Alpha, 0f,
                            Vector2.Zero, Game1.Scaler1600, shootL[a].spriteEffects, 0f);
                    }
                }

                for (int a = 0; a < hitG.Count; a++)
                {
                    if (hitG[a].fader.Alpha > 0f)
                    {
                        // Impact flashes are drawn at 1.2 × Scaler1600, moved to the beam end
                        // through hitPos.
                        spriteBatch.Draw(Level.lightingTexture, hitG[a].position + position + hitPos, hitG[a].source, hitG[a].color * hitG[a].fader.Alpha, 0f,
                            Vector2.Zero, Game1.Scaler1600 * 1.2f, hitG[a].spriteEffects, 0f);
                    }
                }
                for (int a = 0; a < hitL.Count; a++)
                {
                    if (hitL[a].fader.Alpha > 0f)
                    {
                        spriteBatch.Draw(Level.lightingTexture, hitL[a].position + position + hitPos, hitL[a].source, hitL[a].color * hitL[a].fader.Alpha, 0f,
                            Vector2.Zero, Game1.Scaler1600 * 1.2f, hitL[a].spriteEffects, 0f);
                    }
                }
                // A second impact pass draws the partner frame 13 - a in frame a's tint, alpha and
                // flip. Frame 0 is thus paired with flipped frame 13, and so on, doubling the
                // flash.
                for (int a = 0; a < hitG.Count; a++)
                {
                    if (hitG[a].fader.Alpha > 0f)
                    {
                        spriteBatch.Draw(Level.lightingTexture, hitG[13 - a].position + position + hitPos, hitG[13 - a].source, hitG[a].color * hitG[a].fader.Alpha, 0f,
                            Vector2.Zero, Game1.Scaler1600 * 1.2f, hitG[a].spriteEffects, 0f);
                    }
                }
                for (int a = 0; a < hitL.Count; a++)
                {
                    if (hitL[a].fader.Alpha > 0f)
                    {
                        spriteBatch.Draw(Level.lightingTexture, hitL[13 - a].position + position + hitPos, hitL[13 - a].source, hitL[a].color * hitL[a].fader.Alpha, 0f,
                            Vector2.Zero, Game1.Scaler1600 * 1.2f, hitL[a].spriteEffects, 0f);
                    }
                }

                // Splash and flash sprites are drawn once per visible tinted frame, so overlapping
                // bolts stack additively; the flash uses twice the frame's alpha.
                for (int a = 0; a < mainG.Count; a++)
                {
                    if (mainG[a].fader.Alpha > 0f)
                    {
                        spriteBatch.Draw(Level.lightingTexture, lightSplashRectPos + position, lightSplashRect, mainG[a].color * mainG[a].fader.Alpha, 0f,
                            Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

                        spriteBatch.Draw(Level.lightingTexture, lightSpriteRectPos + position, lightSpriteRect, mainG[a].color * (mainG[a].fader.Alpha * 2f), 0f,
                            Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                    }
                }
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            }
        }
        /// <summary>
        /// Faint copy of the tinted beam at 10 % alpha, moved right by distortionOffset.
        /// </summary>
        public override void Draw3(SpriteBatch spriteBatch)
        {
            if (isActive)
            {
                for (int a = 0; a < mainG.Count; a++)
                {
                    if (mainG[a].fader.Alpha > 0f)
                        spriteBatch.Draw(Level.lightingTexture, mainG[a].position + position + distortionOffset, mainG[a].source, mainG[a].color * (mainG[a].fader.Alpha * 0.1f), 0f,
                            mainG[a].origin, vecotrScale, mainG[a].spriteEffects, 0f);
                }
            }
        }
        /// <summary>
        /// Restarts count consecutive frames, staggering each one by pause × a. With count 3 and
        /// pause 40 the waits are 0, 40 and 80. The tinted frames wait 16 more and the tinted
        /// muzzle frames 30 more, so they trail the white ones.
        /// </summary>
        private void GoLighting(int count, int pause)
        {
            for (int a = 0; a < count; a++)
            {
                numberLighting++;
                // Wraps the cursor over all 14 frames, so successive bursts cycle through normal
                // and flipped frames alike.
                if (numberLighting > mainL.Count - 1)
                    numberLighting = 0;
                mainL[numberLighting].fader.Start(0.035f, false, 32f);
                mainL[numberLighting].fader.waitPause = pause * a;
                mainG[numberLighting].fader.Start(0.035f, false, 16f);
                mainG[numberLighting].fader.waitPause = 16 + pause * a;

                shootL[numberLighting].fader.Start(0.015f, false, 50f);
                shootL[numberLighting].fader.waitPause = pause * a;
                shootG[numberLighting].fader.Start(0.015f, false, 30f);
                shootG[numberLighting].fader.waitPause = 30 + pause * a;
                // Impact flashes play only when something cut the beam short; a full-length beam
                // has percent 1.
                if (percent < 1f)
                {
                    hitL[numberLighting].fader.Start(0.035f, false, 32f);
                    hitL[numberLighting].fader.waitPause = pause * a;
                    hitG[numberLighting].fader.Start(0.035f, false, 16f);
                    hitG[numberLighting].fader.waitPause = 16 + pause * a;
                }
            }
        }

        /// <summary>
        /// Per-frame nudges for the normal impact frames 0, 2, 4, 5 and 6, in Scaler1600 units; it
        /// must run once, after the hit lists exist.
        /// </summary>
        private void FixHit()
        {
            hitL[6].position += new Vector2(0f, -4f) * Game1.Scaler1600;
            hitG[6].position += new Vector2(0f, -4f) * Game1.Scaler1600;

            hitL[5].position += new Vector2(0f, -4f) * Game1.Scaler1600;
            hitG[5].position += new Vector2(0f, -4f) * Game1.Scaler1600;

            hitL[4].position += new Vector2(0f, -4f) * Game1.Scaler1600;
            hitG[4].position += new Vector2(0f, -4f) * Game1.Scaler1600;

            hitL[2].position += new Vector2(0f, -20f) * Game1.Scaler1600;
            hitG[2].position += new Vector2(0f, -20f) * Game1.Scaler1600;

            hitL[0].position += new Vector2(0f, -10f) * Game1.Scaler1600;
            hitG[0].position += new Vector2(0f, -10f) * Game1.Scaler1600;
        }

        /// <summary>
        /// Per-frame nudges for the flipped muzzle frames 7-13, applied equally to the white and
        /// tinted lists.
        /// </summary>
        private void Fixer()
        {
            shootG[7].position += new Vector2(-6f, 4f) * Game1.Scaler1600;
            shootL[7].position += new Vector2(-6f, 4f) * Game1.Scaler1600;

            shootG[8].position += new Vector2(-9f, 4f) * Game1.Scaler1600;
            shootL[8].position += new Vector2(-9f, 4f) * Game1.Scaler1600;

            shootG[9].position += new Vector2(-15f, 4f) * Game1.Scaler1600;
            shootL[9].position += new Vector2(-15f, 4f) * Game1.Scaler1600;

            shootG[10].position += new Vector2(-10f, 4f) * Game1.Scaler1600;
            shootL[10].position += new Vector2(-10f, 4f) * Game1.Scaler1600;

            shootG[11].position += new Vector2(-10f, 4f) * Game1.Scaler1600;
            shootL[11].position += new Vector2(-10f, 4f) * Game1.Scaler1600;

            shootG[12].position += new Vector2(-7f, 5f) * Game1.Scaler1600;
            shootL[12].position += new Vector2(-7f, 5f) * Game1.Scaler1600;

            shootG[13].position += new Vector2(-2f, 0f) * Game1.Scaler1600;
            shootL[13].position += new Vector2(-2f, 0f) * Game1.Scaler1600;
        }

        /// <summary>
        /// Stops the loop only if one is playing, so calling this while idle does nothing.
        /// </summary>
        public override void WeaponDestroy()
        {
            if (!isSoundReady)
            {
                AudioManager.StopLoop(cue);
                isSoundReady = true;
            }
        }

        /// <summary>
        /// Zeroing the white frame alphas also zeroes the next damage sum, since damage is summed
        /// from mainL. The tinted frames keep fading on their own.
        /// </summary>
        public void StopDamage()
        {
            for (int a = 0; a < mainL.Count; a++)
            {
                mainL[a].fader.Alpha = 0f;
            }
            tmpDamage = 0f;
            isActive = false;
            bullet.SetDamage(0);
            // The bullet is parked as a zero-size rectangle at the player.
            bullet.SetRect(new Rectangle((int)position.X, (int)position.Y, 0, 0));
            for (int a = 0; a < lightsEf.Count; a++)
            {
                lightsEf[a].faderLight.Alpha = 0f;
            }
        }
        /// <summary>
        /// Per-frame draw state: current and full source rectangles, placement, origin, flip, tint
        /// and the fader that drives alpha.
        /// </summary>
        public class LightingGear
        {
            public Vector2 position;
            public Rectangle source;
            public Rectangle DefaultSource;
            public Vector2 origin;
            public Fader fader;
            public SpriteEffects spriteEffects;
            public float Scale;
            public float DefScale;
            public Color color = Color.White;
            public bool isDrawable = true;
        }
    }
}
