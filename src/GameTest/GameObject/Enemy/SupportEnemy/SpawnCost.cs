/*
 * Two spawn profile enums; the second adds Pulse after Simple and Scan.
 */
namespace GameTest.GameObject.Enemy.SupportEnemy
{
    public enum SpawnProfileA
    {
        Simple,
        Scan
    }

    public enum SpawnProfileB
    {
        Simple,
        Scan,
        Pulse,
    }
}
