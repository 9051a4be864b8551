namespace NorneDex.Desktop.Controls.Custom
{
    partial class VideoControls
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
            this.SkipBackwardPanel = new System.Windows.Forms.Panel();
            this.FastBackwardPanel = new System.Windows.Forms.Panel();
            this.PlayPanel = new System.Windows.Forms.Panel();
            this.FastForwardPanel = new System.Windows.Forms.Panel();
            this.SkipForwardPanel = new System.Windows.Forms.Panel();
            this.BtnSkipForward = new NorneDex.Desktop.Controls.Custom.PlaybackIcon();
            this.BtnFastForward = new NorneDex.Desktop.Controls.Custom.PlaybackIcon();
            this.BtnPlayPause = new NorneDex.Desktop.Controls.Custom.PlaybackIcon();
            this.BtnFastBackwards = new NorneDex.Desktop.Controls.Custom.PlaybackIcon();
            this.BtnSkipBackward = new NorneDex.Desktop.Controls.Custom.PlaybackIcon();
            this.SkipBackwardPanel.SuspendLayout();
            this.FastBackwardPanel.SuspendLayout();
            this.PlayPanel.SuspendLayout();
            this.FastForwardPanel.SuspendLayout();
            this.SkipForwardPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SkipBackwardPanel
            // 
            this.SkipBackwardPanel.Controls.Add(this.BtnSkipBackward);
            this.SkipBackwardPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.SkipBackwardPanel.Location = new System.Drawing.Point(0, 0);
            this.SkipBackwardPanel.Name = "SkipBackwardPanel";
            this.SkipBackwardPanel.Size = new System.Drawing.Size(55, 55);
            this.SkipBackwardPanel.TabIndex = 0;
            // 
            // FastBackwardPanel
            // 
            this.FastBackwardPanel.Controls.Add(this.BtnFastBackwards);
            this.FastBackwardPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.FastBackwardPanel.Location = new System.Drawing.Point(55, 0);
            this.FastBackwardPanel.Name = "FastBackwardPanel";
            this.FastBackwardPanel.Size = new System.Drawing.Size(55, 55);
            this.FastBackwardPanel.TabIndex = 2;
            // 
            // PlayPanel
            // 
            this.PlayPanel.Controls.Add(this.BtnPlayPause);
            this.PlayPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.PlayPanel.Location = new System.Drawing.Point(110, 0);
            this.PlayPanel.Name = "PlayPanel";
            this.PlayPanel.Size = new System.Drawing.Size(55, 55);
            this.PlayPanel.TabIndex = 2;
            // 
            // FastForwardPanel
            // 
            this.FastForwardPanel.Controls.Add(this.BtnFastForward);
            this.FastForwardPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.FastForwardPanel.Location = new System.Drawing.Point(165, 0);
            this.FastForwardPanel.Name = "FastForwardPanel";
            this.FastForwardPanel.Size = new System.Drawing.Size(55, 55);
            this.FastForwardPanel.TabIndex = 2;
            // 
            // SkipForwardPanel
            // 
            this.SkipForwardPanel.Controls.Add(this.BtnSkipForward);
            this.SkipForwardPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.SkipForwardPanel.Location = new System.Drawing.Point(220, 0);
            this.SkipForwardPanel.Name = "SkipForwardPanel";
            this.SkipForwardPanel.Size = new System.Drawing.Size(55, 55);
            this.SkipForwardPanel.TabIndex = 2;
            // 
            // BtnSkipForward
            // 
            this.BtnSkipForward.DropCircleShadow = true;
            this.BtnSkipForward.IconColor = System.Drawing.Color.White;
            this.BtnSkipForward.IconDisabledColor = System.Drawing.Color.Gray;
            this.BtnSkipForward.IconSecondColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.BtnSkipForward.IconStyle = NorneDex.Desktop.Controls.Custom.PlaybackIcon.Icon.SkipForward;
            this.BtnSkipForward.Location = new System.Drawing.Point(0, 0);
            this.BtnSkipForward.MainCircleColor = System.Drawing.Color.FromArgb(27, 33, 41);
            this.BtnSkipForward.Name = "BtnSkipForward";
            this.BtnSkipForward.ShowCircle = false;
            this.BtnSkipForward.Size = new System.Drawing.Size(55, 55);
            this.BtnSkipForward.TabIndex = 1;
            this.BtnSkipForward.Click += new System.EventHandler(this.VideoControlButton_Clicked);
            this.BtnSkipForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VideoControlButton_MouseDown);
            this.BtnSkipForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VideoControlButton_MouseUp);
            // 
            // BtnFastForward
            // 
            this.BtnFastForward.DropCircleShadow = true;
            this.BtnFastForward.IconColor = System.Drawing.Color.White;
            this.BtnFastForward.IconDisabledColor = System.Drawing.Color.Gray;
            this.BtnFastForward.IconSecondColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.BtnFastForward.IconStyle = NorneDex.Desktop.Controls.Custom.PlaybackIcon.Icon.FastForward;
            this.BtnFastForward.Location = new System.Drawing.Point(0, 0);
            this.BtnFastForward.MainCircleColor = System.Drawing.Color.FromArgb(27, 33, 41);
            this.BtnFastForward.Name = "BtnFastForward";
            this.BtnFastForward.ShowCircle = false;
            this.BtnFastForward.Size = new System.Drawing.Size(55, 55);
            this.BtnFastForward.TabIndex = 1;
            this.BtnFastForward.Click += new System.EventHandler(this.VideoControlButton_Clicked);
            this.BtnFastForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VideoControlButton_MouseDown);
            this.BtnFastForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VideoControlButton_MouseUp);
            // 
            // BtnPlayPause
            // 
            this.BtnPlayPause.DropCircleShadow = true;
            this.BtnPlayPause.IconColor = System.Drawing.Color.White;
            this.BtnPlayPause.IconDisabledColor = System.Drawing.Color.Gray;
            this.BtnPlayPause.IconSecondColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.BtnPlayPause.IconStyle = NorneDex.Desktop.Controls.Custom.PlaybackIcon.Icon.Play;
            this.BtnPlayPause.Location = new System.Drawing.Point(0, 0);
            this.BtnPlayPause.MainCircleColor = System.Drawing.Color.FromArgb(27, 33, 41);
            this.BtnPlayPause.Name = "BtnPlayPause";
            this.BtnPlayPause.ShowCircle = true;
            this.BtnPlayPause.Size = new System.Drawing.Size(55, 55);
            this.BtnPlayPause.TabIndex = 1;
            this.BtnPlayPause.Click += new System.EventHandler(this.VideoControlButton_Clicked);
            this.BtnPlayPause.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VideoControlButton_MouseDown);
            this.BtnPlayPause.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VideoControlButton_MouseUp);
            // 
            // BtnFastBackwards
            // 
            this.BtnFastBackwards.DropCircleShadow = true;
            this.BtnFastBackwards.IconColor = System.Drawing.Color.White;
            this.BtnFastBackwards.IconDisabledColor = System.Drawing.Color.Gray;
            this.BtnFastBackwards.IconSecondColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.BtnFastBackwards.IconStyle = NorneDex.Desktop.Controls.Custom.PlaybackIcon.Icon.FastBackward;
            this.BtnFastBackwards.Location = new System.Drawing.Point(0, 0);
            this.BtnFastBackwards.MainCircleColor = System.Drawing.Color.FromArgb(27, 33, 41);
            this.BtnFastBackwards.Name = "BtnFastBackwards";
            this.BtnFastBackwards.ShowCircle = false;
            this.BtnFastBackwards.Size = new System.Drawing.Size(55, 55);
            this.BtnFastBackwards.TabIndex = 1;
            this.BtnFastBackwards.Visible = false;
            this.BtnFastBackwards.Click += new System.EventHandler(this.VideoControlButton_Clicked);
            this.BtnFastBackwards.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VideoControlButton_MouseDown);
            this.BtnFastBackwards.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VideoControlButton_MouseUp);
            // 
            // BtnSkipBackward
            // 
            this.BtnSkipBackward.DropCircleShadow = true;
            this.BtnSkipBackward.IconColor = System.Drawing.Color.White;
            this.BtnSkipBackward.IconDisabledColor = System.Drawing.Color.Gray;
            this.BtnSkipBackward.IconSecondColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.BtnSkipBackward.IconStyle = NorneDex.Desktop.Controls.Custom.PlaybackIcon.Icon.SkipBackward;
            this.BtnSkipBackward.Location = new System.Drawing.Point(0, 0);
            this.BtnSkipBackward.MainCircleColor = System.Drawing.Color.FromArgb(27, 33, 41);
            this.BtnSkipBackward.Name = "BtnSkipBackward";
            this.BtnSkipBackward.ShowCircle = false;
            this.BtnSkipBackward.Size = new System.Drawing.Size(55, 55);
            this.BtnSkipBackward.TabIndex = 1;
            this.BtnSkipBackward.Click += new System.EventHandler(this.VideoControlButton_Clicked);
            this.BtnSkipBackward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VideoControlButton_MouseDown);
            this.BtnSkipBackward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VideoControlButton_MouseUp);
            // 
            // VideoControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(34, 43, 54);
            this.Controls.Add(this.SkipForwardPanel);
            this.Controls.Add(this.FastForwardPanel);
            this.Controls.Add(this.PlayPanel);
            this.Controls.Add(this.FastBackwardPanel);
            this.Controls.Add(this.SkipBackwardPanel);
            this.Name = "VideoControls";
            this.Size = new System.Drawing.Size(275, 55);
            this.SkipBackwardPanel.ResumeLayout(false);
            this.FastBackwardPanel.ResumeLayout(false);
            this.PlayPanel.ResumeLayout(false);
            this.FastForwardPanel.ResumeLayout(false);
            this.SkipForwardPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel SkipBackwardPanel;
        private NorneDex.Desktop.Controls.Custom.PlaybackIcon BtnSkipBackward;
        private System.Windows.Forms.Panel FastBackwardPanel;
        private NorneDex.Desktop.Controls.Custom.PlaybackIcon BtnFastBackwards;
        private System.Windows.Forms.Panel PlayPanel;
        private NorneDex.Desktop.Controls.Custom.PlaybackIcon BtnPlayPause;
        private System.Windows.Forms.Panel FastForwardPanel;
        private NorneDex.Desktop.Controls.Custom.PlaybackIcon BtnFastForward;
        private System.Windows.Forms.Panel SkipForwardPanel;
        private NorneDex.Desktop.Controls.Custom.PlaybackIcon BtnSkipForward;
    }
}
