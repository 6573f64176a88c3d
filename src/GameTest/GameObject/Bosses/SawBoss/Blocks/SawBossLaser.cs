/*
 * Runs a boss's laser emitter: seven gear sprites whose sideways offsets and tints follow a set of
 * faders, and a fixed pool of 200 lasers fired from an offset of the boss position. Each frame the
 * caller runs Update, which advances the faders and lasers, then draws with Draw0; Open and Close
 * switch the gear group between two fader states, and Update calls Close itself once no laser
 * alpha remains. ChooseShootPatern builds a whole attack at once by calling Shoot with staggered
 * pauses and adding matching SawBossLaserShow entries to SawBossEkran.laserShows ahead of the
 * shots. It then advances patterNumber and returns a wait based on the attack's length.
 * ChooseTowerPatern reads the patterNumber and subpatternNumber left behind to queue tower
 * attacks, and the static LaserIntencity, glowIntenc and laserShootPos fields publish each frame's
 * results to other classes.
 */
namespace GameTest.GameObject.Bosses.SawBoss.Blocks
{
	/// <summary>
	/// Holds gear, fader and laser state for one emitter; all collections are built in the
	/// constructor and only their contents change afterwards.
	/// </summary>
	internal class SawBossLaser
	{
		/// <summary>
		/// Eight faders: indices 0, 1, 2 and 6 drive the gear offsets through Open and Close, while
		/// 3 and 4 are started in the constructor and tint gears 1 and 5; index 4 also feeds
		/// glowIntenc.
		/// </summary>
		public System.Collections.Generic.List<GameTest.GameObject.Interface.Fader> faders;
		/// <summary>
		/// Seven sprite parts cut from Level.bossTexture, each with its own source rectangle,
		/// scaled placement, origin and a per-frame Addposition that Update recomputes.
		/// </summary>
		private System.Collections.Generic.List<GameTest.GameObject.Enemy.ComplexEnemies.ShipGearsHard> gears;
		/// <summary>
		/// Copied from Game1.Scaler1600 in the constructor and applied to every gear placement read
		/// from BasicLevelTexture.
		/// </summary>
		private float Scale;
		/// <summary>
		/// Boss position from the most recent Update, or from the constructor before the first
		/// Update; Draw0 adds it to each gear's placement.
		/// </summary>
		private Microsoft.Xna.Framework.Vector2 position;
		/// <summary>
		/// Pool of 200 lasers built once; Shoot reuses slots 0 to 99 rather than allocating, and
		/// Update advances all 200 every frame.
		/// </summary>
		private System.Collections.Generic.List<GameTest.GameObject.Weapons.EnemyWeapons.FirstLaserRotated> lasers;
		/// <summary>
		/// Muzzle offset from the boss position, scaled by Scaler1600 like the gears; lasers are
		/// created and refreshed at position + laserPos.
		/// </summary>
		private Microsoft.Xna.Framework.Vector2 laserPos = new Microsoft.Xna.Framework.Vector2(-45f, 420f) * Game1.Scaler1600;
		/// <summary>
		/// Static, so every instance writes the same field; it holds the muzzle point from the last
		/// Update for code outside this class.
		/// </summary>
		public static Microsoft.Xna.Framework.Vector2 laserShootPos;
		/// <summary>
		/// Accumulates the elapsed time passed to Update and is reset to 0 each time it goes past
		/// 5000.
		/// </summary>
		private float timerCo;
		/// <summary>
		/// Static 0 to 1 measure of how much laser is lit, rebuilt each Update from the pool's
		/// fader alphas; it scales the tint of gears 1 and 5 and triggers Close when it reaches 0.
		/// </summary>
		public static float LaserIntencity;
		/// <summary>
		/// Static copy of faders[4].Alpha, written near the end of each Update.
		/// </summary>
		public static float glowIntenc;
		/// <summary>
		/// True in the state Close leaves and false after Open; each of those methods acts only
		/// from the opposite state, so repeated calls do nothing. It starts true, so Close has no
		/// effect until Open has run once.
		/// </summary>
		private bool closed = true;
		/// <summary>
		/// Full horizontal displacement for gears 0 and 2; d2 serves gear 3 and d3 gear 4. Update
		/// scales each by 1 minus the matching fader's alpha, so the offset is whole at alpha 0 and
		/// gone at alpha 1.
		/// </summary>
		private Microsoft.Xna.Framework.Vector2 d1;
		private Microsoft.Xna.Framework.Vector2 d2;
		private Microsoft.Xna.Framework.Vector2 d3;
		/// <summary>
		/// Selects the attack ChooseShootPatern builds next; the constructor overwrites this 0 with
		/// -1.
		/// </summary>
		public int patterNumber = 0;
		/// <summary>
		/// Variant drawn at random inside the current pattern; after pattern 2 it is 0 or 1, which
		/// ChooseTowerPatern uses to pick a tower order. The default branch leaves it unchanged.
		/// </summary>
		public int subpatternNumber = -1;
		/// <summary>
		/// Added into the value ChooseShootPatern returns.
		/// </summary>
		private float pauseReturn;
		/// <summary>
		/// Running delay inside the attack being built. The helper methods read this field instead
		/// of taking it as a parameter, so every increase between calls pushes all later shots and
		/// show entries back by that amount.
		/// </summary>
		private float tmpPause;
		/// <summary>
		/// Angle of the shot being queued, kept in a field so the Shoot call and its matching
		/// SawBossLaserShow get the same value; EkranLaserCenter overwrites it.
		/// </summary>
		private float tmpAngle;
		/// <summary>
		/// Total wait after an attack: the final tmpPause plus 3000, set at the end of each branch
		/// of ChooseShootPatern.
		/// </summary>
		private float afterPause;
		/// <summary>
		/// Used by Shoot when miror is false; LaserPat always passes false, so every fan it fires
		/// gets this colour.
		/// </summary>
		public static Microsoft.Xna.Framework.Color laserColorNoMiror = new Microsoft.Xna.Framework.Color(1, 124, 255);
		/// <summary>
		/// Given to every Enemy-owned laser at construction and reapplied by Shoot when miror is
		/// true.
		/// </summary>
		public static Microsoft.Xna.Framework.Color laserColor = new Microsoft.Xna.Framework.Color(0, 126, 255);
		/// <summary>
		/// Builds the gear parts, the faders and the full laser pool up front, so no objects are
		/// created while the fight runs; position is the boss position the lasers start from.
		/// </summary>
		public SawBossLaser(Microsoft.Xna.Framework.Vector2 position)
		{
			this.position = position;
			// Base value for the gear loop: gear i looks up Humans value num + i, so the seven
			// gears use 414 through 420.
			int num = 414;
			this.Scale = Game1.Scaler1600;
			this.gears = new System.Collections.Generic.List<GameTest.GameObject.Enemy.ComplexEnemies.ShipGearsHard>();
			for (int i = 0; i < 7; i++)
			{
				this.gears.Add(new GameTest.GameObject.Enemy.ComplexEnemies.ShipGearsHard());
				// GetLastPlacement and GetLastOrigin are read after this lookup within the same
				// iteration, so each gear takes them together with its own source rectangle.
				this.gears[i].source = GameTest.Utlities.BasicLevelTexture.GetHumans((GameTest.Utlities.BasicLevelTexture.Humans)(num + i));
				GameTest.Utlities.BasicLevelTexture.newSystem = true;
				GameTest.GameObject.Enemy.ComplexEnemies.ShipGearsHard gear = this.gears[i];
				// Scaled by Scale: a stored placement of (100, 50) becomes (150, 75) at Scaler1600
				// = 1.5. Draw0 adds the boss position, so this is an offset from the boss rather
				// than a screen point.
				Microsoft.Xna.Framework.Vector2 placement = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Scale;
				this.gears[i].position = placement;
				// DefaultPosition keeps the same starting offset as position.
				gear.DefaultPosition = placement;
				this.gears[i].origin = GameTest.Utlities.BasicLevelTexture.GetLastOrigin;
				// Both scale axes follow Scaler1600 so the gears grow and shrink with the rest of
				// the scene.
				this.gears[i].ScaleVect.X = Game1.Scaler1600;
				this.gears[i].ScaleVect.Y = Game1.Scaler1600;
				// Plain white tint; Update replaces it every frame for gears 1 and 5.
				this.gears[i].color = Microsoft.Xna.Framework.Color.White;
			}
			// All three start at zero and only X is set below, so the gear offsets move the parts
			// horizontally only.
			this.d1 = (this.d2 = (this.d3 = Microsoft.Xna.Framework.Vector2.Zero));
			this.d1.X = 50f * Game1.Scaler1600;
			this.d2.X = 30f * Game1.Scaler1600;
			this.d3.X = 10f * Game1.Scaler1600;
			this.faders = new System.Collections.Generic.List<GameTest.GameObject.Interface.Fader>();
			// Each fader is advanced every frame by Update's loop, whether or not it has been
			// started.
			for (int i = 0; i < 8; i++)
			{
				this.faders.Add(new GameTest.GameObject.Interface.Fader());
			}
			// These four are the faders that Open and Close drive.
			this.faders[0].slowSoft = true;
			this.faders[1].slowSoft = true;
			this.faders[2].slowSoft = true;
			this.faders[6].slowSoft = true;
			// Faders 3 and 4 start here rather than in Open, so their tint cycle runs from
			// construction. Update multiplies their alpha by LaserIntencity, so gears 1 and 5 stay
			// at zero colour while no laser is lit.
			this.faders[3].Start(0.03f, true, 0f, 0f, 0.75f, 1f);
			this.faders[4].Start(0.0035f, true, 0f, 0f, 0.65f, 1f);
			// Capacity 200 matches the two loops below, so the list never has to grow.
			this.lasers = new System.Collections.Generic.List<GameTest.GameObject.Weapons.EnemyWeapons.FirstLaserRotated>(200);
			for (int i = 0; i < 100; i++)
			{
				// First hundred: Enemy-owned lasers in laserColor. These are the only slots Shoot
				// searches.
				this.lasers.Add(new GameTest.GameObject.Weapons.EnemyWeapons.FirstLaserRotated(GameTest.Core.Level.StaticBulletManager, position + this.laserPos, 1, Game1.Ownership.Enemy, 0f, SawBossLaser.laserColor, false, 1f));
				this.lasers[i].laser.SetLayerDepth(0);
			}
			for (int i = 100; i < 200; i++)
			{
				// Second hundred: Player-owned lasers in Color.Red at 20%. Shoot does not search
				// these slots, but Update still advances them and adds their alpha to
				// LaserIntencity.
				this.lasers.Add(new GameTest.GameObject.Weapons.EnemyWeapons.FirstLaserRotated(GameTest.Core.Level.StaticBulletManager, position + this.laserPos, 1, Game1.Ownership.Player, 0f, Microsoft.Xna.Framework.Color.Red * 0.2f, false, 1f));
				this.lasers[i].laser.SetLayerDepth(0);
			}
			// Starting above 5000 means the first Update resets the counter straight away.
			this.timerCo = 7500f;
			// The first ChooseShootPatern call therefore takes its default branch.
			this.patterNumber = -1;
		}
		/// <summary>
		/// Per-frame step. It advances faders and lasers, derives LaserIntencity from the lasers,
		/// then sets gear offsets and tints from the fresh fader values. The position parameter is
		/// this frame's boss position, and the lasers are moved with it before the field is
		/// updated.
		/// </summary>
		public void Update(float miliseconds, Microsoft.Xna.Framework.Vector2 position)
		{
			this.timerCo += miliseconds;
			// Each time the counter passes 5000 it returns to 0 and a count is drawn from
			// Helper.Rand with bounds 4 and 20.
			if (this.timerCo > 5000f)
			{
				this.timerCo = 0f;
				this.timerCo = 0f;
				int num = (int)GameTest.Utlities.Helper.Rand(4f, 20f);
				for (int i = 0; i < num; i++)
				{
				}
			}
			// The faders must advance before the gear offsets and tints below read their Alpha, or
			// those would lag one frame behind.
			for (int i = 0; i < this.faders.Count; i++)
			{
				this.faders[i].Update(miliseconds);
			}
			// LaserIntencity is static and built with +=, so it must be cleared first or it would
			// keep growing every frame.
			SawBossLaser.LaserIntencity = 0f;
			for (int i = 0; i < this.lasers.Count; i++)
			{
				// FaderUpdate receives the new muzzle point, position + laserPos, so the lasers
				// follow the boss as it moves.
				this.lasers[i].FaderUpdate(miliseconds, position + this.laserPos, Microsoft.Xna.Framework.Vector2.Zero);
				// Each laser adds 0.35 of its alpha: one laser at full alpha gives 0.35, two give
				// 0.70, and three give 1.05, which the clamp below cuts to 1.
				SawBossLaser.LaserIntencity += this.lasers[i].laserFader.Alpha * 0.35f;
			}
			SawBossLaser.LaserIntencity = Microsoft.Xna.Framework.MathHelper.Clamp(SawBossLaser.LaserIntencity, 0f, 1f);
			// The clamped sum is 0 only when no laser adds a positive alpha. Close then starts
			// returning the gears after a 250 pause, and because Close checks closed, calling it
			// every idle frame has no further effect.
			if (SawBossLaser.LaserIntencity == 0f)
			{
				this.Close(250f);
			}
			// Stored for Draw0; the lasers above already used the parameter directly.
			this.position = position;
			// Gear 0 follows fader 6 and gear 2 follows fader 0, both with the 50-unit d1. With
			// Scaler1600 = 1 and fader 0 at alpha 0.25, gear 2 sits 50 × 0.75 = 37.5 units along X
			// from its placement.
			this.gears[0].Addposition = this.d1 * (1f - this.faders[6].Alpha);
			this.gears[2].Addposition = this.d1 * (1f - this.faders[0].Alpha);
			this.gears[3].Addposition = this.d2 * (1f - this.faders[1].Alpha);
			this.gears[4].Addposition = this.d3 * (1f - this.faders[2].Alpha);
			// Tint is a fader alpha times LaserIntencity: with fader 3 at 0.8 and one fully lit
			// laser, gear 1 gets 0.8 × 0.35 = 0.28 of white.
			this.gears[1].color = Microsoft.Xna.Framework.Color.White * (this.faders[3].Alpha * SawBossLaser.LaserIntencity);
			this.gears[5].color = Microsoft.Xna.Framework.Color.White * (this.faders[4].Alpha * SawBossLaser.LaserIntencity);
			// Unlike gear 5, which uses the same fader, glowIntenc is not scaled by
			// LaserIntencity.
			SawBossLaser.glowIntenc = this.faders[4].Alpha;
			// Written after this.position so that readers get this frame's muzzle point.
			SawBossLaser.laserShootPos = position + this.laserPos;
		}
		/// <summary>
		/// Draws the seven gears in list order through Game1.spriteBatch, so it has to be called
		/// between the caller's SpriteBatch Begin and End.
		/// </summary>
		public void Draw0()
		{
			for (int i = 0; i < this.gears.Count; i++)
			{
				switch (i)
				{
				case 2:
				case 3:
				case 4:
					// Screen point is the gear's scaled placement plus the boss position plus the
					// Addposition set in Update; source, tint, rotation, origin and scale all come
					// from the gear.
					Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, this.gears[i].position + this.position + this.gears[i].Addposition, new Microsoft.Xna.Framework.Rectangle?(this.gears[i].source), this.gears[i].color, this.gears[i].rotation, this.gears[i].origin, this.gears[i].ScaleVect, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
					break;
				default:
					Game1.spriteBatch.Draw(GameTest.Core.Level.bossTexture, this.gears[i].position + this.position + this.gears[i].Addposition, new Microsoft.Xna.Framework.Rectangle?(this.gears[i].source), this.gears[i].color, this.gears[i].rotation, this.gears[i].origin, this.gears[i].ScaleVect, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
					break;
				}
			}
		}
		/// <summary>
		/// Starts faders 0, 1, 2 and 6 after pause, which through Update shrinks the gear offsets,
		/// and schedules the motor sound. It acts only when closed is true, so a second call while
		/// open neither restarts the faders nor replays the sound.
		/// </summary>
		public void Open(float pause)
		{
			if (this.closed)
			{
				// Sound delay is pause + 100, so a pause of 500 schedules the sound at 600.
				GameTest.AudioPlayer.AudioManager.PlayDelaySound(pause + 100f, "sfx_env_motor_movement_1");
				this.faders[0].StopOut();
				this.faders[1].StopOut();
				this.faders[2].StopOut();
				this.faders[6].StopOut();
				this.closed = false;
				// Each fader gets its own first argument, from 0.0032 up to 0.004. waitPause is
				// assigned after Start, so the fader ends up with the caller's pause whatever
				// Start itself sets.
				this.faders[0].Start(0.0032f);
				this.faders[0].waitPause = pause;
				this.faders[1].Start(0.0035f);
				this.faders[1].waitPause = pause;
				this.faders[2].Start(0.0038f);
				this.faders[2].waitPause = pause;
				this.faders[6].Start(0.004f);
				this.faders[6].waitPause = pause;
			}
		}
		/// <summary>
		/// Reverse of Open: fades faders 0, 1, 2 and 6 to 0 after pause, which through Update grows
		/// the gear offsets back toward d1, d2 and d3. It acts only when open; Update calls it with
		/// 250 once LaserIntencity reaches 0.
		/// </summary>
		public void Close(float pause)
		{
			if (!this.closed)
			{
				this.closed = true;
				// All four fade to 0; fader 6 is given 0.003 here against 0.004 in Open.
				this.faders[0].FadeOut(0.0032f, 0f);
				this.faders[0].waitPause = pause;
				this.faders[1].FadeOut(0.0035f, 0f);
				this.faders[1].waitPause = pause;
				this.faders[2].FadeOut(0.0038f, 0f);
				this.faders[2].waitPause = pause;
				this.faders[6].FadeOut(0.003f, 0f);
				this.faders[6].waitPause = pause;
			}
		}
		/// <summary>
		/// Fires one laser from the pool. The first of slots 0 to 99 whose fader alpha is exactly 0
		/// is re-aimed, restarted with Time and pause, and coloured by miror. If every slot is
		/// taken, the call returns without firing, so the shot is dropped.
		/// </summary>
		public void Shoot(float Time, float angle, float pause, bool miror = true)
		{
			for (int i = 0; i < 100; i++)
			{
				// Alpha 0 marks a free slot; a laser still fading counts as busy.
				if (this.lasers[i].laserFader.Alpha == 0f)
				{
					// Rotation is angle + 180, so angle 0 becomes 180 and -45 becomes 135.
					this.lasers[i].SetRotation(angle + 180f);
					this.lasers[i].laserFader.StopOut();
					// Time goes to Start as its third argument; the delay comes from waitPause,
					// set just after.
					this.lasers[i].laserFader.Start(0.01f, false, Time);
					// Lifting Alpha off 0 marks the slot as taken at once. Without it, the next
					// Shoot in the same call chain would still see 0 here and overwrite this
					// laser, since a whole attack is queued in one go.
					this.lasers[i].laserFader.Alpha = 0.001f;
					this.lasers[i].laserFader.waitPause = pause;
					if (miror)
					{
						this.lasers[i].laser.SetColoEffect(SawBossLaser.laserColor);
					}
					else
					{
						this.lasers[i].laser.SetColoEffect(SawBossLaser.laserColorNoMiror);
					}
					// Stops at the first free slot, so each call uses at most one laser.
					return;
				}
			}
		}
		/// <summary>
		/// Fires a fan from min toward max in steps of 2, every shot with the same pause
		/// (additionalPause + tmpPause) and miror false. The count is (int)((max - min) / 2) + 1: 0
		/// to 30 gives 16 shots at 0, 2, … 30, while -30 to -7 gives (int)11.5 + 1 = 12 shots
		/// ending at -8. So max is left out when the span is odd.
		/// </summary>
		private void LaserPat(float min, float max, float shtime, float additionalPause)
		{
			float num = max - min;
			int num2 = (int)(num / 2f);
			// The <= makes the last step inclusive. If max is below min by less than 2, the cast
			// truncates toward zero and one shot still fires; a larger negative span fires none.
			for (int i = 0; i <= num2; i++)
			{
				// min is a by-value parameter, so stepping it here does not change the caller's
				// value.
				this.Shoot(shtime, min, additionalPause + this.tmpPause, false);
				min += 2f;
			}
		}
		/// <summary>
		/// Same stepping and count as LaserPat, but it adds SawBossLaserShow entries instead of
		/// firing. Every call in this class passes delay 500, so an entry made at tmpPause 2000
		/// lands at additionalPause + 1500.
		/// </summary>
		private void EkranPat(float min, float max, float delay, float additionalPause)
		{
			float num = max - min;
			int num2 = (int)(num / 2f);
			for (int i = 0; i <= num2; i++)
			{
				// Every entry gets false as its third argument and 0 for all later arguments,
				// unlike the single-angle entries, which pass true.
				SawBossEkran.laserShows.Add(new SawBossLaserShow(min, additionalPause - delay + this.tmpPause, false, 0f, 0f, 0f, 0f, 0f, 0f));
				min += 2f;
			}
		}
		/// <summary>
		/// Queues a nine-beam fan at 0, ±2, ±4, ±6 and ±8, each as a Shoot with shtime and miror
		/// true plus a laserShows entry 500 earlier, all at the current tmpPause. It leaves
		/// tmpAngle at -8.
		/// </summary>
		private void EkranLaserCenter(float shtime, float additionalPause)
		{
			this.tmpAngle = 0f;
			this.Shoot(shtime, this.tmpAngle, additionalPause + this.tmpPause, true);
			SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
			this.tmpAngle = 2f;
			this.Shoot(shtime, this.tmpAngle, additionalPause + this.tmpPause, true);
			SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
			this.tmpAngle = -2f;
			this.Shoot(shtime, this.tmpAngle, additionalPause + this.tmpPause, true);
			SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
			this.tmpAngle = 4f;
			this.Shoot(shtime, this.tmpAngle, additionalPause + this.tmpPause, true);
			SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
			this.tmpAngle = -4f;
			this.Shoot(shtime, this.tmpAngle, additionalPause + this.tmpPause, true);
			SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
			this.tmpAngle = 6f;
			this.Shoot(shtime, this.tmpAngle, additionalPause + this.tmpPause, true);
			SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
			this.tmpAngle = -6f;
			this.Shoot(shtime, this.tmpAngle, additionalPause + this.tmpPause, true);
			SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
			this.tmpAngle = 8f;
			this.Shoot(shtime, this.tmpAngle, additionalPause + this.tmpPause, true);
			SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
			this.tmpAngle = -8f;
			this.Shoot(shtime, this.tmpAngle, additionalPause + this.tmpPause, true);
			SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
		}
		/// <summary>
		/// Adds eight laserShows entries at ±38 to ±55, each with its own fourth argument, 500
		/// ahead of the current tmpPause. It fires nothing; LaserRear fires the same eight angles.
		/// </summary>
		private void EkranRear(float additionalPause)
		{
			SawBossEkran.laserShows.Add(new SawBossLaserShow(38f, additionalPause - 500f + this.tmpPause, true, -10f, 0f, 0f, 0f, 0f, 0f));
			SawBossEkran.laserShows.Add(new SawBossLaserShow(45f, additionalPause - 500f + this.tmpPause, true, -12f, 0f, 0f, 0f, 0f, 0f));
			SawBossEkran.laserShows.Add(new SawBossLaserShow(48f, additionalPause - 500f + this.tmpPause, true, -25f, 0f, 0f, 0f, 0f, 0f));
			SawBossEkran.laserShows.Add(new SawBossLaserShow(55f, additionalPause - 500f + this.tmpPause, true, -10f, 0f, 0f, 0f, 0f, 0f));
			SawBossEkran.laserShows.Add(new SawBossLaserShow(-38f, additionalPause - 500f + this.tmpPause, true, -2f, 0f, 0f, 0f, 0f, 0f));
			SawBossEkran.laserShows.Add(new SawBossLaserShow(-45f, additionalPause - 500f + this.tmpPause, true, 10f, 0f, 0f, 0f, 0f, 0f));
			SawBossEkran.laserShows.Add(new SawBossLaserShow(-47f, additionalPause - 500f + this.tmpPause, true, -30f, 0f, 0f, 0f, 0f, 0f));
			SawBossEkran.laserShows.Add(new SawBossLaserShow(-55f, additionalPause - 500f + this.tmpPause, true, -3f, 0f, 0f, 0f, 0f, 0f));
		}
		/// <summary>
		/// Fires the same eight angles EkranRear lists, all with miror true at the current
		/// tmpPause. It adds no laserShows entries, and every variant that calls it has called
		/// EkranRear earlier.
		/// </summary>
		private void LaserRear(float shtime, float additionalPause)
		{
			this.Shoot(shtime, 38f, additionalPause + this.tmpPause, true);
			this.Shoot(shtime, 45f, additionalPause + this.tmpPause, true);
			this.Shoot(shtime, 48f, additionalPause + this.tmpPause, true);
			this.Shoot(shtime, 55f, additionalPause + this.tmpPause, true);
			this.Shoot(shtime, -38f, additionalPause + this.tmpPause, true);
			this.Shoot(shtime, -45f, additionalPause + this.tmpPause, true);
			this.Shoot(shtime, -47f, additionalPause + this.tmpPause, true);
			this.Shoot(shtime, -55f, additionalPause + this.tmpPause, true);
		}
		/// <summary>
		/// Queues four SawBossMain.towers.Tower calls, but only when patterNumber is 3, the value
		/// ChooseShootPatern leaves after building pattern 2. subpatternNumber from that pattern
		/// selects one of two index orders; any other value queues nothing.
		/// </summary>
		public void ChooseTowerPatern()
		{
			if (this.patterNumber == 3)
			{
				int num = this.subpatternNumber;
				if (num != 0)
				{
					if (num == 1)
					{
						// Same first and last argument pairs as the other branch, falling from
						// 21000/5000 to 12000/14000, each pair summing to 26000. Only the second
						// argument order differs: 3, 0, 2, 1 here against 0, 3, 1, 2.
						SawBossMain.towers.Tower(21000f, 3, 3, 5000);
						SawBossMain.towers.Tower(17000f, 0, 3, 9000);
						SawBossMain.towers.Tower(14000f, 2, 3, 12000);
						SawBossMain.towers.Tower(12000f, 1, 3, 14000);
					}
				}
				else
				{
					// Variant 0 order is 0, 3, 1, 2, with the first argument falling from 21000 to
					// 12000 while the last rises from 5000 to 14000.
					SawBossMain.towers.Tower(21000f, 0, 3, 5000);
					SawBossMain.towers.Tower(17000f, 3, 3, 9000);
					SawBossMain.towers.Tower(14000f, 1, 3, 12000);
					SawBossMain.towers.Tower(12000f, 2, 3, 14000);
				}
			}
		}
		/// <summary>
		/// Builds one complete attack for patterNumber, queues every shot and show entry at once
		/// with staggered delays, then increments patterNumber and returns a wait. Shots use
		/// additionalPause + tmpPause and single-angle entries use additionalPause - 500 +
		/// tmpPause, so each entry leads its shot by 500. Every Shoot claims a pool slot
		/// immediately, so an attack needing more than the free slots among 0 to 99 loses its later
		/// shots.
		/// </summary>
		public int ChooseShootPatern(float additionalPause)
		{
			// Reset before the branches; each branch sets it again at its end.
			this.afterPause = 0f;
			switch (this.patterNumber)
			{
			case 0:
				// Truncating a draw bounded by 0 and 2.99 gives 0, 1 or 2, one for each variant
				// below.
				this.subpatternNumber = (int)GameTest.Utlities.Helper.Rand(0f, (float)2.99f);
				// Must restart at 0 here, because the helpers read the field and a leftover value
				// would shift every volley of this attack.
				this.tmpPause = 0f;
				switch (this.subpatternNumber)
				{
				case 0:
					this.tmpAngle = 0f;
					// Opening volley: beams at 0, -20 and 20 with shot time 4000, double the 2000
					// used by the later volleys of this variant.
					this.Shoot(4000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -20f;
					this.Shoot(4000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 20f;
					this.Shoot(4000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					// Each 1500 step delays the next volley. Variant 0 steps four times, so it
					// ends at tmpPause 6000.
					this.tmpPause += 1500f;
					this.tmpAngle = 45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					// Wider angles pass a non-zero fourth SawBossLaserShow argument (-12, -10, -15
					// here), while beams near the centre pass 0.
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -12f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 55f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -15f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 1500f;
					this.tmpAngle = 5f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -5f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 15f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -15f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					// Fourth volley at tmpPause 4500: five beams, three on the -45 to -65 side
					// plus -20 and -10.
					this.tmpPause += 1500f;
					this.tmpAngle = -45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -55f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 3f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -13f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -20f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -10f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					// Last volley at 6000 makes 20 shots in total for this variant across five
					// volleys.
					this.tmpPause += 1500f;
					this.tmpAngle = 25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -25f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 35f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -12f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -10f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 0f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					// Variant 0 leaves tmpPause at 6000, so afterPause becomes 9000.
					break;
				// Variant 1 mixes single volleys with helper fans: 5 beams, the EkranLaserCenter
				// fan of 9, two volleys of 5 and 9, two LaserPat fans of 12 each, then a final 9,
				// which is 61 shots in all.
				case 1:
					this.tmpAngle = -20f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -35f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 15f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -25f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 1500f;
					// EkranLaserCenter reads tmpPause, 1500 at this point, and fires with shot
					// time 1000. It overwrites tmpAngle, and each later shot assigns tmpAngle
					// before use.
					this.EkranLaserCenter(1000f, additionalPause);
					this.tmpPause += 1500f;
					this.tmpAngle = -20f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 55f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 35f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -13f, 0f, 0f, 0f, 0f, 0f));
					// Third volley step, tmpPause 4500: nine beams from 0 out to ±35.
					this.tmpPause += 1500f;
					this.tmpAngle = 0f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 10f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -10f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -17f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 17f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -19f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 19f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -35f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 35f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 1500f;
					// EkranPat at tmpPause 6000 places its entries at additionalPause + 5500, and
					// the LaserPat fans at 7000 fire at additionalPause + 7000, so these fans lead
					// by 1500, not 500.
					this.EkranPat(-30f, -7f, 500f, additionalPause);
					this.EkranPat(7f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					// Two 12-shot fans, -30 to -8 and 7 to 29, both in the no-miror colour.
					this.LaserPat(-30f, -7f, 1000f, additionalPause);
					this.LaserPat(7f, 30f, 1000f, additionalPause);
					// Last volley at tmpPause 8000, so variant 1 ends with afterPause 11000.
					this.tmpPause += 1000f;
					this.tmpAngle = 55f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -13f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -25f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 0f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -5f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 5f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 35f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -35f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -5f, 0f, 0f, 0f, 0f, 0f));
					break;
				case 2:
				{
					// Shot time for most volleys of variant 2; the last two shots pass 2000
					// directly.
					int num = 1000;
					this.tmpAngle = 0f;
					// Opening volley is the same nine-beam 0, ±2 … ±8 fan that EkranLaserCenter
					// builds, here with shot time num.
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 2f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -2f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 4f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -4f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 6f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -6f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 8f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -8f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					// Variant 2 steps by 1500 four times, ending at tmpPause 6000 and afterPause
					// 9000, with 53 shots over five volleys.
					this.tmpPause += 1500f;
					this.tmpAngle = 45f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -12f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -45f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 35f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -35f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 25f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -25f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -25f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 15f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -15f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 12f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -12f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 1500f;
					this.tmpAngle = 15f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -15f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					// Half-step angles pass straight through; Shoot adds 180, so 12.5 becomes
					// 192.5.
					this.tmpAngle = 12.5f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -12.5f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 17.5f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -17.5f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 20f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -20f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 1500f;
					this.tmpAngle = 38f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -38f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -2f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 28f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -15f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -28f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -8f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 20f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -20f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 10f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -10f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 0f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					// Final volley at 6000 holds 17 shots, the largest single group in this
					// pattern.
					this.tmpPause += 1500f;
					this.tmpAngle = 0f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 2f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -2f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 4f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -4f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 6f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -6f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 24f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -28f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -24f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 26f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -23f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -26f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 28f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -15f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -28f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -8f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 45f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -12f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -45f;
					this.Shoot(num, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 55f;
					// Final pair uses shot time 2000 instead of num.
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -13f, 0f, 0f, 0f, 0f, 0f));
					break;
				}
				}
				// Last tmpPause plus 3000, for whichever variant ran.
				this.afterPause = this.tmpPause + 3000f;
				break;
			case 1:
				// Truncation gives 0 to 7. Every variant queues five show groups 1000 apart, then
				// five fire groups 2000 apart, in the same order, so keep both lists aligned when
				// editing.
				this.subpatternNumber = (int)GameTest.Utlities.Helper.Rand(0f, (float)7.99f);
				this.tmpPause = 0f;
				switch (this.subpatternNumber)
				{
				// Variant 0: entries at tmpPause 0 to 4000, shots at 5000 to 13000; 16 + 16 + 24 +
				// 16 + 8 = 80 shots.
				case 0:
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, -7f, 500f, additionalPause);
					this.EkranPat(7f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-15f, 15f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranRear(additionalPause);
					this.tmpPause += 1000f;
					// The first fan's entries land at additionalPause - 500 and its shots at +
					// 5000, a 5500 lead. Shots step 2000 against the entries' 1000, so the lead
					// grows by 1000 per group: 5500, 6500, 7500 and so on.
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, -7f, 1000f, additionalPause);
					this.LaserPat(7f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-15f, 15f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserRear(1000f, additionalPause);
					break;
				// Variant 1 fires 16 + 16 + 16 + 16 + 24 = 88 shots, the most of any variant, all
				// claimed from the pool at once.
				case 1:
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-15f, 15f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, -7f, 500f, additionalPause);
					this.EkranPat(7f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-15f, 15f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, -7f, 1000f, additionalPause);
					this.LaserPat(7f, 30f, 1000f, additionalPause);
					break;
				// Variant 2 uses the same five-group timing, with the -30 to 0 fan both first and
				// last; 88 shots.
				case 2:
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, -7f, 500f, additionalPause);
					this.EkranPat(7f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-15f, 15f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, -7f, 1000f, additionalPause);
					this.LaserPat(7f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-15f, 15f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					break;
				// Variant 3 places EkranRear third, so LaserRear fires third at tmpPause 9000; 80
				// shots.
				case 3:
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranRear(additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, -7f, 500f, additionalPause);
					this.EkranPat(7f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserRear(1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, -7f, 1000f, additionalPause);
					this.LaserPat(7f, 30f, 1000f, additionalPause);
					break;
				// Variant 4 opens and repeats the -15 to 15 fan and ends with the rear group; 80
				// shots.
				case 4:
					this.EkranPat(-15f, 15f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, -7f, 500f, additionalPause);
					this.EkranPat(7f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-15f, 15f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranRear(additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(-15f, 15f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, -7f, 1000f, additionalPause);
					this.LaserPat(7f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-15f, 15f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserRear(1000f, additionalPause);
					break;
				// Variant 5 has no rear group and repeats the 0 to 30 fan; 88 shots.
				case 5:
					this.EkranPat(-15f, 15f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, -7f, 500f, additionalPause);
					this.EkranPat(7f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(-15f, 15f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, -7f, 1000f, additionalPause);
					this.LaserPat(7f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					break;
				// Variant 6 opens with the paired side fans, tmpPause still 0; 80 shots.
				case 6:
					this.EkranPat(-30f, -7f, 500f, additionalPause);
					this.EkranPat(7f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-15f, 15f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranRear(additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(-30f, -7f, 1000f, additionalPause);
					this.LaserPat(7f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-15f, 15f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserRear(1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					break;
				// Variant 7 has the same groups as variant 6 in a different order; 80 shots.
				case 7:
					this.EkranPat(-30f, -7f, 500f, additionalPause);
					this.EkranPat(7f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranRear(additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(-30f, -7f, 1000f, additionalPause);
					this.LaserPat(7f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserRear(1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					break;
				}
				// Every pattern 1 variant ends at tmpPause 13000, so afterPause is 16000
				// regardless of the draw.
				this.afterPause = this.tmpPause + 3000f;
				break;
			case 2:
				// Truncating a draw bounded by 0 and 1.99 gives variant 0 or 1; either value later
				// drives ChooseTowerPatern.
				this.subpatternNumber = (int)GameTest.Utlities.Helper.Rand(0f, (float)1.99f);
				this.tmpPause = 0f;
				switch (this.subpatternNumber)
				{
				// Variant 0: pairs at ±45, ±25 and ±65 plus a 0/±10 triple, 2000 apart, all with
				// shot time 2000.
				case 0:
					this.tmpAngle = 45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -12f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 2000f;
					this.tmpAngle = 25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -25f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 2000f;
					this.tmpAngle = 65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -15f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -13f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 2000f;
					this.tmpAngle = 0f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -10f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 10f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 2000f;
					this.tmpAngle = 25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -25f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 2000f;
					// EkranPat at tmpPause 8000 puts entries at additionalPause + 7500; the
					// LaserPat 1000 later fires at + 9000, a 1500 lead.
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					// Same 1500 lead for the 0 to 30 fan: entries at + 10500, shots at + 12000.
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.tmpAngle = 45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -12f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -15f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -13f, 0f, 0f, 0f, 0f, 0f));
					// This step is 2500 instead of 2000, leaving tmpPause at 16500.
					this.tmpPause += 2500f;
					this.tmpAngle = 0f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 7.5f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -7.5f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 15f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -15f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -25f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 5f, 0f, 0f, 0f, 0f, 0f));
					// Variant 0 ends at 16500 with 54 shots.
					break;
				// Variant 1: pairs at ±65, ±25 and ±45, a 0/±15 triple and ±65 again, 2000 apart,
				// then fans and a closing five-beam volley; 72 shots.
				case 1:
					this.tmpAngle = 65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -15f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -13f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 2000f;
					this.tmpAngle = 25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -25f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -25f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 5f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 2000f;
					this.tmpAngle = 45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -12f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 2000f;
					this.tmpAngle = 0f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -15f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 15f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 2000f;
					this.tmpAngle = 65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -15f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -13f, 0f, 0f, 0f, 0f, 0f));
					this.tmpPause += 2000f;
					this.EkranPat(0f, 30f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(0f, 30f, 1000f, additionalPause);
					this.tmpPause += 2000f;
					this.EkranPat(-30f, 0f, 500f, additionalPause);
					this.tmpPause += 1000f;
					this.LaserPat(-30f, 0f, 1000f, additionalPause);
					// Only 1500 here and 500 below: the paired entries land at additionalPause +
					// 15000 and their shots at + 16000, a 1000 lead instead of the 1500 used just
					// above.
					this.tmpPause += 1500f;
					this.EkranPat(-30f, -7f, 500f, additionalPause);
					this.EkranPat(7f, 30f, 500f, additionalPause);
					this.tmpPause += 500f;
					this.LaserPat(-30f, -7f, 1000f, additionalPause);
					this.LaserPat(7f, 30f, 1000f, additionalPause);
					// Last volley at tmpPause 18000, five beams with shot time 2000.
					this.tmpPause += 2000f;
					this.tmpAngle = 0f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -12f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -45f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 10f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = 65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -15f, 0f, 0f, 0f, 0f, 0f));
					this.tmpAngle = -65f;
					this.Shoot(2000f, this.tmpAngle, additionalPause + this.tmpPause, true);
					SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, -13f, 0f, 0f, 0f, 0f, 0f));
					break;
				}
				// afterPause is 19500 for variant 0 and 21000 for variant 1.
				this.afterPause = this.tmpPause + 3000f;
				break;
			// Runs when patterNumber is -1, the first call, or 3 and above. Four pairs at ±45,
			// ±25, ±15 and ±55, 1000 apart, with shot time 3000; only the first +45 shot and its
			// entry use the no-miror variant. All entries here pass 0 as the fourth argument.
			default:
				this.tmpPause = 0f;
				this.tmpAngle = 45f;
				this.Shoot(3000f, this.tmpAngle, additionalPause + this.tmpPause, false);
				SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, false, 0f, 0f, 0f, 0f, 0f, 0f));
				this.tmpAngle = -45f;
				this.Shoot(3000f, this.tmpAngle, additionalPause + this.tmpPause, true);
				SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
				this.tmpPause += 1000f;
				this.tmpAngle = 25f;
				this.Shoot(3000f, this.tmpAngle, additionalPause + this.tmpPause, true);
				SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
				this.tmpAngle = -25f;
				this.Shoot(3000f, this.tmpAngle, additionalPause + this.tmpPause, true);
				SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
				this.tmpPause += 1000f;
				this.tmpAngle = 15f;
				this.Shoot(3000f, this.tmpAngle, additionalPause + this.tmpPause, true);
				SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
				this.tmpAngle = -15f;
				this.Shoot(3000f, this.tmpAngle, additionalPause + this.tmpPause, true);
				SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
				this.tmpPause += 1000f;
				this.tmpAngle = 55f;
				this.Shoot(3000f, this.tmpAngle, additionalPause + this.tmpPause, true);
				SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
				this.tmpAngle = -55f;
				this.Shoot(3000f, this.tmpAngle, additionalPause + this.tmpPause, true);
				SawBossEkran.laserShows.Add(new SawBossLaserShow(this.tmpAngle, additionalPause - 500f + this.tmpPause, true, 0f, 0f, 0f, 0f, 0f, 0f));
				// tmpPause ends at 3000, so afterPause is 6000.
				this.afterPause = this.tmpPause + 3000f;
				break;
			}
			// Incremented after every call, so patterns run -1 (default), 0, 1, 2, then default on
			// every later call unless patterNumber is changed from outside.
			this.patterNumber++;
			// Subtracts 1000 from the wait and truncates to int: pattern 2 variant 1 with
			// afterPause 21000 returns pauseReturn + 20000, and the default branch returns
			// pauseReturn + 5000.
			return (int)(this.pauseReturn + this.afterPause - 1000f);
		}
	}
}
