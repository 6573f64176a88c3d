/*
 * Trigger geometry that fires when it is on and either every linked button is on or TurnOnTriger
 * is set. When it fires it calls ActionOn on each linked geometry, plays the gate sound for
 * geometries flagged as gates, and marks itself deleted and used. With timeAdd at zero or more it
 * also waits for StaticEnemyManager.TriggerPause, clears that flag and applies extra level speed.
 * Off passes ActionOff on to every linked geometry.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Geometries.Robots
{
    class SimpleTrigger : SimpleButton
    {
       public List<SimpleButton> buttonList = new List<SimpleButton>();
       public List<Geometry> geomList = new List<Geometry>();

       int speedAdd, timeAdd;
       bool speeder;
       bool gatesSound;

       public SimpleTrigger(Vector2 position, Vector2 speed, int number, 
           int typeNumber1, int typeNumber2, List<SimpleButton> listButtons,
           List<Geometry> geomList, int speedAdd, int timeAdd)
           : base(position, speed, number, typeNumber1, typeNumber2)
        {
            triger = true;
            buttonList = listButtons;
            this.geomList = geomList;
            midleRect = false;
            rightRect = false;
            leftRect = false;
            this.speedAdd = speedAdd;
            this.timeAdd = timeAdd;
        }

       public override void Update(float miliseconds)
       {
           // Recomputed every frame. With an empty buttonList it stays false unless TurnOnTriger
           // forces it.
           allButtons = false;

           if (on)
           {
               for (int i = 0; i < buttonList.Count; i++)
               {
                   allButtons = true;

                   if (!buttonList[i].on)
                   {
                       allButtons = false;
                       break;
                   }
               }

               if (TurnOnTriger) allButtons = true;
               if (allButtons)
               {                 
                   // A negative timeAdd skips the pause check and the speed boost and fires at
                   // once.
                   if (timeAdd >= 0)
                   {
                       if (GameTest.Core.Level.StaticEnemyManager.TriggerPause)
                       {
                           for (int i = 0; i < geomList.Count; i++)
                           {
                               geomList[i].ActionOn();

                               // The flag is set only for a gate geometry and cleared after each
                               // one, so each gate plays the sound once.
                               if (geomList[i].gates) gatesSound = true;

                               if (gatesSound)
                               {
                                   AudioManager.Play("sfx_gate_open");
                               }

                               gatesSound = false;
                           }

                           // Clearing the shared pause flag makes any other timed trigger wait
                           // until it is set again.
                           GameTest.Core.Level.StaticEnemyManager.TriggerPause = false;
                           // The values are rescaled before use: speedAdd 500 and timeAdd 20 give
                           // 0.5 and 2000.
                           GameTest.Core.Level.GoAdditionalSpeed((float)speedAdd / 1000, timeAdd * 100, false);

                           delete = true;
                           isUsed = true;
                       }
                   }
                   else
                   {
                       // Here delete and isUsed are set inside the loop, so an empty geomList
                       // leaves both unset.
                       for (int i = 0; i < geomList.Count; i++)
                       {
                           geomList[i].ActionOn();

                           if (geomList[i].gates) gatesSound = true;

                           if (gatesSound)
                           {
                               AudioManager.Play("sfx_gate_open");
                           }

                           gatesSound = false;

                           delete = true;
                           isUsed = true;
                       }
                   }
               }
           }
               base.Update(miliseconds);
       }

       public override void Off()
       {
           base.Off();

           // Every linked geometry is switched off after the base Off.
           for (int i = 0; i < geomList.Count; i++)
           {
               geomList[i].ActionOff();
           }
       }

       public override void Draw(SpriteBatch spriteBatch)
       {
           base.Draw(spriteBatch);
       }      
    }
}
