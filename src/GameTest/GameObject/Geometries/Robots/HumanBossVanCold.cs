/*
 * Runs a destructible boss wagon piece that carries a pair of blue fire-gun effects and breaks
 * into two swinging debris sprites once its left part is destroyed. The constructor creates both
 * gun effects in a stopped state and records their offset from the wagon. Update starts a one-shot
 * firing fader after the wagon passes a horizontal threshold. While that fader's Alpha is above
 * 0.5 the guns and the light overlay are on, and they go off again when it drops. ExplodeLeft
 * kills the guns and starts the rotation faders that DrawBoss uses to rock the debris, and DieLeft
 * stops the guns if they still exist.
 */
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanBossVanCold : DestructableGeom
    {


        /// <summary>
        /// Pulsing fader started with a random pause and a random Alpha, so several wagons do not
        /// pulse in step; it is advanced only while the left rectangle is active.
        /// </summary>
        Fader fader = new Fader();
        SpriteEffects spriteEffects = SpriteEffects.None;
        /// <summary>
        /// Sets the opacity of the glow and light overlays; it is raised when the guns start and
        /// faded out over 1500 ms when they stop.
        /// </summary>
        Fader lightFader = new Fader();

        float timerDie = 300;

        /// <summary>
        /// rotFader1 and rotFader2 give each debris piece its own swing, and allRotfader scales
        /// both swings down to nothing over 15000 ms after the explosion.
        /// </summary>
        Fader rotFader1 = new Fader(), rotFader2 = new Fader(), allRotfader = new Fader();

        /// <summary>
        /// Gates firing: Update starts it once, and the guns run while its Alpha is above 0.5.
        /// </summary>
        Fader fireFader1;
        /// <summary>
        /// Two layered gun effects (depth 2 and 4) that are always positioned, started and stopped
        /// together; ExplodeLeft sets both to null.
        /// </summary>
        BaseEf fireGun1, fireGun2;
        Vector2 fireGun1Pos;

        Texture2D texture;
        Rectangle glow, light;
        float Scale;
        Vector2 glowPos, lightPos;

        /// <summary>
        /// Source rectangles of the two debris pieces drawn after destruction; their offsets
        /// include their rotation origins so each piece pivots in place.
        /// </summary>
        Rectangle debris1, debris2;
        Vector2 debPos1, debPos2, debOrigin1, debOrigin2;

        bool die;
        /// <summary>
        /// True while the guns fire, so the start branch in Update runs once per rise of the firing
        /// fader and the stop branch once per fall.
        /// </summary>
        bool active;
        /// <summary>
        /// Set once the firing fader has been started, so staying past the threshold does not
        /// restart it.
        /// </summary>
        bool shot;


        public HumanBossVanCold(Vector2 position, Vector2 speed, int type)
            : base(position, speed, 0, 0, 0)
        {
            texture = Level.bossTexture;
            Scale = Game1.Scaler1600;
            isInterfaceTransparent = false;
            IsNonAdditionalOffset = false;

            MainRect = new Rectangle(11, 1, 107, 72);
            BoundRectLeft = Helper.FixRect1600(MainRect);
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonColdMain);

            glow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonColdGlow);
            // GetLastPlacement is read right after the matching GetHumans call, which pairs each
            // offset with the rectangle just fetched.
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            light = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonColdLights);
            lightPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            debris1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonColdDebris1);
            debPos1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            debOrigin1 = new Vector2(12, 8);
            // The scaled origin is added because DrawBoss rotates about debOrigin1, and the draw
            // point is the sprite's top-left plus its origin; with origin (12, 8) at scale 1 the
            // position moves by (12, 8), so at zero rotation the piece sits exactly at its
            // placement.
            debPos1 += debOrigin1 * Game1.Scaler1600;
            debris2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonColdDebris2);
            debPos2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            debOrigin2 = new Vector2(21, 7);
            debPos2 += debOrigin2 * Game1.Scaler1600;


            fader.Start(0.01f, true, 500, 500);
            // Random pause and starting Alpha keep separate instances of this fader out of step.
            fader.waitPause = Helper.Rand(0f, 500f);
            fader.Alpha = Helper.Rand(0f, 1f);

            // Raises the wagon 44 scaled units above the given spawn point; the gun offset below
            // is measured from this adjusted position.
            this.position += new Vector2(0, -44) * Game1.Scaler1600;

            fireGun1Pos = new Vector2(64, 48) * Game1.Scaler1600;
            fireFader1 = new Fader();
            cold = true;
            Game1.effectManager.CreateBullet(EffectManager.Effects.FireGunBlue,
                position + fireGun1Pos, Game1.Ownership.Enemy, 90 * Game1.Scaler1600, 0f, 1);
            fireGun1 = Game1.effectManager.GetLastCreated();
            fireGun1.SetLayerDepth(2);
            // Speeds are multiplied by 1000 here as in every other effect-speed call, so the
            // effect moves with the wagon plus the level's additional speed.
            fireGun1.SetEffectSpeed(speed * 1000 + Level.additionalSpeedVect * 1000f);
            // Created stopped; Update starts it only once the firing fader passes 0.5.
            fireGun1.StopActivity();
            fireGun1.SetRotationEffect(180, 1f);
            // The second effect uses the same position, speed and rotation as the first and
            // differs only in effect kind and layer depth.
            Game1.effectManager.CreateBullet(EffectManager.Effects.FireGunBlueTop,
                position + fireGun1Pos, Game1.Ownership.Enemy, 90 * Game1.Scaler1600, 0f, 1);
            fireGun2 = Game1.effectManager.GetLastCreated();
            fireGun2.SetLayerDepth(4);
            fireGun2.SetEffectSpeed(speed * 1000 + Level.additionalSpeedVect * 1000f);
            fireGun2.StopActivity();
            fireGun2.SetRotationEffect(180, 1f);

            // Only the left rectangle stays enabled, and its health starts at 25.
            midleRect = false;
            rightRect = false;

            hpLeft = 25;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            RectsAdd();
        }

        public override void GoDamageLeft()
        {
            base.GoDamageLeft();

            // On each left-side damage call there is a coin-flip chance to drop one debris piece
            // with a small random sideways push, a downward speed of 50 to 65, a slight random
            // spin and 1.1 times the wagon's speed.
            if (Helper.TrueOrFalse())
            {
                // The returned rectangle is discarded; the call only sets the placement read on
                // the next line.
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonColdDebris3);
                Vector2 pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                HumanAllDebris hd = new HumanAllDebris(0, Level.StaticEnemyManager, position + pos,
                    new Vector2(Helper.Rand(-25f, 25f), Helper.Rand(50f, 65f)),
                    new Vector2(0, 0), 0, Helper.Rand(0.2f, -0.2f), 1,
                    speed * 1.1f * 1000f,
                    BasicLevelTexture.Humans.bossVagonColdDebris3, 0);
                hd.DontCollideWithGeomDestruct = true;
                Level.StaticEnemyManager.debrisObjects.Add(hd);
            }

        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            AudioManager.Play("sfx_explosion_generic_regular_1");

            // Both guns are created and cleared together, so checking fireGun1 covers fireGun2;
            // once they are null, Update skips all gun handling.
            if (fireGun1 != null)
            {
                fireGun1.StopActivity();
                fireGun1.Die();
                fireGun1 = null;
                fireGun2.Die();
                fireGun2 = null;
            }

            // Each swing speed is 0.001 times a random factor, which gives a value between 0.00075
            // and 0.00125, so the two pieces do not move in unison.
            rotFader1.Start(0.001f * Helper.Rand(0.75f, 1.25f), true, 0);
            rotFader1.slowSoft = true;
            rotFader2.Start(0.001f * Helper.Rand(0.75f, 1.25f), true, 0);
            rotFader2.slowSoft = true;

            rotFader1.Alpha = Helper.Rand(0f, 1f);
            rotFader2.Alpha = Helper.Rand(0f, 1f);

            // A separate coin flip per fader swaps its inHit and outHit flags, which adds more
            // variation between the two pieces.
            if (Helper.TrueOrFalse()) { rotFader1.inHit = false; rotFader1.outHit = true; }
            if (Helper.TrueOrFalse()) { rotFader2.inHit = false; rotFader2.outHit = true; }

            // allRotfader starts at 1 and fades over 15000 ms; it multiplies both the base tilt
            // and the swing in DrawBoss, so the debris settles at zero rotation when it reaches 0.
            allRotfader.Alpha = 1;
            allRotfader.FadeOut(15000);

            chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanBossVagonChain,
                position, speed * 1000 + Level.additionalSpeedVect * 1000f);
            timerLeft = 350f;
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);

            rotFader1.Update(miliseconds);
            rotFader2.Update(miliseconds);
            fireFader1.Update(miliseconds);
            allRotfader.Update(miliseconds);
            lightFader.Update(miliseconds);

            // The threshold is HumanTopVagons.maxX plus 50 scaled units; for example, with maxX
            // 1000 at scale 1 the firing fader starts once X passes 1050.
            if (!shot && position.X > HumanTopVagons.maxX + 50 * Game1.Scaler1600)
            {
                fireFader1.Start(0.005f, false, 2250, 0);
                shot = true;
            }
            if (fireGun1 != null)
            {
                // Alpha above 0.5 is the firing window; the active flag makes the start call and
                // the cooling sound happen once per rise and the stop branch once per fall.
                if (fireFader1.Alpha > 0.5f)
                {
                    if (!active)
                    {
                        lightFader.Start(0.005f, false, 0f, 0f, 0.7f, 1);
                        fireGun1.StartActivity();
                        fireGun2.StartActivity();
                        active = true;
                        AudioManager.Play("sfx_env_cooling");
                    }
                }
                else if (active)
                {
                    active = false;
                    // minAlpha is reset to 0 so the 1500 ms fade-out can take the lights fully
                    // dark.
                    lightFader.minAlpha = 0;
                    lightFader.FadeOut(1500);
                    fireGun1.StopActivity();
                    fireGun2.StopActivity();
                }
                // Once the left part is damaged the guns no longer follow the wagon; until then
                // their particles, effect position and speed are refreshed from the current
                // position every frame.
                if (leftRect && !damagedLeft)
                {
                    fireGun1.SetParticlesPosition(position + fireGun1Pos);
                    fireGun1.SetEffectPosition(position + fireGun1Pos);
                    fireGun1.SetEffectSpeed(speed * 1000 + Level.additionalSpeedVect * 1000f);
                    fireGun2.SetParticlesPosition(position + fireGun1Pos);
                    fireGun2.SetEffectPosition(position + fireGun1Pos);
                    fireGun2.SetEffectSpeed(speed * 1000 + Level.additionalSpeedVect * 1000f);
                }
            }


            if (leftRect) fader.Update(miliseconds);
        }
        public override void DrawBoss(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);

            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f, Vector2.Zero, Scale,
                     spriteEffects, 0);

                spriteBatch.Draw(texture, position + glowPos, glow, Color.White * lightFader.Alpha, 0f, Vector2.Zero, Scale,
                    spriteEffects, 0);
                spriteBatch.Draw(texture, position + lightPos, light, Color.White * lightFader.Alpha, 0f, Vector2.Zero, Scale,
                   spriteEffects, 0);
            }
            else
            {
                // Rotation equals allRot × (−0.075 + 0.15 × rot1); with allRot 1 the piece swings
                // from −0.075 to 0.075 rad as rot1 runs from 0 to 1, and with allRot 0 it rests at
                // 0.
                spriteBatch.Draw(texture, position + debPos1, debris1, Color.White,
                    -0.075f * allRotfader.Alpha + 0.15f * rotFader1.Alpha * allRotfader.Alpha, debOrigin1, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + debPos2, debris2, Color.White,
                    -0.075f * allRotfader.Alpha + 0.15f * rotFader2.Alpha * allRotfader.Alpha, debOrigin2, Scale, spriteEffects, 0);
            }



            // The flash is always built from the intact main sprite, even while the debris is
            // drawn.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);

            DrawFlash(1, 1.15f);
        }

        public override void DieLeft()
        {
            // Stops and kills both guns only if ExplodeLeft has not already cleared them, then
            // calls the base DieLeft.
            if (fireGun1 != null)
            {
                fireGun1.StopActivity();
                fireGun1.Die();
                fireGun2.StopActivity();
                fireGun2.Die();


            }
            base.DieLeft();
        }
    }
}
