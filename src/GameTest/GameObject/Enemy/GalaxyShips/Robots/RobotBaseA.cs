/*
 * Builds and runs a large composite robot enemy made of many sprite pieces from one level texture,
 * each placed at a fixed pixel offset from the spawn point and scaled to the window width. The
 * constructor lays out the sprite positions, nine hit-box modules and four cannon mount points.
 * The first Update registers a collision rectangle and spawns the cannons chosen by the slot codes
 * into the shared EnemyManager. Every Update shifts all stored positions by speed times dts,
 * resyncs the hit boxes, spins the rotors and drives the glow, brain and slider faders.
 * DamageCheck steps damageState down a ladder of health thresholds, showing damage overlays and
 * effects, and at 500 health starts a chain effect that Update finishes with a large explosion and
 * a wrecked look.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Geometries;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    /// <summary>
    /// Every piece keeps its own position, so any new piece must also be shifted in MoveAll, or it
    /// stays behind while the rest of the body moves.
    /// </summary>
    class RobotBaseA : ComplexEnemy
    {
        // ref
        EnemyManager manager;

        // Enemies
        Enemy cannon1;
        /// <summary>
        /// Slot codes chosen by the caller; CreateCannon maps each one to a cannon type, and a code
        /// it does not know leaves that mount empty.
        /// </summary>
        int slot1;
        /// <summary>
        /// Mount point worked out once in the constructor and not moved by MoveAll, because the
        /// cannon is built from it on the first Update, before any movement.
        /// </summary>
        Vector2 posCannon1;
        Enemy cannon2;
        int slot2;
        Vector2 posCannon2;
        Enemy cannon3;
        int slot3;
        Vector2 posCannon3;
        Enemy cannon4;
        int slot4;
        Vector2 posCannon4;
        /// <summary>
        /// Scratch rectangle reused for the four slot lookups; only its X and Y are read.
        /// </summary>
        Rectangle slot;

        /// <summary>
        /// Particle effects left at damage points; Update resets their velocity to the base's
        /// speed, and DieLeft or DieByCrash ends them.
        /// </summary>
        List<BaseEf> damageEffects;
        /// <summary>
        /// Stays null until Health reaches 500 or below in damageState 4; from then on Update keeps
        /// it on the main sprite each frame.
        /// </summary>
        ParticleSys.MySystem.Chain_Profiles.BasicChain chain;

        // визуализация | primary
        Vector2 origin;

        // задник
        Rectangle sourceBack;
        /// <summary>
        /// Top-left screen points of the sprite pieces; MoveAll shifts every one of them each
        /// frame.
        /// </summary>
        Vector2 positionBack;

        // ползунок
        Rectangle sourceSlider;
        /// <summary>
        /// Update rewrites this Y from the slider fader each frame, so only the X keeps its
        /// constructor value plus MoveAll's shifts.
        /// </summary>
        Vector2 positionSlider;

        // главная платформа
        Rectangle sourceMain;
        /// <summary>
        /// Unshifted spawn point. The constructor later moves position 50 scaled pixels right for
        /// the body bound, but the main sprite, the chain, the collision rectangle and the late
        /// damage points stay anchored here.
        /// </summary>
        Vector2 positionMain;

        // мозг 
        Rectangle sourceBrain;
        Vector2 positionBrain;

        // свечения
        Rectangle sourceGlow1;
        Vector2 positionGlow1;
        Rectangle sourceGlow2;
        Vector2 positionGlow2;
        Rectangle sourceGlow3;
        Vector2 positionGlow3;
        Rectangle sourceRotor;
        Vector2 positionRotor1, positionRotor2;
        /// <summary>
        /// Each Update adds speed times dts to its rotor's angle; the wreck explosion changes the
        /// speeds to 1.5 and -0.09.
        /// </summary>
        float rotation1, rotation2, rotationSpeed1 = 2.5f, rotationSpeed2 = -2.5f;
        /// <summary>
        /// Rotors are drawn about their centre, so their origin is half the source size.
        /// </summary>
        Vector2 originRotor;

        /// <summary>
        /// Shift for the current frame, computed in MoveAll and applied to every position.
        /// </summary>
        Vector2 offset;
        /// <summary>
        /// Each fader's Alpha sets, in turn, the glow tint, the brain tint and how far the slider
        /// travels. The wreck explosion calls StopOut on the glow and brain faders.
        /// </summary>
        FaderS faderGlow;
        FaderS faderBrain;
        FaderS faderSlider;

        /// <summary>
        /// Multiplied by visDmg1 to visDmg4 in Draw; while a value is 0 the overlay's tint is fully
        /// transparent.
        /// </summary>
        Color colorDmg = Color.White;
        SpriteEffects spriteEffect = SpriteEffects.None;

        // Подсветка
        Color brainColor;
        Color glowColor;
        /// <summary>
        /// Becomes red once the base is wrecked.
        /// </summary>
        Color sliderColor = Color.White;

        // Подложка
        Color podlogkaColor = Color.White;

        //Разрушения
        #region Damage
        Rectangle sourceDmg1, sourceDmg2, sourceDmg3, sourceDmg4;
        Vector2 posDmg1, originDmg1, posDmg2, originDmg2, posDmg3, originDmg3, posDmg4, originDmg4;
        float rotationDmg1, rotationDmg2, rotationDmg3, rotationDmg4;
        /// <summary>
        /// 0 hides an overlay and 1 shows it; SpawnDamagePoint sets these values to 1.
        /// </summary>
        float visDmg1, visDmg2, visDmg3, visDmg4;
        /// <summary>
        /// Adds up dts only while damageState is 5.
        /// </summary>
        float timeDmg;
        /// <summary>
        /// Values 0 to 4 count the damage steps taken so far. 5 means the chain is running and the
        /// wreck explosion is pending. At 6 the base is wrecked, and after that neither DamageCheck
        /// nor Update changes the state.
        /// </summary>
        int damageState;
        /// <summary>
        /// Scratch shift added to a damage point before its explosion and effects are spawned
        /// there.
        /// </summary>
        Vector2 slide;
        #endregion

        // ПЕРЕМЕННЫЕ ИИ
        int DamageTypeChooser = 0;


        
        /// <summary>
        /// All offsets below are pixel values in the unscaled art, multiplied by Scale; with Scale
        /// 0.5, for example, the backing plate sits at position plus (52, 49). Scale is first
        /// multiplied by windowWidth / 1600, so at a 1600-wide window it keeps the base value and
        /// at 800 it is halved. The damage points, pieces, modules and slots are all taken from
        /// position before it is shifted right for the bound.
        /// </summary>
        public RobotBaseA(EnemyManager enemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, int setslot1, int setslot2, int setslot3, int setslot4)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            // --- REFS
            this.manager = enemyManager;


            this.texture = Level.levelShips;

            // ~~~ БАЗОВАЯ ПЛАТФОРМА ~~~

            // ### визуализация ###
            // Source
            this.sourceBack = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Back);
            this.sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Main);
            this.sourceSlider = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Slider);
            this.sourceBrain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Brain);
            this.sourceGlow1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1BtmGlow);
            this.sourceGlow2 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1MidGlow);
            this.sourceGlow3 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1TopGlow);
            this.sourceRotor = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Rotor);
            
            // Origin
            this.origin = new Vector2(0, 0);
            // Half the rotor's source size, so rotation turns the sprite around its middle.
            this.originRotor = new Vector2(sourceRotor.Width / 2, sourceRotor.Height / 2);

            // Scale
            this.Scale = this.Scale * Game1.windowWidth / 1600f;

            // Position
            this.position.X = Game1.Left + setposition.X * Game1.SCALE;
            // Level coordinates are multiplied by Game1.SCALE and measured from the playfield's
            // left and top edge.
            this.position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            // Speed gets the same factor, so motion keeps pace with the scaled layout.
            this.speed = setspeed * Game1.SCALE;
            this.positionMain = this.position;

            // Damage
            this.sourceDmg1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Damage1);
            // GetLastPlacement, GetLastOrigin and GetLastRotation are read straight after the
            // GetRobots call for the same overlay, so each group of four lines must stay together
            // and in this order.
            this.posDmg1 = this.position + new Vector2(BasicLevelTexture.GetLastPlacement.X, BasicLevelTexture.GetLastPlacement.Y) * this.Scale;
            this.originDmg1 = BasicLevelTexture.GetLastOrigin;
            this.rotationDmg1 = BasicLevelTexture.GetLastRotation;

            this.sourceDmg2 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Damage2);
            this.posDmg2 = this.position + new Vector2(BasicLevelTexture.GetLastPlacement.X, BasicLevelTexture.GetLastPlacement.Y) * this.Scale;
            this.originDmg2 = BasicLevelTexture.GetLastOrigin;
            this.rotationDmg2 = BasicLevelTexture.GetLastRotation;

            this.sourceDmg3 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Damage3);
            this.posDmg3 = this.position + new Vector2(BasicLevelTexture.GetLastPlacement.X, BasicLevelTexture.GetLastPlacement.Y) * this.Scale;
            this.originDmg3 = BasicLevelTexture.GetLastOrigin;
            this.rotationDmg3 = BasicLevelTexture.GetLastRotation;

            this.sourceDmg4 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Damage4);
            this.posDmg4 = this.position + new Vector2(BasicLevelTexture.GetLastPlacement.X, BasicLevelTexture.GetLastPlacement.Y) * this.Scale;
            this.originDmg4 = BasicLevelTexture.GetLastOrigin;
            this.rotationDmg4 = BasicLevelTexture.GetLastRotation;


            // Особые координаты
            this.positionBack.X = position.X + 104 * Scale;
            this.positionBack.Y = position.Y + 98 * Scale;

            this.positionSlider.X = position.X + 111 * Scale;
            this.positionSlider.Y = position.Y + 39 * Scale;

            this.positionBrain.X = position.X + 75 * Scale;
            this.positionBrain.Y = position.Y + 18 * Scale;

            this.positionGlow1.X = position.X + 202 * Scale;
            this.positionGlow1.Y = position.Y + 401 * Scale;

            this.positionGlow2.X = position.X + 223 * Scale;
            this.positionGlow2.Y = position.Y + 201 * Scale;

            this.positionGlow3.X = position.X + 116 * Scale;
            // The negative offset puts the top glow 10 scaled pixels above the spawn point.
            this.positionGlow3.Y = position.Y + -10 * Scale;

            // Rotor
            this.positionRotor1.X = position.X + 113 * Scale + sourceRotor.Width * Scale / 2;
            this.positionRotor1.Y = position.Y + 105 * Scale + sourceRotor.Height * Scale / 2;

            this.positionRotor2.X = position.X + 113 * Scale + sourceRotor.Width * Scale / 2;
            this.positionRotor2.Y = position.Y + 174 * Scale + sourceRotor.Height * Scale / 2;
            


            // ### механика ###
            // bound
            // 0
            this.ship.Add(new ShipModule());
            // Nine modules split the body into hit boxes, and the index passed to DamageCheck and
            // SpawnDamagePoint is a module's place in ship. Sizes are scaled and cast to int, so
            // at Scale 0.5 module 0 is 76 by 35.
            this.ship[0].position.X = this.position.X + 64 * Scale;
            this.ship[0].position.Y = this.position.Y + 32 * Scale;
            this.ship[0].boundRect = new Rectangle((int)this.ship[0].position.X, (int)this.ship[0].position.Y,
                (int)(153f * Scale), (int)(70f * Scale));

            // 1
            this.ship.Add(new ShipModule());
            this.ship[1].position.X = this.position.X + 37 * Scale;
            this.ship[1].position.Y = this.position.Y + 103 * Scale;
            this.ship[1].boundRect = new Rectangle((int)this.ship[1].position.X, (int)this.ship[1].position.Y,
                (int)(193f * Scale), (int)(94f * Scale));

            // 2
            this.ship.Add(new ShipModule());
            this.ship[2].position.X = this.position.X + 61 * Scale;
            this.ship[2].position.Y = this.position.Y + 198 * Scale;
            this.ship[2].boundRect = new Rectangle((int)this.ship[2].position.X, (int)this.ship[2].position.Y,
                (int)(150f * Scale), (int)(43f * Scale));

            // 3
            this.ship.Add(new ShipModule());
            this.ship[3].position.X = this.position.X + 91 * Scale;
            this.ship[3].position.Y = this.position.Y + 241 * Scale;
            this.ship[3].boundRect = new Rectangle((int)this.ship[3].position.X, (int)this.ship[3].position.Y,
                (int)(117f * Scale), (int)(110f * Scale));

            // 4
            this.ship.Add(new ShipModule());
            // A hit on module 4 or module 7 matches no branch in SpawnDamagePoint, so that call
            // only plays its sound.
            this.ship[4].position.X = this.position.X + 210 * Scale;
            this.ship[4].position.Y = this.position.Y + 265 * Scale;
            this.ship[4].boundRect = new Rectangle((int)this.ship[4].position.X, (int)this.ship[4].position.Y,
                (int)(41f * Scale), (int)(72f * Scale));

            // 5
            this.ship.Add(new ShipModule());
            this.ship[5].position.X = this.position.X + 64 * Scale;
            this.ship[5].position.Y = this.position.Y + 352 * Scale;
            this.ship[5].boundRect = new Rectangle((int)this.ship[5].position.X, (int)this.ship[5].position.Y,
                (int)(47f * Scale), (int)(31f * Scale));

            // 6
            this.ship.Add(new ShipModule());
            this.ship[6].position.X = this.position.X + 112 * Scale;
            this.ship[6].position.Y = this.position.Y + 349 * Scale;
            this.ship[6].boundRect = new Rectangle((int)this.ship[6].position.X, (int)this.ship[6].position.Y,
                (int)(67f * Scale), (int)(154f * Scale));

            // 7
            this.ship.Add(new ShipModule());
            this.ship[7].position.X = this.position.X + 179 * Scale;
            this.ship[7].position.Y = this.position.Y + 406 * Scale;
            this.ship[7].boundRect = new Rectangle((int)this.ship[7].position.X, (int)this.ship[7].position.Y,
                (int)(56f * Scale), (int)(93f * Scale));

            // 8
            this.ship.Add(new ShipModule());
            this.ship[8].position.X = this.position.X + 74 * Scale;
            this.ship[8].position.Y = this.position.Y + 444 * Scale;
            this.ship[8].boundRect = new Rectangle((int)this.ship[8].position.X, (int)this.ship[8].position.Y,
                (int)(36f * Scale), (int)(31f * Scale));


            // pos Slots
            slot = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Slot1);
            // Slot rectangles give the mount offsets in the art, which are scaled like every other
            // offset.
            this.posCannon1.X = this.position.X + slot.X * Scale;
            this.posCannon1.Y = this.position.Y + slot.Y * Scale;

            slot = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Slot2);
            this.posCannon2.X = this.position.X + slot.X * Scale;
            this.posCannon2.Y = this.position.Y + slot.Y * Scale;

            slot = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Slot3);
            this.posCannon3.X = this.position.X + slot.X * Scale;
            this.posCannon3.Y = this.position.Y + slot.Y * Scale;

            slot = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1Slot4);
            this.posCannon4.X = this.position.X + slot.X * Scale;
            this.posCannon4.Y = this.position.Y + slot.Y * Scale;


            // ## механика ##
            #region # bound #
            // Size is same
            this.Width = (int)(sourceMain.Width * Scale);
            // The bound takes the main sprite's scaled size and is not resized when sourceMain is
            // later swapped.
            this.Height = (int)(sourceMain.Height * Scale);

            // Points of origin
            this.position.X = this.position.X + 50 * Scale;
            // Only X is shifted, by 50 scaled pixels. MoveAll later moves position and
            // positionMain by the same offset, so this gap stays fixed.
            this.position.Y = this.position.Y;

            // Bounds
            this.boundRect = new Rectangle((int)position.X, (int)position.Y,
                Width, Height);
            #endregion

            this.slot1 = setslot1;
            this.slot2 = setslot2;
            this.slot3 = setslot3;
            this.slot4 = setslot4;

            // ## финализация ##
            this.faderGlow = new FaderS();
            this.faderBrain = new FaderS();
            this.faderSlider = new FaderS();
            // Created empty here; RandomDamage fills it when damage points are spawned.
            this.damageEffects = new List<BaseEf>();

            #region LAB
            this.color = Color.White;
            this.drawLevel = 1;

            // Stats
            this.Health = 1000;
            // Health starts at 1000, the top of DamageCheck's thresholds of 950, 900, 850, 800 and
            // 500.
            this.enemyScore = Game1.EnemyScore.s0;

            //Sp
            this.spellPower = 0.05f;
            #endregion
        }

        /// <summary>
        /// On the first call it runs the one-time setup. After that it moves and animates the
        /// pieces and, while damageState is 5, counts down to the wreck explosion.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // start
            if (startState)
            {
                // The rectangle is registered once, from positionMain offset by (127, 53) times
                // Scaler1600, with a size of 63 by 422 and a tenth of a percent of the base's
                // speed.
                manager.geometries.Add(new OnlyRect(this.positionMain + new Vector2(127, 53) * Game1.Scaler1600, this.speed / 1000,
                    63, 422));
                // Last() is the rectangle added on the line above, so nothing may be added to
                // geometries between the two lines.
                manager.geometries.Last().IsNonAdditionalOffset = true;
                this.faderGlow.Start(10, true, 2.5f, 1.5f, 0f, 1.0f);
                this.faderBrain.Start(0.5f, true, 0, 0, 0.2f, 1.0f);
                this.faderSlider.Start(0.032f, true, 0);


                // Cannons are spawned at their mount points with the base's speed; a null from
                // CreateCannon leaves that slot empty and adds nothing to enemies.
                this.cannon1 = CreateCannon(this.slot1, this.posCannon1);
                if (cannon1 != null) manager.enemies.Add(cannon1);

                this.cannon2 = CreateCannon(this.slot2, this.posCannon2);
                if (cannon2 != null) manager.enemies.Add(cannon2);

                this.cannon3 = CreateCannon(this.slot3, this.posCannon3);
                if (cannon3 != null) manager.enemies.Add(cannon3);

                this.cannon4 = CreateCannon(this.slot4, this.posCannon4);
                if (cannon4 != null) manager.enemies.Add(cannon4);

                // Cleared here, so the setup block runs only once.
                this.startState = false;

            }

            this.cb += dts;
            
            // MoveAll must come before UpdateBoundShip so that the hit boxes match this frame's
            // positions.
            MoveAll(dts);
            UpdateBoundShip();

            // rotation
            this.rotation1 += rotationSpeed1 * dts;
            this.rotation2 += rotationSpeed2 * dts;

            // alpha
            this.faderGlow.Update(dts);
            this.faderBrain.Update(dts);
            this.faderSlider.Update(dts);
            // The tints scale the base color by each fader's Alpha; for example, Alpha 0.5 on
            // white gives half-strength white.
            this.glowColor = this.color * this.faderGlow.Alpha;
            this.brainColor = this.color * this.faderBrain.Alpha;

            // The slider moves from 39 to 372 scaled pixels below the top as Alpha goes from 0 to
            // 1; at Alpha 0.5 it sits at 205.5 scaled pixels.
            this.positionSlider.Y = this.position.Y + 39 * this.Scale + 333f * Scale * this.faderSlider.Alpha;


            // Damage
            for (int a = 0; a < damageEffects.Count; a++)
            {
                // Damage effects take the base's speed each frame so they keep up with the moving
                // hull.
                damageEffects[a].SetParticlesVel(this.speed);
            }
            // Keeps the chain at the same offset from positionMain that DamageCheck used when it
            // created it.
            if (chain != null) chain.SetParticlePosition(this.positionMain - Helper.ResolutionFix(new Vector2(55,55)));

            if (damageState == 5)
            {
                timeDmg += dts;
                // Once more than 1.5 of dts has built up (for example 90 frames of 0.0167, which
                // gives 1.503), the wreck sequence runs once.
                if (timeDmg > 1.5f)
                {
                    // Raised Exp
                    Game1.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, this.positionMain,
                        new Vector2(sourceMain.Width, sourceMain.Height) * Game1.Scaler1600, Game1.Ownership.Player, 250f, 0, this.speed);
                    // Applies to the explosion created on the line above.
                    Game1.effectManager.GetLastCreated().SpeedDelayed = false;

                    

                    this.rotationSpeed1 = 1.5f;
                    this.rotationSpeed2 = -0.09f;
                    this.faderGlow.StopOut();
                    this.faderBrain.StopOut();
                    this.sliderColor = Color.Red;
                    this.podlogkaColor = Color.Black;
                    // Swaps the main body to the damaged art, while the tint changes above darken
                    // the plate and redden the slider.
                    this.sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1DamageMain);

                    timeDmg = 0;
                    // Moving to state 6 stops this block from running again.
                    damageState = 6;


                    // Emitters
                    for (int a = 0; a < 6; a++)
                    {
                        // Only modules 0, 2, 3 and 5 can get a late damage point, because the loop
                        // stops before 6 and skips 1 and 4. Helper.TrueOrFalse decides for each
                        // one still undamaged, and SpawnDamagePoint checks the flag again.
                        if (a != 4 && a != 1 && ship[a].isDamaged == false && Helper.TrueOrFalse())
                            SpawnDamagePoint(a);
                    }

                    // The returned rectangle is not used; the call sets the placement that
                    // GetLastPlacement reads, which is scaled and added to positionMain.
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1DamagePoint1);
                    RandomDamage.RandomDamageRobots(this.damageEffects, BasicLevelTexture.GetLastPlacement * Scale + positionMain, speed,
                            1f, 45f);

                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1DamagePoint2);
                    RandomDamage.RandomDamageRobots(this.damageEffects, BasicLevelTexture.GetLastPlacement * Scale + positionMain, speed,
                            1f, 45f);

                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base1DamagePoint3);
                    RandomDamage.RandomDamageRobots(this.damageEffects, BasicLevelTexture.GetLastPlacement * Scale + positionMain, speed,
                            1f, 45f);
                    
                }
            }
        }

        /// <summary>
        /// Draws the layers back to front: the backing plate, slider, main body, brain, three
        /// glows, both rotors, and then the four damage overlays on top, all from one sheet at one
        /// Scale.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(this.texture, this.positionBack, this.sourceBack, this.podlogkaColor, 0f, this.origin, this.Scale, SpriteEffects.None, 0f); // back
            spriteBatch.Draw(this.texture, this.positionSlider, this.sourceSlider, this.sliderColor, 0f, this.origin, this.Scale, SpriteEffects.None, 0f); // slider
            spriteBatch.Draw(this.texture, this.positionMain, this.sourceMain, this.color, 0f, this.origin, this.Scale, SpriteEffects.None, 0f); // main
            spriteBatch.Draw(this.texture, this.positionBrain, this.sourceBrain, this.brainColor, 0f, this.origin, this.Scale, SpriteEffects.None, 0f); // brain
            spriteBatch.Draw(this.texture, this.positionGlow1, this.sourceGlow1, this.glowColor, 0f, this.origin, this.Scale, SpriteEffects.None, 0f); // glow 1
            spriteBatch.Draw(this.texture, this.positionGlow2, this.sourceGlow2, this.glowColor, 0f, this.origin, this.Scale, SpriteEffects.None, 0f); // glow 2
            spriteBatch.Draw(this.texture, this.positionGlow3, this.sourceGlow3, this.glowColor, 0f, this.origin, this.Scale, SpriteEffects.None, 0f); // glow 3
            spriteBatch.Draw(this.texture, this.positionRotor1, this.sourceRotor, this.color, this.rotation1, this.originRotor, this.Scale, SpriteEffects.None, 0f); // rotor
            spriteBatch.Draw(this.texture, this.positionRotor2, this.sourceRotor, this.color, this.rotation2, this.originRotor, this.Scale, SpriteEffects.None, 0f); // rotor
            
            // Overlays are drawn every frame, but with visDmg at 0 the tint is transparent, so
            // they only show after SpawnDamagePoint.
            spriteBatch.Draw(this.texture, this.posDmg1, this.sourceDmg1, this.colorDmg * visDmg1, this.rotationDmg1, this.originDmg1, this.Scale, SpriteEffects.None, 0f);
            spriteBatch.Draw(this.texture, this.posDmg2, this.sourceDmg2, this.colorDmg * visDmg2, this.rotationDmg2, this.originDmg2, this.Scale, SpriteEffects.None, 0f);
            spriteBatch.Draw(this.texture, this.posDmg3, this.sourceDmg3, this.colorDmg * visDmg3, this.rotationDmg3, this.originDmg3, this.Scale, SpriteEffects.None, 0f);
            spriteBatch.Draw(this.texture, this.posDmg4, this.sourceDmg4, this.colorDmg * visDmg4, this.rotationDmg4, this.originDmg4, this.Scale, SpriteEffects.None, 0f);
        }



        /// <summary>
        /// Adds speed times dts to every stored position; for example, speed (0, 60) with dts 0.5
        /// moves each piece 30 pixels down. posCannon fields are not moved, and Update rewrites the
        /// slider's Y right after this call.
        /// </summary>
        void MoveAll(float dts)
        {
            offset = speed * dts;

            position += offset;
            positionBack += offset;
            positionSlider += offset;
            positionMain += offset;
            positionBrain += offset;
            positionGlow1 += offset;
            positionGlow2 += offset;
            positionGlow3 += offset;
            positionRotor1 += offset;
            positionRotor2 += offset;

            // Hit-box module positions move too, and UpdateBoundShip copies them into their
            // rectangles.
            for (int a = 0; a < ship.Count; a++)
                ship[a].position += offset;

            posDmg1 += offset;
            posDmg2 += offset;
            posDmg3 += offset;
            posDmg4 += offset;
        }

        /// <summary>
        /// Copies the current positions into the bound rectangles, truncated to int; the widths and
        /// heights keep their constructor values.
        /// </summary>
        void UpdateBoundShip()
        {
            this.boundRect.X = (int)position.X;
            this.boundRect.Y = (int)position.Y;
            for (int a = 0; a < ship.Count; a++)
            {
                this.ship[a].boundRect.X = (int)this.ship[a].position.X;
                this.ship[a].boundRect.Y = (int)this.ship[a].position.Y;
            }
        }

        /// <summary>
        /// Turns a hit on module i into a visible damage point. It shows one overlay, spawns
        /// explosions and lingering effects there, and flags the module, or its whole group, so the
        /// same overlay is not spawned twice.
        /// </summary>
        void SpawnDamagePoint(int i)
        {
            // Any undamaged index gets past this check and plays the sound, even one that matches
            // none of the branches below.
            if (ship[i].isDamaged == false)
            {
                AudioManager.Play("sfx_explosion_generic_regular_1");

                #region 0
                if (i == 0)
                {
                    this.visDmg1 = 1f;
                    this.ship[0].isDamaged = true;

                    DamageTypeChooser = (int)Helper.Rand(0, 11);

                    RandomDamage.RandomExplosionRobots(this.posDmg1, this.speed,
                    1f, true, true, true, true);
                    RandomDamage.RandomDamageRobots(this.damageEffects, this.posDmg1, this.speed,
                        1f, 85f);
                }
                #endregion

                #region 1 & 2
                // Modules 1 and 2 share one overlay, so a hit on either one flags both.
                if (i == 1 || i == 2)
                {
                    this.visDmg2 = 1f;
                    this.ship[1].isDamaged = true;
                    this.ship[2].isDamaged = true;

                    // Shifts the effect point away from the overlay's stored placement before
                    // spawning.
                    slide = Helper.FixXY(new Vector2(10, 14));
                    RandomDamage.RandomExplosionRobots(this.posDmg2 + slide, this.speed,
                    1f, true, true, true, true);
                    RandomDamage.RandomDamageRobots(this.damageEffects, this.posDmg2 + slide, this.speed,
                        1f, 85f);
                }
                #endregion

                #region 3
                if (i == 3)
                {

                    slide = Helper.FixXY(new Vector2(-2, 17));
                    RandomDamage.RandomExplosionRobots(this.posDmg3 + slide, this.speed,
                    1f, true, true, true, true);
                    RandomDamage.RandomDamageRobots(this.damageEffects, this.posDmg3 + slide, this.speed,
                        1f, 85f);
                    this.visDmg3 = 1f;
                    this.ship[3].isDamaged = true;
                }
                #endregion

                #region 5, 6, 8
                // Modules 5, 6 and 8 share the last overlay, and a hit on any of them flags all
                // three. This group passes false for the last two explosion flags, where the other
                // groups pass true.
                if (i == 5 || i == 6 || i == 8)
                {
                    RandomDamage.RandomExplosionRobots(this.posDmg4, this.speed,
                    1f, true, true, false, false);
                    RandomDamage.RandomDamageRobots(this.damageEffects, this.posDmg4, this.speed,
                        1f, 85f);

                    this.visDmg4 = 1f;
                    this.ship[8].isDamaged = true;
                    this.ship[6].isDamaged = true;
                    this.ship[5].isDamaged = true;
                }
                #endregion
            }
        }

        /// <summary>
        /// Takes at most one damage step per call, and only once Health has reached the current
        /// state's threshold. If Health falls from 1000 to 880 in one hit, this call moves the
        /// state from 0 to 1 and the next call moves it to 2. Each step calls SpawnDamagePoint for
        /// module i, and the state still advances when that module is already flagged.
        /// </summary>
        public override void DamageCheck(int i)
        {
            if (damageState == 0)
            {
                if (Health <= 950)
                {
                    SpawnDamagePoint(i);
                    damageState = 1;
                }
            }
            else if (damageState == 1)
            {
                if (Health <= 900)
                {
                    SpawnDamagePoint(i);
                    damageState = 2;
                }
            }
            else if (damageState == 2)
            {
                if (Health <= 850)
                {
                    SpawnDamagePoint(i);
                    damageState = 3;
                }
            }
            else if (damageState == 3)
            {
                if (Health <= 800)
                {
                    SpawnDamagePoint(i);
                    damageState = 4;
                }
            }
            else if (damageState == 4)
            {
                if (Health <= 500)
                {
                    // At 500 or below it switches off every hit box and starts the chain; Update's
                    // state-5 timer handles the rest.
                    damageState = 5;

                    // start chain
                    for (int a = 0; a < ship.Count; a++)
                        ship[a].isActive = false;
                    chain = Game1.effectManager.CreateChain(EffectManager.Chain.RobotBase1Hit, positionMain - 
                        Helper.ResolutionFix(new Vector2(55,55)), speed);
                }
            }
        }

        /// <summary>
        /// Calls Die on every damage effect but leaves the list and IsAlive unchanged.
        /// </summary>
        public override void DieLeft()
        {
            for (int a = 0; a < damageEffects.Count; a++)
            {
                damageEffects[a].Die();
            }
        }

        /// <summary>
        /// Marks the base dead, destroys every damage effect and empties the list, so a later
        /// DieLeft finds nothing to end.
        /// </summary>
        public override void DieByCrash()
        {
            this.IsAlive = false;
            for (int a = 0; a < damageEffects.Count; a++) damageEffects[a].Destroy();
            this.damageEffects.Clear();
        }

        /// <summary>
        /// Maps a slot code to a new cannon at the given point with the base's speed. Codes 1 to 8
        /// are the standard mounts; 11, 21, 31, 41, 71 and 81 build the Flip classes matching 1, 2,
        /// 3, 4, 7 and 8; 100 and 101 are flame cannons. The missile, rocket and disk thrower
        /// cannons also receive the manager.
        /// </summary>
        Enemy CreateCannon(int slot, Vector2 position)
        {
            switch (slot)
            {
                case 1: return new RobotCannonMachineGun(this.bulletManager, position, speed, true);
                case 2: return new RobotCannonLaser(this.bulletManager, position, speed, true);
                case 3: return new RobotCannonPlasma(this.bulletManager, position, speed, true);
                case 4: return new RobotCannonMissile(this.manager, this.bulletManager, position, speed, true);
                case 5: return new RobotCannonRockets(this.manager, this.bulletManager, position, speed, true);
                case 6: return new RobotCannonDiskThrower(this.manager, this.bulletManager, position, speed, true);
                // Codes 7 and 8 build the same generator type and differ only in its fifth
                // argument, 0 or 1.
                case 7: return new RobotActiveGenerator(this.bulletManager, position, speed, true, 0, 1000, 6000, 6000);
                case 8: return new RobotActiveGenerator(this.bulletManager, position, speed, true, 1, 1000, 6000, 6000);

                case 11: return new RobotCannonMachineGunFlip(this.bulletManager, position, speed, true);
                case 21: return new RobotCannonLaserFlip(this.bulletManager, position, speed, true);
                case 31: return new RobotCannonPlasmaFlip(this.bulletManager, position, speed, true);
                case 41: return new RobotCannonMissileFlip(this.manager, this.bulletManager, position, speed, true);
                case 71: return new RobotActiveGeneratorFlip(this.bulletManager, position, speed, true, 0, 1000, 6000, 6000);

                // Дополнит
                case 100: return new RobotCannonFlame(this.bulletManager, position, speed, true, 0, 3000, 3000, 500, -1, -1, 1);
                case 101: return new RobotCannonFlameFlip(this.bulletManager, position, speed, true, 0, 1000, 6000, 6000, -1, -1, 1);

                case 81: return new RobotActiveGeneratorFlip(this.bulletManager, position, speed, true, 1, 1000, 6000, 6000);
            }

            // Any other code, 0 included, gives null, which the caller treats as an empty slot.
            return null;
        }
    }
}
