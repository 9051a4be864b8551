namespace NorneDex.Desktop.Controls.Dialogs
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using NorneDex.Desktop.Properties;

    partial class Dialog
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;

        private Label lblTitle;
        private PictureBox imgClose;
        private Panel panelCloseButtonContainer;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.imgClose = new PictureBox();
            this.panelCloseButtonContainer = new Panel();
            ((ISupportInitialize)(this.imgClose)).BeginInit();
            this.panelCloseButtonContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new System.Drawing.Point(200, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(50, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // imgClose
            // 
            this.imgClose.BackColor = Color.Transparent;
            this.imgClose.Image = Resources.TitleBar_Close;
            this.imgClose.Location = new System.Drawing.Point(15, 15);
            this.imgClose.Name = "imgClose";
            this.imgClose.Size = new System.Drawing.Size(20, 20);
            this.imgClose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgClose.TabIndex = 1;
            this.imgClose.TabStop = false;
            this.imgClose.Click += new System.EventHandler(this.ImgClose_Click);
            this.imgClose.MouseEnter += new System.EventHandler(this.ImgClose_MouseEnter);
            this.imgClose.MouseLeave += new System.EventHandler(this.ImgClose_MouseLeave);
            // 
            // panelCloseButtonContainer
            // 
            this.panelCloseButtonContainer.BackColor = Color.FromArgb(33, 42, 51);
            this.panelCloseButtonContainer.Controls.Add(this.imgClose);
            this.panelCloseButtonContainer.Location = new System.Drawing.Point(395, 10);
            this.panelCloseButtonContainer.Name = "panelCloseButtonContainer";
            this.panelCloseButtonContainer.Size = new System.Drawing.Size(50, 50);
            this.panelCloseButtonContainer.TabIndex = 2;
            this.panelCloseButtonContainer.Paint += new PaintEventHandler(this.PanelCloseButtonContainer_Paint);
            // 
            // Dialog
            // 
            this.Controls.Add(this.panelCloseButtonContainer);
            this.Controls.Add(this.lblTitle);
            this.Name = "Dialog";
            this.Size = new System.Drawing.Size(456, 405);
            this.Paint += new PaintEventHandler(this.Dialog_Paint);
            ((ISupportInitialize)(this.imgClose)).EndInit();
            this.panelCloseButtonContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
