/*
 * Loads a grid level from a text file the user picks, paints it onto a 1000 px panel and moves a
 * player marker toward a goal tile. LoadBTN_Click parses the file into the size, start, energy and
 * goal fields and the Lokace cell array, then sets ready so panel1_Paint starts drawing. Each
 * move, from the WASD keys in Form1_KeyDown or from the four buttons through the Move methods,
 * changes PACX or PACY and calls panel1.Refresh. The paint handler then redraws the grid and
 * checks whether the goal has been reached. Only button moves spend energy from PACE.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PACMAN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// PACX and PACY are the player's grid position, PACE its remaining energy, and CILX and
        /// CILY the goal cell. All are in tile units and are multiplied by VelikostCtverce when
        /// drawn.
        /// </summary>
        private int PACX;
        private int PACY;
        private int PACE;
        private int CILX;
        private int CILY;
        /// <summary>
        /// Vyska bounds the first index of Lokace, which is drawn along the x axis; Sirka bounds
        /// the second index, which is drawn along y.
        /// </summary>
        private int Vyska;
        private int Sirka;
        /// <summary>
        /// Holds the raw cell codes, indexed from 1 in both dimensions. Row 0 and column 0 are
        /// never filled, which is why the array is one larger than the grid each way.
        /// </summary>
        private String[,] Lokace;
        private int VelikostCtverce;
        /// <summary>
        /// ready stays false until a file loads, so painting before then draws nothing. won limits
        /// the win message to one per loaded level, because the panel repaints after every move.
        /// </summary>
        bool ready = false;
        bool won = false;

        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Called for any exception while loading, including non-numeric settings, too few lines or
        /// map text that overruns the array; it closes the whole form rather than just the level.
        /// </summary>
        private void ChybaTXT()
        {
            MessageBox.Show("Chyba v souboru TXT");
            this.Close();
        }

        private void LoadBTN_Click(object sender, EventArgs e)
        {
            try
            {
                //nacitaci okno
                string FileName;
                Stream myStream = null;
                // If the dialog is cancelled, myStream stays null and the method returns without
                // changing the current level.
                using (OpenFileDialog OFD = new OpenFileDialog())
                {
                    if (OFD.ShowDialog() == DialogResult.OK)
                    {
                        FileName = OFD.FileName;
                        myStream = OFD.OpenFile();
                    }
                }
                if (myStream == null)
                {
                    return;
                }

                //vytvoří nový dokument z cesty
                StreamReader SouborRead = new StreamReader(myStream);

                //nacte ze souboru do listu
                List<string> lines = new List<string>();
                while (!SouborRead.EndOfStream)
                {
                    lines.Add(SouborRead.ReadLine());
                }
                // The first three lines are split on commas and their integers appended in order
                // to settings, so only the total order matters. For example, lines "20,25",
                // "1,1,30" and "5,7" give Sirka 20, Vyska 25, start (1,1), energy 30 and goal
                // (5,7). Fewer than seven numbers or a non-integer throws into ChybaTXT.
                SouborRead.Close();
                //vytvoření listu int
                List<int> settings = new List<int>();

                //vloží první 3 radky do vytvořeného listu za nastaveni
                foreach (string i in lines[0].Split(','))
                {
                    settings.Add(int.Parse(i));
                }
                foreach (string i in lines[1].Split(','))
                {
                    settings.Add(int.Parse(i));
                }
                foreach (string i in lines[2].Split(','))
                {
                    settings.Add(int.Parse(i));
                }

                //převede data na instrukce pro sirku, vysku a pozici 
                Sirka = settings[0];
                Vyska = settings[1];
                PACX = settings[2];
                PACY = settings[3];
                PACE = settings[4];
                CILX = settings[5];
                CILY = settings[6];
                
                //zjišťování velikosti ctverce na zaklade delsiho radku 
                if (Sirka < Vyska)
                {
                    // Tiles are square and sized from the longer side so the whole grid fits the
                    // 1000 px panel. For example, Sirka 20 and Vyska 25 give 1000 / 25 = 40 px. A
                    // zero side throws and ends in ChybaTXT.
                    VelikostCtverce = 1000 / Vyska;
                }
                else
                {
                    VelikostCtverce = 1000 / Sirka;
                }

                //prida zbytek do druheho listu
                List<string> MapaArray = new List<string>();
                for (int i = 3; i < lines.Count; i++)
                {
                    MapaArray.Add(lines[i]);
                }

                //vytvoreni 2d pole 
                Lokace = new String[Vyska+1, Sirka+1];
                //naplnení 2d pole daty z druheho listu
                for (int i = 3; i < lines.Count; i++)
                {
                    String[] radek = lines[i].Split(',');
                    int j = 1;
                    while (j < radek.Length)
                    {
                        Lokace[i-2, j] = radek[j];
                        j += 1;
                    }
                }
                // Set only after parsing succeeds. Clearing won lets the new level report a win
                // again.
                ready = true;
                won = false;
                panel1.Refresh();
            }
            catch
            {
                ChybaTXT();
            }

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            if (ready == true)
            {
                using (SolidBrush drawBrush = new SolidBrush(System.Drawing.Color.Black))
                {
                    //Text v pravo
                    StringFormat sf = new StringFormat();
                    sf.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                    //definice velikosti fontu a Písma
                    float fontSize = 0.8f;
                    float k = 1.0f;
                    //definice obrazků
                    Image MuriIMG = System.Drawing.Image.FromFile("wall32.png");
                    Image narokyIMG = System.Drawing.Image.FromFile("cake32.png");
                    Image bombyIMG = System.Drawing.Image.FromFile("bomb32.png");
                    Image finishIMG = System.Drawing.Image.FromFile("finish32.png");
                    Image pelletIMG = System.Drawing.Image.FromFile("pellet32.png");
                    // The label font is 80% of the tile size so the character fits inside the
                    // tile.
                    Font FontMaliNa = new Font("Arial", VelikostCtverce * fontSize, FontStyle.Bold);

                    //nasrotovani stredu
                    for (int i = 1; i <= Vyska; i++)
                    {
                        // i is drawn along x and j along y, each shifted down by one, so cell
                        // (1,1) lands at pixel (0,0).
                        int t = i - 1;
                        for (int j = 1; j <= Sirka; j++)
                        {
                            int y = j - 1;
                            //rozhodovani typu podle prvního pismene zakodovaneho znaku
                            switch (Lokace[i, j].ToCharArray()[0].ToString())
                            {
                                //Volná masta volat jako prazdna
                                case "V":
                                    break;
                                //Mista kde lezi jidlo
                                case "J":
                                    e.Graphics.DrawImage(narokyIMG, t * VelikostCtverce, y * VelikostCtverce, k * VelikostCtverce, k * VelikostCtverce);
                                    e.Graphics.DrawString(Lokace[i, j].ToCharArray()[1].ToString(), FontMaliNa, drawBrush, new Point(t * VelikostCtverce, y * VelikostCtverce));
                                    break;
                                //Mista vyzadujici Vstup znakem z
                                case "Z":
                                    e.Graphics.DrawImage(MuriIMG, t * VelikostCtverce, y * VelikostCtverce, k * VelikostCtverce, k * VelikostCtverce);
                                    // For walls and bombs, the second character is drawn over the
                                    // image only when the code is exactly two characters long.
                                    if (Lokace[i, j].ToCharArray().Length == 2)
                                    {
                                        e.Graphics.DrawString(Lokace[i, j].ToCharArray()[1].ToString(), FontMaliNa, drawBrush, new Point(t * VelikostCtverce, y * VelikostCtverce));
                                    }
                                    break;
                                //Mista na kterych je bomba 
                                case "B":
                                    e.Graphics.DrawImage(bombyIMG, t * VelikostCtverce, y * VelikostCtverce, k * VelikostCtverce, k * VelikostCtverce);
                                    if (Lokace[i, j].ToCharArray().Length == 2)
                                    {
                                        e.Graphics.DrawString(Lokace[i, j].ToCharArray()[1].ToString(), FontMaliNa, drawBrush, new Point(t * VelikostCtverce, y * VelikostCtverce));
                                    }
                                    break;

                            }
                        }
                    }
                    //definice pacmana a cile
                    e.Graphics.DrawImage(pelletIMG, PACX * VelikostCtverce, PACY * VelikostCtverce, 1f * VelikostCtverce, 1f * VelikostCtverce);
                    e.Graphics.DrawImage(finishIMG, CILX * VelikostCtverce, CILY * VelikostCtverce, 1f * VelikostCtverce, 1f * VelikostCtverce);
                    MuriIMG.Dispose();
                    narokyIMG.Dispose();
                    bombyIMG.Dispose();
                    finishIMG.Dispose();
                    pelletIMG.Dispose();
                    FontMaliNa.Dispose();
                    sf.Dispose();
                    //test na vysledok
                    if (CILX == PACX && CILY == PACY && !won)
                    {
                        won = true;
                        MessageBox.Show("Vyhrál jsi!");
                    }

                }
            }
        }

        /// <summary>
        /// WASD moves cost no energy and keep PACX within 1..Vyska and PACY within 1..Sirka, unlike
        /// the button moves. KeyPreview, set in the designer, lets the form see these keys even
        /// while a button has focus. Before any file is loaded, Vyska and Sirka are 0, so D and S
        /// do nothing.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.A)
            {
                
                if (PACX > 1)
                {
                    PACX -= 1;
                }
            }
            else if(e.KeyCode == Keys.W)
            {
                
                if (PACY > 1)
                {
                    PACY -= 1;
                }
            }
            else if (e.KeyCode == Keys.D)
            {
               
                if (PACX < Vyska)
                {
                    PACX += 1;
                }
            }
            else if (e.KeyCode == Keys.S)
            {
               
                if (PACY < Sirka)
                {
                    PACY += 1;
                }
            }
            // Repaints after every key, including unmatched ones; the paint does nothing until
            // ready is set.
            panel1.Refresh();
        }

        /// <summary>
        /// Button moves cost one energy each, stop at zero energy and are bounded to 0..Vyska-1 for
        /// PACX and 0..Sirka-1 for PACY.
        /// </summary>
        private void MoveRight()
        {
            if (PACX < Vyska - 1 && PACE > 0)
            {
                PACX += 1;
                // Refresh paints synchronously, so the win check in panel1_Paint sees the new
                // position before energy is spent.
                panel1.Refresh();
                PACE -= 1;
                // EnergyLBL is updated only by the button moves, so after a load it keeps its
                // previous text until the first move.
                EnergyLBL.Text = "Energy left:" + PACE;
            }
        }
        private void MoveLeft()
        {
            if (PACX > 0 && PACE > 0)
            {
                PACX -= 1;
                panel1.Refresh();
                PACE -= 1;
                EnergyLBL.Text = "Energy left:" + PACE;
            }
        }
        private void MoveUp()
        {
            if (PACY > 0 && PACE > 0)
            {
                PACY -= 1;
                panel1.Refresh();
                PACE -= 1;
                EnergyLBL.Text = "Energy left:" + PACE;
            }
        }
        private void MoveDown()
        {
            if (PACY < Sirka - 1 && PACE > 0)
            {
                PACY += 1;
                panel1.Refresh();
                PACE -= 1;
                EnergyLBL.Text = "Energy left:" + PACE;
            }
        }

        /// <summary>
        /// Each direction button forwards to its Move method, which applies the bounds and energy
        /// rules.
        /// </summary>
        private void UpBTN_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void LeftBTN_Click(object sender, EventArgs e)
        {
            MoveLeft();
        }

        private void DownBTN_Click(object sender, EventArgs e)
        {
            MoveDown();
        }

        private void RightBTN_Click(object sender, EventArgs e)
        {
            MoveRight();
        }
    }
    }
