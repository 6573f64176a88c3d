/*
 * Plays a scripted sequence of explosion, smoke, debris, light and screen-shake effects around a
 * moving origin, one step per call of EffectChooser, chosen by effectNumber. Each step places
 * effects at this.position plus an offset in inPosition, which is scaled by Game1.Scaler1600 so
 * the same numbers fit other resolutions. Some steps only write timeToNext and spawn nothing. The
 * effect manager's GetLastCreated always returns the most recently created effect, so each
 * layer-depth or impulse call must come straight after the create call it tunes.
 */
namespace GameTest.ParticleSys.MySystem.Chain_Profiles
{
    using GameTest;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using ParticleSystem.ParticleSys;

    public class HumanAngar1Chain : BasicChain
    {
        public HumanAngar1Chain(Vector2 position, Vector2 speed) : base(position, speed)
        {
            // Ten matches the highest case label; any other effectNumber falls to the default
            // branch.
            base.maxEffectNumber = 10;
        }

        protected override void EffectChooser()
        {
            // Offsets set here stay in inPosition across calls, so a step that does not set its
            // own offset reuses the one written by the previous call.
            switch (this.effectNumber)
            {
                case 1:
                    // The smoke uses offset (65, 35); the offset is then moved to (27, 24) for the
                    // debris, light and explosion that follow in this step.
                    this.inPosition.X = 65f * Game1.Scaler1600;
                    this.inPosition.Y = 35f * Game1.Scaler1600;
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, this.inPosition + this.position, this.speed, 55f, (new Color(0x7d, 0x7d, 0x7d) * 0.8f));
                    this.inPosition.X = 27f * Game1.Scaler1600;
                    this.inPosition.Y = 24f * Game1.Scaler1600;
                    base.posChangeble = false;
                    base.velChangable = false;
                    base.timeToNext = 0f;
                    Game1.PostEffect.shake.CreateShake(0.1f, 4f, 0.5f, 0.6f, 8f);
                    // Helper.FixX(8) gives the debris size; the trailing 8 is passed unchanged as
                    // in the other debris calls of this file.
                    Game1.effectManager.CreateEffectNoResFix(25f, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, this.speed, Helper.FixX(8), Color.White, 8);
                    // Acts on the debris just created; moving this line below another create call
                    // would change the depth of the wrong effect.
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, this.inPosition + this.position, new Vector2(25f, 25f), new Color(150, 150, 0xff, 170), 0.32f, 0.85f);
                    // The light is pushed with the chain's own speed so it moves with the origin;
                    // depth 0xfe (254) is then set on that same light.
                    Game1.effectManager.GetLastCreated().GiveImpulse(this.speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0xfe);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, this.inPosition + this.position, this.speed, 27f, Color.White, EffectManager.EffectProfile.Robots);
                    break;

                case 2:
                    // A pause step: nothing is spawned, only timeToNext is written.
                    base.timeToNext = 120f;
                    break;

                case 3:
                    this.inPosition.X = 23f * Game1.Scaler1600;
                    this.inPosition.Y = 74f * Game1.Scaler1600;
                    base.posChangeble = false;
                    base.velChangable = false;
                    base.timeToNext = 0f;
                    Game1.effectManager.CreateEffectNoResFix(25f, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, this.speed, Helper.FixX(8), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, this.inPosition + this.position, this.speed, 25f, Color.White, EffectManager.EffectProfile.Robots);
                    break;

                case 4:
                    // No offset is set here, so the smoke appears at the offset left by the
                    // previous call, (23, 74) scaled when step 3 ran just before.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, this.inPosition + this.position, this.speed, 25f, Color.White);
                    base.timeToNext = 50f;
                    break;

                case 5:
                    // Does nothing, so timeToNext keeps the value written by the previous step.
                    break;

                case 6:
                    base.timeToNext = 100f;
                    break;

                case 7:
                    this.inPosition.X = 61f * Game1.Scaler1600;
                    this.inPosition.Y = 18f * Game1.Scaler1600;
                    base.posChangeble = false;
                    base.velChangable = false;
                    base.timeToNext = 0f;
                    // BlueExplosion2 is used here instead of BlueExplosion, with size 15.
                    Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion2, this.inPosition + this.position, this.speed, 15f, Color.White, EffectManager.EffectProfile.Robots);
                    break;

                case 8:
                    base.timeToNext = 50f;
                    break;

                case 9:
                    this.inPosition.X = 74f * Game1.Scaler1600;
                    this.inPosition.Y = 64f * Game1.Scaler1600;
                    base.posChangeble = false;
                    base.velChangable = false;
                    base.timeToNext = 0f;
                    Game1.effectManager.CreateEffectNoResFix(25f, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, this.speed, Helper.FixX(10), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // A weaker shake than step 1: the last argument is 7 instead of 8.
                    Game1.PostEffect.shake.CreateShake(0.1f, 4f, 0.5f, 0.6f, 7f);
                    break;

                case 10:
                    this.inPosition.X = 107f * Game1.Scaler1600;
                    this.inPosition.Y = 43f * Game1.Scaler1600;
                    base.posChangeble = false;
                    base.velChangable = false;
                    // This create call takes no speed argument, unlike the others in this step.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, this.inPosition + this.position, 35f, 1f, Color.White * 0.4f);
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight, this.inPosition + this.position, new Vector2(35f, 35f), new Color(150, 150, 0xff, 170), 0.32f, 0.85f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(this.speed);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0xfe);
                    base.timeToNext = 0f;
                    Game1.effectManager.CreateEffectNoResFix(25f, EffectManager.Effects.DebrisExplosion, this.inPosition + this.position, this.speed, Helper.FixX(15), Color.White, 8);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    // position + inPosition is the same point as inPosition + position used above.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.ShipExplosionEmpty, this.position + this.inPosition, this.speed, 45f, new Color(0x9b, 0x9b, 200));
                    break;

                default:
                    // For steps past the last case, the manager's last effect is replaced with an
                    // Empty, whose members mostly do nothing.
                    Game1.effectManager.SetLastEffect = new ParticleSystem.ParticleSys.Empty();
                    break;
            }
            // Both flags end false after every step, including the default branch and the pause
            // steps.
            base.posChangeble = false;
            base.velChangable = false;
        }
    }
}
