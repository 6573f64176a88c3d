/*
 * Drives the per-frame life of pooled particle effects kept in four lists: additive effects,
 * additive bullets, alpha-blended effects and distortion effects. The create methods reuse an idle
 * effect of the same type, or append a new one while the list still has spare capacity. Update
 * advances every active, unpaused effect by a time step scaled by the global animation factor.
 * Draw renders additive effects into offscreen targets, one per layer, and the smaller Draw*
 * methods then blit those targets and draw alpha effects layer by layer into a batch the caller
 * has begun. DrawDistortMap builds a separate distortion texture and hands it to
 * Game1.distortTexture.
 */
using System.Linq;
using GameTest;
using GameTest.Core;
using GameTest.GameObject.Player;
using GameTest.ParticleSys.MySystem.Chain_Profiles;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

#pragma warning disable 108

namespace ParticleSystem.ParticleSys
{
    public partial class EffectManager
    {
		#region Alpha
	    /// <summary>
	    /// Places a new alpha-blended effect of the given type. Coordinates are rescaled first when
	    /// resolutionFix is set. Then an idle pooled instance of the same type is reused, and only
	    /// if none exists and the list is still below its capacity is a new one built. When the
	    /// list is full and nothing idle matches, the call does nothing and LastEffect keeps its
	    /// previous value.
	    /// </summary>
	    void AlphaCreate(EffectManager.Effects effect, Vector2 position, Vector2 scale, float rotation, Vector2 velocity,Color color, Vector2 acceleration,float rotateSpeed,float rotateAcceleration,float animationSpeed,float detalisation, float visibility, Game1.Ownership owner, float dmg, bool resolutionFix, float delay, int level)
	    {
		    // created records whether the reuse scan found an instance, so the append branch runs
		    // only on a miss.
		    created = false;

		    if (resolutionFix)
		    {
			    if (resolutionFix)
			    {
				    // Position, scale, velocity and acceleration all go through
				    // Helper.ResolutionFix; rotation, the speeds and the other scalars are passed
				    // as given.
				    position = Helper.ResolutionFix(position);
				    scale = Helper.ResolutionFix(scale);
				    velocity = Helper.ResolutionFix(velocity);
				    acceleration = Helper.ResolutionFix(acceleration);
			    }
		    }


		    // The scan starts at index 1, so the entry at index 0 is never picked for reuse here.
		    // An instance qualifies only when the manager no longer counts it active and its
		    // effect type equals the requested one.
		    for (int i = 1; i < AlphaList.Count; i++)
			    if (!AlphaList[i].IsActiveManager && AlphaList[i].GetEffect==effect)
			    {
				    // LastEffect lets callers reach the instance that received this particle right
				    // after the call.
				    LastEffect = AlphaList[i];
				    AlphaList[i].AddParticle(position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed,detalisation, particles, visibility, this, effect,owner, dmg, delay, level);
				    created = true;
				    break;
			    }

		    if (!created)
		    {
			    // Comparing Count with Capacity caps the pool at the list's current capacity,
			    // because List.Add would otherwise grow it. For example, with capacity 64 and 64
			    // busy entries the request is dropped.
			    if (AlphaList.Count < AlphaList.Capacity)
			    {
                    // TypeToEffect builds a fresh effect for the type. It is stored in flame and
                    // LastEffect before being appended, and the particle is then added to that
                    // same object through Last().
                    LastEffect = flame = TypeToEffect(effect);

				    AlphaList.Add(flame);
				    created = false;
				    AlphaList.Last().AddParticle(position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed,detalisation, particles, visibility, this, effect,owner, dmg, delay, level);
			    }
		    }
	    }

	    #endregion

		#region Distored
		/// <summary>
		/// Uses the same reuse-or-append scheme as AlphaCreate, applied to DistortList, whose
		/// effects are drawn only into the distortion map by DrawDistortMap.
		/// </summary>
		void DistortCreate(EffectManager.Effects effect, Vector2 position, Vector2 scale, float rotation, Vector2 velocity, Color color, Vector2 acceleration, float rotateSpeed, float rotateAcceleration, float animationSpeed,float detalisation, float visibility, Game1.Ownership owner, float dmg, bool resolutionFix, float delay, int level)
		{
			created = false;

			if (resolutionFix)
			{
				if (resolutionFix)
				{
					position = Helper.ResolutionFix(position);
					scale = Helper.ResolutionFix(scale);
					velocity = Helper.ResolutionFix(velocity);
					acceleration = Helper.ResolutionFix(acceleration);
				}
			}


			// As in the alpha scan, index 0 is skipped and only idle entries of the same type are
			// reused.
			for (int i = 1; i < DistortList.Count; i++)
				if (!DistortList[i].IsActiveManager && DistortList[i].GetEffect == effect)
				{
					LastEffect = DistortList[i];
					DistortList[i].AddParticle(position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed ,detalisation, particles, visibility, this, effect,owner, dmg, delay, level);
					created = true;
					break;
				}

			if (!created)
			{
				// Capacity again acts as the hard limit: at full capacity with no idle match, no
				// distortion effect is created.
				if (DistortList.Count < DistortList.Capacity)
				{
					LastEffect = flame = TypeToEffect(effect);

					DistortList.Add(flame);
					created = false;
					DistortList.Last().AddParticle(position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed,detalisation, particles, visibility, this, effect,owner, dmg, delay, level);
				}
			}
		}

		#endregion

		#region Utils
		/// <summary>
		/// Sets the manager-wide pause flag, which makes Update skip all simulation, and marks each
		/// active effect paused so per-effect checks also see it.
		/// </summary>
		public void PauseAll()
		{
			pause = true;

			for (int i = 0; i < AdditiveEffectsList.Count; i++)
				if (AdditiveEffectsList[i].IsActive) AdditiveEffectsList[i].IsPaused = true;
			for (int i = 0; i < AdditiveBulletsList.Count; i++)
				if (AdditiveBulletsList[i].IsActive) AdditiveBulletsList[i].IsPaused = true;

			for (int i = 0; i < AlphaList.Count; i++)
				if (AlphaList[i].IsActive) AlphaList[i].IsPaused = true;

			for (int i = 0; i < DistortList.Count; i++)
				if (DistortList[i].IsActive) DistortList[i].IsPaused = true;;

		}

		/// <summary>
		/// Clears the global flag and the paused marks of active effects; inactive effects keep
		/// whatever mark they had.
		/// </summary>
		public void UnpauseAll()
		{
			pause = false;

			for (int i = 0; i < AdditiveEffectsList.Count; i++)
				if (AdditiveEffectsList[i].IsActive && AdditiveEffectsList[i].IsPaused) AdditiveEffectsList[i].IsPaused = false;
			for (int i = 0; i < AdditiveBulletsList.Count; i++)
				if (AdditiveBulletsList[i].IsActive && AdditiveBulletsList[i].IsPaused) AdditiveBulletsList[i].IsPaused = false;

			for (int i = 0; i < AlphaList.Count; i++)
				if (AlphaList[i].IsActive) AlphaList[i].IsPaused = false;


			for (int i = 0; i < DistortList.Count; i++)
				if (DistortList[i].IsActive) DistortList[i].IsPaused = false;;

		}

		/// <summary>
		/// Hides every active effect without stopping its update. The Draw methods require
		/// IsDrawble, so these effects vanish until BeginDrawAll runs.
		/// </summary>
		public void StopDrawAll()
		{

			for (int i = 0; i < AdditiveEffectsList.Count; i++)
				if (AdditiveEffectsList[i].IsActive) AdditiveEffectsList[i].IsDrawble = false;
			for (int i = 0; i < AdditiveBulletsList.Count; i++)
				if (AdditiveBulletsList[i].IsActive) AdditiveBulletsList[i].IsDrawble = false;

			for (int i = 0; i < AlphaList.Count; i++)
				if (AlphaList[i].IsActive) AlphaList[i].IsDrawble = false;


			for (int i = 0; i < DistortList.Count; i++)
				if (DistortList[i].IsActive) DistortList[i].IsDrawble = false;;
		}

		/// <summary>
		/// Deactivates every active effect that is not paused, so effects paused with PauseAll
		/// survive while later ones are removed. The entries stay in the lists as idle instances
		/// that the create methods can reuse.
		/// </summary>
		public void DeleteAllNonPaused()
		{
			for (int i = 0; i < AdditiveEffectsList.Count; i++)
				if (AdditiveEffectsList[i].IsActive && !AdditiveEffectsList[i].IsPaused) AdditiveEffectsList[i].IsActive = false;
			for (int i = 0; i < AdditiveBulletsList.Count; i++)
				if (AdditiveBulletsList[i].IsActive && !AdditiveBulletsList[i].IsPaused) AdditiveBulletsList[i].IsActive = false;

			for (int i = 0; i < AlphaList.Count; i++)
				if (AlphaList[i].IsActive && !AlphaList[i].IsPaused) AlphaList[i].IsActive = false;


			for (int i = 0; i < DistortList.Count; i++)
				if (DistortList[i].IsActive && !DistortList[i].IsPaused) DistortList[i].IsActive = false;;

		}

		/// <summary>
		/// Restores drawing for active effects hidden by StopDrawAll.
		/// </summary>
		public void BeginDrawAll()
		{

			for (int i = 0; i < AdditiveEffectsList.Count; i++)
				if (AdditiveEffectsList[i].IsActive && !AdditiveEffectsList[i].IsDrawble) AdditiveEffectsList[i].IsDrawble = true;
			for (int i = 0; i < AdditiveBulletsList.Count; i++)
				if (AdditiveBulletsList[i].IsActive && !AdditiveBulletsList[i].IsDrawble) AdditiveBulletsList[i].IsDrawble = true;

			for (int i = 0; i < AlphaList.Count; i++)
				if (AlphaList[i].IsActive && !AlphaList[i].IsDrawble) AlphaList[i].IsDrawble = true;


			for (int i = 0; i < DistortList.Count; i++)
				if (DistortList[i].IsActive && !DistortList[i].IsDrawble) DistortList[i].IsDrawble = true;;
		}

		/// <summary>
		/// Calls Destroy on every active effect in the four effect lists, but leaves the lists,
		/// chains and free indices as they are.
		/// </summary>
		public void SetAllInnactive()
		{

			for (int i = 0; i < AdditiveEffectsList.Count; i++)
				if (AdditiveEffectsList[i].IsActive) AdditiveEffectsList[i].Destroy();
			for (int i = 0; i < AdditiveBulletsList.Count; i++)
				if (AdditiveBulletsList[i].IsActive) AdditiveBulletsList[i].Destroy();

			for (int i = 0; i < AlphaList.Count; i++)
				if (AlphaList[i].IsActive) AlphaList[i].Destroy();


			for (int i = 0; i < DistortList.Count; i++)
				if (DistortList[i].IsActive) DistortList[i].Destroy();;
		}

		/// <summary>
		/// Destroys active effects first so each one runs its own teardown, then clears all lists
		/// and rebuilds the particle pool.
		/// </summary>
		public void DeleteAll()
		{

			for (int i = 0; i < AdditiveEffectsList.Count; i++)
				if (AdditiveEffectsList[i].IsActive) AdditiveEffectsList[i].Destroy();
			for (int i = 0; i < AdditiveBulletsList.Count; i++)
				if (AdditiveBulletsList[i].IsActive) AdditiveBulletsList[i].Destroy();

			for (int i = 0; i < AlphaList.Count; i++)
				if (AlphaList[i].IsActive) AlphaList[i].Destroy();


			for (int i = 0; i < DistortList.Count; i++)
				if (DistortList[i].IsActive) DistortList[i].Destroy();;
			
			EmptyAllLists();
		}

		/// <summary>
		/// Clears the chains and all bullet and effect lists, then refills the particle array and
		/// the free-index list. Slots 1 through maxParticles get new Particle objects and are all
		/// marked free. Slot 0 is not touched, so the particles array needs at least maxParticles +
		/// 1 entries.
		/// </summary>
		public void EmptyAllLists()
		{
			Chains.Clear();

			ActiveBulletsList.Clear();
			AdditiveBulletsList.Clear();
			AdditiveEffectsList.Clear();
			AlphaList.Clear();
			ListOfFree.Clear();
			DistortList.Clear();

			//для обнуления
			for (short i = 1; i <= maxParticles; i++)
			{
				particles[i] = new Particle();
				ListOfFree.Add(i);
			}

		}

		/// <summary>
		/// Clears the same lists as EmptyAllLists and marks indices 1 to maxParticles free, but
		/// keeps the existing Particle objects in the array instead of replacing them.
		/// </summary>
		public void Reset()
		{
			Chains.Clear();
            ActiveBulletsList.Clear();
            AdditiveBulletsList.Clear();
            AdditiveEffectsList.Clear();
            AlphaList.Clear();
            ListOfFree.Clear();
		    DistortList.Clear();

			// Free indices are pushed in ascending order from 1, the same order EmptyAllLists
			// uses.
			for (short i = 1; i <= maxParticles; i++)
			{
				ListOfFree.Add(i);
			}


			for (int i = 0; i < AdditiveEffectsList.Count; i++)
				if (AdditiveEffectsList[i].IsActive) AdditiveEffectsList[i].Destroy();
			for (int i = 0; i < AdditiveBulletsList.Count; i++)
				if (AdditiveBulletsList[i].IsActive) AdditiveBulletsList[i].Destroy();

			for (int i = 0; i < AlphaList.Count; i++)
				if (AlphaList[i].IsActive) AlphaList[i].Destroy();


			for (int i = 0; i < DistortList.Count; i++)
				if (DistortList[i].IsActive) DistortList[i].Destroy();;

		}

		/// <summary>
		/// Time scale applied to the frame time. Update overwrites it from Game1.koefAnimation on
		/// every unpaused frame, so a value set here lasts only until the next such Update.
		/// </summary>
		public float TimeK
		{
			get
			{
				return timeK;
		}
			set
			{
				timeK = value;
			} 
		}
		#endregion

		#region Update
		/// <summary>
		/// Advances all effects by one frame; miliseconds is the raw frame time. Nothing moves
		/// while pause is set, but GetBulletList is refreshed first, so callers still see the
		/// current bullet list.
		/// </summary>
		public void Update(float miliseconds)
		{
			GetBulletList = ActiveBulletsList;

			if (!pause)
			{

				Logger.log(Logger.Log_Type.INFO,"EffectManagerUpdate", false);
				// The used count is maxParticles minus the free indices; for example, a maximum of
				// 2000 with 1500 free logs 500.
				Logger.log(Logger.Log_Type.INFO,"ParticlesUsed" + (maxParticles - ListOfFree.Count), false);
				// criticalCount becomes true when free particles fall below criticalMass (for
				// example 80 free against 100), and false again once enough are freed.
				if (ListOfFree.Count - criticalMass < 0)
				{
					Logger.log(Logger.Log_Type.WARNING, "Critical ParticlesMass Free: " + ListOfFree.Count + " Critical Mass: " + criticalMass,false);
					criticalCount = true;
				}
				else criticalCount = false;


			    timeK = Game1.koefAnimation;

			    // afterKtime is the scaled step in seconds: 16 ms at a factor of 1.5 gives 16 *
			    // 1.5 / 1000 = 0.024.
			    afterKtime = miliseconds * timeK/1000f;

				// trails.
				for (int i = 0; i < Chains.Count; i++)
				{
					// Chains take milliseconds, so the scaled seconds are multiplied back: 0.024
					// becomes 24.
					Chains[i].Update(afterKtime * 1000);

					if (!Chains[i].Active)
					{
						// Removing inside the forward loop shifts later chains down by one. The
						// decrement revisits the current index so the next chain is not skipped.
						Chains.RemoveAt(i);
						i--;
					}
				}
				// additive.
				for (int i = 0; i < AdditiveEffectsList.Count; i++)
					if (AdditiveEffectsList[i].IsActiveManager && !AdditiveEffectsList[i].IsPaused)
					{
						// Only effects the manager still counts active and that are not paused
						// advance; the bullet, alpha and distortion lists below follow the same
						// rule.
						AdditiveEffectsList[i].Update(afterKtime);
					}

				for (int i = 0; i < AdditiveBulletsList.Count; i++)
					if (AdditiveBulletsList[i].IsActiveManager && !AdditiveBulletsList[i].IsPaused)
					{
						AdditiveBulletsList[i].Update(afterKtime);
					}

				for (int i = 0; i < AlphaList.Count; i++)
					if (AlphaList[i].IsActiveManager && !AlphaList[i].IsPaused)
					{

						// precisse splits an alpha effect's step into equal substeps. With
						// precisse 4 and a 0.024 s step, the effect is updated four times with
						// 0.006 s each, while a value of 1 takes the single-call path. A value of
						// 0 or less runs the loop zero times, so the effect does not advance.
						if(AlphaList[i].precisse == 1)
						{
							AlphaList[i].Update(afterKtime);
						}
						else
						{
							for (int j = 1; j <= AlphaList[i].precisse; j++)
							{
								AlphaList[i].Update(afterKtime / AlphaList[i].precisse);	
							}
						}

					}
			
					
				for (int i = 0; i < DistortList.Count; i++)
					if (DistortList[i].IsActiveManager && !DistortList[i].IsPaused)
					{
						DistortList[i].Update(afterKtime);
					}
				




				// Runs after all updates, so bullets that ended this frame are dropped in the same
				// frame.
				RemoveNonActiveBullets();
			}

		}


	    #endregion
		
		#region Distort_Lightness_Draw

		/// <summary>
		/// Renders additive effects and bullets into five offscreen targets chosen by layerDepth: 2
		/// to renderTarget, 1 to renderTarget1, 100 to renderTarget100, 4 to renderTarget4 and 0 to
		/// renderTarget0. Each target is cleared to transparent and drawn with additive blending in
		/// immediate mode. The Draw* methods below only blit these textures, so this must run
		/// before them in a frame and outside any open SpriteBatch.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "EffectManager_Draw", false);
				// The first bound target is saved so it can be rebound at the end; when nothing is
				// bound, null (the back buffer) is saved.
				if (Game1.graphicDevice.GetRenderTargets().Length > 0)
					oldRenderTarget =
						(RenderTarget2D) Game1.graphicDevice.GetRenderTargets()[0].RenderTarget;
				else
					oldRenderTarget = null;

				Game1.graphicDevice.SetRenderTarget(renderTarget);
				// Color.Black * 0 has every channel at zero, giving a fully transparent clear, so
				// a later blit of this target adds only the effects drawn into it.
				Game1.graphicDevice.Clear(Color.Black*0);

				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

				for (int i = 0; i < AdditiveEffectsList.Count; i++)
					if (AdditiveEffectsList[i].IsActive && AdditiveEffectsList[i].IsDrawble)
					{
						// Additive effects receive descaler as the third Draw argument, whereas
						// the alpha draws below pass 1.
						if (AdditiveEffectsList[i].layerDepth == 2) AdditiveEffectsList[i].Draw(spriteBatch,1,descaler);
					}

				for (int i = 0; i < AdditiveBulletsList.Count; i++)
					if (AdditiveBulletsList[i].IsActive && AdditiveBulletsList[i].IsDrawble)
					{
						if (AdditiveBulletsList[i].layerDepth == 2) AdditiveBulletsList[i].Draw(spriteBatch,1,descaler);
					}

				spriteBatch.End();

				Game1.graphicDevice.SetRenderTarget(renderTarget1);
				Game1.graphicDevice.Clear(Color.Black*0);

				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

				for (int i = 0; i < AdditiveEffectsList.Count; i++)
					if (AdditiveEffectsList[i].IsActive && AdditiveEffectsList[i].IsDrawble)
					{
						if (AdditiveEffectsList[i].layerDepth == 1) AdditiveEffectsList[i].Draw(spriteBatch,1,descaler);
					}

				for (int i = 0; i < AdditiveBulletsList.Count; i++)
					if (AdditiveBulletsList[i].IsActive && AdditiveBulletsList[i].IsDrawble)
					{
						if (AdditiveBulletsList[i].layerDepth == 1) AdditiveBulletsList[i].Draw(spriteBatch,1,descaler);
					}

				spriteBatch.End();

				Game1.graphicDevice.SetRenderTarget(renderTarget100);
				Game1.graphicDevice.Clear(Color.Black*0);
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

				for (int i = 0; i < AdditiveEffectsList.Count; i++)
					if (AdditiveEffectsList[i].layerDepth == 100 && AdditiveEffectsList[i].IsActive &&
					    AdditiveEffectsList[i].IsDrawble)
					{
						AdditiveEffectsList[i].Draw(spriteBatch,1,descaler);
					}

				for (int i = 0; i < AdditiveBulletsList.Count; i++)
					if (AdditiveBulletsList[i].layerDepth == 100 && AdditiveBulletsList[i].IsActive &&
					    AdditiveBulletsList[i].IsDrawble)
					{
						AdditiveBulletsList[i].Draw(spriteBatch,1,descaler);
					}

				

				// Lightning-gun Draw0 calls run here, while renderTarget100 is bound and the batch
				// is open, and they draw through Game1.spriteBatch. Each null check guards the
				// member access that follows it.
				if (Game1.IsAction())
				{
					if (Level.playerCopy != null)
					{
						if (Level.playerCopy.weapon1 != null)
						{
							if (Level.playerCopy.weapon1.type == Game1.ItemType.LightingGun)
							{
								Level.playerCopy.weapon1.Draw0(Game1.spriteBatch);

								Level.playerCopy.tower1.playerWeapon2.Draw0(Game1.spriteBatch);
							}
						}
					}
				}

				// In a shop level whose current list is the lightning gun, the displayed weapon's
				// Draw0 output also goes into renderTarget100.
				if (Game1.IsAction() && Level.lastLevel.isShopLevel)
				{
					if (Level.lastLevel.CurentListType == Game1.ItemType.LightingGun)
					{
						if (Level.lastLevel.weapon != null)
						Level.lastLevel.weapon.Draw0(Game1.spriteBatch);
					}
				}
				

				spriteBatch.End();

				Game1.graphicDevice.SetRenderTarget(renderTarget4);
				Game1.graphicDevice.Clear(Color.Black*0);
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

				for (int i = 0; i < AdditiveEffectsList.Count; i++)
					if (AdditiveEffectsList[i].layerDepth == 4 && AdditiveEffectsList[i].IsActive &&
					    AdditiveEffectsList[i].IsDrawble)
					{
						AdditiveEffectsList[i].Draw(spriteBatch,1,descaler);
					}

				for (int i = 0; i < AdditiveBulletsList.Count; i++)
					if (AdditiveBulletsList[i].layerDepth == 4 && AdditiveBulletsList[i].IsActive &&
					    AdditiveBulletsList[i].IsDrawble)
					{
						AdditiveBulletsList[i].Draw(spriteBatch,1,descaler);
					}
				
				spriteBatch.End();

				Game1.graphicDevice.SetRenderTarget(oldRenderTarget);

				// Layer 0 effects go to renderTarget0, which DrawAdd0 blits later.
				Game1.graphicDevice.SetRenderTarget(renderTarget0);
				Game1.graphicDevice.Clear(Color.Black * 0);

				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

				for (int i = 0; i < AdditiveEffectsList.Count; i++)
					if (AdditiveEffectsList[i].IsActive && AdditiveEffectsList[i].IsDrawble)
					{
						if (AdditiveEffectsList[i].layerDepth == 0) AdditiveEffectsList[i].Draw(spriteBatch, 1, descaler);
					}

				for (int i = 0; i < AdditiveBulletsList.Count; i++)
					if (AdditiveBulletsList[i].IsActive && AdditiveBulletsList[i].IsDrawble)
					{
						if (AdditiveBulletsList[i].layerDepth == 0) AdditiveBulletsList[i].Draw(spriteBatch, 1, descaler);
					}

				spriteBatch.End();


			}
			// Runs even when Nodraw is set; in that case oldRenderTarget still holds the value
			// saved by the last method that stored it.
			Game1.graphicDevice.SetRenderTarget(oldRenderTarget);
		}

		/// <summary>
		/// Draws layer-4 alpha effects, then blits the additive layer-4 texture over them, then the
		/// lightning gun's Draw2 pass. It issues draws without calling Begin, so the caller must
		/// have an open batch, and renderTarget4 shows what the last Draw rendered.
		/// </summary>
		public void DrawAlha4Add4(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "EffectManager_DrawAlha4Add4", false);



				for (int i = 0; i < AlphaList.Count; i++)
					if (AlphaList[i].IsActive && AlphaList[i].IsDrawble)
					{
						if (AlphaList[i].layerDepth == 4)
						AlphaList[i].Draw(spriteBatch,1,1);
					}

				// rect sets where, and at what size, each offscreen texture is drawn; every blit
				// in this file uses it.
				spriteBatch.Draw(renderTarget4, rect, Color.White);

				if (Game1.IsAction())
				{
					if (Level.playerCopy != null)
					{
						if (Level.playerCopy.weapon1 != null)
						{
							if (Level.playerCopy.weapon1.type == Game1.ItemType.LightingGun)
							{
								Level.playerCopy.weapon1.Draw2(Game1.spriteBatch);

								Level.playerCopy.tower1.playerWeapon2.Draw2(Game1.spriteBatch);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Alpha layers 2 and 100 are drawn together in one pass; their additive counterparts come
		/// from DrawAdd2 and DrawAdd100.
		/// </summary>
		public void DrawAlpha2(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "EffectManager_DrawAlpha2", false);

				for (int i = 0; i < AlphaList.Count; i++)
					if (AlphaList[i].IsActive && AlphaList[i].IsDrawble)
					{
						if (AlphaList[i].layerDepth == 2 || AlphaList[i].layerDepth == 100)
						AlphaList[i].Draw(spriteBatch, 1,1);
					}
			}
		}

		/// <summary>
		/// Blits the additive layer-2 texture filled by Draw; the caller's batch must already be
		/// begun.
		/// </summary>
		public void DrawAdd2(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "EffectManager_DrawAdd2", false);
				spriteBatch.Draw(renderTarget, rect, Color.White);
			}
		}

		/// <summary>
		/// Blits additive layer 100, then draws the shop weapon's and the player's lightning-gun
		/// Draw4 passes on top.
		/// </summary>
		public void DrawAdd100(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "EffectManager_DrawAdd100", false);
				spriteBatch.Draw(renderTarget100, rect, Color.White);
				if (Game1.IsAction() && Level.lastLevel.isShopLevel )
				{
					if (Level.lastLevel.CurentListType == Game1.ItemType.LightingGun)
					{
						if (Level.lastLevel.weapon != null)
						Level.lastLevel.weapon.Draw4(Game1.spriteBatch);
					}
				}

				if (Game1.IsAction())
				{
					if (Level.playerCopy != null)
					{
						if (Level.playerCopy.weapon1 != null)
						{


							if (Level.playerCopy.weapon1.type == Game1.ItemType.LightingGun)
							{
							

								if (Level.playerCopy.weapon1.type == Game1.ItemType.LightingGun)
								{
									Level.playerCopy.weapon1.Draw4(Game1.spriteBatch);

									Level.playerCopy.tower1.playerWeapon2.Draw4(Game1.spriteBatch);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws only layer-3 alpha effects; Draw fills no additive texture for layer 3.
		/// </summary>
		public void DrawAlpha3(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "DrawAlpha3", false);
				for (int i = 0; i < AlphaList.Count; i++)
				{
					if (AlphaList[i].IsActive && AlphaList[i].IsDrawble)
					{
						if (AlphaList[i].layerDepth == 3)
						AlphaList[i].Draw(spriteBatch, 1,1);
					}
				}
			}
		}

		/// <summary>
		/// Draws alpha layer 1 first and then the additive layer-1 texture, so the additive light
		/// lands over the alpha particles.
		/// </summary>
		public void DrawAlpha1(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "DrawAlpha1", false);

				for (int i = 0; i < AlphaList.Count; i++)
					if (AlphaList[i].IsActive && AlphaList[i].IsDrawble)
					{
						if (AlphaList[i].layerDepth == 1)
						AlphaList[i].Draw(spriteBatch,1,1);
					}

				spriteBatch.Draw(renderTarget1, rect, Color.White);
			}
		}

		/// <summary>
		/// Draws particle shadows only when post-effect shadows and Level.SHADOWPARTICLE are both
		/// on. The alpha list, the additive effect list and the bullet list are included, while
		/// distortion effects are not, and each effect also needs its own DrawShadows flag. The
		/// value 3 is passed unchanged to every DrawParticleShadows call.
		/// </summary>
		public void DrawShadowsP(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				if (Game1.PostEffect.isShadows)
				{
					if (Level.SHADOWPARTICLE)
					{
						Logger.log(Logger.Log_Type.INFO, "DrawAlphaShadows", false);


						for (int i = 0; i < AlphaList.Count; i++)
						{
							if (AlphaList[i].IsActive && AlphaList[i].IsDrawble)
							{
								if (AlphaList[i].DrawShadows)
								{
									AlphaList[i].DrawParticleShadows(spriteBatch, 3);
								}
							}
						}

						for (int i = 0; i < AdditiveEffectsList.Count; i++)
						{
							if (AdditiveEffectsList[i].IsActive && AdditiveEffectsList[i].IsDrawble)
							{
								if (AdditiveEffectsList[i].DrawShadows) AdditiveEffectsList[i].DrawParticleShadows(spriteBatch, 3);
							}
						}


						for (int i = 0; i < AdditiveBulletsList.Count; i++)
						{
							if (AdditiveBulletsList[i].IsActive && AdditiveBulletsList[i].IsDrawble)
							{
								if (AdditiveBulletsList[i].DrawShadows)
								{
									AdditiveBulletsList[i].DrawParticleShadows(spriteBatch, 3);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// General form of the single-layer alpha methods: draws active, drawable alpha effects
		/// whose layerDepth equals alphaNumber, so 3 selects the same effects as DrawAlpha3.
		/// </summary>
		public void DrawAlphaX(SpriteBatch spriteBatch, int alphaNumber)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "DrawAlphaX(" + alphaNumber + ")", false);

				for (int i = 0; i < AlphaList.Count; i++)
					if (AlphaList[i].IsActive && AlphaList[i].IsDrawble)
					{
						if (AlphaList[i].layerDepth == alphaNumber)
						AlphaList[i].Draw(spriteBatch, 1,1);
					}
			}
		}

		/// <summary>
		/// Unlike the layer methods, draws every active, drawable alpha effect regardless of
		/// layerDepth.
		/// </summary>
		public void DrawAlphaSunMask(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "DrawAlphaSunMask", false);

				for (int i = 0; i < AlphaList.Count; i++)
					if (AlphaList[i].IsActive && AlphaList[i].IsDrawble)
					{
					AlphaList[i].Draw(spriteBatch, 1,1);

					}
			}
		}

		/// <summary>
		/// Draws layer-0 alpha effects; DrawAdd0 supplies the matching additive layer.
		/// </summary>
		public void DrawAlpha0(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "DrawAlpha0", false);
				for (int i = 0; i < AlphaList.Count; i++)
					if (AlphaList[i].IsActive && AlphaList[i].IsDrawble)
					{
						if (AlphaList[i].layerDepth == 0)
						AlphaList[i].Draw(spriteBatch,1,1);
					}
			}
		}
		/// <summary>
		/// Blits renderTarget0, the additive layer-0 texture from Draw.
		/// </summary>
		public void DrawAdd0(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "DrawAdd0", false);
				spriteBatch.Draw(renderTarget0, rect, Color.White);
			}
		}


		/// <summary>
		/// Builds the distortion map. Distortion effects and the scene's other distortion sources
		/// are drawn with alpha blending into renderTargetForDistort, which is then published as
		/// Game1.distortTexture. Unlike the blit methods, this one begins and ends its own batch.
		/// </summary>
		public void DrawDistortMap(SpriteBatch spriteBatch)
		{
			if (!Nodraw)
			{
				Logger.log(Logger.Log_Type.INFO, "DrawDistortMap", false);
				if (Game1.graphicDevice.GetRenderTargets().Length > 0)
					oldRenderTarget =
						(RenderTarget2D)Game1.graphicDevice.GetRenderTargets()[0].RenderTarget;
				else
					oldRenderTarget = null;

				Game1.graphicDevice.SetRenderTarget(renderTargetForDistort);
				Game1.graphicDevice.Clear(Color.Black * 0);

				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

				// Both branches skip layerDepth 254 and 255. The first passes
				// Game1.distortionDetencity as the second Draw argument and the second passes 1,
				// which is the same result the first branch would give for that value.
				if (Game1.distortionDetencity != 1)
				{
					for (int i = 0; i < DistortList.Count; i++)
						if (DistortList[i].IsActive && DistortList[i].IsDrawble)
						{
							if (DistortList[i].layerDepth != 255 && DistortList[i].layerDepth!=254)
								DistortList[i].Draw(spriteBatch, Game1.distortionDetencity, 1);
						}
				}
				else
				{
					for (int i = 0; i < DistortList.Count; i++)
						if (DistortList[i].IsActive && DistortList[i].IsDrawble)
						{
							if (DistortList[i].layerDepth != 255 && DistortList[i].layerDepth != 254)
								DistortList[i].Draw(spriteBatch, 1, 1);
						}
				}
			

				// Enemies with distortionDraw set draw their distortion only while
				// Game1.IsAction() is true.
				if (Game1.IsAction())
				{

					for (int i = 0; i < Level.StaticEnemyManager.enemies.Count; i++)
					{
						if (Level.StaticEnemyManager.enemies[i].distortionDraw) 
						{
							Level.StaticEnemyManager.enemies[i].DrawDistortion(Game1.spriteBatch);
						}
					}
				}


				if (Game1.IsAction())
				{
					Level.copyBackGroundManager.DrawDistortionMap();
					if (Level.isLevelWithBoss)
						Level.CopyBoss.DrawDistortion();

				}

				// Damage and noise distortion draw regardless of game state; the shield draws only
				// when PlayerDecorations.postShield exists.
				Game1.PostEffect.damage.DrawDamageDistort();
				Game1.PostEffect.distortionNoise.Draw();

                if (PlayerDecorations.postShield != null)
                    PlayerDecorations.postShield.Draw();

				// The level's distortion map needs a Graphics setting above 2.
				if(Game1.IsAction())
				{
					if(Game1.Graphics > 2)
					Level.lastLevel.DrawDistortionMap();
				}

				if (Game1.IsAction())
				{
				
					if (Level.playerCopy != null)
					{
						if (Level.playerCopy.weapon1 != null)
						{
							if (Level.playerCopy.weapon1.type == Game1.ItemType.LightingGun)
							{
								Level.playerCopy.tower1.playerWeapon2.Draw3(Game1.spriteBatch);
								Level.playerCopy.weapon1.Draw3(Game1.spriteBatch);
							}
						}
					}
				}

				// The level's distortion mask is drawn after every other source in this
				// immediate-mode batch.
				if (Game1.IsAction())
				{
					
					Level.lastLevel.DrawDistortionMask();
				}

				spriteBatch.End();
				// The render target itself is exposed, not a copy, so its contents change on the
				// next DrawDistortMap call.
				Game1.distortTexture = this.renderTargetForDistort;
			}

			
		}
		#endregion
	}
}
