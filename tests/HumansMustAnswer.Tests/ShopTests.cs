using System.Reflection;
using GameTest;
using GameTest.GameObject.Player;
using Xunit;

namespace HumansMustAnswer.Tests
{
    // Магазин, как его открывает игра: Game1 загружается, ShopScene.Show() собирает списки предметов,
    // дальше кнопки покупки, улучшения и продажи (их обработчики у ShopScene закрытые)
    public class ShopTests
    {
        static void Press(ShopScene shop, string button)
        {
            typeof(ShopScene).GetMethod(button, BindingFlags.NonPublic | BindingFlags.Instance, null, System.Type.EmptyTypes, null).Invoke(shop, null);
        }

        static void Choose(ShopScene shop, Game1.ItemType type)
        {
            int index = ShopScene.CurentList.FindIndex(i => i.type == type);
            Assert.True(index >= 0);
            typeof(ShopScene).GetField("choosed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(shop, index);
        }

        [Fact]
        public void BuyUpgradeSellAndRefuseWhatCannotBePaid()
        {
            TestGame.Get();
            PlayerVariables.money = 1000;
            PlayerVariables.goldEggs = 30;
            PlayerVariables.weapon1 = Game1.ItemType.EnergyGun; PlayerVariables.weapon1Lvl = 1;
            PlayerVariables.weapon2 = Game1.ItemType.MachineGun; PlayerVariables.weapon2Lvl = 1;
            var shop = Game1.shopScene;
            shop.Show();

            Choose(shop, Game1.ItemType.CannonGun);
            var cannon = ShopScene.CurentList.Find(i => i.type == Game1.ItemType.CannonGun);
            Press(shop, "Buy");
            Assert.Equal(Game1.ItemType.CannonGun, PlayerVariables.weapon2);
            Assert.Equal(1000 - cannon.cost, PlayerVariables.money);

            Press(shop, "Upgrade");
            Assert.Equal(2, PlayerVariables.weapon2Lvl);
            Assert.Equal(1000 - cannon.cost - cannon.upgradeCost[1], PlayerVariables.money);

            Press(shop, "Sell");
            Assert.Equal(1, PlayerVariables.weapon2Lvl);
            Press(shop, "Sell");
            Assert.Equal(Game1.ItemType.None, PlayerVariables.weapon2);
            Assert.Equal(1000, PlayerVariables.money);
            Assert.Equal(30, PlayerVariables.goldEggs);

            PlayerVariables.money = 100;
            Choose(shop, Game1.ItemType.Laser);
            Press(shop, "Buy");
            Assert.Equal(Game1.ItemType.EnergyGun, PlayerVariables.weapon1);
            Assert.Equal(100, PlayerVariables.money);
            shop.Enabled = shop.Visible = false; // Game1 не открывает магазин без уровня-витрины: другие тесты его не застают
        }
    }
}
