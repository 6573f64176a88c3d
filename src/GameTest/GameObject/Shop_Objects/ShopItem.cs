using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Player;
using GameTest.Utlities;

namespace GameTest.GameObject.Shop_Objects
{
    /// <summary>
    /// Предмет магазина: цена, уровень, таблицы характеристик и цен улучшения по уровням (индексы 1..10),
    /// строка в списке слева (имя, цена), описание и полоски справа
    /// </summary>
    public class ShopItem
    {
        public enum GlobalItemType { weapon, special, energy, armor, matter, none }

        public static Color defColor = new Color(30, 155, 240);

        public Game1.ItemType type;
        public GlobalItemType globalType = GlobalItemType.none;
        public Game1.DamageType damageType;
        public int lvl = 1;
        public int cost;
        public int eggsNeed;
        public bool upGradable = true;
        public bool isChoosed;
        public bool New;
        public int numberinData = -1;

        public int[] upgradeCost = new int[11];
        public int[] egzUpgrade = new int[11];

        public int[] damage = new int[11];
        public int[] energy = new int[11];
        public int[] ammo = new int[11];
        public int[] rate = new int[11];
        public int[] cooldown = new int[11];
        public int[] armor = new int[11];
        public int[] hpGrant = new int[11];
        public int[] matter = new int[11];
        public int[] length = new int[11];

        public string name = "";
        public string[] desc = new string[25];

        public Texture2D texture;
        public Rectangle pict;
        public Vector2 pictOrigin;
        public List<Polosa> polosi = new List<Polosa>();

        Fader chooseFader = new Fader();
        Fader newFader = new Fader();

        // смещения цифр (цена, уровень) в строке списка и места описания, от масштаба экрана
        static Vector2 costOffset, lvlOffset, newOffset, descOffset, pictOffset, eggsOffset;
        static Rectangle black, block;

        public ShopItem(bool New)
        {
            this.New = New;
        }

        /// <summary>
        /// Вызывается в конце конструктора каждого предмета
        /// </summary>
        public void AfterConstruct()
        {
            if (texture == null) texture = ShopScene.Shop2;
            upGradable = upgradeCost[1] > 0;
            if (New) newFader.Start(0.004f, true, 0);
        }

        /// <summary>
        /// Цены улучшения: 100 за каждый уровень до levels, как у PlasmaGun
        /// </summary>
        protected void UpgradeCosts(int levels)
        {
            for (int i = 1; i <= levels; i++)
                upgradeCost[i] = 100 * i;
        }

        /// <summary>
        /// Урон, энергия, боезапас и скорострельность оружия по уровням 1..10 — номер уровня, как у PlasmaGun
        /// </summary>
        protected void WeaponTables()
        {
            for (int i = 1; i <= 10; i++)
                damage[i] = energy[i] = ammo[i] = rate[i] = i;
        }

        public static void SetDigits()
        {
            costOffset = new Vector2(250, 0) * Game1.Scaler1600;
            lvlOffset = new Vector2(250, 30) * Game1.Scaler1600;
            newOffset = new Vector2(0, 30) * Game1.Scaler1600;
            eggsOffset = new Vector2(150, 20) * Game1.Scaler1600;
            descOffset = new Vector2(0, 25) * Game1.Scaler1600;
            pictOffset = new Vector2(110, -150) * Game1.Scaler1600;
            black = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.Black);
            block = new Rectangle(0, 0, (int)(345 * Game1.Scaler1600), (int)(76 * Game1.Scaler1600));
        }

        public int GetUpgradeBuyCost()
        {
            return upgradeCost[lvl];
        }

        public int GetUpgradeSellCost()
        {
            return upgradeCost[lvl - 1];
        }

        public void Choose(ShopScene shopScene)
        {
            isChoosed = true;
            chooseFader.Start(0.005f);
            if (New)
            {
                New = false;
                SaveLoad.NewItemBase[numberinData] = 0;
            }
            if (shopScene.CheckEquip(type))
                shopScene.ActivateUpgrade();
            else
                shopScene.DeactivateUpgrade();
        }

        public void UnChoose()
        {
            isChoosed = false;
            chooseFader.FadeOut(150);
        }

        public void Update(float miliseconds)
        {
            chooseFader.Update(miliseconds);
            newFader.Update(miliseconds);
        }

        public void DrawName(Vector2 position, ShopScene shopScene, Color color, Color costColor)
        {
            Game1.spriteBatch.DrawString(Game1.xScale21, name, position, color, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            if (type == Game1.ItemType.None)
                return;
            if (shopScene.CheckEquip(type))
            {
                if (lvl < 7 && GetUpgradeBuyCost() > 0)
                    Game1.spriteBatch.DrawString(Game1.xScale21, GetUpgradeBuyCost().ToString(), position + costOffset, costColor, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.xScale21, "LVL " + lvl, position + lvlOffset, costColor, 0, Vector2.Zero, Game1.Scaler1600 * 0.8f, SpriteEffects.None, 0);
            }
            else
                Game1.spriteBatch.DrawString(Game1.xScale21, cost.ToString(), position + costOffset, costColor, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            if (New)
                Game1.spriteBatch.DrawString(Game1.xScale21, "NEW", position + newOffset, Color.Yellow * (color.A / 255f) * newFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 0.8f, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Закрывает строку предмета, на который не хватает золотых яиц
        /// </summary>
        public void DrawBlock(Vector2 position)
        {
            if (eggsNeed > PlayerVariables.goldEggs)
            {
                block.X = (int)(position.X - 20 * Game1.Scaler1600);
                block.Y = (int)(position.Y - 13 * Game1.Scaler1600);
                Game1.spriteBatch.Draw(ShopScene.Shop1, block, black, Color.White * 0.75f);
                Game1.spriteBatch.DrawString(Game1.xScale21, eggsNeed.ToString(), position + eggsOffset, Color.Yellow, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
        }

        public void DrawDesc(Vector2 position, Color color)
        {
            color *= chooseFader.Alpha;
            if (texture != null && pict.Width > 0)
                Game1.spriteBatch.Draw(texture, position + pictOffset, pict, Color.White * (color.A / 255f), 0, pictOrigin, Game1.Scaler1600 * 0.75f, SpriteEffects.None, 0);
            for (int i = 0; i < desc.Length; i++)
                if (desc[i] != null)
                    Game1.spriteBatch.DrawString(Game1.xScale21, desc[i], position + descOffset * i, color, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            for (int i = 0; i < polosi.Count; i++)
                polosi[i].Draw(color, lvl);
        }
    }
}
