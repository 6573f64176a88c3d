using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
        public class ShieldDistortExplosionAbsorb : BaseEf
        {
            public ShieldDistortExplosionAbsorb()
            {
                diferents = 2;
                square = 1;
                // a custom texture
                texture = ParticleSystem.ParticleSys.EffectManager.Effects1Texture;
                damageType = GameTest.Game1.DamageType.Kinetic;
            }

            public override void InitConstants(int selector)
            {
                switch (selector)
                {
                    /*
                        set up the visual explosion        
                    */
                    // the flash
                    case 1:
                        type = ParticleType.Flame;
                        //  start time in seconds
                        start = 0;

                        //  life times is seconds min~max
                        maxLifeTime = 0.25f;
                        minLifeTime = 0.25f;

                        //  min and max amount of effect that is readuaded when update
                        maxParticles = 2;
                        minParticles = 2;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        //  you need this variable because particleseffect cant proceed if no one particle have created
                        Particlesleft = (int)numberOfParticles;
                        // min and max generation points
                        minPosition = maxPosition = position;

                        //  number of tpes cloned before next date starts, if set to 1, classic mode if set to 2, it creates 2 tpes every date, value is able to float
                        //  note that you MUST set it up above 1 to boost up effect dencity
                        numberOfParticles = 1;

                        // change the size/scale of particles
                        maxScale = scale * 0.00f;
                        minScale = scale * 0.00f;

                        //  min max rotation of a particle
                        maxRotation = 360;
                        minRotation = -360;

                        //  min and max rotation speed
                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;

                        // degree/second
                        maxRotationAcceleration = rotationAcceleration*2;
                        minRotationAcceleration = rotationAcceleration;

                        // if too low quality of textue or no aliasing you can store square texture
                        square = 1;

                        minSpeed = maxSpeed = Vector2.Zero;

                        rectTexture = EffectManager.DistortionCircle;
                        color = Color.White * 0f;
                        break;

                    // the begining of the scene
                    case 2:
                        type = ParticleType.Fire;
                        start = 0;
                        maxLifeTime = 0.39f;
                        minLifeTime = 0.39f;

                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        Particlesleft = (int)numberOfParticles;
                        minPosition.X = position.X - scale.X / 2.5f;
                        minSpeed.X = 900;
                        maxPosition = minPosition;

                        maxScale = scale * 0.7f;
                        minScale = scale * 0.7f;

                        maxRotation = 0;
                        minRotation = 0;

                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;

                        // degree/second
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;
                        

                        // if too low quality of textue or no aliasing you can store square texture
                        square = 1;

                        
                        

                        minSpeed.Y = 0;
                        maxSpeed = minSpeed;
                        color = Color.White * .25f;
                        rectTexture = EffectManager.DistortLine;
                        break;
                }

                maxSpeed = Helper.ResolutionFix(maxSpeed);
                minSpeed = Helper.ResolutionFix(minSpeed);

                maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
                minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);

                maxSpeed = maxSpeed * scale/(Helper.TrueResolutionFix(500)) ;
                minSpeed = minSpeed * scale / (Helper.TrueResolutionFix(500));

                maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                minPosition = Helper.RotateVector(position, minPosition, rotation);
            }

            protected override void RandomParticle(int selector)
            {
                switch (selector)
                {
                    case 1:
                    case 3:
                    case 4:
                        // get a random lifetime beetwen minLifeTime -- maxLifeTime
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        // get a random life speed for X and Y
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // set an acceleration wich stops the particle at the end of its lifeTime
                        pAcceleration = -2 * pVelocity / pLifeTime;

                        // choose an random point for the partical to start from
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        // choose random size class for the particale
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);

                        if (square == 1)
                            pScale.Y = pScale.X;

                        // choose min~max particres
                        pParticles = Helper.Rand(minParticles, maxParticles);

                        // randomize rotation
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    case 2:
                        // get a random lifetime beetwen minLifeTime -- maxLifeTime
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        // get a random life speed for X and Y
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration = Vector2.Zero;

                        // choose an random point for the partical to start from
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        // choose random size class for the particale
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);

                        if (square == 1)
                            pScale.Y = pScale.X;

                        // choose min~max particres
                        pParticles = Helper.Rand(minParticles, maxParticles);

                        // randomize rotation
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                }
            }
            public override void SetParticlesPosition(Vector2 pos)
            {
                base.SetParticlesPosition(pos);
            }

            public override void AfterCreate()
            {
            }
        }
}
