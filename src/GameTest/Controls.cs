/*
 * Holds the game's input bindings as static fields. The keyboard keys cover movement, three
 * weapons, three tower actions and a special; the gamepad buttons cover the weapons, tower mode
 * and special. GPButtons and KeyboardAB load defaults, and GetButtonName gives a short label for a
 * button. The two CheckSimilar methods report whether any two bindings in a set are the same.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameTest
{
    class Controls
    {
        public static Keys UP, DOWN, LEFT, RIGHT, EWeapon, KWeapon, SWeapon, ETower, KTower, MTower, Special;

        public static Buttons EWeaponGP, KWeaponGP, SWeaponGP, TowerModeGP, SpecialGP;
        public static Buttons button;
        static string outText;

        static bool resultSimilar;

        static List<Keys> listOfKeys;
        static List<Buttons> listOfButtons;

        public static void GPButtons()
        {
            EWeaponGP = Buttons.A;
            KWeaponGP = Buttons.B;
            SWeaponGP = Buttons.X;
            SpecialGP = Buttons.Y;
            TowerModeGP = Buttons.LeftShoulder;
        }

        public static void KeyboardAB()
        {
            // Only the Keyboard and GamePad input types change the bindings; any other type leaves
            // them as they were.
            if (Game1.inputType == Game1.InputType.Keyboard)
            {
                UP = Keys.Up;
                DOWN = Keys.Down;
                LEFT = Keys.Left;
                RIGHT = Keys.Right;

                EWeapon = Keys.Z;
                KWeapon = Keys.X;
                SWeapon = Keys.C;

                ETower = Keys.A;
                KTower = Keys.S;
                MTower = Keys.LeftShift;

                Special = Keys.Space;
            }

            else if (Game1.inputType == Game1.InputType.GamePad)
            {
                UP = Keys.Up;
                DOWN = Keys.Down;
                LEFT = Keys.Left;
                RIGHT = Keys.Right;

                EWeapon = Keys.A;
                KWeapon = Keys.B;
                SWeapon = Keys.X;

                // These None values are overwritten just below, so ETower and KTower end up as A
                // and S. EWeapon and ETower are then both Keys.A, which CheckSimilarKeysKeyboard
                // reports as a match.
                ETower = Keys.None;
                KTower = Keys.None;

                ETower = Keys.A;
                KTower = Keys.S;
                MTower = Keys.L;

                Special = Keys.Y;
            }
        }

        /// <summary>
        /// Returns the enum name, shortened for the shoulder buttons: Buttons.A gives "A" and
        /// Buttons.LeftShoulder gives "LB".
        /// </summary>
        public static string GetButtonName(Buttons b)
        {
            outText = b.ToString();
            if (outText == "LeftShoulder") outText = "LB";
            else if (outText == "RightShoulder") outText = "RB";
            return outText;
        }

        /// <summary>
        /// Checks ten bindings, leaving out MTower, and compares every ordered pair of distinct
        /// positions. The break leaves only the inner loop, but the flag stays true once it is set.
        /// Example: UP = Keys.Z and EWeapon = Keys.Z returns true.
        /// </summary>
        public static bool CheckSimilarKeysKeyboard()
        {
            resultSimilar = false;

            listOfKeys = new List<Keys>();
            listOfKeys.Add(UP);
            listOfKeys.Add(DOWN);
            listOfKeys.Add(LEFT);
            listOfKeys.Add(RIGHT);
            listOfKeys.Add(Special);
            listOfKeys.Add(EWeapon);
            listOfKeys.Add(KWeapon);
            listOfKeys.Add(ETower);
            listOfKeys.Add(KTower);
            listOfKeys.Add(SWeapon);

            for (int i = 0; i < listOfKeys.Count;i++)
                for (int j = 0; j < listOfKeys.Count; j++)
                {
                    if (i == j) continue;
                    else
                    {
                        if (listOfKeys[i] == listOfKeys[j])
                        {
                            resultSimilar = true;
                            break;
                        }
                    }
                }

            return resultSimilar;
        }
        /// <summary>
        /// Runs the same check over the five gamepad bindings; the defaults from GPButtons are all
        /// different, so they give false.
        /// </summary>
        public static bool CheckSimilarKeysGamePad()
        {
            resultSimilar = false;

            listOfButtons = new List<Buttons>();
            listOfButtons.Add(SpecialGP);
            listOfButtons.Add(EWeaponGP);
            listOfButtons.Add(KWeaponGP);
            listOfButtons.Add(TowerModeGP);
            listOfButtons.Add(SWeaponGP);

            for (int i = 0; i < listOfButtons.Count; i++)
                for (int j = 0; j < listOfButtons.Count; j++)
                {
                    if (i == j) continue;
                    else
                    {
                        if (listOfButtons[i] == listOfButtons[j])
                        {
                            resultSimilar = true;
                            break;
                        }
                    }
                }

            return resultSimilar;
        }
    }
}
