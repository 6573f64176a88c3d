namespace GameTest.GameObject.Shop_Objects.Weapons
{
    public class SmallBombs : ShopItem
    {
        public SmallBombs(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.weapon;
            type = Game1.ItemType.SmallBombs;
            cost = 150;
            eggsNeed = 15;
            damageType = Game1.DamageType.Kinetic;

            name = "SmallBombs";

            egzUpgrade[1] = 15;
            egzUpgrade[2] = 20;
            egzUpgrade[3] = 25;
            egzUpgrade[4] = 30;
            egzUpgrade[5] = 35;
            egzUpgrade[6] = 40;
            egzUpgrade[7] = 45;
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
