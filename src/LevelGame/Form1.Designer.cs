namespace PACMAN
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LoadBTN = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.UpBTN = new System.Windows.Forms.Button();
            this.DownBTN = new System.Windows.Forms.Button();
            this.RightBTN = new System.Windows.Forms.Button();
            this.LeftBTN = new System.Windows.Forms.Button();
            this.EnergyLBL = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LoadBTN
            // 
            this.LoadBTN.Location = new System.Drawing.Point(1048, 12);
            this.LoadBTN.Name = "LoadBTN";
            this.LoadBTN.Size = new System.Drawing.Size(75, 23);
            this.LoadBTN.TabIndex = 0;
            this.LoadBTN.Text = "Load";
            this.LoadBTN.UseVisualStyleBackColor = true;
            this.LoadBTN.Click += new System.EventHandler(this.LoadBTN_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 1000);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // UpBTN
            // 
            this.UpBTN.Location = new System.Drawing.Point(1066, 41);
            this.UpBTN.Name = "UpBTN";
            this.UpBTN.Size = new System.Drawing.Size(45, 45);
            this.UpBTN.TabIndex = 2;
            this.UpBTN.Text = "Up";
            this.UpBTN.UseVisualStyleBackColor = true;
            this.UpBTN.Click += new System.EventHandler(this.UpBTN_Click);
            // 
            // DownBTN
            // 
            this.DownBTN.Location = new System.Drawing.Point(1066, 143);
            this.DownBTN.Name = "DownBTN";
            this.DownBTN.Size = new System.Drawing.Size(45, 45);
            this.DownBTN.TabIndex = 3;
            this.DownBTN.Text = "Down";
            this.DownBTN.UseVisualStyleBackColor = true;
            this.DownBTN.Click += new System.EventHandler(this.DownBTN_Click);
            // 
            // RightBTN
            // 
            this.RightBTN.Location = new System.Drawing.Point(1112, 92);
            this.RightBTN.Name = "RightBTN";
            this.RightBTN.Size = new System.Drawing.Size(45, 45);
            this.RightBTN.TabIndex = 4;
            this.RightBTN.Text = "Right";
            this.RightBTN.UseVisualStyleBackColor = true;
            this.RightBTN.Click += new System.EventHandler(this.RightBTN_Click);
            // 
            // LeftBTN
            // 
            this.LeftBTN.Location = new System.Drawing.Point(1018, 92);
            this.LeftBTN.Name = "LeftBTN";
            this.LeftBTN.Size = new System.Drawing.Size(45, 45);
            this.LeftBTN.TabIndex = 5;
            this.LeftBTN.Text = "Left";
            this.LeftBTN.UseVisualStyleBackColor = true;
            this.LeftBTN.Click += new System.EventHandler(this.LeftBTN_Click);
            // 
            // EnergyLBL
            // 
            this.EnergyLBL.AutoSize = true;
            this.EnergyLBL.Location = new System.Drawing.Point(1019, 199);
            this.EnergyLBL.Name = "EnergyLBL";
            this.EnergyLBL.Size = new System.Drawing.Size(60, 13);
            this.EnergyLBL.TabIndex = 6;
            this.EnergyLBL.Text = "Energy left:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 1065);
            this.KeyPreview = true;
            this.Controls.Add(this.EnergyLBL);
            this.Controls.Add(this.LeftBTN);
            this.Controls.Add(this.RightBTN);
            this.Controls.Add(this.DownBTN);
            this.Controls.Add(this.UpBTN);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.LoadBTN);
            this.Name = "Form1";
            this.Text = "Form1";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button LoadBTN;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button UpBTN;
        private System.Windows.Forms.Button DownBTN;
        private System.Windows.Forms.Button RightBTN;
        private System.Windows.Forms.Button LeftBTN;
        private System.Windows.Forms.Label EnergyLBL;
    }
}
