/*
 * Base class for shields. It keeps an on/off flag, two effect references and a shutdown state with
 * a pause value. Derived classes supply the per-frame Update and three hit handlers, each taking a
 * damage value and returning a float. The on/off and blast methods are virtual, so an override of
 * ShieldOff also changes what ShieldEmpBlast does.
 */
using GameTest.GameObject.Shop_Objects;
using GameTest.GameObject.Shop_Objects.animations.profiles;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using ParticleSystem;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Input;

namespace GameTest.GameObject.Objects
{
    abstract class Shield
    {
        public bool isShieldOn = false;
        public BaseEf shieldEf;
        public BaseEf EmpBlastEf;
        public bool shutdown = false;
        public float shutdownPause = 0;
        protected bool isSoundOn = false;
        protected float pauseSound = 0;

        public abstract void Update(Vector2 position, float dts);
        public abstract float HitShieldK(float damage);
        public abstract float HitShieldE(float damage);
        public abstract float HitShieldP(float damage);

        

        public virtual void ShieldOn()//включение щита
        {            
            isShieldOn = true;
        }

        public virtual void ShieldOff()//выключение щита
        {            
            isShieldOn = false;
        }

        /// <summary>
        /// Sets shutdown and stores the pause before turning the shield off through the virtual
        /// ShieldOff. Nothing in this class clears shutdown or counts shutdownPause down.
        /// </summary>
        public virtual void ShieldEmpBlast(float pause)//глушитель щита
        {
            shutdown = true;
            shutdownPause = pause;
            ShieldOff();
        }

        /// <summary>
        /// Destroys the effect only when one exists, then clears the reference, so calling this
        /// again does nothing.
        /// </summary>
        public void ShieldDestroy()//уничтожение щита
        {
            if(shieldEf!=null)shieldEf.Destroy();
            shieldEf = null;
        }

        public virtual void ShieldDef(float koefEnergy)
        {

            
        }
        

    }
}
