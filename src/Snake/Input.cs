/*
 * Turns XNA Framework mouse and keyboard states into game input: edge-triggered presses and
 * releases, held keys and buttons, scroll steps, mouse positions in screen and View-converted
 * coordinates, and typed text. Edge checks compare Gl.mouse and Gl.keyboard with Gl.mouseLast and
 * Gl.keyboardLast, so their answers change only when those fields change. Update polls the devices
 * into private fields and, on a newly pressed button, records where that press began in both
 * coordinate spaces. KeysToString and KeysToNumber scan the pressed keys, keep only those not down
 * in Gl.keyboardLast, and map each to characters with explicit per-key tests.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Snake
{
    class Input
    {
        /// <summary>
        /// Filled by Update from Mouse.GetState; its X and Y give the screen-space press start
        /// points recorded there.
        /// </summary>
        private static MouseState mouse;
        private static KeyboardState keyboard;

        /// <summary>
        /// Screen-space position of the most recent new left press, set by Update. It keeps that
        /// value until the next left press and is the zero vector before any press, since static
        /// fields start at default.
        /// </summary>
        public static Vector2 mouseLeftStart;
        /// <summary>
        /// Taken from View.MousePos at the same left press as mouseLeftStart.
        /// </summary>
        public static Vector2 mouseLeftStartView;

        /// <summary>
        /// Right-button counterpart of mouseLeftStart, with the same lifetime and zero default.
        /// </summary>
        public static Vector2 mouseRightStart;
        /// <summary>
        /// Taken from View.MousePos at the same right press as mouseRightStart.
        /// </summary>
        public static Vector2 mouseRightStartView;

        #region Getter Mouse

        /// <summary>
        /// Integer pixel position read from Gl.mouse; each read builds a new Point.
        /// </summary>
        public static Point MousePos
        {
            get
            {
                return new Point(Gl.mouse.X, Gl.mouse.Y);
            }
        }

        /// <summary>
        /// Same as MousePos but from Gl.mouseLast; MousePos minus this gives movement between the
        /// two states.
        /// </summary>
        public static Point MousePosLast
        {
            get
            {
                return new Point(Gl.mouseLast.X, Gl.mouseLast.Y);
            }
        }

        /// <summary>
        /// Gl.mouse position passed through View.worldPos, returned as a float vector.
        /// </summary>
        public static Vector2 MouseViewPos
        {
            get
            {
                return (View.worldPos(new Vector2(Gl.mouse.X, Gl.mouse.Y)));
            }
        }

        /// <summary>
        /// Gl.mouseLast counterpart of MouseViewPos; their difference gives motion in the converted
        /// space.
        /// </summary>
        public static Vector2 MouseViewPosLast
        {
            get
            {
                return (View.worldPos(new Vector2(Gl.mouseLast.X, Gl.mouseLast.Y)));
            }
        }
        #endregion


        /// <summary>
        /// Polls both devices, then records press start points. Start values are written only in a
        /// call where MousePress reports a new press, so if Update is not called while that holds,
        /// the start from the earlier press stays in place.
        /// </summary>
        public static void Update()
        {
            mouse = Mouse.GetState();
            keyboard = Keyboard.GetState();

            // MousePress(true) tests the left button and MousePress(false) the right; the branches
            // are independent, so both starts can be recorded in one call.
            if (MousePress(true))
            {
                mouseLeftStart = new Vector2(mouse.X, mouse.Y);
                mouseLeftStartView = View.MousePos;
            }

            if (MousePress(false))
            {
                mouseRightStart = new Vector2(mouse.X, mouse.Y);
                mouseRightStartView = View.MousePos;
            }
        }

        #region Keyboard Update

        /// <summary>
        /// Returns the characters for keys newly pressed since Gl.keyboardLast, or an empty string
        /// if there are none. Several new keys in one call are appended in the order GetPressedKeys
        /// lists them. For example, with Shift held and both 2 and A new, the result holds "@" and
        /// "A" in that listed order.
        /// </summary>
        public static String KeysToString(Boolean allowEnter)
        {
            // Caps Lock is read through Windows Forms. It affects only the letter mapping below,
            // not digits or symbols.
            Boolean isCapital = System.Windows.Forms.Control.IsKeyLocked(System.Windows.Forms.Keys.Capital);

            String keyEntered = "";

            Keys[] allKeys = Gl.keyboard.GetPressedKeys();

            foreach (Keys k in allKeys)
            {
               

                // Only keys that are up in Gl.keyboardLast count, so a held key adds its character
                // once rather than on every call.
                if (Gl.keyboardLast.IsKeyUp(k))
                {

                    // With either Shift down, punctuation and digits map to their shifted
                    // US-layout symbols. Numpad digits are treated like top-row digits, so Shift
                    // plus NumPad8 gives "*".
                    if (Gl.KeyDown(Keys.LeftShift) || Gl.KeyDown(Keys.RightShift))
                    {
                        if (k == Keys.OemBackslash)
                            keyEntered += "|";
                        if (k == Keys.OemCloseBrackets)
                            keyEntered += "}";
                        if (k == Keys.OemComma)
                            keyEntered += "<";
                        if (k == Keys.OemMinus)
                            keyEntered += "_";
                        if (k == Keys.OemOpenBrackets)
                            keyEntered += "{";
                        if (k == Keys.OemPeriod)
                            keyEntered += ">";
                        if (k == Keys.OemPlus)
                            keyEntered += "+";
                        if (k == Keys.OemQuestion)
                            keyEntered += "?";
                        if (k == Keys.OemQuotes)
                            keyEntered += "\"";
                        if (k == Keys.OemSemicolon)
                            keyEntered += ":";
                        if (k == Keys.OemTilde)
                            keyEntered += "~";
                        if (k == Keys.D0 || k == Keys.NumPad0)
                            keyEntered += ")";
                        if (k == Keys.D1 || k == Keys.NumPad1)
                            keyEntered += "!";
                        if (k == Keys.D2 || k == Keys.NumPad2)
                            keyEntered += "@";
                        if (k == Keys.D3 || k == Keys.NumPad3)
                            keyEntered += "#";
                        if (k == Keys.D4 || k == Keys.NumPad4)
                            keyEntered += "$";
                        if (k == Keys.D5 || k == Keys.NumPad5)
                            keyEntered += "%";
                        if (k == Keys.D6 || k == Keys.NumPad6)
                            keyEntered += "^";
                        if (k == Keys.D7 || k == Keys.NumPad7)
                            keyEntered += "&";
                        if (k == Keys.D8 || k == Keys.NumPad8)
                            keyEntered += "*";
                        if (k == Keys.D9 || k == Keys.NumPad9)
                            keyEntered += "(";

                    }
                    else
                    {
                        // Unshifted mapping of the same punctuation and digit keys.
                        if (k == Keys.OemBackslash)
                            keyEntered += "\\";
                        if (k == Keys.OemCloseBrackets)
                            keyEntered += "]";
                        if (k == Keys.OemComma)
                            keyEntered += ",";
                        if (k == Keys.OemMinus)
                            keyEntered += "-";
                        if (k == Keys.OemOpenBrackets)
                            keyEntered += "[";
                        if (k == Keys.OemPeriod)
                            keyEntered += ".";
                        if (k == Keys.OemPlus)
                            keyEntered += "=";
                        if (k == Keys.OemQuestion)
                            keyEntered += "/";
                        if (k == Keys.OemQuotes)
                            keyEntered += "'";
                        if (k == Keys.OemSemicolon)
                            keyEntered += ";";
                        if (k == Keys.OemTilde)
                            keyEntered += "`";
                        if (k == Keys.D0 || k == Keys.NumPad0)
                            keyEntered += "0";
                        if (k == Keys.D1 || k == Keys.NumPad1)
                            keyEntered += "1";
                        if (k == Keys.D2 || k == Keys.NumPad2)
                            keyEntered += "2";
                        if (k == Keys.D3 || k == Keys.NumPad3)
                            keyEntered += "3";
                        if (k == Keys.D4 || k == Keys.NumPad4)
                            keyEntered += "4";
                        if (k == Keys.D5 || k == Keys.NumPad5)
                            keyEntered += "5";
                        if (k == Keys.D6 || k == Keys.NumPad6)
                            keyEntered += "6";
                        if (k == Keys.D7 || k == Keys.NumPad7)
                            keyEntered += "7";
                        if (k == Keys.D8 || k == Keys.NumPad8)
                            keyEntered += "8";
                        if (k == Keys.D9 || k == Keys.NumPad9)
                            keyEntered += "9";
                    }

                    // Lowercase only when Caps Lock is off and no Shift is held. Every other
                    // combination gives uppercase, including Caps Lock with Shift, so Caps Lock on
                    // plus Shift plus A yields "A".
                    if ((!isCapital) && !(Gl.KeyDown(Keys.LeftShift) || Gl.KeyDown(Keys.RightShift)))
                    {
                        if (k == Keys.A)
                            keyEntered += "a";
                        if (k == Keys.B)
                            keyEntered += "b";
                        if (k == Keys.C)
                            keyEntered += "c";
                        if (k == Keys.D)
                            keyEntered += "d";
                        if (k == Keys.E)
                            keyEntered += "e";
                        if (k == Keys.F)
                            keyEntered += "f";
                        if (k == Keys.G)
                            keyEntered += "g";
                        if (k == Keys.H)
                            keyEntered += "h";
                        if (k == Keys.I)
                            keyEntered += "i";
                        if (k == Keys.J)
                            keyEntered += "j";
                        if (k == Keys.K)
                            keyEntered += "k";
                        if (k == Keys.L)
                            keyEntered += "l";
                        if (k == Keys.M)
                            keyEntered += "m";
                        if (k == Keys.N)
                            keyEntered += "n";
                        if (k == Keys.O)
                            keyEntered += "o";
                        if (k == Keys.P)
                            keyEntered += "p";
                        if (k == Keys.Q)
                            keyEntered += "q";
                        if (k == Keys.R)
                            keyEntered += "r";
                        if (k == Keys.S)
                            keyEntered += "s";
                        if (k == Keys.T)
                            keyEntered += "t";
                        if (k == Keys.U)
                            keyEntered += "u";
                        if (k == Keys.V)
                            keyEntered += "v";
                        if (k == Keys.W)
                            keyEntered += "w";
                        if (k == Keys.X)
                            keyEntered += "x";
                        if (k == Keys.Y)
                            keyEntered += "y";
                        if (k == Keys.Z)
                            keyEntered += "z";
                    }
                    else
                    {
                        if (k == Keys.A)
                            keyEntered += "A";
                        if (k == Keys.B)
                            keyEntered += "B";
                        if (k == Keys.C)
                            keyEntered += "C";
                        if (k == Keys.D)
                            keyEntered += "D";
                        if (k == Keys.E)
                            keyEntered += "E";
                        if (k == Keys.F)
                            keyEntered += "F";
                        if (k == Keys.G)
                            keyEntered += "G";
                        if (k == Keys.H)
                            keyEntered += "H";
                        if (k == Keys.I)
                            keyEntered += "I";
                        if (k == Keys.J)
                            keyEntered += "J";
                        if (k == Keys.K)
                            keyEntered += "K";
                        if (k == Keys.L)
                            keyEntered += "L";
                        if (k == Keys.M)
                            keyEntered += "M";
                        if (k == Keys.N)
                            keyEntered += "N";
                        if (k == Keys.O)
                            keyEntered += "O";
                        if (k == Keys.P)
                            keyEntered += "P";
                        if (k == Keys.Q)
                            keyEntered += "Q";
                        if (k == Keys.R)
                            keyEntered += "R";
                        if (k == Keys.S)
                            keyEntered += "S";
                        if (k == Keys.T)
                            keyEntered += "T";
                        if (k == Keys.U)
                            keyEntered += "U";
                        if (k == Keys.V)
                            keyEntered += "V";
                        if (k == Keys.W)
                            keyEntered += "W";
                        if (k == Keys.X)
                            keyEntered += "X";
                        if (k == Keys.Y)
                            keyEntered += "Y";
                        if (k == Keys.Z)
                            keyEntered += "Z";
                    }


                    // When allowEnter is false, the else-if then tests for Space, which Enter
                    // never matches, so Enter adds nothing. Space adds a blank regardless of
                    // allowEnter.
                    if (k == Keys.Enter && allowEnter)
                    {
                        keyEntered += "\n";
                    }
                    else if (k == Keys.Space)
                    {
                        keyEntered += " ";
                    }

                }
            }

            return keyEntered;
        }

        /// <summary>
        /// Numeric entry that accepts only digits and minus, using the same new-press filter. Any
        /// held Shift suppresses all output, so Shift plus 5 adds nothing. Minus is appended
        /// wherever it is typed, so a result such as "3-1" may not parse as a number.
        /// </summary>
        public static String KeysToNumber()
        {


            String keyEntered = "";

            Keys[] allKeys = Gl.keyboard.GetPressedKeys();

            foreach (Keys k in allKeys)
            {


                // Same new-press filter as KeysToString: a key counts only if it was up in
                // Gl.keyboardLast.
                if (Gl.keyboardLast.IsKeyUp(k))
                {

                    if (!(Gl.KeyDown(Keys.LeftShift) || Gl.KeyDown(Keys.RightShift)))
                    {
                        if (k == Keys.D0 || k == Keys.NumPad0)
                            keyEntered += "0";
                        if (k == Keys.D1 || k == Keys.NumPad1)
                            keyEntered += "1";
                        if (k == Keys.D2 || k == Keys.NumPad2)
                            keyEntered += "2";
                        if (k == Keys.D3 || k == Keys.NumPad3)
                            keyEntered += "3";
                        if (k == Keys.D4 || k == Keys.NumPad4)
                            keyEntered += "4";
                        if (k == Keys.D5 || k == Keys.NumPad5)
                            keyEntered += "5";
                        if (k == Keys.D6 || k == Keys.NumPad6)
                            keyEntered += "6";
                        if (k == Keys.D7 || k == Keys.NumPad7)
                            keyEntered += "7";
                        if (k == Keys.D8 || k == Keys.NumPad8)
                            keyEntered += "8";
                        if (k == Keys.D9 || k == Keys.NumPad9)
                            keyEntered += "9";
                        if (k == Keys.OemMinus)
                            keyEntered += "-";
                    }


                }
            }

            return keyEntered;
        }

     
        /// <summary>
        /// True only while key is down in Gl.keyboard but not in Gl.keyboardLast, so a held key
        /// reports true once.
        /// </summary>
        public static bool KeyPress(Keys key)
        {
            return Gl.keyboard.IsKeyDown(key) && !(Gl.keyboardLast.IsKeyDown(key));
        }

        /// <summary>
        /// Mirror of KeyPress: the key is up in Gl.keyboard and down in Gl.keyboardLast.
        /// </summary>
        public static bool KeyRelease(Keys key)
        {
            return !Gl.keyboard.IsKeyDown(key) && Gl.keyboardLast.IsKeyDown(key);
        }

        /// <summary>
        /// Level check with no edge test: true for as long as the key stays down in Gl.keyboard.
        /// </summary>
        public static bool KeyDown(Keys key)
        {
            return Gl.keyboard.IsKeyDown(key);
        }
        #endregion

        #region Mouse Update
        /// <summary>
        /// Left true selects the left button and false the right. The result is true only when the
        /// button is Pressed in Gl.mouse and Released in Gl.mouseLast.
        /// </summary>
        public static bool MousePress(Boolean Left)
        {
            if (Left)
                return (Gl.mouse.LeftButton == ButtonState.Pressed && Gl.mouseLast.LeftButton == ButtonState.Released);
            else
                return (Gl.mouse.RightButton == ButtonState.Pressed && Gl.mouseLast.RightButton == ButtonState.Released);
        }

        /// <summary>
        /// Opposite edge of MousePress: the button is Released in Gl.mouse and Pressed in
        /// Gl.mouseLast.
        /// </summary>
        public static bool MouseRelease(Boolean Left)
        {
            if (Left)
                return (Gl.mouse.LeftButton == ButtonState.Released && Gl.mouseLast.LeftButton == ButtonState.Pressed);
            else
                return (Gl.mouse.RightButton == ButtonState.Released && Gl.mouseLast.RightButton == ButtonState.Pressed);
        }

        /// <summary>
        /// Held state with no edge test; Left selects the button as in MousePress.
        /// </summary>
        public static Boolean MousDown(Boolean Left)
        {
            if (Left)
                return Gl.mouse.LeftButton == ButtonState.Pressed;
            else
                return Gl.mouse.RightButton == ButtonState.Pressed;
        }

        /// <summary>
        /// Wheel change from Gl.mouseLast to Gl.mouse in steps of 120. Integer division truncates
        /// toward zero, so a change of 240 gives 2, -360 gives -3 and 60 gives 0. Partial steps are
        /// dropped rather than carried into the next reading.
        /// </summary>
        public static int MouseScroll
        {
            get
            {
                return (Gl.mouse.ScrollWheelValue - Gl.mouseLast.ScrollWheelValue) / 120;
            }
        }

        #endregion
    }
}
