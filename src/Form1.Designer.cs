namespace Stereo_DAC_PORT_DLL
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Open;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Interface;
        private System.Windows.Forms.HScrollBar hsb_Right;
        private System.Windows.Forms.Label lbl_Right;
        private System.Windows.Forms.Label lbl_Left;
        private System.Windows.Forms.HScrollBar hsb_Left;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.Button btn_Sinus;
        private System.Windows.Forms.Button btn_Lissajou;
        private System.Windows.Forms.Button btn_Quadrat;
        private System.Windows.Forms.Button btn_SCK_Low;
        private System.Windows.Forms.Button btn_MOSI_Low;
        private System.Windows.Forms.Button btn_SCK_High;
        private System.Windows.Forms.Button btn_MOSI_High;
        private System.Windows.Forms.Button btn_RST_Low;
        private System.Windows.Forms.Button btn_RST_High;
        private System.Windows.Forms.Label lbl_SCK;
        private System.Windows.Forms.Label lbl_MOSI;
        private System.Windows.Forms.Label lbl_RST;
        private System.Windows.Forms.PictureBox pic_Graf;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbl_DSR;
        private System.Windows.Forms.Label lbl_CTS;
        private System.Windows.Forms.Label lbl_DCD;
        private System.Windows.Forms.Button btn_RbsUlm;
        private System.Windows.Forms.Button btn_Spatz;
        private System.Windows.Forms.Button btn_MaxSCK;
        private System.Windows.Forms.ComboBox cob_ComSel;
        private System.Windows.Forms.Button btn_LoadWav;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lbl_WavInfo;
        private System.Windows.Forms.Button btn_WAV;
        private System.Windows.Forms.Button btn_Saegezahn;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btn_Open = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_WAV = new System.Windows.Forms.Button();
            this.btn_MaxSCK = new System.Windows.Forms.Button();
            this.btn_Spatz = new System.Windows.Forms.Button();
            this.btn_RbsUlm = new System.Windows.Forms.Button();
            this.lbl_DSR = new System.Windows.Forms.Label();
            this.lbl_CTS = new System.Windows.Forms.Label();
            this.lbl_DCD = new System.Windows.Forms.Label();
            this.hsb_Right = new System.Windows.Forms.HScrollBar();
            this.lbl_Right = new System.Windows.Forms.Label();
            this.lbl_Left = new System.Windows.Forms.Label();
            this.hsb_Left = new System.Windows.Forms.HScrollBar();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Sinus = new System.Windows.Forms.Button();
            this.btn_Lissajou = new System.Windows.Forms.Button();
            this.btn_Quadrat = new System.Windows.Forms.Button();
            this.btn_SCK_Low = new System.Windows.Forms.Button();
            this.btn_MOSI_Low = new System.Windows.Forms.Button();
            this.btn_SCK_High = new System.Windows.Forms.Button();
            this.btn_MOSI_High = new System.Windows.Forms.Button();
            this.btn_RST_Low = new System.Windows.Forms.Button();
            this.btn_RST_High = new System.Windows.Forms.Button();
            this.lbl_SCK = new System.Windows.Forms.Label();
            this.lbl_MOSI = new System.Windows.Forms.Label();
            this.lbl_RST = new System.Windows.Forms.Label();
            this.pic_Graf = new System.Windows.Forms.PictureBox();
            this.btn_Interface = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cob_ComSel = new System.Windows.Forms.ComboBox();
            this.btn_LoadWav = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lbl_WavInfo = new System.Windows.Forms.Label();
            this.btn_Saegezahn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Graf)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Open
            // 
            this.btn_Open.Location = new System.Drawing.Point(12, 12);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new System.Drawing.Size(75, 23);
            this.btn_Open.TabIndex = 0;
            this.btn_Open.Text = "Open";
            this.btn_Open.UseVisualStyleBackColor = true;
            this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Saegezahn);
            this.panel1.Controls.Add(this.btn_WAV);
            this.panel1.Controls.Add(this.btn_MaxSCK);
            this.panel1.Controls.Add(this.btn_Spatz);
            this.panel1.Controls.Add(this.btn_RbsUlm);
            this.panel1.Controls.Add(this.lbl_DSR);
            this.panel1.Controls.Add(this.lbl_CTS);
            this.panel1.Controls.Add(this.lbl_DCD);
            this.panel1.Controls.Add(this.hsb_Right);
            this.panel1.Controls.Add(this.lbl_Right);
            this.panel1.Controls.Add(this.lbl_Left);
            this.panel1.Controls.Add(this.hsb_Left);
            this.panel1.Controls.Add(this.btn_Stop);
            this.panel1.Controls.Add(this.btn_Sinus);
            this.panel1.Controls.Add(this.btn_Lissajou);
            this.panel1.Controls.Add(this.btn_Quadrat);
            this.panel1.Controls.Add(this.btn_SCK_Low);
            this.panel1.Controls.Add(this.btn_MOSI_Low);
            this.panel1.Controls.Add(this.btn_SCK_High);
            this.panel1.Controls.Add(this.btn_MOSI_High);
            this.panel1.Controls.Add(this.btn_RST_Low);
            this.panel1.Controls.Add(this.btn_RST_High);
            this.panel1.Controls.Add(this.lbl_SCK);
            this.panel1.Controls.Add(this.lbl_MOSI);
            this.panel1.Controls.Add(this.lbl_RST);
            this.panel1.Controls.Add(this.pic_Graf);
            this.panel1.Location = new System.Drawing.Point(12, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(676, 382);
            this.panel1.TabIndex = 1;
            // 
            // btn_WAV
            // 
            this.btn_WAV.Location = new System.Drawing.Point(243, 206);
            this.btn_WAV.Name = "btn_WAV";
            this.btn_WAV.Size = new System.Drawing.Size(44, 23);
            this.btn_WAV.TabIndex = 23;
            this.btn_WAV.Text = "WAV";
            this.btn_WAV.UseVisualStyleBackColor = true;
            this.btn_WAV.Click += new System.EventHandler(this.btn_WAV_Click);
            // 
            // btn_MaxSCK
            // 
            this.btn_MaxSCK.Location = new System.Drawing.Point(81, 131);
            this.btn_MaxSCK.Name = "btn_MaxSCK";
            this.btn_MaxSCK.Size = new System.Drawing.Size(75, 23);
            this.btn_MaxSCK.TabIndex = 21;
            this.btn_MaxSCK.Text = "MaxSckFreq";
            this.btn_MaxSCK.UseVisualStyleBackColor = true;
            this.btn_MaxSCK.Click += new System.EventHandler(this.btn_MaxSCK_Click);
            // 
            // btn_Spatz
            // 
            this.btn_Spatz.Location = new System.Drawing.Point(144, 220);
            this.btn_Spatz.Name = "btn_Spatz";
            this.btn_Spatz.Size = new System.Drawing.Size(64, 23);
            this.btn_Spatz.TabIndex = 20;
            this.btn_Spatz.Text = "Spatz";
            this.btn_Spatz.UseVisualStyleBackColor = true;
            this.btn_Spatz.Click += new System.EventHandler(this.btn_Spatz_Click);
            // 
            // btn_RbsUlm
            // 
            this.btn_RbsUlm.Location = new System.Drawing.Point(144, 191);
            this.btn_RbsUlm.Name = "btn_RbsUlm";
            this.btn_RbsUlm.Size = new System.Drawing.Size(64, 23);
            this.btn_RbsUlm.TabIndex = 19;
            this.btn_RbsUlm.Text = "RBS ULM";
            this.btn_RbsUlm.UseVisualStyleBackColor = true;
            this.btn_RbsUlm.Click += new System.EventHandler(this.btn_RbsUlm_Click);
            // 
            // lbl_DSR
            // 
            this.lbl_DSR.AutoSize = true;
            this.lbl_DSR.Location = new System.Drawing.Point(157, 107);
            this.lbl_DSR.Name = "lbl_DSR";
            this.lbl_DSR.Size = new System.Drawing.Size(30, 13);
            this.lbl_DSR.TabIndex = 18;
            this.lbl_DSR.Text = "DSR";
            // 
            // lbl_CTS
            // 
            this.lbl_CTS.AutoSize = true;
            this.lbl_CTS.Location = new System.Drawing.Point(159, 21);
            this.lbl_CTS.Name = "lbl_CTS";
            this.lbl_CTS.Size = new System.Drawing.Size(28, 13);
            this.lbl_CTS.TabIndex = 17;
            this.lbl_CTS.Text = "CTS";
            // 
            // lbl_DCD
            // 
            this.lbl_DCD.AutoSize = true;
            this.lbl_DCD.Location = new System.Drawing.Point(159, 65);
            this.lbl_DCD.Name = "lbl_DCD";
            this.lbl_DCD.Size = new System.Drawing.Size(30, 13);
            this.lbl_DCD.TabIndex = 16;
            this.lbl_DCD.Text = "DCD";
            // 
            // hsb_Right
            // 
            this.hsb_Right.Location = new System.Drawing.Point(38, 316);
            this.hsb_Right.Name = "hsb_Right";
            this.hsb_Right.Size = new System.Drawing.Size(621, 17);
            this.hsb_Right.TabIndex = 15;
            this.hsb_Right.ValueChanged += new System.EventHandler(this.hsb_Right_ValueChanged);
            // 
            // lbl_Right
            // 
            this.lbl_Right.AutoSize = true;
            this.lbl_Right.Location = new System.Drawing.Point(6, 320);
            this.lbl_Right.Name = "lbl_Right";
            this.lbl_Right.Size = new System.Drawing.Size(35, 13);
            this.lbl_Right.TabIndex = 14;
            this.lbl_Right.Text = "Right:";
            // 
            // lbl_Left
            // 
            this.lbl_Left.AutoSize = true;
            this.lbl_Left.Location = new System.Drawing.Point(6, 290);
            this.lbl_Left.Name = "lbl_Left";
            this.lbl_Left.Size = new System.Drawing.Size(28, 13);
            this.lbl_Left.TabIndex = 13;
            this.lbl_Left.Text = "Left:";
            // 
            // hsb_Left
            // 
            this.hsb_Left.Location = new System.Drawing.Point(37, 290);
            this.hsb_Left.Name = "hsb_Left";
            this.hsb_Left.Size = new System.Drawing.Size(622, 17);
            this.hsb_Left.TabIndex = 12;
            this.hsb_Left.ValueChanged += new System.EventHandler(this.hsb_Left_ValueChanged);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Location = new System.Drawing.Point(81, 252);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(75, 23);
            this.btn_Stop.TabIndex = 11;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Sinus
            // 
            this.btn_Sinus.Location = new System.Drawing.Point(6, 191);
            this.btn_Sinus.Name = "btn_Sinus";
            this.btn_Sinus.Size = new System.Drawing.Size(66, 23);
            this.btn_Sinus.TabIndex = 10;
            this.btn_Sinus.Text = "Sinus";
            this.btn_Sinus.UseVisualStyleBackColor = true;
            this.btn_Sinus.Click += new System.EventHandler(this.btn_Sinus_Click);
            // 
            // btn_Lissajou
            // 
            this.btn_Lissajou.Location = new System.Drawing.Point(78, 191);
            this.btn_Lissajou.Name = "btn_Lissajou";
            this.btn_Lissajou.Size = new System.Drawing.Size(60, 23);
            this.btn_Lissajou.TabIndex = 9;
            this.btn_Lissajou.Text = "Lissajou";
            this.btn_Lissajou.UseVisualStyleBackColor = true;
            this.btn_Lissajou.Click += new System.EventHandler(this.btn_Lissajou_Click);
            // 
            // btn_Quadrat
            // 
            this.btn_Quadrat.Location = new System.Drawing.Point(78, 220);
            this.btn_Quadrat.Name = "btn_Quadrat";
            this.btn_Quadrat.Size = new System.Drawing.Size(63, 23);
            this.btn_Quadrat.TabIndex = 3;
            this.btn_Quadrat.Text = "Quadrat";
            this.btn_Quadrat.UseVisualStyleBackColor = true;
            this.btn_Quadrat.Click += new System.EventHandler(this.btn_Quadrat_Click);
            // 
            // btn_SCK_Low
            // 
            this.btn_SCK_Low.Location = new System.Drawing.Point(119, 102);
            this.btn_SCK_Low.Name = "btn_SCK_Low";
            this.btn_SCK_Low.Size = new System.Drawing.Size(32, 23);
            this.btn_SCK_Low.TabIndex = 8;
            this.btn_SCK_Low.Text = "L";
            this.btn_SCK_Low.UseVisualStyleBackColor = true;
            this.btn_SCK_Low.Click += new System.EventHandler(this.btn_SCK_Low_Click);
            // 
            // btn_MOSI_Low
            // 
            this.btn_MOSI_Low.Location = new System.Drawing.Point(116, 60);
            this.btn_MOSI_Low.Name = "btn_MOSI_Low";
            this.btn_MOSI_Low.Size = new System.Drawing.Size(32, 23);
            this.btn_MOSI_Low.TabIndex = 7;
            this.btn_MOSI_Low.Text = "L";
            this.btn_MOSI_Low.UseVisualStyleBackColor = true;
            this.btn_MOSI_Low.Click += new System.EventHandler(this.btn_MOSI_Low_Click);
            // 
            // btn_SCK_High
            // 
            this.btn_SCK_High.Location = new System.Drawing.Point(81, 102);
            this.btn_SCK_High.Name = "btn_SCK_High";
            this.btn_SCK_High.Size = new System.Drawing.Size(32, 23);
            this.btn_SCK_High.TabIndex = 6;
            this.btn_SCK_High.Text = "H";
            this.btn_SCK_High.UseVisualStyleBackColor = true;
            this.btn_SCK_High.Click += new System.EventHandler(this.btn_SCK_High_Click);
            // 
            // btn_MOSI_High
            // 
            this.btn_MOSI_High.Location = new System.Drawing.Point(81, 60);
            this.btn_MOSI_High.Name = "btn_MOSI_High";
            this.btn_MOSI_High.Size = new System.Drawing.Size(32, 23);
            this.btn_MOSI_High.TabIndex = 5;
            this.btn_MOSI_High.Text = "H";
            this.btn_MOSI_High.UseVisualStyleBackColor = true;
            this.btn_MOSI_High.Click += new System.EventHandler(this.btn_MOSI_High_Click);
            // 
            // btn_RST_Low
            // 
            this.btn_RST_Low.Location = new System.Drawing.Point(116, 16);
            this.btn_RST_Low.Name = "btn_RST_Low";
            this.btn_RST_Low.Size = new System.Drawing.Size(32, 23);
            this.btn_RST_Low.TabIndex = 4;
            this.btn_RST_Low.Text = "L";
            this.btn_RST_Low.UseVisualStyleBackColor = true;
            this.btn_RST_Low.Click += new System.EventHandler(this.btn_RST_Low_Click);
            // 
            // btn_RST_High
            // 
            this.btn_RST_High.Location = new System.Drawing.Point(78, 16);
            this.btn_RST_High.Name = "btn_RST_High";
            this.btn_RST_High.Size = new System.Drawing.Size(32, 23);
            this.btn_RST_High.TabIndex = 3;
            this.btn_RST_High.Text = "H";
            this.btn_RST_High.UseVisualStyleBackColor = true;
            this.btn_RST_High.Click += new System.EventHandler(this.btn_RST_High_Click);
            // 
            // lbl_SCK
            // 
            this.lbl_SCK.AutoSize = true;
            this.lbl_SCK.Location = new System.Drawing.Point(9, 107);
            this.lbl_SCK.Name = "lbl_SCK";
            this.lbl_SCK.Size = new System.Drawing.Size(56, 13);
            this.lbl_SCK.TabIndex = 3;
            this.lbl_SCK.Text = "SCK(RTS)";
            // 
            // lbl_MOSI
            // 
            this.lbl_MOSI.AutoSize = true;
            this.lbl_MOSI.Location = new System.Drawing.Point(9, 65);
            this.lbl_MOSI.Name = "lbl_MOSI";
            this.lbl_MOSI.Size = new System.Drawing.Size(63, 13);
            this.lbl_MOSI.TabIndex = 2;
            this.lbl_MOSI.Text = "MOSI(DTR)";
            // 
            // lbl_RST
            // 
            this.lbl_RST.AutoSize = true;
            this.lbl_RST.Location = new System.Drawing.Point(3, 21);
            this.lbl_RST.Name = "lbl_RST";
            this.lbl_RST.Size = new System.Drawing.Size(69, 13);
            this.lbl_RST.TabIndex = 1;
            this.lbl_RST.Text = "RESET(TxD)";
            // 
            // pic_Graf
            // 
            this.pic_Graf.Location = new System.Drawing.Point(307, 0);
            this.pic_Graf.Name = "pic_Graf";
            this.pic_Graf.Size = new System.Drawing.Size(360, 256);
            this.pic_Graf.TabIndex = 0;
            this.pic_Graf.TabStop = false;
            // 
            // btn_Interface
            // 
            this.btn_Interface.Location = new System.Drawing.Point(174, 10);
            this.btn_Interface.Name = "btn_Interface";
            this.btn_Interface.Size = new System.Drawing.Size(75, 23);
            this.btn_Interface.TabIndex = 2;
            this.btn_Interface.Text = "Interface";
            this.btn_Interface.UseVisualStyleBackColor = true;
            this.btn_Interface.Click += new System.EventHandler(this.btn_Interface_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cob_ComSel
            // 
            this.cob_ComSel.FormattingEnabled = true;
            this.cob_ComSel.Location = new System.Drawing.Point(90, 12);
            this.cob_ComSel.Name = "cob_ComSel";
            this.cob_ComSel.Size = new System.Drawing.Size(70, 21);
            this.cob_ComSel.TabIndex = 3;
            // 
            // btn_LoadWav
            // 
            this.btn_LoadWav.Location = new System.Drawing.Point(255, 10);
            this.btn_LoadWav.Name = "btn_LoadWav";
            this.btn_LoadWav.Size = new System.Drawing.Size(75, 23);
            this.btn_LoadWav.TabIndex = 4;
            this.btn_LoadWav.Text = "Load *.Wav";
            this.btn_LoadWav.UseVisualStyleBackColor = true;
            this.btn_LoadWav.Click += new System.EventHandler(this.btn_LoadWav_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lbl_WavInfo
            // 
            this.lbl_WavInfo.AutoSize = true;
            this.lbl_WavInfo.Location = new System.Drawing.Point(344, 10);
            this.lbl_WavInfo.Name = "lbl_WavInfo";
            this.lbl_WavInfo.Size = new System.Drawing.Size(98, 13);
            this.lbl_WavInfo.TabIndex = 5;
            this.lbl_WavInfo.Text = "- no Wave loaded -";
            // 
            // btn_Saegezahn
            // 
            this.btn_Saegezahn.Location = new System.Drawing.Point(6, 220);
            this.btn_Saegezahn.Name = "btn_Saegezahn";
            this.btn_Saegezahn.Size = new System.Drawing.Size(66, 23);
            this.btn_Saegezahn.TabIndex = 24;
            this.btn_Saegezahn.Text = "Sägezahn";
            this.btn_Saegezahn.UseVisualStyleBackColor = true;
            this.btn_Saegezahn.Click += new System.EventHandler(this.btn_Saegezahn_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 452);
            this.Controls.Add(this.lbl_WavInfo);
            this.Controls.Add(this.btn_LoadWav);
            this.Controls.Add(this.cob_ComSel);
            this.Controls.Add(this.btn_Interface);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_Open);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Graf)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
