/*
 * Queues timed commands parsed from string arrays and hands them, in load order, to decoration
 * fields held by the background manager. It also defines a distant meteor field that sets its
 * spawn ranges and randomizes each meteor's sprite, speed, shade and spin. LoadCommand only
 * appends to the queue. Update advances the head command alone and forwards it once it reports
 * ready.
 */
using System;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace GameTest.BackGroundManager.RandomDecorationsManager
{
    class RandomControler
    {
        public enum Commands { Stop, Start, None, Intensity, ChangeX, ChangeSpawn, ChangePoints };
        BasicCommand basicCommand;
        List<BasicCommand> ListOfCommands = new List<BasicCommand>();
        BackGroundManagers backgroundManager;

        public RandomControler(BackGroundManagers backgroundManager)
        {
            this.backgroundManager = backgroundManager;
        }

        public void LoadCommand(string[] element)
        {
            // Parsing reads fixed positions: indexes 1 and 4 as floats, 2 as a command name and 3
            // as an integer. The whole array is kept for the receiver, and malformed numbers make
            // Convert throw.
            basicCommand = new BasicCommand((float)Convert.ToDouble(element[1]), StringToCommand(element[2]), Convert.ToInt32(element[3]),
                (float)Convert.ToDouble(element[4]), element);
            ListOfCommands.Add(basicCommand);
        }

        public void Update(float time)
        {
            if (ListOfCommands.Count > 0) ListOfCommands[0].Update(time);
            // Loops rather than handling one command, so several commands that become ready in the
            // same frame all fire in order, while anything after a pending head waits.
            while (ListOfCommands.Count > 0)
                if (ListOfCommands[0].Ready)
                {
                    backgroundManager.randomDecorations[ListOfCommands[0].NumberOfField].ReciveCommand(
                        ListOfCommands[0].Command, ListOfCommands[0].Param, ListOfCommands[0].elements);
                    ListOfCommands.RemoveAt(0);
                    // The new head gets the same frame time, because it would otherwise miss this
                    // frame's advance.
                    if (ListOfCommands.Count > 0) ListOfCommands[0].Update(time);
                }
                else break;
        }

        #region Utilities

        private static Commands StringToCommand(string a)
        {
            switch (a)
            {
                case "Stop": return Commands.Stop;
                case "Start": return Commands.Start;
                // The input text must be spelled "Intencity"; the spelling "Intensity" falls
                // through to None.
                case "Intencity": return Commands.Intensity;
                case "ChangeX": return Commands.ChangeX;
                case "ChangeSpawn": return Commands.ChangeSpawn;
                case "ChangePoints": return Commands.ChangePoints;
                // Unknown names become None instead of throwing.
                default: return Commands.None;
            }
        }
        #endregion
    }

	class StoneMeteorFieldFar:RandomDecorations
	{
        float scaler = 0.91f.FixX();
        float scaler2 = 400f.FixX();

        public StoneMeteorFieldFar(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {

        }

        protected override void CreateField()
        {
            Dusts = intencity;
            decType = Decorations.DecType.Normal;
            rectTexture[0] = backGroundManager.smallStar;
            minSpeed.X = -25;
            minSpeed.Y = -15;
            maxSpeed.X = 25;
            maxSpeed.Y = 15;
            maxPosition.X = 2560;
            maxPosition.Y = 720;
            minPosition.X = 1280 + 5;
            minPosition.Y = 0;
            minAcelleration = maxAcelleration = Vector2.Zero;
            maxRotation = 0;
            minRotation = 360;
            maxRotationSpeed = 0.5f;
            minRotationSpeed = 0.5f;
            minscale.X = minscale.Y = 0.05f; maxscale.X = maxscale.Y = 0.15f;
            maxAlpha = 1;
            minAlpha = 1;
            layer = 5;

        }

        protected override void ovverideRnd()
        {
            // Copies Y into X so each meteor scales uniformly.
            dScale.X = dScale.Y;
            dRectangle = backGroundManager.stoneMeteors[(int)Helper.Rand(0, 11)];
            // Bigger meteors get proportionally higher speed, with ±10% jitter.
            speedKoef = dScale.X / scaler * Helper.Rand(0.9f, 1.1f) * 2;

            // Grey level starts at 100 and brightens with scale.
            byte c = (byte)(100 + 100 * dScale.X / scaler2);
            color = new Color(c, c, c);

            dRotaionSpeed = speedKoef;
            // Spin direction is chosen at random.
            if (Helper.TrueOrFalse()) dRotaionSpeed *= -1;
        }
	}
}
