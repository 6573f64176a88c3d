/*
 * Builds a short electric jolt out of seven particle layers, each using a different jolt texture
 * frame or, in layer 7, a sparkle glow tinted by TempColor. InitConstants sets up one layer per
 * selector. Layer 1 sets every range, while layers 3 to 7 change only lifetime, texture, count,
 * alpha and some rotation or position values, so all other ranges stay as the previous call left
 * them. Every layer draws its particles the same way in RandomParticle. Rotation is offset by 45
 * degrees and position by scale.X on both axes, and the SetParticleRotation and
 * SetParticlesPosition overrides apply the same offsets when the effect is later turned or moved.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    internal class ElectroJolts : BaseEf
    {
        public ElectroJolts()
        {
            diferents = 7;
            damageType = Game1.DamageType.Energy;
        }

        public override void AddPArticleAddon()
        {
            // Shifts the effect position back by scale.X on both axes; layers 1 and 7 add scale
            // back when they place their particles.
            position -= new Vector2(scale.X, scale.X);
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.1f;
                    minLifeTime = 0.1f;

                    maxParticles = 4;
                    minParticles = 4;
                    numberOfParticles = 1;

                    // Adds scale to position, the reverse of the shift applied by AddPArticleAddon
                    // and SetParticlesPosition.
                    minPosition = maxPosition = position + scale;

                    minStartTime = (0f);
                    maxStartTime = (0f);

                    minSpeed = maxSpeed = Vector2.Zero;

                    // Both axes use scale.X, giving square particles.
                    maxScale.X = scale.X * 2;
                    minScale.X = scale.X * 2;

                    maxScale.Y = scale.X * 2;
                    minScale.Y = scale.X * 2;

                    pMaxScale = scale*2;
                    pMinScale = scale*2;

                    // Texture frames are drawn at 45 degrees past the effect's rotation.
                    maxRotation = (rotation + 45);
                    minRotation = (rotation + 45);
                    maxRotationSpeed = (0f);
                    minRotationSpeed = 0f;

                    maxRotationAcceleration = (0f);
                    minRotationAcceleration = 0f;

                    rectTexture = EffectManager.ElectroJolts[3];

                    maxAlpha = 1;
                    minAlpha = 0;
                    minSpeed = maxSpeed = Vector2.Zero;

                    color = Color.White;
                    break;

                    #region 2

                // Layer 2 faces the opposite way, 225 degrees past rotation, and keeps the
                // position and size ranges from the previous call.
                case 2:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.09f;
                    minLifeTime = 0.09f;

                    numberOfParticles = 2;

                    minStartTime = (0f);
                    maxStartTime = (0f);

                    minSpeed = maxSpeed = Vector2.Zero;

                    pMaxScale = scale*2;
                    pMinScale = scale*2;

                    maxRotation = (rotation + 45 + 180);
                    minRotation = (rotation + 45 + 180);
                    maxRotationSpeed = (0f);
                    minRotationSpeed = 0f;

                    maxRotationAcceleration = (0f);
                    minRotationAcceleration = 0f;

                    rectTexture = EffectManager.ElectroJolts[2];

                    maxAlpha = 0.9f;
                    minAlpha = 0.1f;
                    minSpeed = maxSpeed = Vector2.Zero;

                    color = Color.White;
                    break;

                    #endregion

                    #region 3

                // Layer 3 sets only texture, lifetime, alpha and count; type, rotation, position
                // and scale stay as the previous call left them.
                case 3:

                    rectTexture = EffectManager.ElectroJolts[3];

                    maxLifeTime = 0.11f;
                    minLifeTime = 0.11f;

                    maxAlpha = 1;
                    minAlpha = 0.1f;
                    numberOfParticles = 4;

                    color = Color.White;
                    break;

                    #endregion

                    #region 4

                // Layers 4 to 6 differ only in texture frame, lifetime and alpha, and each
                // reapplies the 45-degree rotation.
                case 4:
                    maxLifeTime = 0.06f;
                    minLifeTime = 0.06f;


                    rectTexture = EffectManager.ElectroJolts[4];

                    numberOfParticles = 2;

                    maxAlpha = 0.9f;
                    minAlpha = 0.1f;

                    maxRotation = (rotation + 45);
                    minRotation = (rotation + 45);

                    color = Color.White;
                    break;

                    #endregion

                    #region 5

                case 5:
                    maxLifeTime = 0.05f;
                    minLifeTime = 0.05f;

                    rectTexture = EffectManager.ElectroJolts[5];

                    numberOfParticles = 2;

                    maxAlpha = 0.9f;
                    minAlpha = 0.1f;

                    maxRotation = (rotation + 45);
                    minRotation = (rotation + 45);

                    color = Color.White;
                    break;

                    #endregion

                    #region 6

                case 6:

                    maxLifeTime = 0.14f;
                    minLifeTime = 0.14f;

                    rectTexture = EffectManager.ElectroJolts[0];

                    numberOfParticles = 2;

                    maxAlpha = 0.9f;
                    minAlpha = 0.1f;

                    maxRotation = (rotation + 45);
                    minRotation = (rotation + 45);

                    color = Color.White;
                    break;

                    #endregion

                    #region 7

                // Layer 7 is a soft glow: one unrotated sparkle at eight times scale, tinted with
                // TempColor.
                case 7:

                    maxLifeTime = 0.15f;
                    minLifeTime = 0.15f;

                    rectTexture = EffectManager.sparkle;

                    numberOfParticles = 1;

                    maxAlpha = 0.6f;
                    minAlpha = 0.4f;

                    maxRotation = 0;
                    minRotation = 0;

                    pMaxScale = scale*8;
                    pMinScale = scale*8;

                    minPosition = maxPosition = position + scale;

                    color = TempColor*1;
                    break;

                    #endregion
            }
            maxSpeed = (maxSpeed.ResolutionFix());
            minSpeed = (minSpeed.ResolutionFix());
        }

        #region physic

        /// <summary>
        /// Every layer uses this one routine: each value is drawn between its min and max,
        /// deceleration removes a quarter of the start velocity over the lifetime, and scale is
        /// square.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    //---------speed

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    pAcceleration = -pVelocity/pLifeTime/4;


                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    //---------scale

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);

                    pStartTime = Helper.Rand(minStartTime, maxStartTime);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;
            }
        }

        #endregion

        public override void SetParticleRotation(float angleFloat)
        {
            // Adds the same 45-degree offset that InitConstants uses, so rotating the effect later
            // keeps the frames aligned.
            base.SetParticleRotation(angleFloat + 45);
        }

        public override void SetParticleRotation(double angleRad)
        {
            // The radian overload adds 45 degrees converted to radians, matching the float
            // overload.
            base.SetParticleRotation(angleRad + Helper.DegreeToRadians(45d));
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            // Applies the same (scale.X, scale.X) shift as AddPArticleAddon, so moved particles
            // sit where newly created ones would.
            base.SetParticlesPosition(pos - new Vector2(scale.X, scale.X));
        }
    }
}
