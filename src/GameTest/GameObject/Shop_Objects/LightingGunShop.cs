namespace GameTest.GameObject.Shop_Objects
{
    public class LightingGunShop : ShopItem
    {
        public LightingGunShop(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.weapon;
            type = Game1.ItemType.LightingGun;
            cost = 150;
            eggsNeed = 40;
            damageType = Game1.DamageType.Energy;

            name = "LightingGun";

            egzUpgrade[1] = 40;
            egzUpgrade[2] = 45;
            egzUpgrade[3] = 50;
            egzUpgrade[4] = 55;
            egzUpgrade[5] = 60;
            egzUpgrade[6] = 65;
            egzUpgrade[7] = 70;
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
