namespace GameTest.GameObject.Shop_Objects
{
    public class LightStorage : ShopItem
    {
        public LightStorage(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.matter;
            type = Game1.ItemType.Storage;
            cost = 0;

            name = "Storage";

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

            matter[1] = 100;
            matter[2] = 150;
            matter[3] = 200;
            matter[4] = 250;
            matter[5] = 300;
            matter[6] = 350;
            matter[7] = 400;
            polosi.Add(new Polosa(0, "物质", 400, matter));

            // текст описания утерян
            desc = new string[25];
            desc[0] = "";
            desc[1] = "";
            desc[2] = "";

            AfterConstruct();
        }
    }
}
