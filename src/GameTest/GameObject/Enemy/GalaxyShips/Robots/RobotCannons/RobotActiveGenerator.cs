/*
 * A robot cannon enemy that, during its active phase, drains the player's energy (type 0) or ammo
 * (any other type) while the player stands inside a growing suction area around its body. The
 * constructor lays out nine gear sprites from the level atlas around `position`, and gear 3 is the
 * body that anchors the bounding box, hit area and effects. Each frame, `Update` advances
 * `shootFader`, whose on/off cycle calls `Start` or `Stop`; these launch or fade out fifteen
 * faders that drive drawing, the suction area and the two light effects. `ZombieMod` explodes the
 * robot, and 0.3 s later `Update` swaps the body for debris, which `Draw` then shows alone.
 */
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.ParticleSys.MySystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using System.Collections.Generic;
namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
	internal class RobotActiveGenerator : RobotBaseCannon
	{
		/// <summary>
		/// Gear roles by index: 0 spins drawn twice in opposite directions, 1 is three expanding
		/// rings, 2 pulses, 3 is the body, 4 to 7 are blinking lights, and 8 is the coloured glow.
		/// </summary>
		private List<ShipGears> gears;
		/// <summary>
		/// Float copy of the bounding box position, so sub-pixel offsets add up before being
		/// truncated into `boundRect`.
		/// </summary>
		private Vector2 posRect;
		private Fader shootFader;
		private Rectangle fon;
		private Vector2 fonPos;
		private float fonScale;
		/// <summary>
		/// Fifteen faders: 0 to 11 animate individual parts, 12 scales the spin of gear 0, 13 is
		/// overall brightness, and 14 sizes the suction area and powers the lights.
		/// </summary>
		private List<Fader> faders;
		private bool isEnergy;
		private bool isSuck;
		/// <summary>
		/// Suction area centred on the body; its size follows `faders[14]` each frame.
		/// </summary>
		private Rectangle hitRect;
		private float rotationSpeed1;
		private float rotationSpeed2;
		private float rotationSpeed3;
		private bool working;
		private BaseEf light1;
		private BaseEf light2;
		private Vector2 effPos;
		private Color tempColor;
		private Color colorFon;
		/// <summary>
		/// Set by `ZombieMod`. It starts the 0.3 s countdown in `zombietimer`, after which
		/// `DrawZombie` switches drawing to debris only.
		/// </summary>
		private bool TurnIntoZombie;
		private float zombietimer;
		private bool DrawZombie;
		private Vector2 slider;
		/// <summary>
		/// Type 0 gives the blue energy-draining look, type 1 the red ammo-draining one. The three
		/// millisecond values become the initial delay, active time and pause of `shootFader`'s
		/// cycle.
		/// </summary>
		public RobotActiveGenerator(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition, byte type, int WaitBeforeStartMiliseconds = 1000, int WorkMiliseconds = 6000, int WaitBeforeNextMiliseconds = 6000) : base(bulletManager, setposition, setspeed, 0, false)
		{
			this.spriteEffect = SpriteEffects.None;
			this.tempRect = new Rectangle(0, 0, 600, 600);
			this.texture = Level.levelShips;
			if (type == 0)
			{
				this.isEnergy = true;
			}
			else
			{
				this.isEnergy = false;
			}
			// Scales relative to a 1600-pixel-wide window and then shrinks by 0.8; at 800 wide,
			// Scale becomes Scale × 0.5 × 0.8 = 0.4 × Scale.
			this.Scale = this.Scale * Game1.windowWidth / 1600f * 0.8f;
			this.faders = new List<Fader>();
			for (int i = 0; i < 15; i++)
			{
				this.faders.Add(new Fader());
			}
			this.gears = new List<ShipGears>();
			// The result is discarded, but the lookup updates `GetLastPlacement`, which the
			// fixposition branch reads next.
			Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonGeneratorOffset);
			this.drawLevel = 3;
			bool flag = fixposition;
			if (flag)
			{
				// Subtracts the scaled atlas offset so the generator's placement point, not its
				// sprite corner, lands on the given position; such generators are drawn one level
				// lower and skip the scroll offset in `Update`.
				this.position.X = this.position.X - Utlities.BasicLevelTexture.GetLastPlacement.X * this.Scale;
				this.position.Y = this.position.Y - Utlities.BasicLevelTexture.GetLastPlacement.Y * this.Scale;
				this.drawLevel = 2;
				this.geom = false;
			}
			// Gear j uses the `Robots` entry whose value is 228 + j, and each lookup refreshes the
			// last placement, origin and rotation that the next lines copy.
			int num = 228;
			for (int j = 0; j < 9; j++)
			{
				this.gears.Add(new ShipGears());
				this.gears[j].source = Utlities.BasicLevelTexture.GetRobots((Utlities.BasicLevelTexture.Robots)(j + num));
				// Every gear is placed at the robot position plus its own scaled atlas offset, so
				// all nine keep their layout when moved by the same offset.
				this.gears[j].position = this.position + Utlities.BasicLevelTexture.GetLastPlacement * this.Scale;
				this.gears[j].origin = Utlities.BasicLevelTexture.GetLastOrigin;
				this.gears[j].rotation = Utlities.BasicLevelTexture.GetLastRotation;
			}
			switch (type)
			{
			case 0:
				this.gears[0].color = new Color(98, 188, 255);
				this.gears[1].color = new Color(90, 180, 255);
				this.gears[2].color = new Color(255, 255, 255);
				this.gears[4].color = (this.gears[5].color = (this.gears[6].color = (this.gears[7].color = new Color(255, 255, 255))));
				this.colorFon = new Color(14, 58, 102);
				this.gears[8].source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonGeneratorGlowBlue);
				break;
			case 1:
				this.gears[0].color = new Color(220, 80, 113);
				this.gears[1].color = new Color(220, 80, 113);
				this.gears[2].color = new Color(255, 255, 255);
				this.gears[4].color = (this.gears[5].color = (this.gears[6].color = (this.gears[7].color = new Color(255, 255, 255))));
				this.colorFon = new Color(103, 14, 24);
				this.gears[8].source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonGeneratorGlowRed);
				break;
			}
			this.fonPos = new Vector2(5f, 5f) * this.Scale;
			this.fonScale = 1.3f * this.Scale;
			this.fon = new Rectangle(479, 49, 58, 56);
			// The bounding box takes the body sprite's size times Scale; its position comes from
			// `posRect` and is refreshed every `Update`.
			this.boundRect = this.gears[3].source;
			this.posRect.X = this.gears[3].position.X;
			this.posRect.Y = this.gears[3].position.Y;
			this.boundRect.Width = (int)(this.boundRect.Width * this.Scale);
			this.boundRect.Height = (int)(this.boundRect.Height * this.Scale);
			this.isTurnZombie = true;
			this.isGeometryCollisioned = false;
			this.Health = 100f;
			this.enemyScore = Game1.EnemyScore.s50;
			this.spellPower = 0.05f;
			this.shootFader = new Fader();
			// `Update` treats an Alpha of exactly 1 as the active phase; `waitPause` delays the
			// first activation.
			this.shootFader.Start(0.1f, true, WorkMiliseconds, WaitBeforeNextMiliseconds);
			this.shootFader.waitPause = WaitBeforeStartMiliseconds;
			// Half the body size, i.e. the body's centre relative to its position, used to place
			// the aura effects.
			this.effPos.X = this.gears[3].source.Width / 2 * this.Scale;
			this.effPos.Y = this.gears[3].source.Height / 2 * this.Scale;
			// Full size of the suction area, adjusted for the 1600 reference width; it replaces
			// the 600×600 value set earlier.
			this.tempRect = Utlities.Helper.FixRect1600(new Rectangle(0, 0, 475, 475));
		}
		private SpriteEffects spriteEffect;
		private Rectangle tempRect;
		public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
		{
			base.Update(dts, playerPosition, playerSpeed);
			bool turnIntoZombie = this.TurnIntoZombie;
			if (turnIntoZombie)
			{
				// The debris swap waits until more than 0.3 s have passed after `ZombieMod`,
				// letting the explosion cover the change.
				this.zombietimer += dts;
				bool flag = this.zombietimer > 0.3f;
				if (flag)
				{
					// `GetRobots` refreshes the last placement, so the debris sprite gets its own
					// offset and the robot position moves with it.
					this.gears[3].source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonGeneratorDebris);
					this.gears[3].position = this.position + Utlities.BasicLevelTexture.GetLastPlacement * this.Scale;
					this.position = this.gears[3].position;
					this.TurnIntoZombie = false;
					this.DrawZombie = true;
					this.efOffset.Add(new Vector2(15f, 25f) * this.Scale);
					this.CreateEf(false);
					// Dropping both lights ends the suction block below for good.
					this.light1 = null;
					this.light2 = null;
				}
			}
			bool flag2 = !this.DrawZombie;
			if (flag2)
			{
				// The area is centred on the body centre and grows with `faders[14]`. For example,
				// with alpha 0.5, a tempRect width of 475 and a scaled body width of 100, X = body
				// X + 50 − 118.75 and Width = 237.
				this.hitRect.X = (int)(this.gears[3].position.X - this.tempRect.Width / 2 * this.faders[14].Alpha + this.gears[3].source.Width * Game1.Scaler1600 / 2f);
				this.hitRect.Y = (int)(this.gears[3].position.Y - this.tempRect.Height / 2 * this.faders[14].Alpha + this.gears[3].source.Height * Game1.Scaler1600 / 2f);
				this.hitRect.Width = (int)(this.tempRect.Width * this.faders[14].Alpha);
				this.hitRect.Height = (int)(this.tempRect.Height * this.faders[14].Alpha);
				// Creates the two aura effects once, below (depth 0) and above (depth 4) the
				// sprites, tinted with gear 1's colour.
				bool flag3 = this.startState;
				if (flag3)
				{
					Game1.effectManager.CreateEffect(EffectManager.Effects.SuckAura, this.gears[3].position + this.effPos, 300f, this.gears[1].color);
					this.light1 = Game1.effectManager.GetLastCreated();
					this.light1.SetLayerDepth(0);
					Game1.effectManager.CreateEffect(EffectManager.Effects.SuckAuraTop, this.gears[3].position + this.effPos, 300f, this.gears[1].color);
					this.light2 = Game1.effectManager.GetLastCreated();
					this.light2.SetLayerDepth(4);
					this.startState = false;
				}
			}
			// `light2` is created and cleared together with `light1`, so checking one covers both.
			bool flag4 = this.light1 != null;
			if (flag4)
			{
				this.light1.SetParticlesPosition(this.effPos + this.gears[3].position);
				this.light2.SetParticlesPosition(this.effPos + this.gears[3].position);
				this.light1.SetPower(this.faders[14].Alpha);
				this.light2.SetPower(this.faders[14].Alpha);
				// Drains only when the player overlaps the area and it is more than half grown;
				// the light's parameters follow whether the player's suck call reported success.
				bool flag5 = Level.playerCopy.BoundRect.Intersects(this.hitRect) && this.faders[14].Alpha > 0.5;
				if (flag5)
				{
					bool flag6 = this.isEnergy;
					if (flag6)
					{
						this.isSuck = Level.playerCopy.EnergySuck();
					}
					else
					{
						this.isSuck = Level.playerCopy.AmmoSuck();
					}
					bool flag7 = !this.isSuck;
					if (flag7)
					{
						this.light1.SetParametrs(false);
					}
					else
					{
						this.light1.SetParametrs(true);
					}
				}
				else
				{
					this.light1.SetParametrs(false);
				}
				this.light1.Hit(playerPosition);
			}
			for (int i = 0; i < this.faders.Count; i++)
			{
				// Faders count in milliseconds, so the frame time in seconds is multiplied by
				// 1000.
				this.faders[i].Update(dts * 1000f);
			}
			this.shootFader.Update(dts * 1000f);
			bool flag8 = this.shootFader.Alpha == 1.0;
			if (flag8)
			{
				this.Start();
			}
			else
			{
				this.Stop();
			}
			// `faders[12]` ramps the spin speed up on Start and down on Stop.
			this.gears[0].rotation += this.rotationSpeed1 * this.faders[12].Alpha;
			this.offset = this.speed * dts;
			bool flag9 = this.geom;
			if (flag9)
			{
				// Non-fixed generators also follow the level's horizontal scroll.
				this.offset.X = this.offset.X + Level.additionalOffset;
				this.position.X = this.position.X + Level.additionalOffset;
			}
			// All gears and the bounding box move by the same offset, so the sprite layout and
			// collision stay aligned.
			for (int j = 0; j < this.gears.Count; j++)
			{
				this.gears[j].position += this.offset;
			}
			this.posRect += this.offset;
			this.boundRect.X = (int)this.posRect.X;
			this.boundRect.Y = (int)this.posRect.Y;
		}
		/// <summary>
		/// Runs once per active phase, and only when the robot is on screen; `working` blocks a
		/// restart until `Stop`. Staggered `waitPause` values set the sequence: lights 6 to 9 begin
		/// at 0, 400, 800 and 1200 ms, and suction (`faders[14]`) begins 1500 ms in.
		/// </summary>
		private void Start()
		{
			bool flag = !this.working && this.IsOnScreen;
			if (flag)
			{
				this.working = true;
				this.rotationSpeed1 = 0.1f * Utlities.Helper.Rand(0.8f, 1f);
				this.faders[0].Start(0.0005f, true, 0f);
				this.faders[0].startFrom0 = true;
				this.faders[1].Start(0.001f, true, 0f);
				this.faders[1].startFrom0 = true;
				this.faders[1].waitPause = 400f;
				this.faders[2].Start(0.001f, true, 0f);
				this.faders[2].startFrom0 = true;
				this.faders[2].waitPause = 800f;
				this.faders[3].Start(0.001f, true, 0f, 0f);
				this.faders[3].waitPause = 0f;
				this.faders[4].Start(0.001f, true, 0f, 0f);
				this.faders[4].waitPause = 500f;
				this.faders[5].Start(0.001f, true, 100f, 0f);
				this.faders[5].waitPause = 1000f;
				for (int i = 0; i < 4; i++)
				{
					this.faders[i + 6].Start(0.002f, true, 150f, 250f);
					this.faders[i + 6].waitPause = 400 * i;
				}
				this.faders[10].Start(0.0005f, true, 0f, 0f);
				this.faders[11].Start(0.001f, true, 0f, 0f, 0.25f, 1f);
				this.faders[12].Start(0.0001f);
				this.faders[13].Start(0.00025f);
				this.faders[14].Start(0.00035f);
				this.faders[14].waitPause = 1500f;
			}
		}
		/// <summary>
		/// Each fader fades out over a random 750 to 1500 ms, so parts switch off unevenly.
		/// </summary>
		private void Stop()
		{
			bool flag = this.working;
			if (flag)
			{
				this.working = false;
				for (int i = 0; i < this.faders.Count; i++)
				{
					this.faders[i].FadeOut(1500f * Utlities.Helper.Rand(0.5f, 1f));
				}
			}
		}
		public override void Draw(SpriteBatch spriteBatch)
		{
			bool flag = !this.DrawZombie;
			if (flag)
			{
				// The background is drawn in black first, then tinted with `colorFon` at
				// brightness `faders[13]`, so it fades to black rather than to transparent.
				spriteBatch.Draw(this.texture, this.fonPos + this.gears[3].position, new Rectangle?(this.fon), Color.Black, 0f, Vector2.Zero, this.fonScale, this.spriteEffect, 0f);
				spriteBatch.Draw(this.texture, this.fonPos + this.gears[3].position, new Rectangle?(this.fon), this.colorFon * this.faders[13].Alpha, 0f, Vector2.Zero, this.fonScale, this.spriteEffect, 0f);
				for (int i = 0; i < this.gears.Count; i++)
				{
					bool isDrawable = this.gears[i].isDrawable;
					if (isDrawable)
					{
						switch (i)
						{
						case 0:
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[i].color * this.faders[13].Alpha, this.gears[i].rotation, this.gears[i].origin, this.Scale, this.spriteEffect, 0f);
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[i].color * this.faders[13].Alpha, -this.gears[i].rotation, this.gears[i].origin, this.Scale, this.spriteEffect, 0f);
							break;
						case 1:
							// Each ring grows with its fader, and its opacity factor (1 − a) × 10
							// stays at 1 or above until a passes 0.9; at a = 0.95 it is 0.5, so
							// rings fade only near full size.
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[i].color * ((1f - this.faders[0].Alpha) * 10f * this.faders[13].Alpha), this.gears[i].rotation, this.gears[i].origin, this.Scale * this.faders[0].Alpha, this.spriteEffect, 0f);
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[i].color * ((1f - this.faders[1].Alpha) * 10f * this.faders[13].Alpha), this.gears[i].rotation, this.gears[i].origin, this.Scale * this.faders[1].Alpha, this.spriteEffect, 0f);
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[i].color * ((1f - this.faders[2].Alpha) * 10f * this.faders[13].Alpha), this.gears[i].rotation, this.gears[i].origin, this.Scale * this.faders[2].Alpha, this.spriteEffect, 0f);
							break;
						case 2:
							// Two copies scale with faders 4 and 3 and fade out as fader 5 rises,
							// while a third copy in gear 0's colour fades in.
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[i].color * ((1f - this.faders[5].Alpha) * this.faders[13].Alpha), this.gears[i].rotation, this.gears[i].origin, this.Scale * this.faders[4].Alpha, this.spriteEffect, 0f);
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[i].color * ((1f - this.faders[5].Alpha) * this.faders[13].Alpha), this.gears[i].rotation, this.gears[i].origin, this.Scale * this.faders[3].Alpha, this.spriteEffect, 0f);
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[0].color * (this.faders[5].Alpha * this.faders[13].Alpha), this.gears[i].rotation, this.gears[i].origin, this.Scale, this.spriteEffect, 0f);
							break;
						case 4:
						case 5:
						case 6:
						case 7:
							// Lights 4 to 7 map to faders 6 to 9 (i + 2), matching their staggered
							// start times.
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[i].color * (this.faders[i + 2].Alpha * this.faders[13].Alpha), this.gears[i].rotation, this.gears[i].origin, this.Scale, this.spriteEffect, 0f);
							break;
						case 8:
							// The glow follows `faders[11]` alone, independent of overall
							// brightness.
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[i].color * this.faders[11].Alpha, this.gears[i].rotation, this.gears[i].origin, this.Scale, this.spriteEffect, 0f);
							break;
						default:
							spriteBatch.Draw(this.texture, this.gears[i].position, new Rectangle?(this.gears[i].source), this.gears[i].color, this.gears[i].rotation, this.gears[i].origin, this.Scale, this.spriteEffect, 0f);
							break;
						}
					}
				}
			}
			else
			{
				spriteBatch.Draw(this.texture, this.gears[3].position, new Rectangle?(this.gears[3].source), this.gears[3].color, this.gears[3].rotation, this.gears[3].origin, this.Scale, this.spriteEffect, 0f);
			}
			// Gears 1 to 3 fill flash slots 0 to 2 for `DrawFlash`.
			for (int i = 1; i < 4; i++)
			{
				Enemy.listOfDrawFlash[i - 1].Init(this.texture, this.gears[i].position, this.gears[i].source, this.gears[i].rotation, this.Scale, this.gears[i].origin, this.spriteEffect);
			}
			this.DrawFlash(3, 0.7f);
		}
		/// <summary>
		/// Gives the aura effects 500 ms to fade before the base death handling runs.
		/// </summary>
		public override void DieLeft()
		{
			this.IsAlive = false;
			bool flag = this.light1 != null;
			if (flag)
			{
				this.light1.Die(500f);
				this.light2.Die(500f);
			}
			base.DieLeft();
		}
		/// <summary>
		/// Turns the robot into wreckage: it stops colliding, stops the cycle and faders, plays
		/// sound and shake, and spawns explosions at the body centre. Fixed generators leave a
		/// stationary explosion, while others give it their speed minus the level's scroll speed
		/// scaled by 1000. Score is awarded here at the robot's centre.
		/// </summary>
		public override void ZombieMod()
		{
			this.isCollisioned = false;
			this.TurnIntoZombie = true;
			AudioManager.Play("sfx_explosion_generic_geometry_1");
			Game1.PostEffect.shake.CreateShake(0.1f, 3f, 0.1f, 1.5f, 5f);
			this.shootFader.StopOut();
			this.Stop();
			this.slider.X = this.gears[3].source.Width / 2 * this.Scale;
			this.slider.Y = this.gears[3].source.Height / 2 * this.Scale;
			RandomDamage.RandomExplosion2RobotsNoShakeFireParts(this.gears[3].position + this.slider, this.actualSpeed, 1.1f, (int)Utlities.Helper.Rand(1f, 5f), false, 0f, false);
			Vector2 setSpeed;
			if (this.geom)
			{
				setSpeed = Vector2.Zero;
			}
			else
			{
				setSpeed = this.speed - Level.additionalSpeedVect * 1000f;
			}
			bool flag = this.light1 != null;
			if (flag)
			{
				this.light1.Die(500f);
				this.light2.Die(500f);
			}
			RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.BlueSaturn, this.gears[3].position + this.slider, setSpeed, 1f, EffectManager.EffectProfile.Robots, 0, true);
			Game1.scoreManager.CreatePoint(this.enemyScore, this.Center);
		}
	}
}
