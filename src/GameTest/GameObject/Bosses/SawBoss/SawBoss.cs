/*
 * Boss wrapper around one SawBossMain placed at (1340, 85) in reference space, forwarding the Boss
 * update, draw, light, light-mask and distortion hooks to it and, in some hooks, then to the base
 * class. Test code 0 forces GoRage(true, 0), and Command codes 0 and 1 trigger the two
 * DiskLeftLeft actions.
 */
using GameTest.GameObject.Bosses.SawBoss.Blocks;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObject.Enemy;
using ParticleSystem;

namespace GameTest.GameObject.Bosses.SawBoss
{
    class SawBoss : Boss
    {
        private SawBossMain sawBossMain;

        float miliseconds;
        float timerRage;
        
        public SawBoss() : base()
        {
            sawBossMain = new SawBossMain(new Vector2(1340 , 85) * Game1.Scaler1600 );
        }

        

        public override void Test(int t)
        {
            switch (t)
            {
                case 0: sawBossMain.GoRage(true,0) ;
                    break;
            }
        }
        
        public override void DrawLightMask254()
        {
            sawBossMain.DrawLightMask254();
        }

        public override void Update(float dts)
        {
            miliseconds = dts;
            // The main part updates before the base Boss update on every call.
            sawBossMain.Update(dts);

            

            base.Update(dts);
        }
        public override void Draw0()
        {
            sawBossMain.DrawSub();
        }
        public override void DrawDistortion()
        {
            sawBossMain.DrawDist();
        }
        public override void Draw2()
        {
            sawBossMain.Draw2();

            
            base.Draw0();
        }
        /// <summary>
        /// Main part lights are drawn before the base lights.
        /// </summary>
        public override void DrawLights254()
        {
            sawBossMain.DrawLights254();
            base.DrawLights254();
        }
        public override void Draw3()
        {
            base.Draw3();
        }
        /// <summary>
        /// Any other command code does nothing, and param is never read.
        /// </summary>
        public override void Command(int c, float param)
        {
            switch (c)
            {
                case 0:
                    sawBossMain.DiskLeftLeft();
                    break;
                case 1:
                    sawBossMain.DiskLeftLeftStart();
                    break;
            }
        }
        
    }
}
