/*
 * Defines a matter-category shop item whose matter value and upgrade cost grow linearly with the
 * level. For each n from 1 to 10, matter is n and upgradeCost is 100 times n.
 */
namespace GameTest.GameObject.Shop_Objects
{
    public class HeavyStorage : ShopItem
    {
        public HeavyStorage(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.matter;
            type = Game1.ItemType.HeavyStorage;
            cost = 10;
            name = "重量级存储";

            // The description is spread over four slots, 0 to 3; the remaining 21 slots stay null.
            desc = new string[25];
            desc[0] = "重量级人物";
            desc[1] = "储存";
            desc[2] = "升级增加";
            desc[3] = "重量和物质";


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

            upgradeCost[1] = 100;
            upgradeCost[2] = 200;
            upgradeCost[3] = 300;
            upgradeCost[4] = 400;
            upgradeCost[5] = 500;
            upgradeCost[6] = 600;
            upgradeCost[7] = 700;
            upgradeCost[8] = 800;
            upgradeCost[9] = 900;
            upgradeCost[10] = 1000;
            // Called after the tables are filled, so it sees their final values.
            AfterConstruct();
        }
    }
}
