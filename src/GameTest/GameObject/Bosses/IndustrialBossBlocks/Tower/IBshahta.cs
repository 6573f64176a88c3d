using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Bosses.IndustrialBossBlocks.Tower
{
    /// <summary>
    /// Шахта под башней промышленного босса (IBTower): корпус и два огня,
    /// огни переключаются, пока башня поднята и стреляет
    /// </summary>
    class IBshahta
    {
        public Vector2 position;
        Rectangle source, light1, light2;
        Vector2 pos, posLight1, posLight2;
        Fader fader = new Fader();

        public IBshahta(Vector2 position)
        {
            this.position = position;
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.IBTowers);
            pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            light1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.IBTowersLight1);
            posLight1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            light2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.IBTowersLight2);
            posLight2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
        }

        public void Update()
        {
            fader.Update(EnemyManager.elapsedMiliseconds);
        }

        public void Draw()
        {
            Game1.spriteBatch.Draw(Level.bossTexture, position + pos, source, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Level.bossTexture, position + posLight1, light1, Color.White * (1f - fader.Alpha), 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            Game1.spriteBatch.Draw(Level.bossTexture, position + posLight2, light2, Color.White * fader.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }

        // шахта закрыта башней на время выстрела (time), после паузы
        public void Close(float time, float additionalPause)
        {
            fader.Start(0.005f, false, time);
            fader.waitPause = additionalPause;
        }

        public void CloseNow()
        {
            fader.FadeOut(250f);
        }
    }
}
