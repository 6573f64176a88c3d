/*
 * Defines a special-category shop item whose hpGrant, length and cooldown tables cover only levels
 * 1 to 5, while upgradeCost runs to level 6. Every level shares a length and cooldown of 1, and
 * hpGrant rises with the level.
 */
namespace GameTest.GameObject.Shop_Objects
{
    public class HeavyShield : ShopItem
    {
        public HeavyShield(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.special;
            type = Game1.ItemType.HeavyShield;
            cost = 10;
            name = "重型护盾";

            hpGrant[1] = 1;
            hpGrant[2] = 2;
            hpGrant[3] = 3;
            hpGrant[4] = 4;
            hpGrant[5] = 5;

            length[1] = 1;
            length[2] = 1;
            length[3] = 1;
            length[4] = 1;
            length[5] = 1;

            cooldown[1] = 1;
            cooldown[2] = 1;
            cooldown[3] = 1;
            cooldown[4] = 1;
            cooldown[5] = 1;

            desc = new string[25];
            desc[0] = "基本吸收护盾";
            // Slots 1 and 2 hold the two halves of one sentence, so editing one means checking the
            // other.
            desc[1] = "护盾为你提供 ";
            desc[2] = "的基本抵抗力。";
            desc[3] = "";

            upgradeCost[1] = 100;
            upgradeCost[2] = 200;
            upgradeCost[3] = 300;
            upgradeCost[4] = 400;
            upgradeCost[5] = 500;
            upgradeCost[6] = 600;
            // Called last, after upgradeCost, so the full table is set when it runs.
            AfterConstruct();
        }
    }
}
