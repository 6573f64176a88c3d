/*
 * Hologram that only sets the inherited add flag on top of the base hologram.
 */
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    class RobotEkranHologramBigPlayerRed : RobotEkranHologram
    {
        public RobotEkranHologramBigPlayerRed(Vector2 pos):base(pos)
        {
            add = true;
        }
    }
}
