/*
 * Defines a special-category slower item. For levels 1 to 10, hpGrant and length equal the level,
 * cooldown stays fixed at 1 and upgradeCost is 100 times the level.
 */
namespace GameTest.GameObject.Shop_Objects
{
    public class MediumSlower : ShopItem
    {
        public MediumSlower(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.special;
            type = Game1.ItemType.MediumSlower;
            cost = 10;
            name = "中等减慢";

            // Unlike HeavySlower, every table here is filled up to level 10, so levels 6 to 10
            // hold explicit values.
            hpGrant[1] = 1;
            hpGrant[2] = 2;
            hpGrant[3] = 3;
            hpGrant[4] = 4;
            hpGrant[5] = 5;
            hpGrant[6] = 6;
            hpGrant[7] = 7;
            hpGrant[8] = 8;
            hpGrant[9] = 9;
            hpGrant[10] = 10;

            length[1] = 1;
            length[2] = 2;
            length[3] = 3;
            length[4] = 4;
            length[5] = 5;
            length[6] = 6;
            length[7] = 7;
            length[8] = 8;
            length[9] = 9;
            length[10] = 10;

            cooldown[1] = 1;
            cooldown[2] = 1;
            cooldown[3] = 1;
            cooldown[4] = 1;
            cooldown[5] = 1;
            cooldown[6] = 1;
            cooldown[7] = 1;
            cooldown[8] = 1;
            cooldown[9] = 1;
            cooldown[10] = 1;
            // The cost table follows 100 times the index; for example, index 4 holds 400.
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

            // Slots 0 to 3 are set, and slots 4 to 24 stay null.
            desc = new string[25];
            desc[0] = "中等减慢";
            desc[1] = "中等减慢";
            desc[2] = "MediumSlower";
            desc[3]="";
            AfterConstruct();
        }
    }
}
