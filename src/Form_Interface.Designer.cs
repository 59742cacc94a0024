namespace Stereo_DAC_PORT_DLL
{
    partial class Form_Interface
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_Interface;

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
            this.lbl_Interface = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Interface
            // 
            this.lbl_Interface.AutoSize = true;
            this.lbl_Interface.Location = new System.Drawing.Point(12, 12);
            this.lbl_Interface.Name = "lbl_Interface";
            this.lbl_Interface.Size = new System.Drawing.Size(260, 104);
            this.lbl_Interface.TabIndex = 0;
            this.lbl_Interface.Text = "DAC board on the COM port:\n\nRESET/RSTi  <-  TxD\nMOSI  <-  DTR\nSCK  <-  RTS\n\nRead back:\nCTS  <-  RSTi\nDCD  <-  MOSI\nDSR  <-  SCK";
            // 
            // Form_Interface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 161);
            this.Controls.Add(this.lbl_Interface);
            this.Name = "Form_Interface";
            this.Text = "Interface";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
