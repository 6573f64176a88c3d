namespace GameTest.GameObject.Shop_Objects
{
    public class EnergyGun : ShopItem
    {
        public EnergyGun(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.weapon;
            type = Game1.ItemType.EnergyGun;
            cost = 0;
            damageType = Game1.DamageType.Energy;

            name = "EnergyGun";

            egzUpgrade[1] = 0;
            egzUpgrade[2] = 5;
            egzUpgrade[3] = 10;
            egzUpgrade[4] = 20;
            egzUpgrade[5] = 30;
            egzUpgrade[6] = 45;
            egzUpgrade[7] = 60;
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
