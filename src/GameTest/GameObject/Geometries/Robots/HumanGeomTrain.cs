/*
 * Implements a locomotive geometry that leads a chain of vans built from numeric codes. The
 * constructor sets its sprite, optional poster decal, collision rectangle and engine effect, and
 * only stores the van codes. CreateVagons must then be called to build the vans, link them front
 * to back, register them with the enemy manager and create the lighting. Each Update moves the
 * engine effect with the train and refills hpLeft. While the first van's leftRect is set, Update
 * also keeps the lighting on the train and pulses its scale with that van's shakeFaderX.
 */
using System.Collections.Generic;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Geometries.Humans.Decoration;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomTrain : DestructableGeom
    {
        Texture2D texture;
        float Scale;

        Rectangle poster;
        Vector2 posterPos;
        SpriteEffects spriteEffects = SpriteEffects.None;
        protected HumanSmallLighting lighting;
        Vector2 lightingPos = new Vector2(87, 46) * Game1.Scaler1600;

        BaseEf engines;

        Vector2 eninesPos;

        BasicVan tmpVan;

        BasicVan lastVan;

        /// <summary>
        /// Static, so every train shares it; it is added, divided by 1000, to each new train's
        /// speed.
        /// </summary>
        public static Vector2 additionalSpeedTrain;

        bool isPoster;

        /// <summary>
        /// Every van built by CreateVagons, in front-to-back order.
        /// </summary>
        List<BasicVan> AllVans = new List<BasicVan>();

        /// <summary>
        /// speed and additionalSpeedTrain are both divided by 1000 before reaching the base. type 1
        /// or 2 picks a poster decal, and any other value gives none. vans and vansArms are only
        /// stored until CreateVagons.
        /// </summary>
        public HumanGeomTrain(Vector2 position, Vector2 speed, int type, List<int> vans, List<bool> vansArms)
            : base(position, speed / (1000f) + additionalSpeedTrain / 1000f, 0, 0, 0)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            BlockLighting = true;
            IsNonAdditionalOffset = false;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.train);

            switch (type)
            {
                case 0: break;
                case 1:
                    {
                        poster = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.trainDecol1);
                        posterPos = BasicLevelTexture.GetLastPlacement * Scale;
                        isPoster = true;
                        break;
                    }
                case 2:
                    {
                        poster = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.trainDecol2);
                        posterPos = BasicLevelTexture.GetLastPlacement * Scale;
                        isPoster = true;
                        break;
                    }
            }

            // The collision rectangle is the sprite's size placed at (0, 0), converted by
            // FixRect1600.
            MainRect = sourceMain;
            MainRect.X = 0;
            MainRect.Y = 0;

            BoundRectLeft = Helper.FixRect1600(MainRect);

            Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, eninesPos + position, 65, Color.Gold);
            enemyScore = Game1.EnemyScore.s100;

            eninesPos = new Vector2(185, 95) * Game1.Scaler1600;
            engines = Game1.effectManager.GetLastCreated();
            engines.SetLayerDepth(0);

            midleRect = false;
            rightRect = false;

            // Update also refills this every frame, so hits never accumulate.
            hpLeft = 2500000;
            enemyScore = Game1.EnemyScore.s10;

            spellPower = 0.01f;

            RectsAdd();

            this.vans = vans;
            this.vansArms = vansArms;
        }

        /// <summary>
        /// Van codes and per-van arm flags. vansArms is read at the same index for cargo and
        /// gatling vans, so it needs an entry for each of those.
        /// </summary>
        List<int> vans;
        List<bool> vansArms;
        /// <summary>
        /// The first van built; its leftRect gates the lighting and its shakeFaderX sizes it.
        /// </summary>
        BasicVan next;

        public void CreateVagons()
        {
            // vagonDistance is static on HumanSmallLighting, so this value is shared by every user
            // of that class.
            HumanSmallLighting.vagonDistance = (int)(20 * Game1.Scaler1600);

            Vector2 pos;
            float spaceBetween = 20 * Game1.Scaler1600;

            // First van position relative to the train: with Scaler1600 = 1 it is (274 + 20 + 20,
            // 63) = (314, 63).
            pos = new Vector2(274 + spaceBetween, 63) * Game1.Scaler1600;
            pos.X += HumanSmallLighting.vagonDistance;

            // A first code of 999 means no vans. vans needs at least one entry, since index 0 is
            // read.
            if (vans[0] != 999)
            {
                tmpVan = null;
                for (int i = 0; i < vans.Count; i++)
                {
                    // Code ranges: below 70 cargo, 73–76 gatling, 77–79 mine, 80 arm, 81–89 saw,
                    // 90 fire, 100–499 cargo, 500 and up saw.
                    if (vans[i] < 70)
                    {
                        tmpVan = new HumanCargoVan(position + pos, speed, vans[i], vansArms[i], lastVan);
                    }
                    else if (vans[i] < 80)
                    {
                        switch (vans[i])
                        {
                            case 73: case 74: case 75: case 76:
                                tmpVan = new HumanGatlingVan(position + pos, speed, vans[i], vansArms[i], lastVan); break;

                            case 77: case 78: case 79:
                                tmpVan = new HumanMineVan(position + pos, speed, vans[i], lastVan); break;
                        }
                    }
                    else if (vans[i] < 90)
                    {
                        switch (vans[i])
                        {
                            default: tmpVan = new HumanSawVan(position + pos, speed, vans[i], lastVan); break;
                            case 80: tmpVan = new HumanArmVan(position + pos, speed, vans[i], lastVan); break;
                        }

                    }

                    if (vans[i] < 100)
                    {
                        switch (vans[i])
                        {
                            case 90: tmpVan = new HumanFireVan(position + pos, speed, vans[i], lastVan); break;
                        }
                    }
                    else if (vans[i] < 500)
                    {
                        tmpVan = new HumanCargoVan(position + pos, speed, vans[i], vansArms[i], lastVan); 
                    }
                    else if (vans[i] >= 500)
                    {
                        tmpVan = new HumanSawVan(position + pos, speed, vans[i], lastVan);
                    }

                    // Each van receives the previous van in its constructor and becomes that van's
                    // Right, forming a front-to-back chain.
                    if (lastVan != null)
                        lastVan.Right = tmpVan;

                    // Each van is registered in the level's geometry list as well as in AllVans.
                    Level.StaticEnemyManager.geometries.Add(tmpVan);

                    AllVans.Add(tmpVan);

                    lastVan = tmpVan;
                    // The next van starts after this one's nextVagonPos plus the gap. At scale 1,
                    // a van at x 314 with nextVagonPos (100, 0) puts the next one at 314 + 100 +
                    // 40 = 454.
                    pos += lastVan.nextVagonPos;
                    pos.X += spaceBetween + HumanSmallLighting.vagonDistance;

                    if (next == null)
                        next = tmpVan;
                }
            }

            // Only the final van is marked last.
            if (lastVan != null)
            {
                lastVan.MakeLast();
            }

            // lighting exists only after this call. Update and Draw touch it only when next is
            // set, which also happens only here.
            lighting = new HumanSmallLighting(Vector2.Zero, 0f, 1, 1);
        }


        public override void Update(float miliseconds)
        {
            if (next != null && next.leftRect)
            {
                lighting.position = position + lightingPos;
                // addScale runs from 0.8 when shakeFaderX is at 0 up to 1.05 at alpha 1.
                lighting.addScale = 0.8f + next.shakeFaderX.Alpha * 0.25f;
                lighting.Update(miliseconds);
            }

            engines.SetParticlesPosition(eninesPos + position);

            // Refilled before base.Update so damage never builds up.
            hpLeft = 2500000;
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Drawn before the train sprite so the lighting lies beneath it.
            if (next != null && next.leftRect)
                lighting.Draw();

            spriteBatch.Draw(texture, position, sourceMain, Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);

            // The poster decal is drawn over the body at its scaled atlas offset.
            if (isPoster)
                spriteBatch.Draw(texture, position + posterPos, poster, Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);

            base.Draw(spriteBatch);
        }

        public override void DieLeft()
        {
            // Ends the engine effect before the base DieLeft runs.
            if (engines != null)
                engines.Die();

            base.DieLeft();
        }
    }
}
