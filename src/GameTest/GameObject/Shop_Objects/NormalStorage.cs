namespace GameTest.GameObject.Shop_Objects
{
    public class NormalStorage : ShopItem
    {
        public NormalStorage(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.matter;
            type = Game1.ItemType.NormalStorage;
            cost = 10;

            name = "NormalStorage";

            matter[1] = 1;
            matter[2] = 2;
            matter[3] = 3;
            matter[4] = 4;
            matter[5] = 5;
            matter[6] = 6;
            matter[7] = 7;
            matter[8] = 8;
            matter[9] = 9;
            matter[10] = 10;

            UpgradeCosts(10);

            // текст описания утерян
            desc = new string[25];
            desc[0] = "";
            desc[1] = "";
            desc[2] = "";

            AfterConstruct();
        }
    }
}
