namespace GameTest.GameObject.Shop_Objects
{
    public class ArmorShop : ShopItem
    {
        public ArmorShop(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.armor;
            type = Game1.ItemType.Armor;
            cost = 0;

            name = "Armor";

            egzUpgrade[1] = 0;
            egzUpgrade[2] = 5;
            egzUpgrade[3] = 10;
            egzUpgrade[4] = 20;
            egzUpgrade[5] = 30;
            egzUpgrade[6] = 0;
            egzUpgrade[7] = 0;
            egzUpgrade[8] = 0;
            egzUpgrade[9] = 0;
            egzUpgrade[10] = 0;

            UpgradeCosts(4);

            armor[1] = 40;
            armor[2] = 50;
            armor[3] = 60;
            armor[4] = 70;
            armor[5] = 80;
            polosi.Add(new Polosa(0, "装甲", 80, armor));

            // текст описания утерян
            desc = new string[25];
            desc[0] = "";
            desc[1] = "";
            desc[2] = "";

            AfterConstruct();
        }
    }
}
