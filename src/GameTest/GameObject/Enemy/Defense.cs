/*
 * Plain value struct of four floats, koefKinetic, koefEnergy, koefPlasma and koefDispose, with no
 * logic.
 */
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Enemy
{
    public struct Defense
    {
        public float koefKinetic;
        public float koefEnergy;
        public float koefPlasma;
        public float koefDispose;
    }
}
