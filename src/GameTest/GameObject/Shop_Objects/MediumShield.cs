namespace GameTest.GameObject.Shop_Objects
{
    public class MediumShield : ShopItem
    {
        public MediumShield(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.special;
            type = Game1.ItemType.MediumShield;
            cost = 10;

            name = "MediumShield";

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

            UpgradeCosts(6);

            // текст описания утерян
            desc = new string[25];
            desc[0] = "";
            desc[1] = "";
            desc[2] = "";

            AfterConstruct();
        }
    }
}
