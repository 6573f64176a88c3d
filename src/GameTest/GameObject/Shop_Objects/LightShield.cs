/*
 * Defines the shield device item. It takes its texture from Game1.shop2 and its sprite rectangle
 * from BasicLevelTexture, fills hpGrant, length and cooldown per level, and registers those three
 * tables as polosi entries numbered 0, 1 and 2 before AfterConstruct runs. Levels 1 to 7 carry one
 * set of values and levels 8 to 10 another, while egzUpgrade is non-zero only up to level 7.
 */
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Shop_Objects
{
    public class LightShield : ShopItem
    {
        public LightShield(int lvl, bool New)
            : base(New)
        {
            this.lvl = lvl;
            globalType = ShopItem.GlobalItemType.special;
            type = Game1.ItemType.Shield;
            cost = 150;
            texture = Game1.shop2;
            pict = Utlities.BasicLevelTexture.GetShop(Utlities.BasicLevelTexture.Shop.MatroxShield);
            // pict must be assigned first, since the origin is half its width and half its height.
            pictOrigin = new Vector2(pict.Width / 2f, pict.Height / 2f);
            eggsNeed = 25;


            name = "护盾设备";

            // upgradeCost stops at level 6, while the other tables go up to level 10.
            upgradeCost[1] = 150;
            upgradeCost[2] = 175;
            upgradeCost[3] = 200;
            upgradeCost[4] = 225;
            upgradeCost[5] = 250;
            upgradeCost[6] = 275;

            egzUpgrade[1] = 15;
            egzUpgrade[2] = 20;
            egzUpgrade[3] = 30;
            egzUpgrade[4] = 45;
            egzUpgrade[5] = 60;
            egzUpgrade[6] = 75;
            egzUpgrade[7] = 85;
            egzUpgrade[8] = 0;
            egzUpgrade[9] = 0;
            egzUpgrade[10] = 0;

            hpGrant[1] = 999;
            hpGrant[2] = 999;
            hpGrant[3] = 999;
            hpGrant[4] = 999;
            hpGrant[5] = 999;
            hpGrant[6] = 999;
            hpGrant[7] = 999;
            hpGrant[8] = 3;
            hpGrant[9] = 4;
            hpGrant[10] = 5;

            polosi.Add(new Polosa(0, "防御", 999, hpGrant));

            length[1] = 20;
            length[2] = 20;
            length[3] = 20;
            length[4] = 20;
            length[5] = 20;
            length[6] = 20;
            length[7] = 20;
            length[8] = 8;
            length[9] = 9;
            length[10] = 10;
            polosi.Add(new Polosa(1, "持续时间", 60, length));

            // Cooldown falls as the level rises, from 350 at level 1 to 150 at level 7.
            cooldown[1] = 350;
            cooldown[2] = 320;
            cooldown[3] = 280;
            cooldown[4] = 250;
            cooldown[5] = 220;
            cooldown[6] = 200;
            cooldown[7] = 150;
            cooldown[8] = 1;
            cooldown[9] = 1;
            cooldown[10] = 1;
            polosi.Add(new Polosa(2, "冷却时间", 600, cooldown));

            desc = new string[25];
            desc[0] = "额外的短期能量防御。";
            desc[1] = "注意：不要与物体发生";
            desc[2] = "碰撞。只能有效地";
            desc[3] = "对抗子弹。";


            AfterConstruct();
        }
    }
}
