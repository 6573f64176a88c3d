/*
 * Defines an armor shop item. Its constructor fills the inherited armor, egg-upgrade and
 * upgrade-cost tables for levels 1 to 10 and calls AfterConstruct once all values are in place.
 */
namespace GameTest.GameObject.Shop_Objects
{
    public class EnergyArmor : ShopItem
    {
        public EnergyArmor(int lvl, bool New)
            : base(New)
        {

            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.armor;
            type = Game1.ItemType.EnergyArmor;
            cost = 100;
            eggsNeed = 50;

            name = "能量装甲";

            armor[1] = 1;
            armor[2] = 2;
            armor[3] = 3;
            armor[4] = 4;
            armor[5] = 5;
            armor[6] = 6;
            armor[7] = 7;
            armor[8] = 8;
            armor[9] = 9;
            armor[10] = 10;

            // egzUpgrade is written for every level from 1 to 10, with levels 6 and above set to 0
            // explicitly.
            egzUpgrade[1] = 30;
            egzUpgrade[2] = 40;
            egzUpgrade[3] = 50;
            egzUpgrade[4] = 60;
            egzUpgrade[5] = 75;
            egzUpgrade[6] = 0;
            egzUpgrade[7] = 0;
            egzUpgrade[8] = 0;
            egzUpgrade[9] = 0;
            egzUpgrade[10] = 0;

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



            // Only slot 0 carries text. Slots 1 to 3 are empty strings and slots 4 to 24 stay
            // null.
            desc = new string[25];
            desc[0] = "基本装甲";
            desc[1] = "";
            desc[2] = "";
            desc[3] = "";
            AfterConstruct();
        }
    }
}
