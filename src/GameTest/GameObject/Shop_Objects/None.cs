/*
 * Defines an empty item of type None and global type none, with cost 0 and no tables filled. It
 * still calls AfterConstruct, as the other items here do.
 */
namespace GameTest.GameObject.Shop_Objects
{
    public class None : ShopItem
    {
        public None(int lvl, bool New)
            : base(New)
        {
            this.lvl =lvl;
            type = Game1.ItemType.None;
            cost = 0;
            globalType = ShopItem.GlobalItemType.none;

            name = "None";

            desc = new string[25];
            desc[0] = "";
            desc[1] = "";
            desc[2] = "";
            AfterConstruct();
        }
    }
}
