/*
 * Builds a geometry whose only job is to place a cannon slot. It clears its rectangle and
 * collision flags, and when the type number is nonzero it creates a cannon through SlotHelper at
 * its own position and speed. It then marks itself used and calls DieLeft at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotSlotOnlyTwr : Geometry
    {
        public RobotSlotOnlyTwr(Vector2 position, Vector2 speed, int typeNumber1)
            : base(position, speed, 0, typeNumber1, 0)
        {
            BoundRectLeft = Rectangle.Empty;
            rightRect = false;
            midleRect = false;
            leftRect = false;

            if (typeNumber1 != 0) GameTest.GameObject.Geometries.Robots.Slots.SlotHelper.CreateCannon(typeNumber1, this.position, speed, false);

            isUsed = true;

            position.X = 7777;

            DieLeft();



        }

    }
}
