namespace GameTest.GameObject.Shop_Objects
{
    public class LightSlower : ShopItem
    {
        public LightSlower(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.special;
            type = Game1.ItemType.Slower;
            cost = 0;

            name = "Slower";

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

            length[1] = 10;
            length[2] = 10;
            length[3] = 15;
            length[4] = 15;
            length[5] = 20;
            length[6] = 20;
            length[7] = 25;
            polosi.Add(new Polosa(0, "持续时间", 60, length));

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
