using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Shop_Objects.animations.profiles.MainMenu
{
    public class MenuObject
    {
        public enum MenuActionType { NewGame, Resume };
        public string text;
        protected float Scale = Game1.Scaler1600;
        protected List<Fader> faders;
        public Rectangle rect;
        public Vector2 position;
        public bool isActive;
        public bool isChoosed;
        public bool isDrawable;
        private bool isAvaliable;

        public virtual bool IsAvaliable { get { return isAvaliable; } set { isAvaliable = value; } }

        protected int subType;
        public EkranMenu.ActionType actionType;

        public Fader playinFader;
        public Fader chooseFader;
        public Fader secondChooseFader;

        public MenuObject(Vector2 position, EkranMenu.ActionType actionType, int subType = 0)
        {
            faders = new List<Fader>();
            this.position = position;
            this.position.Y += Game1.offsetY;
            this.subType = subType;
            isActive = true;
            this.actionType = actionType;
        }

        public virtual void PlayEffects()
        {
        }

        public virtual void Reset() { }

        public virtual void Update(float miliseconds)
        {
            for (int a = 0; a < faders.Count; a++) faders[a].Update(miliseconds);
        }

        public virtual void PlayIn(float miliseconds)
        {
            isActive = true;
        }
        public virtual void PlayOut(float miliseconds) {  }

        public virtual void Choose() {
            isChoosed = true;
        }
        public virtual void ChooseNoSound() {
            isChoosed = true;
        }
  
        public virtual void PlaySoundChoose() 
        {
            if (!isChoosed && EkranMenu.AnimationTimer <= 0 && playinFader != null && playinFader.Alpha == 1 && isActive && isAvaliable && chooseFader.Alpha < 0.1f)
            {
                AudioPlayer.AudioManager.Play("sfx_interface_select_2");
            }
        }

        public virtual void PlaySoundClick() 
        {
            if (isAvaliable && isActive)
                AudioPlayer.AudioManager.Play("sfx_interface_simple_click_1");
            else if (!isAvaliable)
                AudioPlayer.AudioManager.Play("sfx_interface_simple_click_inactive");
        }

        public virtual void PlaySoundClickNo()
        {
                AudioPlayer.AudioManager.Play("sfx_interface_simple_click_inactive");
        }

        public virtual void AddChoose() { isChoosed = true; }
        public virtual void AddUnChoose() { isChoosed = false; }

        public virtual void UnChoose() {
            isChoosed = false;
        }


        
        public virtual void Click(float miliseconds = 0)
        {
            PlaySoundClick();
        }

        public virtual void Draw()
        {

        }

        public virtual void RightArrow() { }
        public virtual void LeftArrow() { }
    }
}
