namespace NorneDex.Desktop.Controls.Dialogs
{
   partial class ShowingAction
   {
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null) components.Dispose();
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.PanelActionProgress = new System.Windows.Forms.Panel();
         this.LabelBottomText = new System.Windows.Forms.Label();
         this.PanelActionProgress.SuspendLayout();
         this.SuspendLayout();
         // 
         // PanelActionProgress
         // 
         this.PanelActionProgress.BackColor = System.Drawing.Color.Black;
         this.PanelActionProgress.Controls.Add(this.LabelBottomText);
         this.PanelActionProgress.Dock = System.Windows.Forms.DockStyle.Fill;
         this.PanelActionProgress.Font = new System.Drawing.Font("Lato", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.PanelActionProgress.ForeColor = System.Drawing.SystemColors.ControlText;
         this.PanelActionProgress.Location = new System.Drawing.Point(30, 20);
         this.PanelActionProgress.Name = "PanelActionProgress";
         this.PanelActionProgress.Size = new System.Drawing.Size(360, 190);
         this.PanelActionProgress.TabIndex = 0;
         // 
         // LabelBottomText
         // 
         this.LabelBottomText.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.LabelBottomText.ForeColor = System.Drawing.Color.White;
         this.LabelBottomText.Location = new System.Drawing.Point(0, 140);
         this.LabelBottomText.Name = "LabelBottomText";
         this.LabelBottomText.Size = new System.Drawing.Size(360, 50);
         this.LabelBottomText.TabIndex = 0;
         this.LabelBottomText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // ShowingAction
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.PanelActionProgress);
         this.Name = "ShowingAction";
         this.Padding = new System.Windows.Forms.Padding(30, 20, 30, 20);
         this.Size = new System.Drawing.Size(420, 230);
         this.PanelActionProgress.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Panel PanelActionProgress;
      private System.Windows.Forms.Label LabelBottomText;
   }
}
