/*
 * Holds all active decorations in one static list and updates and draws them in list order. Each
 * decoration whose isAlive goes false is removed, and Reset destroys all of them. Init must run
 * before any other method, because decoList starts out null.
 */
using GameTest.GameObject.Objects;
using GameTest.GameObject.Objects.Bonuses;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GameTest.GameObjectManager
{
    public static class DecoManager
    {
        public static List<ActiveDecoration> decoList;
        public static float dtss;

        public static void Init()
        {
            decoList = new List<ActiveDecoration>();
        }
        public static void Update(float miliseconds)
        {
            for (int i = 0; i < decoList.Count; i++)
            {
                decoList[i].Update(miliseconds);
                // A dead decoration has Die called before its removal. Then i steps back so the
                // entry that slides into the freed slot is not skipped.
                if (!decoList[i].isAlive)
                {
                    decoList[i].Die();
                    decoList.RemoveAt(i);
                    i--;
                }
            }
        }
        public static void Draw()
        {
            for (int i = 0; i < decoList.Count; i++)
                decoList[i].Draw();
        }
        public static void Draw2()
        {
            for (int i = 0; i < decoList.Count; i++)
                decoList[i].Draw2();
        }

        /// <summary>
        /// Destroy only clears isAlive, so Die is never called on the entries removed here.
        /// </summary>
        public static void Reset()
        {
            for (int i = 0; i < decoList.Count; i++)
                decoList[i].Destroy();
            decoList.Clear();
        }
    }
}
