/*
 * Shows the player's gold eggs in a shop display that slides up into place, lights up and counts
 * the eggs. Each piece is drawn at its placement plus distance * (1 - fader.Alpha). At fader Alpha
 * 0 the whole display sits one distance lower, and it rises as fader nears 1; Update moves the
 * particle effects the same way. PlayIn reloads sprite rectangles and positions, creates up to two
 * gold particle effects based on the egg count, and starts the slide and lights. TurnOn then
 * starts the glow, the egg counter and its flicker, PlayOut fades everything, and
 * DrawEffectsAddSub and DrawLights are draw passes separate from Draw.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Player;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using static GameTest.Controls;

namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ShopEggs : ShopAnimation
    {
        /// <summary>
        /// Each rectangle is fetched with GetShop and its position is read with GetLastPlacement
        /// straight after, so each pair must stay in this order; positions are scaled by Scaler1600
        /// and shifted down by offsetY.
        /// </summary>
        Rectangle front = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggFront);
        Vector2 frontPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle back = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggBack);
        Vector2 backPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle dark = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggDark);
        Vector2 darkPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle setka = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggSetka);
        Vector2 setkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle glow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggGlow);
        Vector2 glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle light = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggLight1);
        Vector2 lightPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle light2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggLight2);
        Vector2 lightPos2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

        Rectangle eggS = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.egg1);
        /// <summary>
        /// Six egg slots, each with its own small random tilt.
        /// </summary>
        Vector2[] eggs = new Vector2[6];
        float[] eggsRotation = new float[6];
        Vector2 eggsOrigin;

        Vector2 numberPos;


        /// <summary>
        /// fader drives the slide, eggsFader the counted-up number, glowFader the glow sprite and
        /// number brightness, flicker the dimming while the glow is low, and lightsFader with
        /// lightsGlow the lights and effects.
        /// </summary>
        Fader fader = new Fader();
        Fader eggsFader = new Fader();
        Fader flicker = new Fader();
        Fader glowFader = new Fader();
        Fader lightsFader = new Fader();
        Fader lightsGlow = new Fader();

        Vector2 distance;
        /// <summary>
        /// Effect anchors are in 1600-wide layout units, scaled the same way as the sprites.
        /// </summary>
        Vector2 effPos1 = new Vector2(400, 685) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        Vector2 effPos2 = new Vector2(500, 685) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
        BaseEf effect, effect2;

        bool birth;

        public ShopEggs()
        {
            for (int i = 0; i < eggs.Length; i++)
            {
                // Each slot takes its position from the Shop entry egg1 + i, but every egg is
                // drawn with the egg1 rectangle eggS.
                Rectangle eggsr = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.egg1 + i);
                eggs[i] = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);
                // Tilt between -0.2 and 0.2 radians, used as the SpriteBatch rotation.
                eggsRotation[i] = Utlities.Helper.Rand(-0.2f, 0.2f);
            }
            // Read after the loop, so the origin comes from the last egg entry and is shared by
            // all six slots.
            eggsOrigin = BasicLevelTexture.GetLastOrigin;

            numberPos = new Vector2(420, 708) * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            // Slide offset: the display starts 300 units, after TrueResolutionFix, below its
            // placement.
            distance = new Vector2(0, Utlities.Helper.TrueResolutionFix(300));
        }

        public override void PlayIn()
        {
            // Rectangles and positions are fetched again so they use the current Scaler1600 and
            // offsetY instead of the values at construction.
            front = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggFront);
            frontPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            back = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggBack);
            backPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            dark = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggDark);
            darkPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            setka = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggSetka);
            setkaPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            glow = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggGlow);
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            light = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggLight1);
            lightPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            light2 = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.eggLight2);
            lightPos2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0, Game1.offsetY);

            // One effect needs at least one gold egg and a second needs at least four; each starts
            // at its slid-down spot to match fader Alpha 0.
            if (PlayerVariables.goldEggs > 0)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.GoldEggShop, effPos1 + distance, Vector2.Zero, 65, Color.Gold * 0.4f);
                effect = Game1.effectManager.GetLastCreated();
                effect.SetLayerDepth(0);
                // IsDrawble is cleared and the effect is drawn explicitly in DrawEffectsAddSub
                // through DrawNoCheck.
                effect.IsDrawble = false;
            }

            if (PlayerVariables.goldEggs > 3)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.GoldEggShop, effPos2 + distance, Vector2.Zero, 65, Color.Gold * 0.5f);
                effect2 = Game1.effectManager.GetLastCreated();
                effect2.SetLayerDepth(0);
                effect2.IsDrawble = false;
            }

            birth = true;
            starting = true;
            fader.Start(0.001f);
            lightsFader.Start(0.0015f);
            lightsFader.waitPause = 500;
            lightsGlow.Start(0.00045f, true, 0f, 0f, 0.5f, 1f);
            // Alpha is set right after Start so the lights begin at 0.35.
            lightsGlow.Alpha = 0.35f;
        }

        public override void PlayOut()
        {
            waiting = false;
            ending = true;
            lightsFader.FadeOut(200);
            glowFader.FadeOut(300);
            // Flicker is stopped and pinned at 1, so the number and glow fade only with glowFader.
            flicker.StopOut();
            flicker.Alpha = 1;
            fader.FadeOut(800);
        }

        /// <summary>
        /// Called after PlayIn: the glow waits 1500 and the egg count 2000, with the flicker
        /// running from the start.
        /// </summary>
        public void TurnOn()
        {
            glowFader.Start(0.001f);
            glowFader.waitPause = 1500;

            eggsFader.Start(0.00075f);
            eggsFader.waitPause = 2000;

            flicker.Start(0.025f, true, 0f, 0f, 0.15f, 0.75f);
        }

        public override void Update(float miliseconds)
        {

            // Effects follow the slide and lightsGlow using the previous frame's fader values,
            // since the faders update below.
            if (effect != null)
            {
                effect.SetParticlesPosition(distance * (1 - fader.Alpha) + effPos1);
                effect.SetAlphas(lightsGlow.Alpha, lightsGlow.Alpha);
            }

            if (effect2 != null)
            {
                effect2.SetParticlesPosition(distance * (1 - fader.Alpha) + effPos2);
                effect2.SetAlphas(lightsGlow.Alpha, lightsGlow.Alpha);
            }

            lightsGlow.Update(miliseconds);
            glowFader.Update(miliseconds);
            fader.Update(miliseconds);
            eggsFader.Update(miliseconds);
            flicker.Update(miliseconds);
            lightsFader.Update(miliseconds);
        }

        public override void Draw()
        {
            Game1.spriteBatch.Draw(Shop1, darkPos + distance * (1 - fader.Alpha), dark, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Shop1, backPos + distance * (1 - fader.Alpha), back, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

            // Eggs fill slots in the order 3, 2, 1, 0, then 4 and 5 together: 2 eggs show slots 3
            // and 2, and 5 or more show all six.
            if (PlayerVariables.goldEggs > 0) Game1.spriteBatch.Draw(Shop1, eggs[3] + distance * (1 - fader.Alpha), eggS, Color.White, eggsRotation[3], eggsOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);
            if (PlayerVariables.goldEggs > 1) Game1.spriteBatch.Draw(Shop1, eggs[2] + distance * (1 - fader.Alpha), eggS, Color.White, eggsRotation[2], eggsOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);
            if (PlayerVariables.goldEggs > 2) Game1.spriteBatch.Draw(Shop1, eggs[1] + distance * (1 - fader.Alpha), eggS, Color.White, eggsRotation[2], eggsOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);
            if (PlayerVariables.goldEggs > 3) Game1.spriteBatch.Draw(Shop1, eggs[0] + distance * (1 - fader.Alpha), eggS, Color.White, eggsRotation[0], eggsOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);
            if (PlayerVariables.goldEggs > 4) Game1.spriteBatch.Draw(Shop1, eggs[4] + distance * (1 - fader.Alpha), eggS, Color.White, eggsRotation[4], eggsOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);
            if (PlayerVariables.goldEggs > 4) Game1.spriteBatch.Draw(Shop1, eggs[5] + distance * (1 - fader.Alpha), eggS, Color.White, eggsRotation[5], eggsOrigin, Game1.Scaler1600, SpriteEffects.None, 0f);

            // Front is drawn after the eggs so it covers them; setka and glow are drawn over the
            // number.
            Game1.spriteBatch.Draw(Shop1, frontPos + distance * (1 - fader.Alpha), front, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);

            // The number counts up from 0 to goldEggs with eggsFader and is truncated: 5 eggs at
            // Alpha 0.5 show 2. Above glow 0.8 it is steady; below that, flicker also dims it.
            if (glowFader.Alpha > .8f) Game1.spriteBatch.DrawString(Game1.xScale27, ((int)(PlayerVariables.goldEggs * eggsFader.Alpha)).ToString(), numberPos + distance * (1 - fader.Alpha), Color.Yellow * (glowFader.Alpha * 0.8f), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            else Game1.spriteBatch.DrawString(Game1.xScale27, ((int)(PlayerVariables.goldEggs * eggsFader.Alpha)).ToString(), numberPos + distance * (1 - fader.Alpha), Color.Yellow * (glowFader.Alpha * 0.8f * flicker.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Shop1, setkaPos + distance * (1 - fader.Alpha), setka, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            // The glow sprite follows the same rule: steady above 0.8, dimmed by flicker below it.
            if (glowFader.Alpha > .8f) Game1.spriteBatch.Draw(Shop1, glowPos + distance * (1 - fader.Alpha), glow, Color.White * glowFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            else Game1.spriteBatch.Draw(Shop1, glowPos + distance * (1 - fader.Alpha), glow, Color.White * (glowFader.Alpha * flicker.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);


        }

        public override void DrawEffectsAddSub()
        {
            // Effects are drawn only while the effect manager still reports them active.
            if (effect != null && effect.IsActiveManager) effect.DrawNoCheck(Game1.spriteBatch);
            if (effect2 != null && effect2.IsActiveManager) effect2.DrawNoCheck(Game1.spriteBatch);
        }

        public void DrawLights()
        {
            if (PlayerVariables.goldEggs > 0)
            {
                // Lights are not offset by distance, so they don't slide; the first follows
                // lightsFader and the second follows glowFader, so it stays dark until TurnOn, and
                // both pulse with lightsGlow.
                Game1.spriteBatch.Draw(Shop1, lightPos, light, Color.White * (lightsFader.Alpha * lightsGlow.Alpha), 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
                Game1.spriteBatch.Draw(Shop1, lightPos2, light2, Color.White * (glowFader.Alpha * lightsGlow.Alpha), 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            }
        }
    }
}
