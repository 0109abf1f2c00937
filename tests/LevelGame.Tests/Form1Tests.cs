using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PACMAN;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LevelGame.Tests
{
    /// <summary>
    /// Form1 shown under the test's display and worked through its own controls. A level is put in
    /// place as LoadBTN_Click leaves it (its file dialog is tried by hand).
    /// </summary>
    public class Form1Tests
    {
        static void Set(Form1 form, string field, object value)
        {
            typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
        }

        static int Get(Form1 form, string field)
        {
            return (int)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>A 10 by 10 level of empty cells, the player at (x, y) with the given energy.</summary>
        static Form1 ShowLevel(int x, int y, int energy, int finishX = 9, int finishY = 9)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var form = new Form1();
            var cells = new string[11, 11];
            for (int i = 0; i < 11; i++)
                for (int j = 0; j < 11; j++)
                    cells[i, j] = "V";
            foreach (var value in new[] { ("Sirka", 10), ("Vyska", 10), ("PACX", x), ("PACY", y), ("PACE", energy), ("CILX", finishX), ("CILY", finishY), ("VelikostCtverce", 100) })
                Set(form, value.Item1, value.Item2);
            Set(form, "Lokace", cells);
            Set(form, "ready", true);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [DllImport("libX11")]
        static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        [DllImport("libX11")]
        static extern int XSync(IntPtr display, bool discard);

        /// <summary>
        /// Gives the form the X keyboard focus, as a window manager would on a click: without one
        /// (Xvfb) no window has it and typed keys go nowhere.
        /// </summary>
        static void FocusOnScreen(Form1 form)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(display, form.Handle, 1, IntPtr.Zero);
            XSync(display, false);
            Application.DoEvents();
        }

        static Control Find(Form1 form, string name)
        {
            return form.Controls.Cast<Control>().Single(control => control.Name == name);
        }

        static void Click(Form1 form, string button)
        {
            ((Button)Find(form, button)).PerformClick();
        }

        [Fact]
        public void ButtonsMoveThePlayerForOneEnergyEachWithinTheLevel()
        {
            using (var form = ShowLevel(2, 2, 5))
            {
                Click(form, "RightBTN");
                Click(form, "DownBTN");
                Assert.Equal(3, Get(form, "PACX"));
                Assert.Equal(3, Get(form, "PACY"));
                Click(form, "LeftBTN");
                Click(form, "UpBTN");
                Assert.Equal(2, Get(form, "PACX"));
                Assert.Equal(2, Get(form, "PACY"));
                Assert.Equal("Energy left:1", Find(form, "EnergyLBL").Text);
            }
            // Buttons keep the player in 0..Vyska-1 and 0..Sirka-1, and a refused move is free.
            using (var form = ShowLevel(0, 9, 5))
            {
                Click(form, "LeftBTN");
                Click(form, "DownBTN");
                Assert.Equal(0, Get(form, "PACX"));
                Assert.Equal(9, Get(form, "PACY"));
                Assert.Equal(5, Get(form, "PACE"));
            }
        }

        [Fact]
        public void WasdKeysReachTheFormWhileAButtonHasFocusAndCostNothing()
        {
            using (var form = ShowLevel(5, 5, 5))
            {
                FocusOnScreen(form);
                Find(form, "RightBTN").Focus();
                SendKeys.SendWait("d");
                SendKeys.SendWait("s");
                Application.DoEvents();
                Assert.Equal(6, Get(form, "PACX"));
                Assert.Equal(6, Get(form, "PACY"));
                SendKeys.SendWait("a");
                SendKeys.SendWait("w");
                Application.DoEvents();
                Assert.Equal(5, Get(form, "PACX"));
                Assert.Equal(5, Get(form, "PACY"));
                Assert.Equal(5, Get(form, "PACE"));
            }
            // Keys keep PACX in 1..Vyska and PACY in 1..Sirka.
            using (var form = ShowLevel(10, 1, 5))
            {
                FocusOnScreen(form);
                SendKeys.SendWait("d");
                SendKeys.SendWait("w");
                Application.DoEvents();
                Assert.Equal(10, Get(form, "PACX"));
                Assert.Equal(1, Get(form, "PACY"));
            }
        }

        [Fact]
        public void ReachingTheFinishShowsTheWinMessageOnce()
        {
            var shown = new List<string>();
            using (var form = ShowLevel(2, 2, 5, 3, 2))
            using (var timer = new Timer { Interval = 200 })
            {
                // The message box is a form of its own: read its text and close it. Form1 checks for
                // the win while painting, and on X11 the panel repaints when the box closes.
                timer.Tick += (sender, args) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        shown.AddRange(open.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(open)));
                        // Should the message come back, take the player off the finish so the test ends.
                        if (shown.Count(text => text == "Vyhrál jsi!") > 1)
                            Set(form, "PACX", 0);
                        open.Close();
                    }
                };
                timer.Start();
                Click(form, "RightBTN");
                Find(form, "panel1").Refresh();
                Application.DoEvents();
            }
            Assert.Equal(1, shown.Count(text => text == "Vyhrál jsi!"));
        }

        [Fact]
        public void TheLastRowAndColumnOfTheLevelAreDrawn()
        {
            using (var form = ShowLevel(2, 2, 5, 5, 5))
            using (var wall = new Bitmap("wall32.png"))
            using (var drawn = new Bitmap(1000, 1000))
            {
                var cells = (string[,])typeof(Form1).GetField("Lokace", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                cells[10, 10] = "Z";
                Find(form, "panel1").DrawToBitmap(drawn, new Rectangle(0, 0, 1000, 1000));
                // Cell [10, 10] of a 10 by 10 level is drawn at 900, 900 with 100 px tiles.
                Assert.Equal(wall.GetPixel(16, 16), drawn.GetPixel(950, 950));
            }
        }
    }
}
