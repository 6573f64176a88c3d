/*
 * Runs a button menu scene. Each frame it samples the mouse, the keyboard and the first gamepad,
 * picks a selected button by mouse hover or by Up/Down, and clicks it on a mouse press, on
 * Enter/A, or on Escape/B when the first button is a Back button. Derived scenes fill Buttons in
 * CreateAll, which Show calls before selecting the first button and enabling input, and they add
 * per-frame work in UpdateAddon. The buttons hold the selection themselves through Choose and
 * Unchoose, and WhoChoosed and NumberOfActiveButtons read it back each frame. The previous input
 * states are stored at the end of Update, so every key and button test reacts only to a fresh
 * press.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GameTest.Core;
using GameTest.GameObject;

using GameTest.GameObject.Shop_Objects;

using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObject.Shop_Objects.animations.profiles;


namespace GameTest
{
    public class BasicMenuScene : GameScene
    {

        public Ekran ekran;

        protected List<GlobalButton> Buttons;

        public bool controls;

        protected float miliseconds;

        /// <summary>
        /// While goDie is set, dieTimer adds up frame time; once it passes 2000 it sets closed and
        /// clears goDie.
        /// </summary>
        protected float dieTimer;
        protected bool goDie;
        public bool closed;

        protected MouseState mouseState;
        protected MouseState oldMouseState;

        protected KeyboardState keyboardState;
        protected KeyboardState oldKeyboardState;

        protected GamePadState gamePadState;
        protected GamePadState oldGamePadState;

        public bool buttonsActive;


        bool actionDone;
        /// <summary>
        /// Index of the last button whose choosed flag is set, or 0 if none is set; recomputed
        /// before the input steps run.
        /// </summary>
        int numberOfChoosed;
        int numberOfActiveButtons;

        /// <summary>
        /// Small square that follows the cursor, 7 units scaled by Scaler1600, tested against each
        /// button's intersectRect for hover.
        /// </summary>
        protected Rectangle mouseRect = new Rectangle(0, 0, (int)(7 * Game1.Scaler1600), (int)(7 * Game1.Scaler1600));

        /// <summary>
        /// Only game is passed on to the base; this class does not keep the fonts or the
        /// background.
        /// </summary>
        public BasicMenuScene(Game game, SpriteFont normalFont, SpriteFont largeFont, Texture2D background)
            : base(game)
        { }


        public virtual void PlayIn()
        {
            

        }

        public virtual void PlayOut()
        {
         

        }

        public override void Update(GameTime gameTime)
        {

            mouseState = Mouse.GetState();
            keyboardState = Keyboard.GetState();
            gamePadState = GamePad.GetState(PlayerIndex.One);

            mouseRect.X = mouseState.X;
            mouseRect.Y = mouseState.Y;

            // Milliseconds is the millisecond component of the TimeSpan, not its total, so a 16.7
            // ms frame gives 16.
            miliseconds = gameTime.ElapsedGameTime.Milliseconds;

            if (goDie)
            {
                dieTimer += miliseconds;
                if (dieTimer > 2000)
                {
                    closed = true;
                    goDie = false;
                }
            }

            if (buttonsActive)
            {

                // Both counts are read once here, before any key below changes the selection, so
                // the Down and Up steps start from the same index.
                WhoChoosed();
                NumberOfActiveButtons();
                //пересчитываем кнопки на которые нажал игрок
                actionDone = false;


                // A click fires on the frame the left button goes from released to pressed. Hover
                // changes the selection only when the mouse has moved, so a still cursor does not
                // override keyboard or pad navigation.
                for (int i = 0; i < Buttons.Count; i++)
                {
                    if (mouseRect.Intersects(Buttons[i].intersectRect))
                    {
                        if (mouseState.LeftButton == ButtonState.Pressed && oldMouseState.LeftButton == ButtonState.Released)
                        {
                            Buttons[i].Click();
                        }

                        if (mouseState.X != oldMouseState.X || mouseState.Y != oldMouseState.Y)
                        {
                            UnchooseAllButtons();
                            actionDone = true;
                            Buttons[i].Choose();
                        }
                    }
                }

                // Enter or A clicks the selected button unless either of its type fields is Back,
                // so confirming never triggers a Back button.
                if (!actionDone)
                {
                    if ((keyboardState.IsKeyDown(Keys.Enter) && oldKeyboardState.IsKeyUp(Keys.Enter)) || (gamePadState.Buttons.A == ButtonState.Pressed && oldGamePadState.Buttons.A == ButtonState.Released))
                        if (Buttons[numberOfChoosed].type != GameTest.GameObject.Shop_Objects.animations.profiles.DefaultButton.GlobalButtonType.Back)
                            if (Buttons[numberOfChoosed].newType != GameTest.GameObject.Shop_Objects.animations.profiles.DefaultButton.GlobalButtonType.Back)
                            {
                                Buttons[numberOfChoosed].Click();
                            }
                }

                if (!actionDone)
                {
                    // Escape or B acts only when the first button's newType is Back.
                    if ((keyboardState.IsKeyDown(Keys.Escape) && oldKeyboardState.IsKeyUp(Keys.Escape)) || (gamePadState.Buttons.B == ButtonState.Pressed && oldGamePadState.Buttons.B == ButtonState.Released))
                        if (Buttons[0].newType == GameTest.GameObject.Shop_Objects.animations.profiles.DefaultButton.GlobalButtonType.Back)
                            Buttons[0].Click();
                }

                if (!actionDone)
                {
                    // Moving down stops at index numberOfActiveButtons - 1. With 3 active buttons
                    // and the selection at 2, the test 2 >= 2 blocks the move. stickBools[2] lets
                    // the stick trigger the same step.
                    if ((Game1.stickBools[2] || (keyboardState.IsKeyDown(Keys.Down) && oldKeyboardState.IsKeyUp(Keys.Down)) || (gamePadState.DPad.Down == ButtonState.Pressed && oldGamePadState.DPad.Down == ButtonState.Released)) && !(numberOfChoosed >= numberOfActiveButtons - 1))
                    {
                        UnchooseAllButtons();
                        Buttons[numberOfChoosed + 1].Choose();
                    }
                }

                if (!actionDone)
                {
                    // If Down and Up both fire in one frame, this step runs last from the same
                    // starting index, so the selection ends one above where it began.
                    if ((Game1.stickBools[0] || (keyboardState.IsKeyDown(Keys.Up) && oldKeyboardState.IsKeyUp(Keys.Up)) || (gamePadState.DPad.Up == ButtonState.Pressed && oldGamePadState.DPad.Up == ButtonState.Released)) && !(numberOfChoosed <= 0))
                    {
                        UnchooseAllButtons();
                        Buttons[numberOfChoosed - 1].Choose();
                    }
                }
            }

            // Buttons update every frame even when buttonsActive is false, so their own timing
            // keeps running.
            for (int i = 0; i < Buttons.Count; i++)
            {
                Buttons[i].Update(miliseconds);
            }

            base.Update(gameTime);

            //затирка
            oldMouseState = mouseState;
            oldKeyboardState = keyboardState;
            oldGamePadState = gamePadState;

            // Runs after the old states are saved, so at this point the previous-state fields
            // already equal the current ones.
            UpdateAddon(miliseconds);

        }

        public virtual void UpdateAddon(float miliseconds) { }

        public virtual void Draw2()
        {
            for (int i = 0; i < Buttons.Count; i++)
            {
                Buttons[i].Draw();
            }
        }

        public override void Show()
        {
            // CreateAll must fill Buttons before Buttons[0].Choose() runs; an empty list fails at
            // that call.
            CreateAll();

            PlayIn();
            Buttons[0].Choose();
            buttonsActive = true;
            base.Show();
        }

        public override void Hide()
        {
            closed = false;

            base.Hide();
        }

        public virtual void CreateAll()
        {
            // Derived scenes override this and add their buttons; 6 is only the initial capacity.
            Buttons = new List<GlobalButton>(6);
        }

        /// <summary>
        /// Positions are 1-based, with the start inclusive and the end exclusive: TurnOff(2, 4)
        /// turns off indices 1 and 2.
        /// </summary>
        protected void TurnOff(int from, int to)
        {
            for (int i = from - 1; i < to - 1; i++)
            {
                Buttons[i].Off();
            }
        }

        protected void WhoChoosed()
        {
            numberOfChoosed = 0;
            for (int i = 0; i < Buttons.Count; i++)
            {
                if (Buttons[i].choosed) numberOfChoosed = i;
            }
        }

        protected void NumberOfActiveButtons()
        {
            numberOfActiveButtons = 0;
            for (int i = 0; i < Buttons.Count; i++)
            {
                if (!Buttons[i].off) numberOfActiveButtons++;
            }
        }


        protected void UnchooseAllButtons()
        {
            for (int i = 0; i < Buttons.Count; i++)
            {
                Buttons[i].Unchoose();
            }
        }

        /// <summary>
        /// The default 999 matches no index in a short list, so every button is switched off; pass
        /// an index to keep that one on.
        /// </summary>
        protected void OffAllButtons(int except = 999)
        {
            for (int i = 0; i < Buttons.Count; i++)
            {
                if (i != except)
                    Buttons[i].Off();
            }
        }

        protected void OnAllButtons(int except = 999)
        {
            for (int i = 0; i < Buttons.Count; i++)
            {
                if (i != except)
                    Buttons[i].On();
            }
        }
    }
}
