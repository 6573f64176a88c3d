/*
 * Animates the top scoreboard bar: twelve sprite pieces, a progress fill and slider that follow
 * percent, a percentage label, and particle effects once percent reaches 1. SetVars writes the
 * percent and hands the score data to the owned ScoreBlocks. ScoreBlocks is played, updated and
 * drawn alongside the bar. Once percent passes 0.75, Update calls right.All() a single time.
 * Update indexes faders by position, so PlayIn must run first to fill the list in a fixed order:
 * distanceFader, five pulse faders, then text, flick, glow, slider and diod.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.Utlities;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;
using ParticleSystem;


namespace GameTest.GameObject.Shop_Objects.animations.profiles
{
    class ScoreTop : ShopAnimation
    {
        /// <summary>
        /// sourcesTemp keeps each piece's full source rectangle, so the fill width is always scaled
        /// from the original and never compounds frame to frame.
        /// </summary>
        List<Rectangle> sources = new List<Rectangle>();
        List<Rectangle> sourcesTemp = new List<Rectangle>();
        List<Vector2> position = new List<Vector2>();
        Color[] colors = new Color[15];

        List<Fader> faders;

        Vector2 distance = new Vector2(0, -400 * Game1.Scaler1600);
        Fader distanceFader = new Fader();
        Fader textFader = new Fader();
        Fader flickFader = new Fader();
        Fader glowFader = new Fader();
        Fader slider = new Fader();
        Fader diodFader = new Fader();

        ScoreRight right;

        public ScoreBlocks blocks;

        public double percent = 0;

        public ScoreTop(ScoreRight right)
        {
             distanceFader = new Fader();
             textFader = new Fader();
             flickFader = new Fader();
             glowFader = new Fader();
             slider = new Fader();
             diodFader = new Fader();
             faders = new List<Fader>();

            blocks = new ScoreBlocks();

            this.right = right;

            // The loop runs 12 times (0 to 11), reading enum values 31 to 42 with their
            // placements; colors entries 12 to 14 are left unset.
            for(int a = 0;a<=11;a++)
            {
                sources.Add(new Rectangle());
                sourcesTemp.Add(new Rectangle());
                position.Add(new Vector2());
                colors[a] = Color.White;

                sources[a] = BasicLevelTexture.GetScoreBoard((BasicLevelTexture.ScoreBoard)(31+a));
                sourcesTemp[a] = BasicLevelTexture.GetScoreBoard((BasicLevelTexture.ScoreBoard)(31 + a));
                position[a] = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + new Vector2(0,Game1.offsetY);
            }
        }

        public override void PlayIn()
        {
            distanceFader.Start(0.00075f);
            distanceFader.waitPause = 535;
            faders.Add(distanceFader);

            // Indexes 1 to 5 are valid here only because distanceFader was added first at index 0.
            // Speeds run from 0.0015 to 0.0035, delays from 300 to 1500, and starting Alpha from
            // 0.2 to 1.0.
            for (int a = 1; a <= 5; a++)
            {
                faders.Add(new Fader());
                faders[a].Start(0.001f + 0.0005f * a, true, 200, 100, 0 + a * 0.075f, 1);
                faders[a].waitPause = 300 * a;
                faders[a].Alpha = a / 5f;
            }

            textFader.Start(0.002f, true, 0, 0, 0, 1);
            textFader.waitPause = 535;
            faders.Add(textFader);

            flickFader.Start(0.02f, true, 0, 0, 0.25f, 1);
            flickFader.waitPause = 1535;
            faders.Add(flickFader);


            glowFader.Start(0.001f);
            glowFader.waitPause = 1535;
            faders.Add(glowFader);

            slider.Start(0.001f);
            slider.waitPause = 1535;
            faders.Add(slider);

            diodFader.Start(0.001f,true,0,0,0.25f,1);
            diodFader.waitPause = 1535;
            faders.Add(diodFader);

            blocks.PlayIn();
        }
        public override void PlayOut()
        {
            // The effects exist only once full progress has been reached, so each is checked
            // before it is told to die.
            if (steam != null)
                steam.Die(500);
            if (steam2 != null)
                steam2.Die(500);
            if (magic != null)
                magic.Die(250);
            if (magic2 != null)
                magic2.Die(250);

            glowFader.FadeOut(400);

            // Only pulse faders 1 to 3 fade out, staggered 50, 100 and 150 ms apart.
            for(int a =1;a<=3;a++)
            {
                faders[a].FadeOut(500);
                faders[a].waitPause = 50*a;
            }

            distanceFader.FadeOut(1000);
            // The bar slides away last, after 550 ms plus ScoreBoard.pause.
            distanceFader.waitPause = 350 + 200 + ScoreBoard.pause;
        }

        public void SetVars(float percent, int score, int maxscore, int goldB, int silverB, int goldH, int silverH, int money, int maxmoney,float moneyPerEgg)
        {
            this.percent = percent;

            blocks.scoreP = score;
            blocks.maxScoreP = maxscore;
            blocks.bonusGold = goldB;
            blocks.bonusSilver = silverB;
            blocks.hiddenGold = goldH;
            blocks.hiddenSilver = silverH;
            blocks.moneyP = money;
            blocks.maxMoney = maxmoney;

            // The cast truncates, so 2.9 becomes 2.
            blocks.moneyPerEgg = (int)moneyPerEgg;
        }

        ParticleSystem.ParticleSys.BaseEf magic, magic2,steam,steam2;

        Microsoft.Xna.Framework.Audio.Cue cueSteam;
        /// <summary>
        /// Guards right.All() so it runs only once per instance.
        /// </summary>
        bool rightAll = false;
        public override void Update(float miliseconds)
        {
            blocks.Update(miliseconds);

            if(percent > 0.75 && !rightAll)
            {
                rightAll = true;
                right.All();
            }

            // A non-null magic marks the effects as created, so this block runs once. They are set
            // not to draw themselves and are drawn by hand in Draw, which fixes their layering
            // among the bar pieces.
            if (glowFader.Alpha == 1 && magic == null && percent >= 1)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShopSteam, position[4] + new Vector2(175,60)*Game1.Scaler1600, 20, Color.White);
                steam = Game1.effectManager.GetLastCreated();
                steam.StopDrawCurrentParticles();
                steam.IsDrawble = false;

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShopSteam, position[4] + new Vector2(575, 60) * Game1.Scaler1600, 20, Color.White);
                steam2 = Game1.effectManager.GetLastCreated();
                steam2.StopDrawCurrentParticles();
                steam2.IsDrawble = false;
                steam2.SetPower(-1);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MagicShop, position[4] - new Vector2(10,0)*Game1.Scaler1600, 25, new Color(50,255,50));
                magic = Game1.effectManager.GetLastCreated();
                magic.StopDrawCurrentParticles();
                magic.IsDrawble = false;


                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MagicShop, position[4] + new Vector2(770, 0) * Game1.Scaler1600, 25, new Color(255, 50, 50));
                magic2 = Game1.effectManager.GetLastCreated();
                magic2.StopDrawCurrentParticles();
                magic2.SetPower(-1);
                magic2.IsDrawble = false;
            }

            // The clamp runs after the checks above, so a SetVars value above 1 still triggers
            // them, and the clamped value is written back.
            percent = MathHelper.Clamp((float)percent, 0, 1);

            for (int a = 5; a <= 8; a++)
            {
                // Pieces 5 to 8 take their opacity from pulse faders 1 to 4 (index a − 4).
                colors[a] = Color.White * faders[a - 4].Alpha;
            }

            Vector2 tmpVect;

            // List elements are struct copies, so the vector is copied, changed and written back.
            tmpVect = position[9];
            // Moves the bar's end marker with progress. At percent 0.5 X is (367 + 407 +
            // 2.25)·Scaler1600 = 776.25·Scaler1600, and at 1 it is 1150·Scaler1600.
            tmpVect.X = 734 * Game1.Scaler1600 * (float)percent + 407 * Game1.Scaler1600 + (float)percent * (float)percent * 9 * Game1.Scaler1600;
            position[9] = tmpVect;

            if(percent == 1)
            {
                tmpVect = position[3];
                // At full progress, piece 3 sweeps from 407 to 1121 (407 + 714) scaled units and
                // restarts from the left each time slider reaches 1.
                tmpVect.X = 407 * Game1.Scaler1600 + slider.Alpha * (714 * Game1.Scaler1600);
                position[3] = tmpVect;

                if(slider.Alpha == 1)
                {
                    slider.StopOut();
                    slider.Start(0.001f);
                }

                colors[3] = new Color(255f,  255 *slider.Alpha, 0);
            }
            else
                colors[3] = Color.White * 0;

            // The diode blink speed grows with progress, from 0 at percent 0 to 0.005 at percent
            // 1.
            diodFader.dieFadeSpeed = diodFader.fadeSpeed = 0.005f * (float)percent;

            colors[0] = Color.White * (diodFader.Alpha * glowFader.Alpha);

            for (int a = 2;a<=8;a++)
            {
                // Piece 3 is the slider and keeps its full width. The others are cropped from the
                // right to percent of their width, so at 0.4 a 500-wide piece shows 200.
                if (a != 3)
                {
                    tmp = sources[a];
                    tmp.Width = (int)(sourcesTemp[a].Width * percent);
                    sources[a] = tmp;
                }
            }

            for (int a = 0; a < faders.Count; a++) faders[a].Update(miliseconds);
        }

        Rectangle tmp;
        Vector2 offset;
        public override void Draw()
        {
            // Blocks are drawn beneath the bar, and only once it has almost fully slid in.
            if (distanceFader.Alpha > 0.99f)
                blocks.Draw();

            // At Alpha 0 the bar sits 400·Scaler1600 above its place.
            offset = distance * (1 - distanceFader.Alpha);

            if(steam != null)
            {
                steam.DrawNoCheck(Game1.spriteBatch);
                steam2.DrawNoCheck(Game1.spriteBatch);
            }

            for (int a = 0; a<sourcesTemp.Count;a++)
            {
                Game1.spriteBatch.Draw(ShopScene.Shop2, position[a] + offset, sources[a], colors[a], 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

                // Drawing the magic effects right after piece 8 places them above pieces 0 to 8
                // and below the later ones.
                if(a == 8 && magic != null)
                {
                    magic.DrawNoCheck(Game1.spriteBatch);
                    magic2.DrawNoCheck(Game1.spriteBatch);
                }

                // The label is drawn after piece 10 so it sits above it. The value is truncated,
                // so 0.999 shows as 99%, and it flickers until glowFader reaches 0.6.
                if(a == 10)
                {
                    if(glowFader.Alpha < 0.6f)
                        Game1.spriteBatch.DrawString(Game1.Briz27, ((int)(percent * 100)).ToString() + "%", position[4] + offset + new Vector2(350,2)*Game1.Scaler1600, new Color(255,0,0) * (glowFader.Alpha*flickFader.Alpha), 0, Vector2.Zero, Game1.Scaler1600 * 0.95f, SpriteEffects.None, 0);
                    else
                        Game1.spriteBatch.DrawString(Game1.Briz27, ((int)(percent * 100)).ToString() + "%", position[4] + offset + new Vector2(350, 2) * Game1.Scaler1600, new Color(255, 0, 0) * glowFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 0.95f, SpriteEffects.None, 0);
                }
            }
        }
        /// <summary>
        /// Forwarded separately so the caller decides when the eggs are layered relative to other
        /// drawing.
        /// </summary>
        public void DrawEggs()
        {
            blocks.DrawEggs();
        }
    }
}
