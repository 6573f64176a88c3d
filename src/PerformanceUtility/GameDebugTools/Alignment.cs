/*
 * Bit flags for placement on two axes. Single bits cover three horizontal and three vertical
 * positions, and the named combinations pair one of each. For example, Center is VerticalCenter
 * plus HorizontalCenter, 32 plus 4, value 36.
 */
using System;
using Microsoft.Xna.Framework;

namespace PerformanceUtility.GameDebugTools
{
    [Flags]
    public enum Alignment
    {
        None = 0,
        Left = 1,
        Right = 2,
        HorizontalCenter = 4,
        Top = 8,
        Bottom = 16,
        VerticalCenter = 32,

        TopLeft = Top | Left,
        TopRight = Top | Right,
        TopCenter = Top | HorizontalCenter,
        BottomLeft = Bottom | Left,
        BottomRight = Bottom | Right,
        BottomCenter = Bottom | HorizontalCenter,
        CenterLeft = VerticalCenter | Left,
        CenterRight = VerticalCenter | Right,
        Center = VerticalCenter | HorizontalCenter,
    }
}
