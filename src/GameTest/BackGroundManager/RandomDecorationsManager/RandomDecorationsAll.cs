/*
 * Keeps a field of background decorations filled by borrowing Decorations objects from the shared
 * pool in backGroundManager. Add parses a configuration row, calls the CreateField hook to fill
 * the base ranges, scales and rotates those ranges, sets the spawn box, and then takes the initial
 * decorations from the pool. Each decoration gets values from RandomizeDecoration, which the
 * ovverideRnd hook can adjust. Update spawns one decoration each time SpawnTimer passes param,
 * advances every active decoration, and either re-randomizes a finished one in place or returns it
 * to the pool. ReciveCommand switches updating and drawing on or off, changes intensity, spawning
 * and spawn bounds, and shifts positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


using copyFunct = GameTest.Utlities.Helper;

using LvlUpVars = GameTest.Core.Level;

namespace GameTest.BackGroundManager.RandomDecorationsManager
{
    //Основная абстракция для декораций
    class RandomDecorations
    {
        /// <summary>
        /// Field kinds; StringToField maps only the first three names and turns anything else into
        /// Dust.
        /// </summary>
        public enum RndField
        {
            Dust,
            Stars,
            FarStars,
            RobotsStations
    }
        protected RndField fieldType;

        

        /// <summary>
        /// Static, so it sizes rectTexture before any constructor runs.
        /// </summary>
        protected static int numberOfTextures = 5;

        protected Rectangle[] rectTexture = new Rectangle[numberOfTextures];

        /// <summary>
        /// Entries are objects taken from backGroundManager.Workers. Each one keeps its pool index
        /// in NumberOfWorker, so it can be pushed back onto ListOfFree.
        /// </summary>
        protected List<Decorations> ActiveDecorations;
        /// <summary>
        /// Scratch pool index of the worker being set up right now.
        /// </summary>
        protected short numberOfWorker;
        /// <summary>
        /// Spawn interval, compared with the Time totals summed in Update; Add and the Intensity
        /// command set it to 60 divided by a count.
        /// </summary>
        protected float param;

        protected Color color;


        /// <summary>
        /// Overall opacity factor; RandomizeDecoration multiplies each random alpha by it.
        /// </summary>
        protected float alpha;

        protected float minAlpha;
        protected float maxAlpha;

        /// <summary>
        /// Cap on live decorations: once Count exceeds it, Reinit returns finished decorations to
        /// the pool instead of recycling them.
        /// </summary>
        protected float intencity;
        /// <summary>
        /// Number of decorations InitDecorations tries to create up front; it stays zero unless an
        /// override assigns it.
        /// </summary>
        protected float Dusts;

        /// <summary>
        /// Both flags gate Update and Draw; Add clears them, and only the Start command sets them.
        /// </summary>
        public bool Updatable = false;
        public bool Drawble = false;
        protected float multiplayer;

        public int layer;
        public bool sunMask;

        protected BackGroundManagers backGroundManager;



        //Accelerate
        protected Vector2 acceleration;
        /// <summary>
        /// Acceleration range, resolution-fixed and turned by direction in Add.
        /// </summary>
        protected Vector2 maxAcelleration;
        protected Vector2 minAcelleration;

        //Speed
        protected Vector2 maxSpeed;
        protected Vector2 minSpeed;

        /// <summary>
        /// Angle passed to RotateVector to turn the speed and acceleration ranges; zero leaves them
        /// as they are.
        /// </summary>
        protected float direction;
        //Position
        protected Vector2 StartPosition;
        protected Vector2 EndPosition;
        /// <summary>
        /// Corners of the box that spawn positions are drawn from.
        /// </summary>
        protected Vector2 maxPosition;
        protected Vector2 minPosition;

        //Scale

        protected Vector2 maxscale;
        protected Vector2 minscale;

        //Rotation

        protected float maxRotation;
        protected float minRotation;
        protected float maxRotationSpeed;
        protected float minRotationSpeed;

        //ReinitVector2
        protected Vector2 dSpeed;
        protected Vector2 dScale;
        protected Vector2 dAcceleration;
        protected Vector2 dPosition;

        //ReinitFloat
        protected float dRotation;
        protected float dRotaionSpeed;
        protected float dAlpha;
        protected float rnd;

        //Texture
        protected Texture2D dTexture;
        protected Rectangle dRectangle;
        protected Decorations.DecType decType;

        protected Color dcolor;

        /// <summary>
        /// Copied into each decoration's addSpeedKoef after it is initialized.
        /// </summary>
        protected float speedKoef;

        /// <summary>
        /// Spawning starts enabled, but nothing is updated or drawn until a Start command arrives.
        /// </summary>
        public RandomDecorations(BackGroundManagers backGroundManager)
        {
            this.backGroundManager = backGroundManager;
            ActiveDecorations = new List<Decorations>();
            spawning = true;
        }

        /// <summary>
        /// Reads the row from index 2 in a fixed order: field type, start X/Y, end X/Y, direction,
        /// alpha percent, color, intensity, spawn count, multiplier. Non-numeric text makes Convert
        /// throw, and a short row throws IndexOutOfRangeException.
        /// </summary>
        public void Add(string[] element)
        {
           
            int i = 2;
            fieldType = StringToField(element[i++]);
            StartPosition.X = Convert.ToInt32(element[i++]);
            StartPosition.Y = Convert.ToInt32(element[i++]);
            EndPosition.X = Convert.ToInt32(element[i++]);
            EndPosition.Y = Convert.ToInt32(element[i++]);
            direction = Convert.ToInt32(element[i++]);
            // Alpha is given in percent, e.g. 75 becomes 0.75.
            alpha = Convert.ToInt32(element[i++]) / 100.0f;
            color = copyFunct.StringToColor(element[i++]);
            intencity = (float)Convert.ToDouble(element[i++]);
            // Float division, e.g. 30 gives 2; a count of 0 gives positive infinity, so timed
            // spawning never fires.
            param = 60f / Convert.ToInt32(element[i++]);
            multiplayer = (float)Convert.ToDouble(element[i++]);

            Drawble = Updatable = false;

            // Must run before the lines below: they scale the raw ranges the hook sets, and ranges
            // set later would skip the resolution fix and the rotation.
            CreateField();
            // Only speed gets the multiplier; acceleration gets only the resolution fix.
            maxSpeed = copyFunct.ResolutionFix(maxSpeed) * multiplayer;
            minSpeed = copyFunct.ResolutionFix(minSpeed) * multiplayer;

            maxAcelleration = copyFunct.ResolutionFix(maxAcelleration);
            minAcelleration = copyFunct.ResolutionFix(minAcelleration);

            if (direction != 0)
            {
                maxSpeed = copyFunct.RotateVector(Vector2.Zero, maxSpeed, direction);
                minSpeed = copyFunct.RotateVector(Vector2.Zero, minSpeed, direction);
                maxAcelleration = copyFunct.RotateVector(Vector2.Zero, maxAcelleration, direction);
                minAcelleration = copyFunct.RotateVector(Vector2.Zero, minAcelleration, direction);
            }

            // A start and end of both zero means the box keeps the ranges from CreateField;
            // otherwise the configured points define it.
            if (StartPosition == Vector2.Zero && EndPosition == Vector2.Zero)
            {
                maxPosition = copyFunct.LevelPositionFix(maxPosition);
                minPosition = copyFunct.LevelPositionFix(minPosition);
            }
            else
            {
                maxPosition = copyFunct.LevelPositionFix(EndPosition);
                minPosition = copyFunct.LevelPositionFix(StartPosition);
            }
            // Runs last so the first decorations use the final scaled ranges.
            InitDecorations();
        }

        protected virtual void CreateField()
        { }

        /// <summary>
        /// Draws each d* value between its min and max through Helper. dRectangle and decType are
        /// not touched here and keep whatever value they already hold.
        /// </summary>
        protected void RandomizeDecoration()
        {
            dTexture = backGroundManager.RandTexture;
            dSpeed = copyFunct.RandomVector(minSpeed, maxSpeed);
            dScale = copyFunct.RandomVector(minscale, maxscale);
            dAcceleration = copyFunct.RandomVector(minAcelleration, maxAcelleration);
            dPosition = copyFunct.RandomVector(minPosition, maxPosition);
            dRotation = copyFunct.Rand(minRotation, maxRotation);
            dRotaionSpeed = copyFunct.Rand(minRotationSpeed, maxRotationSpeed);
            dAlpha = copyFunct.Rand(minAlpha, maxAlpha);
            dcolor = this.color;

            // Random alpha times field alpha, e.g. 0.6 * 0.5 = 0.3.
            dAlpha *= alpha;
            // Hook runs last, so it can override any randomized value.
            ovverideRnd();
        }

        protected virtual void ovverideRnd()
        { }

        /// <summary>
        /// Pops workers from the end of ListOfFree but never lets the free list drop to 100 or
        /// below, e.g. Dusts 50 with 120 free creates only 20.
        /// </summary>
        private void InitDecorations()
        {
            if (backGroundManager.ListOfFree.Count > 100)
            {
                for (int i = 0; i < Dusts && backGroundManager.ListOfFree.Count > 100; i++)
                {
                    RandomizeDecoration();

                    numberOfWorker = backGroundManager.ListOfFree.Last();
                    ActiveDecorations.Add(backGroundManager.Workers[numberOfWorker]);
                    // Removes the same last index that Last() read.
                    backGroundManager.ListOfFree.RemoveAt(backGroundManager.ListOfFree.Count - 1);
                    ActiveDecorations.Last().InitDecoration(dRectangle, dTexture, decType, dPosition, dSpeed, dScale,
                        dAlpha, dRotation, dRotaionSpeed, dAcceleration, dcolor, numberOfWorker);
                    ActiveDecorations.Last().addSpeedKoef = speedKoef;
                }
            }
        }

        /// <summary>
        /// Single timed spawn, with the same floor of 100 free workers.
        /// </summary>
        private void InitSingleDecorations()
        {
            if (backGroundManager.ListOfFree.Count > 100)
            {
                RandomizeDecoration();
                numberOfWorker = backGroundManager.ListOfFree.Last();
                ActiveDecorations.Add(backGroundManager.Workers[numberOfWorker]);
                backGroundManager.ListOfFree.RemoveAt(backGroundManager.ListOfFree.Count - 1);
                ActiveDecorations.Last().InitDecoration(dRectangle, dTexture, decType, dPosition, dSpeed, dScale,
                    dAlpha, dRotation, dRotaionSpeed, dAcceleration, dcolor, numberOfWorker);
                ActiveDecorations.Last().addSpeedKoef = speedKoef;
            }
        }

        /// <summary>
        /// With intencity 40 and 41 active, the finished entry goes back to the pool; otherwise the
        /// same object is re-randomized and keeps its pool index.
        /// </summary>
        private void Reinit(short number)
        {
            if (intencity - ActiveDecorations.Count < 0)
            {
                backGroundManager.ListOfFree.Add(ActiveDecorations[number].NumberOfWorker);
                ActiveDecorations.RemoveAt(number);
            }
            else
            {
                RandomizeDecoration();
                numberOfWorker = ActiveDecorations[number].NumberOfWorker;
                RandomizeDecoration();
                this.ActiveDecorations[number].InitDecoration(dRectangle, dTexture, decType, dPosition, dSpeed, dScale,
                dAlpha, dRotation, dRotaionSpeed, dAcceleration, dcolor, numberOfWorker);
                ActiveDecorations[number].addSpeedKoef = speedKoef;
            }
        }

        /// <summary>
        /// Tops up toward Dusts * intencity; the bound is checked again on every pass against the
        /// growing Count.
        /// </summary>
        private void ReinitNew()
        {
            for (int i = 0; i < (Dusts * intencity) - ActiveDecorations.Count && backGroundManager.ListOfFree.Count > 100; i++)
            {
                RandomizeDecoration();
                numberOfWorker = backGroundManager.ListOfFree.Last();
                ActiveDecorations.Add(backGroundManager.Workers[numberOfWorker]);
                backGroundManager.ListOfFree.RemoveAt(backGroundManager.ListOfFree.Count - 1);
                ActiveDecorations.Last().InitDecoration(dRectangle, dTexture, decType, dPosition, dSpeed, dScale,
                   dAlpha, dRotation, dRotaionSpeed, dAcceleration, dcolor, numberOfWorker);
                ActiveDecorations.Last().addSpeedKoef = speedKoef;
            }
        }

		private void Start()
		{
			Updatable = true;
			Drawble = true;
		}
		private void Stop()
		{
			Updatable = false;
			Drawble = false;
		}

		/// <summary>
		/// Shifts every live decoration by the resolution-fixed amount; the spawn box stays where
		/// it is.
		/// </summary>
		private void ChangeX(float param)
		{
            param = copyFunct.FixX(param);
			for (int i = 0; i < ActiveDecorations.Count; i++)
				ActiveDecorations[i].position.X += param;
		}

		/// <summary>
		/// Time since the last timed spawn.
		/// </summary>
		private float SpawnTimer = 0f;
		private bool spawning;

		/// <summary>
		/// Intensity sets both the interval and the cap, e.g. 20 gives a spawn every 3 and a cap of
		/// 20. ChangePoints reads elements 4–7 as min X, min Y, max X, max Y, so only later spawns
		/// use the new box.
		/// </summary>
		public void ReciveCommand(RandomControler.Commands command, float param, string[] elements)
		{
			switch (command)
			{
				case RandomControler.Commands.Start: Start(); break;
				case RandomControler.Commands.Stop: Stop(); break;
				case RandomControler.Commands.Intensity: this.param = (60f / param); intencity = param; break;
				case RandomControler.Commands.ChangeX: ChangeX(param); break;
				case RandomControler.Commands.ChangeSpawn: if (spawning) spawning = false; else spawning = true; break;
				case RandomControler.Commands.ChangePoints:
					maxPosition = copyFunct.LevelPositionFix(new Vector2(Convert.ToInt32(elements[6]), Convert.ToInt32(elements[7])));
					minPosition = copyFunct.LevelPositionFix(new Vector2(Convert.ToInt32(elements[4]), Convert.ToInt32(elements[5])));
					break;
			}
		}

        protected virtual void UpdateAddon(float Time)
        { }

		/// <summary>
		/// SpawnTimer resets to zero rather than subtracting param, so leftover time is lost. While
		/// spawning is off the timer keeps growing, so a spawn fires on the first update after it
		/// is switched back on.
		/// </summary>
		public void Update(double Time)
		{
			if (Updatable)
			{
                UpdateAddon((float)Time);
				SpawnTimer += (float)Time;
				if (SpawnTimer > param && spawning)
				{
					InitSingleDecorations();
					SpawnTimer = 0f;
				}
				// Each entry is updated first, and Reinit runs right after that entry reports
				// itself inactive.
				for (short i = 0; i < ActiveDecorations.Count; i++)
				{
					ActiveDecorations[i].Update((float)Time);
					if (!ActiveDecorations[i].IsActive)
					{
						Reinit(i);
					}
				}
			}
		}

        public void Draw(SpriteBatch spriteBatch)
        {
            if (Drawble)
            {
                for (int i = 0; i < ActiveDecorations.Count; i++)
                {
                    ActiveDecorations[i].Draw(spriteBatch);
                }
            }
        }

        /// <summary>
        /// Unrecognized names, RobotsStations included, fall back to Dust.
        /// </summary>
        private RndField StringToField(string a)
        {
            switch (a)
            {
                case "Dust": return RndField.Dust;
                case "Stars": return RndField.Stars;
                case "FarStars": return RndField.FarStars;
                default: return RndField.Dust;
            }
        }
            
    }
}
