/*
 * A base menu button that holds a button type, a position and several state flags. Choose and
 * Unchoose flip the choosed flag, and On and Off flip the off flag. Update advances every Fader in
 * faders, but only when that list has been set. The play, click and draw members are empty
 * overridable hooks for subclasses to fill in.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using GameTest.GameObject.Interface;


namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    public class DefaultButton: ShopAnimation
    {
        protected List<Fader> faders;
        protected Vector2 position;
        public Rectangle intersectRect;
        protected bool selected;
        public GlobalButtonType type;
        protected float pauseMiliseconds;
        public bool choosed;
        public bool off;
        protected bool birth;
        protected Vector2 distance;
        protected Vector2 textPos;
        protected Vector2 d;
        public enum GlobalButtonType
        {
            Campaing,
            Survial,
            options,
            credits,
            exit,
            profile,
            exitToMenu,
            shop,
            MapLeft,
            MapRight,
            Back,
            none,
            briefing, 
            backers
        }

        /// <summary>
        /// Only the type and the position are stored. The faders list stays null, so Update does
        /// nothing until a subclass assigns it.
        /// </summary>
        public DefaultButton(GlobalButtonType type, Vector2 position)
        {
            this.position = position;
            this.type = type;
        }

        private void ChooseVisual()
        {
           

        }

        public void ChooseAction(GlobalButtonType type)
        {
            this.type = type;
        }

        public virtual void Click()
        {
           
        }

        public override void PlayIn()
        {

        }
        public virtual void PlayOut(float milisecondsPause)
        {
            
        }

        /// <summary>
        /// The guard makes a repeated Choose call a no-op. Unchoose, Off and On follow the same
        /// pattern, so each one changes its flag only on a real transition.
        /// </summary>
        public virtual void Choose()
        {
            if (!choosed)
            {
                choosed = true;

            }
        }

        public virtual void Unchoose()
        {
            if (choosed)
            {
                
                choosed=false;

            }
        }

        public virtual void Off()
        {
            if (!off)
            {
                off = true;

            }
        }
        /// <summary>
        /// The pause argument is never read, so this overload sets off exactly as Off() does.
        /// </summary>
        public virtual void Off(float milisecondsPause)
        {
            if (!off)
            {
                off = true;

            }
        }
        
        public virtual void On()
        {
            if (off)
            {
                off = false;

            }
        }


        public override void Update(float miliseconds)
        {

            // This null check is needed because nothing in this class creates the faders list.
            if (faders!=null)
            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
            }            
        }

        public override void Draw()
        { 
            
        }

    }
}
