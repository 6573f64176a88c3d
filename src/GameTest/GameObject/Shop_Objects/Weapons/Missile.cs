/*
 * Defines a Kinetic missile weapon with a sprite rectangle, an eggsNeed of 70 and egg-upgrade
 * values for levels 1 to 7. Energy and ammo are filled only for levels 1 to 5, while damage and
 * upgradeCost go up to level 10. AfterConstruct runs once all of this is set. Like HommingMissile,
 * the class is internal to its assembly.
 */
using Microsoft.Xna.Framework;


namespace GameTest.GameObject.Shop_Objects.Weapons
{
    class Missile : ShopItem
    {
        public Missile(int lvl, bool New)
            : base(New)
        {
            globalType = ShopItem.GlobalItemType.weapon;
            this.lvl = lvl;
            type = Game1.ItemType.Missile;
            cost = 10;
            pict = new Rectangle(469, 558, 234, 184);
            // The origin is the center of the 234 by 184 rectangle, which gives (117, 92).
            pictOrigin = new Vector2(pict.Width / 2f, pict.Height / 2f);
            eggsNeed = 70;
            egzUpgrade[1] = 70;
            egzUpgrade[2] = 75;
            egzUpgrade[3] = 80;
            egzUpgrade[4] = 85;
            egzUpgrade[5] = 90;
            egzUpgrade[6] = 95;
            egzUpgrade[7] = 100;
            egzUpgrade[8] = 0;
            egzUpgrade[9] = 0;
            egzUpgrade[10] = 0;

            upgradeCost[1] = 100;
            upgradeCost[2] = 150;
            upgradeCost[3] = 200;
            upgradeCost[4] = 275;
            upgradeCost[5] = 350;
            upgradeCost[6] = 600;
            upgradeCost[7] = 700;
            upgradeCost[8] = 800;
            upgradeCost[9] = 900;
            upgradeCost[10] = 1000;

            damageType = Game1.DamageType.Kinetic;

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

            // Energy is 0 at each of levels 1 to 5; levels above 5 are not written.
            energy[1] = 0;
            energy[2] = 0;
            energy[3] = 0;
            energy[4] = 0;
            energy[5] = 0;

            // Ammo equals the level for levels 1 to 5 only.
            ammo[1] = 1;
            ammo[2] = 2;
            ammo[3] = 3;
            ammo[4] = 4;
            ammo[5] = 5;

            name = "Missile";

            desc = new string[25];
            desc[0] = "Missile";
            desc[1] = "";
            desc[2] = "";


            AfterConstruct();
        }
    }
}
