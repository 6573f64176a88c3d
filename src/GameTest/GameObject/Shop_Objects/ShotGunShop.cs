namespace GameTest.GameObject.Shop_Objects
{
    public class ShotGunShop : ShopItem
    {
        public ShotGunShop(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.weapon;
            type = Game1.ItemType.ShotGun;
            cost = 150;
            eggsNeed = 55;
            damageType = Game1.DamageType.Kinetic;

            name = "ShotGun";

            egzUpgrade[1] = 55;
            egzUpgrade[2] = 60;
            egzUpgrade[3] = 65;
            egzUpgrade[4] = 70;
            egzUpgrade[5] = 75;
            egzUpgrade[6] = 80;
            egzUpgrade[7] = 85;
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
