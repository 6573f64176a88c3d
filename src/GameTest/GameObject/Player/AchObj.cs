/*
 * Holds one achievement condition, pairing an Achievements.AchType with a numeric value and the
 * game difficulty it applies to; the constructor copies all three arguments into public fields.
 */
using System;
using GameTest.Core;

namespace GameTest.GameObject.Player
{
    public class AchObj
    {
          public float value;
          public Achievements.AchType type;
          public Game1.GameDifficulty dif;
        
          private Int32 m_eAchievementID;
          private string m_rgchName;
          private string m_rgchDescription;
          private bool m_bAchieved;
          private int m_iIconImage;
        
           public AchObj(Achievements.AchType type, float value, Game1.GameDifficulty dif)
        {
            this.type = type;
               this.value = value;
               this.dif = dif;
        } 
    }
}
