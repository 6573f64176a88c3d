namespace GameTest.GameObject.Shop_Objects
{
    public class CannonGunShop : ShopItem
    {
        public CannonGunShop(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.weapon;
            type = Game1.ItemType.CannonGun;
            cost = 150;
            eggsNeed = 10;
            damageType = Game1.DamageType.Kinetic;

            name = "CannonGun";

            egzUpgrade[1] = 10;
            egzUpgrade[2] = 15;
            egzUpgrade[3] = 20;
            egzUpgrade[4] = 25;
            egzUpgrade[5] = 30;
            egzUpgrade[6] = 35;
            egzUpgrade[7] = 40;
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
