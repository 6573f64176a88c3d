/*
 * Defines a Kinetic weapon with cost 10. Its per-level tables equal the level for levels 1 to 10,
 * and upgradeCost is 100 times the level. It sets no sprite, eggsNeed or polosi entries. The class
 * has no access modifier, so it is internal to its assembly, unlike the public items in
 * Shop_Objects.
 */
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Shop_Objects.Weapons
{
    class HommingMissile : ShopItem
    {
        public HommingMissile(int lvl, bool New)
            : base(New)
        {
            globalType = ShopItem.GlobalItemType.weapon;
            this.lvl = lvl;
            type = Game1.ItemType.HommingMissile;

            cost = 10;
            damageType = Game1.DamageType.Kinetic;

            // Damage, energy, ammo and rate all fill indexes 1 to 10 with the level number; for
            // example, rate[7] is 7.
            damage[1] = 1;
            damage[2] = 2;
            damage[3] = 3;
            damage[4] = 4;
            damage[5] = 5;
            damage[6] = 6;
            damage[7] = 7;
            damage[8] = 8;
            damage[9] = 9;
            damage[10] = 10;

            energy[1] = 1; ;
            energy[2] = 2; ;
            energy[3] = 3; ;
            energy[4] = 4;
            energy[5] = 5;
            energy[6] = 6;
            energy[7] = 7;
            energy[8] = 8;
            energy[9] = 9;
            energy[10] = 10;

            ammo[1] = 1;
            ammo[2] = 2;
            ammo[3] = 3;
            ammo[4] = 4;
            ammo[5] = 5;
            ammo[6] = 6;
            ammo[7] = 7;
            ammo[8] = 8;
            ammo[9] = 9;
            ammo[10] = 10;

            rate[1] = 1;
            rate[2] = 2;
            rate[3] = 3;
            rate[4] = 4;
            rate[5] = 5;
            rate[6] = 6;
            rate[7] = 7;
            rate[8] = 8;
            rate[9] = 9;
            rate[10] = 10;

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

            name = "自控导弹";

            // desc[0] repeats the name, and slots 3 to 24 stay null.
            desc = new string[25];
            desc[0] = "自控导弹";
            desc[1] = "";
            desc[2] = "";


            AfterConstruct();
        }
    }
}
