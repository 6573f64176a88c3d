/*
 * Keeps a list of auras and updates each one every frame.
 */
using GameTest.GameObject.Objects.Auras;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace GameTest.GameObjectManager
{
    class AuraManager
    {
        public List<BaseAura> aurasList;
        float dtss; int i = 0;

        public AuraManager()
        {
            aurasList = new List<BaseAura>();
        }
        public void Update(float dts)
        {
            // Elapsed time arrives in milliseconds and is passed to the auras in seconds, so 16 ms
            // becomes 0.016.
            dtss = dts * .001f;
            i = 0;
            for (; i < aurasList.Count; i++)
            {
                aurasList[i].Update(dtss);
            }
        }
    }
}
