/*
 * Draws one destructible background robot piece from the level's back-geometry texture and tilts
 * it using two faders. Damage, or a delayed death, swaps in a second source rectangle and origin
 * and starts the swing fader. Death can instead hide the sprite. InitDeath arms a timer that
 * Update counts down. Draw reads both fader alphas every frame to build the drawn angle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using GameTest.Core;
using GameTest.GameObject.Interface;

using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomLulkaBack : DestructableGeom
    {
        private SpriteEffects spriteEffects = SpriteEffects.None;
        private Texture2D texture;
        private float Scale = 0;
        private Vector2 origin;
        private float rotation = 0;
        private Fader rotFader = new Fader();
        private Fader allRotfader = new Fader();//скорость выполнения анимации фейдов на картинке

        private float timerDeath = 0;
        private bool goDeath = false;
        private bool dead = false;
        private bool noDraw = false;
       

        public HumanGeomLulkaBack(Vector2 position, Vector2 speed)
            : base(position, speed, 0, 0, 0)
        {
            texture = Core.Level.levelBackGeometryTexture;
            Scale = Game1.Scaler1600;
            sourceMain = new Rectangle(242, 3, 74, 55);
            origin = new Vector2(29, 16);
            midleRect = false;
            rightRect = false;
            allRotfader.Alpha = 1;

            // With both alphas as set here, the drawn angle is rotation - 0.5*1 + 0.5*1 =
            // rotation, so the piece starts unrotated.
            rotFader.Alpha = 0.5f;
            RectsAdd();
        }


        public override void GoDamageLeft()
        {
            sourceMain = new Rectangle(235, 61, 79, 83);
            // The origin changes together with the source rectangle so the pivot matches the new
            // frame.
            origin = new Vector2(36, 14);
            rotFader.Start(0.001f, true);
            rotFader.slowSoft = true;
            base.GoDamageLeft();
        }

        protected override void ExplodeLeft()
        {
            
            base.ExplodeLeft();
        }

        public void InitDeath()
        {
            // Once the death sequence has run, dead makes this do nothing; a second call while the
            // timer is still running resets it to 200.
            if(!dead)
            {
                goDeath = true;
                timerDeath = 200;
            }
        }

        public override void Update(float miliseconds)
        {
            if(goDeath)
            {
                timerDeath -= miliseconds;
                // The check is strictly below zero, so the branch fires once, on the first update
                // after the whole 200 has elapsed.
                if(timerDeath < 0)
                {
                    goDeath = false;
                    dead = true;
                    // A coin flip picks between the damaged frame, with a fader speed of 0.001
                    // times 0.75 to 1.25, and hiding the piece.
                    if(Helper.TrueOrFalse())
                    {
                        sourceMain = new Rectangle(235, 61, 79, 83);
                        origin = new Vector2(36, 14);
                        rotFader.Start(0.001f * Helper.Rand(0.75f, 1.25f), true);
                        rotFader.slowSoft = true;

                        if(Helper.TrueOrFalse())
                        {
                            rotFader.inHit = false;
                            rotFader.outHit = true;
                        }
                    }
                    else
                    {
                        noDraw = true;
                    }
                    

                    // This line runs in both outcomes.
                    allRotfader.FadeOut(15000);
                }
            }

            rotFader.Update(miliseconds);
            allRotfader.Update(miliseconds);
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // allRotfader.Alpha multiplies both offset terms, so when it is 0 the sprite is drawn
            // at plain rotation.
            if(!noDraw)
            spriteBatch.Draw(texture, position, sourceMain, Color.White, rotation - 0.5f * allRotfader.Alpha + 1f * rotFader.Alpha * allRotfader.Alpha, origin, Scale, spriteEffects, 0);
        }
    }
}
