namespace GameTest.GameObject.Shop_Objects
{
    public class LightGenerator : ShopItem
    {
        public LightGenerator(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.energy;
            type = Game1.ItemType.LightGenerator;
            cost = 0;

            name = "LightGenerator";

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

            energy[1] = 300;
            energy[2] = 350;
            energy[3] = 400;
            energy[4] = 450;
            energy[5] = 500;
            energy[6] = 550;
            energy[7] = 600;
            polosi.Add(new Polosa(0, "能量", 600, energy));

            // текст описания утерян
            desc = new string[25];
            desc[0] = "";
            desc[1] = "";
            desc[2] = "";

            AfterConstruct();
        }
    }
}
