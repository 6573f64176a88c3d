/*
 * Spreads a ring of sub-effects out in all directions at once. Instead of emitting its own
 * particles, AfterCreate spawns one FiringPartBulletHighSphere effect per ring slot through the
 * shared effect manager. The count is detalisation, cut to a fifth under the manager's
 * criticalCount flag. The slots are spaced evenly around a circle that starts at a random angle.
 * InitConstants and RandomParticle are empty, so all setup happens in AfterCreate.
 */
using GameTest.GameObjectManager;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class FireSalutAllSides : BaseEf
    {

        public FireSalutAllSides()
            : base()
        {
            diferents = 0;

            square = 1;
            texture = EffectManager.Effects1Texture;
        }

        public override void InitConstants(int selector)
        {

        }

        protected override void RandomParticle(int selector)
        {

        }

        public override void AfterCreate()
        {

            


            if (EffectManager.criticalCount == false)
            {
                numberOfParticles = detalisation;
            }
            else
            {
                numberOfParticles = detalisation/5f;
            }
           
            
            maxScale = scale*0.4f;
            minScale = scale*0.3f;

           
            color.A = 255;
            minRotation = 0;
            maxRotation = 0;
            minRotationSpeed = -3;
            maxRotationSpeed = 3;

            maxPosition = minPosition = position;

            maxSpeed.X = 200;
            maxSpeed.Y = 0;
            minSpeed.X =200;
            minSpeed.Y = 0;

           color = Microsoft.Xna.Framework.Color.White;

            // Speed grows with size, measured against a reference of TrueResolutionFix(75).
            maxSpeed *= scale.X/Helper.TrueResolutionFix(75f);
            minSpeed *= scale.X / Helper.TrueResolutionFix(75f);

            maxSpeed = Helper.FixXY(maxSpeed);
            minSpeed = Helper.FixXY(minSpeed);

            // The slots are evenly spaced, so 20 of them sit 18 degrees apart. With a count of
            // zero the step is infinite, but the loop body never runs.
            float AngleStep = 360f / numberOfParticles;
            float Angle=GameTest.Utlities.Helper.Rand(0,360f);



            for (int i = 1; i <= numberOfParticles; i++)
            {



                // Each sub-effect takes the base speed turned to its slot angle and multiplied by
                // a random factor from 0.5 to 1.5.
                pVelocity =Helper.RotateVector(Microsoft.Xna.Framework.Vector2.Zero, maxSpeed, Angle+AngleStep*(i-1))*GameTest.Utlities.Helper.Rand(0.5f,1.5f);
                // Slows at 35 percent of its starting velocity per unit of time.
                pAcceleration = -pVelocity * 0.35f;
                pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                pScale.X = Helper.Rand(minScale.X, maxScale.X);
                // Height is a quarter of width.
                pScale.Y = Helper.Rand(pScale.X/4f, pScale.X/4f);
                pParticles = Helper.Rand(minParticles, maxParticles);
                pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                pRotationAcceleration = -pRotationSpeed;


                byte temp = (byte)Helper.Rand(90f, 130f);
                // Spawned as player-owned, with a weapon level picked between weaponLevel and
                // weaponLevel + 6 and cut to an int.
                GameTest.Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartBulletHighSphere,pPosition,pScale,3,pVelocity,Microsoft.Xna.Framework.Color.White,pAcceleration,pRotationSpeed,0,5,5,1,GameTest.Game1.Ownership.Player,0,false,0,(int)Helper.Rand(weaponLevel,weaponLevel+6));

                GameTest.Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                // Each sub-effect gets the same layer depth and a power of 1300.
                GameTest.Game1.effectManager.GetLastCreated().SetPower(1300);
                
                
            }
            

           
        }

    }
}
