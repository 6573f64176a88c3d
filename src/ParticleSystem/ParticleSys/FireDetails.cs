/*
 * Emits no particles of its own: InitConstants and RandomParticle are empty, and all the work
 * happens in AfterCreate. AfterCreate reads the effect's weaponLevel, scale, speed, position,
 * detalisation and layerDepth and derives spread and speed ranges from them. It then calls
 * CreateEffect once per spark to spawn a separate FiringPart effect with a random velocity and a
 * braking acceleration. Each spawned spark becomes the manager's last-created effect, so the
 * method captures this effect first and sets it back as the last effect at the end.
 */
using System;
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace ParticleSystem.ParticleSys
{
    /// <summary>
    /// Const:1
    /// </summary>
    public class FireDetails : BaseEf
    {
        private int parts = 1;

        public FireDetails()
        {
            diferents = 0;
            square = 1;
            texture = EffectManager.Effects1Texture;

        }

        /// <summary>
        /// Добавьте эту функцию в каждый класс как шаблон для каждого эффекта.Изменяет необходимые константы
        /// для создания неповторимого эффекта.
        /// </summary>
        public override void InitConstants(int selector)
        {
            
        }
        protected override void RandomParticle(int selector)
        {

        }
        /// <summary>
        /// Создает искры поодаль от выстрела
        /// </summary>
        public override void AfterCreate()
        {
            // This is captured before any sparks exist, because the loop below uses GetLastCreated
            // to reach each new spark instead of this effect.
            TempEff = Game1.effectManager.GetLastCreated();

            // weaponLevel is compared against EffectProfile values. Robots keeps its level and
            // carries on. RobotSmall is zeroed along with the particle count, so the block below
            // is skipped. Any other value passes through unchanged.
            switch (weaponLevel)
            {
                case (int)EffectManager.EffectProfile.Robots:
                    break;
                case (int)EffectManager.EffectProfile.RobotSmall:
                    weaponLevel = 0;
                    numberOfParticles = 0;
                    break;

            }
            if (weaponLevel != 0)
            {
            

                // When EffectManager.criticalCount is set, each spark's particle range drops from
                // 1–4 to 0–2.
                if (!EffectManager.criticalCount)
                {
                    maxParticles = 4;
                    minParticles = 1;
                }
                else
                {
                    maxParticles = 2;
                    minParticles = 0;
                }

                maxScale = scale*2.5f;
                minScale = scale*2f;

                color.A = 255;
                minRotation = 0;
                maxRotation = 0;
                minRotationSpeed = -3;
                maxRotationSpeed = 3;

                // Sparks start inside a box of ±scale/7 around position: a scale of (14, 14) gives
                // ±2 on each axis.
                maxPosition.X = position.X + scale.X/7;
                maxPosition.Y = position.Y + scale.Y/7;
                minPosition.X = position.X - scale.X/7;
                minPosition.Y = position.Y - scale.Y/7;

                maxSpeed.X = 35;
                maxSpeed.Y = 35;
                minSpeed.X = -35;
                minSpeed.Y = -35;

                color = Color.White;

                numberOfParticles = (detalisation);


                // The ±35 range is scaled by scale.X over Helper.TrueResolutionFix(75), passed
                // through Helper.FixXY, then shifted by the effect's own speed, so the sparks
                // carry the shot's motion.
                maxSpeed = (maxSpeed*scale.X)/Helper.TrueResolutionFix(75);
                minSpeed = (minSpeed*scale.X)/Helper.TrueResolutionFix(75);



                maxSpeed = Helper.FixXY(maxSpeed);
                minSpeed = Helper.FixXY(minSpeed);

                maxSpeed = maxSpeed + speed;
                minSpeed = minSpeed + speed;


                // There is one spark per unit of detalisation. The counter starts at 1 and the
                // bound is inclusive, so detalisation 3 gives three sparks and 0 gives none.
                for (int i = 1; i <= numberOfParticles; i++)
                {
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    // Vertical speed shrinks as horizontal speed grows: with maxSpeed.X 10 and a
                    // horizontal draw of 4, the result lies between 1 and 6.
                    pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X*0.5f) - Math.Abs(pVelocity.X);
                    // The vertical direction is reversed whenever the draw between 0 and 2 exceeds
                    // 0.999.
                    if (Helper.Rand(0, 2) > 0.999f)
                        pVelocity.Y *= -1f;

                    // Braking is proportional to velocity, at 0.65 of it in the opposite
                    // direction.
                    pAcceleration.X = -0.65f*pVelocity.X;
                    pAcceleration.Y = -0.65f*pVelocity.Y;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X/4 , pScale.X/4);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    pRotationAcceleration = -pRotationSpeed;



                    // Each spark is created at 5% of the drawn scale and twice the drawn velocity,
                    // and its last argument is a random value from weaponLevel to weaponLevel + 6.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPart, pPosition, pScale*0.05f,
                        3f, pVelocity*2, color, pAcceleration, pRotationSpeed,0f,5f,5f, 1, Game1.Ownership.None,
                        0f, false, 0f, (int) Helper.Rand(weaponLevel, weaponLevel + 6));
                    // Puts the new spark on this effect's layer, with layerDepth cast to a byte.
                    Game1.effectManager.GetLastCreated().SetLayerDepth((byte) layerDepth);
                    Game1.effectManager.GetLastCreated();
                    
                }
            }
            // Makes this effect the manager's last effect again, rather than the final spark
            // spawned in the loop.
            effectManager.SetLastEffect = TempEff;

        }

        public override void AddPArticleAddon()
        {
        }
    }
}
