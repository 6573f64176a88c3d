/*
 * Plays a four-step explosion sequence for a destroyed tank: two small blasts, then a row of
 * damaging hit areas, then a large layered explosion with shake, lights, debris and smoke. Each
 * call of EffectChooser runs the step named by effectNumber and writes timeToNext as 25 for each
 * of the four steps. Positions are this.position plus an inPosition offset scaled by
 * Game1.Scaler1600. Calls on GetLastCreated apply to the effect created just before them, so
 * create-and-tune lines must stay paired and in order.
 */
namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    using GameTest;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using ParticleSystem.ParticleSys;

    public class HumanDecTankFlameChain : BasicChain
    {
        /// <summary>
        /// Holds the world point of step 4, computed once so the many effects of that step share
        /// one centre.
        /// </summary>
        private Vector2 pos;

        public HumanDecTankFlameChain(Vector2 position, Vector2 speed) : base(position, speed)
        {
            // Four matches the highest case label; other values reach the default branch.
            base.maxEffectNumber = 4;
        }

        protected override void EffectChooser()
        {
            switch (this.effectNumber)
            {
                case 1:
                    this.inPosition.X = Game1.Scaler1600 * 24f;
                    this.inPosition.Y = Game1.Scaler1600 * 36f;
                    base.posChangeble = false;
                    base.velChangable = false;
                    base.timeToNext = 25f;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, this.position + this.inPosition, this.speed, 21f, Color.White);
                    // Debris size is FixX(12.5) times a random factor between 0.9 and 1.1, so each
                    // run varies by up to about ten percent.
                    Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f, EffectManager.Effects.DebrisExplosion, this.position + this.inPosition, (this.speed * 0.7f), (Helper.FixX(12.5f) * 1f) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 3f);
                    break;

                // This step does not set posChangeble or velChangable, so they keep whatever
                // values they held before the call.
                case 2:
                    this.inPosition.X = Game1.Scaler1600 * 107f;
                    this.inPosition.Y = Game1.Scaler1600 * 40f;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, this.position + this.inPosition, this.speed, 21f, Color.White);
                    Game1.effectManager.CreateDebrisNoResFix(12f, 0.9f, EffectManager.Effects.DebrisExplosion, this.position + this.inPosition, (this.speed * 0.7f), (Helper.FixX(10.5f) * 1f) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.PostEffect.shake.CreateShake(0.1f, 1f, 0.2f, 0.75f, 3f);
                    base.timeToNext = 25f;
                    break;

                case 3:
                    this.inPosition.X = Game1.Scaler1600 * 66f;
                    this.inPosition.Y = Game1.Scaler1600 * 45f;
                    base.posChangeble = false;
                    base.velChangable = false;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.BlueBigExplosion, this.inPosition + this.position, this.speed, 60f, Color.Blue);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    // A long-argument overload; the random value between 1 and 2 is passed as in
                    // step 4's NewExplosion.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FireSalut, this.inPosition + this.position, (new Vector2(50f, 50f) * Game1.FRY), 0f, this.speed, Color.White, Vector2.Zero, 1.35f, 0f, 5f, Helper.Rand(1f, 2f), 1f, Game1.Ownership.None, 0f, false, 0f, 0);
                    base.timeToNext = 25f;
                    // vr is the horizontal spacing between hit areas and vr2 their size: 20 wide
                    // and 360 tall, both scaled.
                    Vector2 vr = new Vector2(20f, 0f) * Game1.Scaler1600;
                    Vector2 vr2 = new Vector2(20f, 360f) * Game1.Scaler1600;
                    // Each pass places two areas mirrored left and right of the centre, i - 1
                    // spacings away. At i = 1 both land on the centre, so that spot gets two
                    // overlapping areas; at i = 12 they sit 220 scaled units out.
                    for (int i = 1; i <= 12; i++)
                    {
                        // Subtracting vr2 / 2 moves the area's corner so it is centred vertically
                        // on the row and shifted 10 scaled units left. The float argument grows by
                        // 0.04 per pair: 0.01, 0.05 and so on up to 0.45 for i = 12.
                        Game1.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, (this.inPosition + this.position) + (vr * (i - 1)) - (vr2 / 2f), vr2, Game1.Ownership.Neutral, 35f, ((0.04f * (i - 1)) + 0.01f), this.speed);
                        Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                        // Each area is set neutral-owned with player damage 4, and SpeedDelayed is
                        // cleared on it just after creation.
                        Game1.effectManager.GetLastCreated().playerDamage = 4f;
                        Game1.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, (this.inPosition + this.position) - (vr * (i - 1)) - (vr2 / 2f), vr2, Game1.Ownership.Neutral, 35f, ((0.04f * (i - 1)) + 0.01f), this.speed);
                        Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                        Game1.effectManager.GetLastCreated().playerDamage = 4f;
                        // Heights shrink by 5 percent per pair, so the twelfth pair is 360 ×
                        // 0.95^11 ≈ 205 scaled units tall.
                        vr2.Y *= 0.95f;
                    }
                    break;

                case 4:
                    this.inPosition.X = Game1.Scaler1600 * 66f;
                    this.inPosition.Y = Game1.Scaler1600 * 45f;
                    base.posChangeble = false;
                    base.velChangable = false;
                    base.timeToNext = 25f;
                    // The shared centre is computed here, after inPosition is set for this step.
                    this.pos = this.position + this.inPosition;
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.NewExplosion, this.pos, (this.speed * 0.3f), 55f * Helper.Rand(0.9f, 1.1f), Color.White, EffectManager.EffectProfile.Robots, 0f, Helper.Rand(1f, 2f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    Game1.PostEffect.shake.CreateShake(0.05f, 8f, 0f, 1.05f, 9f);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosionNoOrange, this.pos, this.speed, 45f, Color.White);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(2);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, this.pos, this.speed, 35f, new Color(0xff, 190, 0x2e));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(100);
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, this.pos, this.speed, 25f, (new Color(0xff, 0xac, 11) * 0.6f), 0.1f, 2f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, this.pos, new Vector2(60f, 60f), new Color(0xff, 0xff, 0xff, 200), 0.12f, 0.15f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(this.speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0xfe);
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, this.pos, new Vector2(45f, 45f), new Color(0xff, 100, 40, 220), 0.2f, 0.4f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(this.speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0xfe);
                    // position + inPosition equals pos, so this debris starts at the same centre.
                    Game1.effectManager.CreateDebrisNoResFix(25f, 0.9f, EffectManager.Effects.DebrisExplosion, this.position + this.inPosition, (this.speed * 0.7f), (Helper.FixX(35.5f) * 1f) * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(4);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, this.pos, 1f, (Color.White * 0.75f), (new Vector2(40f, 40f) * 6.5f), 0f);
                    // A wave of debris parts with the robots profile, spread over angles -95 to
                    // 95.
                    Game1.effectManager.CreateDebrisWave(EffectManager.Effects.DebrisExplosionPartWaveSetup, this.inPosition + this.position, this.speed, 200f, 0.27f, 0.27f, EffectManager.EffectProfile.Robots, 60f, 10f, -95, 95, 0.5f);
                    // The three variables are set on the wave before Respawn is called on it,
                    // keeping the order set-then-respawn on the same last-created effect.
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.TimeBeforeStop, 0.35f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.SpeedStopKoef, 0.3f);
                    Game1.effectManager.GetLastCreated().SetVariable(BaseEf.Variables.AccelKoef, 0.4f);
                    Game1.effectManager.GetLastCreated().Respawn();
                    // Size is 20 times a random factor between 0.5 and 1, so it ranges from 10 to
                    // 20.
                    Game1.effectManager.CreateEffectNoResFix((20f * Helper.Rand(0.5f, 1f)), 0.5f, 1.2f, EffectManager.Effects.DebrisExplosion, this.pos, this.speed, Helper.FixX(20) * Helper.Rand(0.9f, 1.1f), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, this.pos, (this.speed * 0.8f), 65f, (new Color(100, 100, 100) * 0.75f));
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    break;

                default:
                    // Past the last step the manager's last effect is replaced with an Empty,
                    // whose members mostly do nothing.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }
            // Runs after every step, so posChangeble ends true even when a case set it false;
            // velChangable keeps whatever the case left.
            base.posChangeble = true;
        }
    }
}
