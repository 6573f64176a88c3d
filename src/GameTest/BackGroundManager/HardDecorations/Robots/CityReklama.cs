namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Городская реклама: пока лишь поле в PlasmaGunPlayer, никто её не создаёт
    class CityReklama
    {
    }
}
