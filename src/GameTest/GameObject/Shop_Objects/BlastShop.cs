namespace GameTest.GameObject.Shop_Objects
{
    public class BlastShop : ShopItem
    {
        public BlastShop(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.special;
            type = Game1.ItemType.Blast;
            cost = 150;
            eggsNeed = 10;

            name = "Blast";

            egzUpgrade[1] = 10;
            egzUpgrade[2] = 15;
            egzUpgrade[3] = 20;
            egzUpgrade[4] = 30;
            egzUpgrade[5] = 45;
            egzUpgrade[6] = 60;
            egzUpgrade[7] = 75;
            egzUpgrade[8] = 0;
            egzUpgrade[9] = 0;
            egzUpgrade[10] = 0;

            UpgradeCosts(10);

            ammo[1] = 300;
            ammo[2] = 315;
            ammo[3] = 330;
            ammo[4] = 350;
            ammo[5] = 360;
            ammo[6] = 380;
            ammo[7] = 400;
            polosi.Add(new Polosa(0, "伤害", 400, ammo));

            cooldown[1] = 350;
            cooldown[2] = 320;
            cooldown[3] = 280;
            cooldown[4] = 250;
            cooldown[5] = 220;
            cooldown[6] = 200;
            cooldown[7] = 150;
            polosi.Add(new Polosa(1, "冷却时间", 600, cooldown));

            // текст описания утерян
            desc = new string[25];
            desc[0] = "";
            desc[1] = "";
            desc[2] = "";

            AfterConstruct();
        }
    }
}
