/*
 * Builds the shop entry for a weapon that deals Disable damage. The constructor passes New to
 * ShopItem, then fills the per-level tables inherited from it, registers the energy and rate
 * tables in polosi, sets the display text and ends with AfterConstruct. The inherited arrays are
 * indexed directly, so they must already exist when this body runs after the base constructor.
 */
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Shop_Objects
{
    public class EmpGun : ShopItem
    {
        public EmpGun(int lvl, bool New)
            : base(New)
        {
            globalType = ShopItem.GlobalItemType.weapon;
            this.lvl = lvl;
            type = Game1.ItemType.EmpGun;
            eggsNeed = 0;
            pict = new Rectangle(1430, 582, 213, 170);
            // Centers the origin on the sprite rectangle with float division: 213 by 170 gives
            // (106.5, 85).
            pictOrigin = new Vector2(pict.Width / 2f, pict.Height / 2f);
            // Only levels 2 through 7 of egzUpgrade are set here; index 1 keeps whatever ShopItem
            // gave it.
            egzUpgrade[2] = 45;
            egzUpgrade[3] = 55;
            egzUpgrade[4] = 65;
            egzUpgrade[5] = 75;
            egzUpgrade[6] = 85;
            egzUpgrade[7] = 95;

            cost = 0;
            upgradeCost[1] = 100;
            upgradeCost[2] = 150;
            upgradeCost[3] = 200;
            upgradeCost[4] = 250;
            upgradeCost[5] = 300;
            upgradeCost[6] = 350;
            upgradeCost[7] = 400;

            damageType = Game1.DamageType.Disable;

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

            energy[1] = 75; ;
            energy[2] = 85; ;
            energy[3] = 100; ;
            energy[4] = 4;  ;
            energy[5] = 5; ;
            energy[6] = 6; ;
            energy[7] = 7; ;
            energy[8] = 8;
            energy[9] = 9;
            energy[10] = 10;
            // The Polosa is built after all ten energy entries are assigned, so it is handed the
            // filled table.
            polosi.Add(new Polosa(0, "能量", 200, energy));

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

            rate[1] = 5;
            rate[2] = 10;
            rate[3] = 15;
            rate[4] = 4;
            rate[5] = 5;
            rate[6] = 6;
            rate[7] = 7;
            rate[8] = 8;
            rate[9] = 9;
            rate[10] = 10;
            polosi.Add(new Polosa(1, "攻击速度", 100, rate, "", 0.85f, 10, 10));




            name = "能源球";

            // A fresh 25-slot array; only the first four slots are assigned and the rest stay
            // null.
            desc = new string[25];
            desc[0] = "球的能量。确定被";
            desc[1] = "用来结合主要的武器。";
            desc[2] = "敲击盾牌使矿山无效。";
            desc[3] = "";



            // Runs last so it sees every field and table set above.
            AfterConstruct();
        }
    }
}
