/*
 * Models a breakable piece of level geometry that can drop a bonus, award points and spawn damage
 * particles when hit from the left. The constructor assigns a running id and sets makeAddScore
 * from the checkpoint's globalX and ScoreSpellManager.addgeom. GoDamageLeft can set makeAddScore
 * again against the checkpoint's right edge before points are added. Update keeps every particle
 * effect moving with the level scroll plus this geometry's speed. DieLeft kills the effects and
 * blocks any further ones before marking the object for deletion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObject.Objects.Bonuses;
using GameTest.ParticleSys.MySystem.Chain_Profiles;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;
using GameTest.GameObject.Geometries;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Player;
using GameTest.AudioPlayer;  
namespace GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big {

    class DestructableGeom : Geometry
    {

        public int Type;


        /// <summary>
        /// Static, so it counts constructions across all instances and is not reset here. myId
        /// copies it, so the first geometry gets 1.
        /// </summary>
        public static int id;
        public int myId;

        protected Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(30));
        /// <summary>
        /// ef holds the spawned damage effects. efOffset gives spawn points relative to position
        /// plus posDamaged, and when it is empty GoDamageLeft spawns no effects.
        /// </summary>
        protected List<BaseEf> ef = new List<BaseEf>();
        protected BasicChain chain;
        protected Rectangle sourceMain;


        protected Vector2 posDamaged;
        protected Rectangle sourceDamaged;
        public bool geomOffsetable;




        private Vector2 sp;
        protected List<Vector2> efOffset = new List<Vector2>();

        protected bool fliped;
        protected bool dontMakeEffects;
        public bool isEffectSpeeded;
        protected float sizeEf = 1;

        /// <summary>
        /// Static and shared by all instances, so the one-in-four spawn cadence in GoDamageLeft
        /// carries over between geometries and calls.
        /// </summary>
        private static int counter;

        public bool makeAddScore;

        public DestructableGeom(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2) {

            makeAddScore = false;
            id++;
            myId = id;
            IsGeomDestr = true;
            Type = typeNumber1;
            BlockLighting = false;


            // Geometry spawned to the right of the checkpoint's X counts toward addpoints. For
            // example, with globalX 950, a geometry at X 1200 sets makeAddScore. When addgeom is
            // false it is set regardless of position.
            if (CheckPointTrigerRect.ObjectReal != null)
            if (CheckPointTrigerRect.globalX < position.X) makeAddScore = true;
            if (!ScoreSpellManager.addgeom) makeAddScore = true;

        }

        
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            if (chain != null) chain.SetChainPosition(position);
            if (start && !startFinish)
            { 
                startFinish = true;
            }


            // Each effect's velocity is the level scroll (additionalSpeed, 0) plus this object's
            // speed, or plus effSpeed unless geomOffsetable or isEffectSpeeded is set. Both terms
            // are multiplied by 1000.
            for (int a = 0; a < ef.Count; a++)
            {
                sp.Y = 0;
                sp.X = Level.additionalSpeed;

                if (geomOffsetable || isEffectSpeeded)
                {
                    ef[a].SetParticlesVel(sp * 1000 + (speed * 1000) );
                }
                else
                {
                    
                    ef[a].SetParticlesVel(sp * 1000 + effSpeed * 1000);
                }




            }
        }
        public override void GoDamageLeft()
        {

            if (bonustype != Game1.BonusType.None)
            {
                // The bonus appears at the horizontal center and a quarter of the way down the
                // left bound, with speed times 1000 and fixpos false.
                bonusOffset.X = BoundRectLeft.X + BoundRectLeft.Width / 2f;
                bonusOffset.Y = BoundRectLeft.Y + BoundRectLeft.Height / 4f;

                BonusManager.AddBonus(bonustype,
                                       bonusOffset,
                                       speed * 1000f, false);
            }
            // add some points
            if (CheckPointTrigerRect.ObjectReal != null)
            if (CheckPointTrigerRect.ObjectReal.position.X + CheckPointTrigerRect.ObjectReal.BoundRectLeft.Width < position.X) makeAddScore = true;
            // makeAddScore may have just been set because this geometry lies right of the
            // checkpoint's right edge. AddPoints does not use the X2 multiplier argument, and it
            // still forces make to false on checkpoint levels and Very Hard.
            ScoreSpellManager.AddPoints(enemyScore, Game1.EnemyScoreMult.X2, ScoreSpellManager.ScoreType.Geomtry, makeAddScore);

            // counter drops once per offset and, when it goes below 0, resets to 3 and starts the
            // next round c. So effects come at every fourth offset, and rounds past the third
            // spawn nothing. For example, with counter at 0 and 8 offsets, rounds happen at b = 0
            // and b = 4 and counter ends at 0.
            int c = 0;
            if (!dontMakeEffects )
                if (!delete )
            for (int b = 0; b < efOffset.Count; b++)
            {
                counter--;
                if (counter < 0)
                {
                    counter = 3;
                    c++;
                    if (!fliped)
                    {
                        // Round 1 always spawns. Round 2 spawns when Helper.TrueOrFalse returns
                        // true, and round 3 needs two true results in a row. The flipped branch is
                        // the same but uses the flip variant.
                        switch (c)
                        {
                            case 1:
                                RandomDamage.RandomDamageRobots(ef, efOffset[b] + position + posDamaged, speed * 1000f, 1.3f * sizeEf);
                                break;
                            case 2:
                                if (Helper.TrueOrFalse()) RandomDamage.RandomDamageRobots(ef, efOffset[b] + position + posDamaged, speed * 1000f, 1.3f * sizeEf);
                                break;
                            case 3:
                                if (Helper.TrueOrFalse() && Helper.TrueOrFalse()) RandomDamage.RandomDamageRobots(ef, efOffset[b] + position + posDamaged, speed * 1000f, 1.3f * sizeEf);
                                break;
                        }
                    }
                    else
                    {
                        switch (c)
                        {
                            case 1:
                                RandomDamage.RandomDamageRobotsFlip(ef, efOffset[b] + position + posDamaged, speed * 1000f, 1.3f * sizeEf);
                                break;
                            case 2:
                                if (Helper.TrueOrFalse()) RandomDamage.RandomDamageRobotsFlip(ef, efOffset[b] + position + posDamaged, speed * 1000f, 1.3f * sizeEf);
                                break;
                            case 3:
                                if (Helper.TrueOrFalse() && Helper.TrueOrFalse()) RandomDamage.RandomDamageRobotsFlip(ef, efOffset[b] + position + posDamaged, speed * 1000f, 1.3f * sizeEf);
                                break;
                        }
                    }
                    // Sets layer depth 0 on the newest effect in ef, which may be from an earlier
                    // round if this one spawned nothing.
                    if (ef.Count > 0) ef.Last().SetLayerDepth(0);
                }
                
            }

            Game1.scoreManager.CreatePoint(enemyScore, Center);
            // Rectangle.Empty has zero size and no longer intersects anything, and leftRect is
            // cleared along with it.
            BoundRectLeft = Rectangle.Empty;
            leftRect = false;

        }
        public override void DieLeft()
        {
            for (int a = 0; a < ef.Count; a++)
                ef[a].Die();
            // Set before base.DieLeft so any GoDamageLeft it triggers spawns no effects, and
            // delete is set only after the base call returns.
            dontMakeEffects = true;
            base.DieLeft();

            delete = true;
        }
    }
}
