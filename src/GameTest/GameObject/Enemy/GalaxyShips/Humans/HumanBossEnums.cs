/*
 * Two plain enums: seven boss states valued 0 to 6 and four sub-states valued 0 to 3.
 */
namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    public enum BossState
    {
        STATE0,
        STATE1,
        STATE2,
        STATE3,
        STATE4,
        STATE5,
        STATE6,
    }

    public enum BossSubState
    {
        STATE0,
        STATE1,
        STATE2,
        STATE3,
    }
}
