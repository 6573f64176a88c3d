using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Interface
{
    public class ShopAnimation
    {
        public static Texture2D Shop1 = ShopScene.Shop1;
        public static Texture2D Shop2 = ShopScene.Shop2;

        public bool starting;
        public bool waiting;
        public bool ending;

        protected float timer = 0;

        public ShopAnimation()
        {
            starting = false;
            waiting = false;
            ending = false;
        }

        public virtual void PlayIn()
        {
            starting = true;
        }

        public virtual void PlayOut()
        {
            waiting = false;
            ending = true;
        }

        public virtual void Update(float miliseconds) { }

        public virtual void Draw() { }
        public virtual void DrawEffectsAlpha() { }
        public virtual void DrawEffectsAdd() { }
        public virtual void DrawEffectsAlphaSub() { }
        public virtual void DrawEffectsAddSub() { }


    }
}
