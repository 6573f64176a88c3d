/*
 * Flickers one of five sprites at the boss position: at intervals set by timeWait it either hides
 * the sprite or picks a random one with a random rotation, and spawns a soft light. Callers tune
 * it through the public alpha, power, zeroChance and rotation range. Nothing updates or draws
 * unless both alpha and power are above zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.Core;
namespace GameTest.GameObject.Bosses.SawBoss.Blocks
{
     class SawBossLighting
    {

        List<ShipGearsHard> gears;
        float Scale;
        Vector2 position;
        public float maxRandomRot;
        public float ScaleAll=1;
        public float minRandomRot;
        public float alpha;
        float timer;
        public float zeroChance;
        public float timeWait;
        /// <summary>
        /// Index of the sprite to draw. 999 means "draw nothing", because Draw only draws when z is
        /// below gears.Count.
        /// </summary>
        int z;
        Vector2 defpos;
        float rotation;
        public float power;

        public SawBossLighting(Vector2 position) {
            defpos = position;
            int reference = (int)BasicLevelTexture.Humans.SawBossLighting0;
            Scale = Game1.Scaler1600;

            gears = new List<ShipGearsHard>();


            // Loads five sprites from consecutive Humans entries starting at SawBossLighting0,
            // taking each one's placement and origin from the texture registry.
            for (int i = 0; i < 5; i++) {

                gears.Add(new ShipGearsHard());
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i+reference));
                BasicLevelTexture.newSystem = true;
                gears[i].DefaultPosition = gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;

                gears[i].ScaleVect.X = Game1.Scaler1600;
                gears[i].ScaleVect.Y =Game1.Scaler1600;

                gears[i].color =Color.White;
            }


        }

        public void Update(float miliseconds,Vector2 position) {
            this.position = position+defpos;
            if (alpha > 0&&power>0) {
                timer += miliseconds;
                if (timer > timeWait) {
                    // A higher power widens the roll range, so the same zeroChance hides the
                    // sprite less often. With zeroChance 30, power 1 rolls over 0 to 100, while
                    // power 2 rolls over 0 to 200.
                    if (Helper.Rand(0, 100*power) < zeroChance) {
                        z = 999;
                    } else {
                        z = (int)Helper.Rand(0f, gears.Count);
                        // Guards against Rand returning its upper bound, which would index past
                        // the five sprites.
                        if (z > 4) z = 0;
                        rotation = (float)Helper.DegreeToRadians(Helper.Rand(minRandomRot, maxRandomRot));

                        Game1.effectManager.CreateLight(1, EffectManager.Effects.SoftLight, position + defpos,25, Color.White * (0.5f*power), 0.01f, 0.05f);
                        
                        Game1.effectManager.GetLastCreated().SetLayerDepth(255);

                    }
                    // The timer is reset whichever way the roll went, so the next change comes
                    // after another full timeWait.
                    timer = 0;
                }
            }
        }
        public void Draw() {
            if(power>0)
                if (alpha > 0) {
                    if (z < gears.Count)
              Game1.spriteBatch.Draw(Level.bossTexture,position,
                   gears[z].source, Color.White * (alpha*power),
                   rotation, gears[z].origin, Game1.Scaler1600 * ScaleAll, SpriteEffects.None, 0);

        }
            
        }
    }
}
