namespace GameTest.GameObject.Shop_Objects
{
    public class Laser : ShopItem
    {
        public Laser(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.weapon;
            type = Game1.ItemType.Laser;
            cost = 150;
            eggsNeed = 25;
            damageType = Game1.DamageType.Energy;

            name = "Laser";

            egzUpgrade[1] = 25;
            egzUpgrade[2] = 30;
            egzUpgrade[3] = 35;
            egzUpgrade[4] = 40;
            egzUpgrade[5] = 45;
            egzUpgrade[6] = 50;
            egzUpgrade[7] = 55;
            egzUpgrade[8] = 0;
            egzUpgrade[9] = 0;
            egzUpgrade[10] = 0;

            UpgradeCosts(10);

            WeaponTables();

            // текст описания утерян
            desc = new string[25];
            desc[0] = "";
            desc[1] = "";
            desc[2] = "";

            AfterConstruct();
        }
    }
}
