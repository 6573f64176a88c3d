/*
 * Builds a plasma splash explosion from nine particle groups. InitConstants(selector) fills the
 * inherited min/max ranges for one group, and RandomParticle(selector) then draws each particle's
 * lifetime, velocity, acceleration, position, scale and rotation from those ranges. Selectors 1, 2
 * and 8 write a full configuration, while 3 to 7 and 9 change only a few fields and keep the rest
 * from whichever selector last ran on this instance. Damage is limited to the first 0.1 seconds by
 * CalculateBoundRect, the instance joins effectManager.MomentalDamagers in AfterCreate, and
 * UpdateAddon spawns one distortion after 0.22 seconds.
 */
using System . Collections . Generic ;
using System . Linq ;
using Microsoft . Xna . Framework . Graphics ;
using Microsoft . Xna . Framework ;
using GameTest . Utlities ;
using GameTest;

namespace ParticleSystem . ParticleSys
{
    public class LaserExplosion : BaseEf
    {
        /// <summary>
        /// Makes UpdateAddon spawn its distortion only once; InitConstants sets it back to false.
        /// </summary>
        private bool distort = false ;
        /// <summary>
        /// diferents = 9 matches the nine selectors handled below; the effect draws from
        /// Effects1Texture and deals Plasma damage of the Splash type.
        /// </summary>
        public LaserExplosion ()
        {
            diferents = 9 ;
            square = 1 ;
            texture = EffectManager . Effects1Texture ;
            damageType = Game1 . DamageType . Plasma ;
            bulletType = BulletType . Splash ;
        }

        public override void InitConstants ( int selector )
        {
            distort = false ;
            switch ( selector )
            {
                case 1 :
                    {
                        type = ParticleType . Flame ;
                        start = 0 ;
                        maxLifeTime = 0.3f ;
                        minLifeTime = 0.35f ;
                        maxParticles = 2 ;
                        minParticles = 2 ;

                        // Both bounds are 2, so the count is 2 when Rand returns within its range;
                        // the int cast drops any fraction.
                        numberOfParticles = ( int ) Helper . Rand ( minParticles , maxParticles ) ;
                        Particlesleft = ( int ) numberOfParticles ;
                        // The spawn box reaches a quarter of the effect's scale plus a
                        // resolution-adjusted 5 units on each side of position.
                        maxPosition . X = position . X + scale . Y / 4 + Helper . ResolutionFixPosX ( 5 ) ;
                        maxPosition . Y = position . Y + scale . Y / 4 + Helper . ResolutionFixPosY ( 5 ) ;
                        minPosition . X = position . X - scale . X / 4 - Helper . ResolutionFixPosX ( 5 ) ;
                        minPosition . Y = position . Y - scale . Y / 4 - Helper . ResolutionFixPosY ( 5 ) ;
                        maxScale = scale * 8 ;
                        minScale = scale * 10 ;
                        maxRotation = 45 ;
                        minRotation = -45 ;
                        maxRotationSpeed = 0 ;
                        minRotationSpeed = 0 ;
                        maxRotationAcceleration = rotationAcceleration * 2 ;
                        minRotationAcceleration = rotationAcceleration ;
                        square = 1 ;
                        // Raw speeds of ±500 are rescaled after the switch by scale /
                        // TrueResolutionFix(500).
                        maxSpeed . X = 500 ;
                        maxSpeed . Y = 500 ;
                        minSpeed . X = -500 ;
                        minSpeed . Y = -500 ;
                        rectTexture = EffectManager . LaserExplosionMid ;
                        color = Color . White * 0.55f ;
                        fliper = SpriteEffects . None ;

                    }
                    break ;

                case 2 :
                    {
                        fliper = SpriteEffects . None ;
                        type = ParticleType . Flame ;
                        start = 0 ;
                        maxLifeTime = 0.5f ;
                        minLifeTime = 0.25f ;
                        maxParticles = 4 ;
                        minParticles = 4 ;
                        numberOfParticles = ( int ) Helper . Rand ( minParticles , maxParticles ) ;
                        Particlesleft = ( int ) numberOfParticles ;
                        maxPosition . X = position . X + scale . Y / 3 + Helper . ResolutionFixPosY ( 5 ) ;
                        maxPosition . Y = position . Y - scale . Y * 4 + Helper . ResolutionFixPosY ( 5 ) ;
                        minPosition . X = position . X - scale . Y / 3 + Helper . ResolutionFixPosY ( 5 ) ;
                        minPosition . Y = position . Y - scale . Y * 4 - Helper . ResolutionFixPosY ( 5 ) ;
                        maxScale = scale * 12 ;
                        minScale = scale * 10 ;
                        // Rotation near -135 and speed 0 in both bounds; RandomParticle then
                        // computes zero acceleration too, so these jolts stay where they spawn.
                        maxRotation = -140 ;
                        minRotation = -130 ;
                        maxRotationSpeed = 0 ;
                        minRotationSpeed = 0 ;
                        maxRotationAcceleration = rotationAcceleration * 2 ;
                        minRotationAcceleration = rotationAcceleration ;
                        square = 1 ;
                        maxSpeed . X = 0 ;
                        maxSpeed . Y = 0 ;
                        minSpeed . X = 0 ;
                        minSpeed . Y = 0 ;
                        rectTexture = EffectManager . LaserExplosionJolts ;
                        color = Color . White * 0.7f ;
                    }
                    break ;

                case 3 :
                    {
                        // Only the vertical band, rotation and flip change; type, lifetime, count,
                        // scale, speed and texture stay from the previous selector. After selector
                        // 2 the rotation range becomes -140+270 = 130 to -130+270 = 140, and the
                        // band moves to 3 × scale.Y below position.
                        maxPosition . Y = position . Y + scale . Y * 3 + Helper . ResolutionFixPosY ( 5 ) ;
                        minPosition . Y = position . Y + scale . Y * 3 - Helper . ResolutionFixPosY ( 5 ) ;
                        maxRotation += 270 ;
                        minRotation += 270 ;
                        fliper = SpriteEffects . FlipHorizontally ;
                    }
                    break;
                case 4 :
                    {
                        maxPosition . Y = position . Y + scale . Y * 2 + Helper . ResolutionFixPosY ( 5 ) ;
                        minPosition . Y = position . Y + scale . Y * 2 - Helper . ResolutionFixPosY ( 5 ) ;
                        // Keeps the previous rotation and texture but sets scale to 6–8 × scale,
                        // placed 2 × scale.Y below position.
                        maxScale = scale * 6 ;
                        minScale = scale * 8 ;
                        fliper = SpriteEffects . FlipHorizontally ;
                    }
                    break ;

                case 5 :
                    {
                        fliper = SpriteEffects . None ;
                        // Selectors 5 and 6 place jolts above position and reset rotation to
                        // -140..-130, because 3 and 4 leave it shifted by 270.
                        maxPosition . Y = position . Y - scale . Y * 2 + Helper . ResolutionFixPosY ( 5 ) ;
                        minPosition . Y = position . Y - scale . Y * 2 - Helper . ResolutionFixPosY ( 5 ) ;
                        maxRotation = -140 ;
                        minRotation = -130 ;
                        rectTexture = EffectManager . LaserExplosionJolts ;
                    }
                    break;
                case 6 :
                    {
                        fliper = SpriteEffects . None ;
                        maxPosition . Y = position . Y - scale . Y * 3 + Helper . ResolutionFixPosY ( 5 ) ;
                        minPosition . Y = position . Y - scale . Y * 3 - Helper . ResolutionFixPosY ( 5 ) ;
                        maxRotation = -140 ;
                        minRotation = -130 ;
                        maxScale = scale * 10 ;
                        minScale = scale * 9 ;
                        rectTexture = EffectManager . LaserExplosionJolts ;
                        // Only alpha is set, so the colour's RGB is whatever the previous selector
                        // left.
                        color . A = 200 ;
                    }
                    break;

                case 7 :
                    {
                        fliper = SpriteEffects . FlipHorizontally ;
                        maxPosition . Y = position . Y + scale . Y * 3 + Helper . ResolutionFixPosY ( 5 ) ;
                        minPosition . Y = position . Y + scale . Y * 3 - Helper . ResolutionFixPosY ( 5 ) ;
                        // Adds 270 to the current rotation again; after selector 6 that gives 130
                        // to 140, as selector 3 does after 2.
                        maxRotation += 270 ;
                        minRotation += 270 ;
                        maxScale = scale * 10 ;
                        minScale = scale * 9 ;
                        rectTexture = EffectManager . LaserExplosionJolts ;
                        color . A = 200 ;
                    }
                    break ;
                case 8 :
                    {
                        // Resets both bounds to position first, so the vertical range collapses to
                        // position.Y while X spans ±(scale.X/2 + an adjusted 5).
                        maxPosition = minPosition = position ;
                        maxPosition . X = position . X + scale . X / 2 + Helper . ResolutionFixPosX ( 5 ) ;
                        minPosition . X = position . X - scale . X / 2 - Helper . ResolutionFixPosX ( 5 ) ;
                        type = ParticleType . Flame ;
                        start = 0 ;
                        maxLifeTime = 0.4f ;
                        minLifeTime = 0.35f ;
                        maxParticles = 35 ;
                        minParticles = 35 ;

                        numberOfParticles = ( int ) Helper . Rand ( minParticles , maxParticles ) ;
                        Particlesleft = ( int ) numberOfParticles ;
                        // Dividing X by 15 makes sparks thin streaks: with scale (10, 10), widths
                        // range 2 to about 3.33 and heights 30 to 50; square = 0 below keeps X and
                        // Y drawn separately.
                        maxScale = scale * 3 ;
                        minScale = scale * 5 ;
                        maxScale . X  /= 15 ;
                        minScale . X /= 15 ;
                        maxRotation = 0 ;
                        minRotation = 0 ;
                        maxRotationSpeed = 0 ;
                        minRotationSpeed = 0 ;
                        maxRotationAcceleration = rotationAcceleration * 2 ;
                        minRotationAcceleration = rotationAcceleration ;
                        square = 0 ;
                        // Vertical speed between 850 and 4500, positive Y, and horizontal speed
                        // between -150 and 150, before the rescaling after the switch.
                        maxSpeed . X = 150 ;
                        maxSpeed . Y = 850 ;
                        minSpeed . X = -150 ;
                        minSpeed . Y = 4500 ;
                        rectTexture = EffectManager . sparkle ;
                        color =  new Color ( 155 , 255 , 255 ) ;
                        fliper = SpriteEffects . None ;
                    }
                    break ;

                case 9 :
                    {
                        // Reuses selector 8's sparks with vertical speed between -850 and -4500,
                        // the opposite sign.
                        maxSpeed . Y = -850 ;
                        minSpeed . Y = -4500 ;
                        fliper = SpriteEffects . None ;
                    }
                    break;
            }

            // Speeds are adjusted for resolution, then multiplied component-wise by scale and
            // divided by TrueResolutionFix(500); if both helpers returned their input, a speed of
            // 500 with scale.X of 20 would become 500 × 20 / 500 = 20.
            maxSpeed = Helper . ResolutionFix ( maxSpeed ) ;
            minSpeed = Helper . ResolutionFix ( minSpeed ) ;
            maxSpeed = maxSpeed * scale / Helper . TrueResolutionFix ( 500 ) ;
            minSpeed = minSpeed * scale / Helper . TrueResolutionFix ( 500 ) ;
        }

        /// <summary>
        /// Draws one particle from the ranges InitConstants set; the two branches differ only in
        /// how acceleration is derived.
        /// </summary>
        protected override void RandomParticle ( int selector )
        {
            switch ( selector )
            {
                case 1 :
                    {
                        pLifeTime = Helper . Rand ( minLifeTime , maxLifeTime ) ;
                        pVelocity . X = Helper . Rand ( minSpeed . X , maxSpeed . X ) ;
                        pVelocity . Y = Helper . Rand ( minSpeed . Y , maxSpeed . Y ) ;
                        // Under constant acceleration, -2v/t ends the particle moving at -v and
                        // back at its start point: v = 100 and t = 0.3 give a ≈ -666.7, and
                        // 100·0.3 − ½·666.7·0.09 = 0.
                        pAcceleration = -2 * pVelocity / pLifeTime ;
                        pPosition . X = Helper . Rand ( minPosition . X , maxPosition . X ) ;
                        pPosition . Y = Helper . Rand ( minPosition . Y , maxPosition . Y ) ;
                        pScale . X = Helper . Rand ( minScale . X , maxScale . X ) ;
                        pScale . Y = Helper . Rand ( minScale . Y , maxScale . Y ) ;
                        // For square groups the height copies the width, so the sprite keeps equal
                        // sides.
                        if ( square == 1 ) pScale . Y = pScale . X ;
                        pParticles = Helper . Rand ( minParticles , maxParticles ) ;
                        pRotation = Helper . Rand ( minRotation , maxRotation ) ;
                        pRotationSpeed = Helper . Rand ( minRotationSpeed , maxRotationSpeed ) ;
                        pRotationAcceleration = Helper . Rand ( minRotationAcceleration , maxRotationAcceleration ) ;
                    }
                        break ;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    {
                        pLifeTime = Helper . Rand ( minLifeTime , maxLifeTime ) ;
                        pVelocity . X = Helper . Rand ( minSpeed . X , maxSpeed . X ) ;
                        pVelocity . Y = Helper . Rand ( minSpeed . Y , maxSpeed . Y ) ;
                        // Acceleration of v/t doubles the speed over the lifetime: v = 850 and t =
                        // 0.4 give a = 2125 and an end speed of 1700.
                        pAcceleration = pVelocity / pLifeTime ;
                        pPosition . X = Helper . Rand ( minPosition . X , maxPosition . X ) ;
                        pPosition . Y = Helper . Rand ( minPosition . Y , maxPosition . Y ) ;
                        pScale . X = Helper . Rand ( minScale . X , maxScale . X ) ;
                        pScale . Y = Helper . Rand ( minScale . Y , maxScale . Y ) ;
                        if ( square == 1 ) pScale . Y = pScale . X ;
                        pParticles = Helper . Rand ( minParticles , maxParticles ) ;
                        pRotation = Helper . Rand ( minRotation , maxRotation ) ;
                        pRotationSpeed = Helper . Rand ( minRotationSpeed , maxRotationSpeed ) ;
                        pRotationAcceleration = Helper . Rand ( minRotationAcceleration , maxRotationAcceleration ) ;
                    }
                    break;
            }
        }

        public override Rectangle CalculateBoundRect
        {
            get
            {
                // Damage applies only while alliveSeconds is at most 0.1 and isDamaging is set;
                // otherwise the rectangle is empty.
                if ( alliveSeconds > 0.1 || ! isDamaging ) return Rectangle . Empty ;
                else
                {
                    // The box spans scale.X on each side of position and runs from 7 × scale.Y
                    // above to 5 × scale.Y below it; scale (10, 10) gives X = position.X − 10, Y =
                    // position.Y − 70, a width of 20 and a height of 120.
                    collisonRect . X = ( int ) ( position . X - scale . X * 1 ) ;
                    collisonRect . Y = ( int ) ( position . Y - scale . Y * 7 ) ;
                    collisonRect . Width = ( int ) ( scale . X * 2 ) ;
                    collisonRect . Height = ( int ) ( scale . Y * 12.0 ) ;
                    return collisonRect ;
                }
            }
        }
        protected override void UpdateAddon ( float miliseconds )
        {
            // Once alliveSeconds passes 0.22, a laser distortion sized by scale.X is spawned at
            // position, at most once until InitConstants clears distort.
            if ( alliveSeconds > 0.22 && ! distort )
            {
                Game1 . effectManager . CreateEffect ( EffectManager . Effects . DistortionLaserBlow , position , scale . X , Color . White ) ;
                distort = true ;
            }
        }
        public override void AfterCreate ( )
        {
            // Adds this effect to MomentalDamagers before the base AfterCreate runs.
            effectManager . MomentalDamagers . Add ( this ) ;
            base . AfterCreate ( ) ;
        }
    }
}
