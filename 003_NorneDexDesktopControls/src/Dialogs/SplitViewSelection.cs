/*
 * Builds a dialog body where the user picks a split-view layout from six tiles, each made of a
 * button, a number label and an icon, and then applies or cancels the choice. Clicking a tile's
 * button or its label calls SetSelection, which repaints the old choice white and the new one in
 * the highlight blue. The current choice lives only in _selectedSplitView. Apply raises
 * SelectionApplied with that value in a SplitViewSelectionEventArgs and then hides the parent
 * Dialog, while Cancel only hides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Interfaces;
using NorneDex.Desktop.Properties;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Custom;

namespace NorneDex.Desktop.Controls.Dialogs
{
    public class SplitViewSelection : UserControl, IDialogContent
    {
        #region Private members

        /// <summary>
        /// Starts at the enum's default value, so the first SetSelection only paints a highlight
        /// when the requested view differs from that default.
        /// </summary>
        private SplitView        _selectedSplitView;

        private IContainer       components;
        private GradientButton   btnSaveSettings;
        private GradientButton   btnCancelSettings;
        private GradientButton   btnSplitTo1;
        private GradientButton   btnSplitTo4;
        private GradientButton   btnSplitTo6;
        private GradientButton   btnSplitTo16;
        private GradientButton   btnSplitTo9;
        private GradientButton   btnSplitTo8;
        private SplitViewIcons   splitViewIcon1;
        private SplitViewIcons   splitViewIcon4;
        private SplitViewIcons   splitViewIcon6;
        private SplitViewIcons   splitViewIcon8;
        private SplitViewIcons   splitViewIcon9;
        private SplitViewIcons   splitViewIcon16;
        private Label            lblSplitTo1;
        private Label            lblSplitTo16;
        private Label            lblSplitTo9;
        private Label            lblSplitTo8;
        private Label            lblSplitTo6;
        private Label            lblSplitTo4;

        #endregion

        #region Main constructor

        /// <summary>
        /// InitializeComponent must run first, because both the translation step and the painting
        /// step use the controls it creates.
        /// </summary>
        public SplitViewSelection(SplitView selectedSplitView)
        {
            InitializeComponent();
            InitializeTranslation();
            SetSelection(selectedSplitView);
        }

        #endregion

        #region Events - clicked

        /// <summary>
        /// Raised only by the Apply button. The arguments are a SplitViewSelectionEventArgs, so a
        /// handler must cast e to read the chosen view.
        /// </summary>
        public event EventHandler SelectionApplied;

        #endregion

        #region IDialogContent

        /// <summary>
        /// Each instance gets its own DialogBase, and its title is taken from the localized
        /// resources.
        /// </summary>
        public DialogBase DialogBase { get; set; } = new DialogBase
        {
            Title = Strings.Controls_Dialogs_SplitViewSelection_Title
        };

        #endregion

        #region Translations

        /// <summary>
        /// Replaces the literal "Apply" and "Cancel" texts set in InitializeComponent, so it has to
        /// be called after that method.
        /// </summary>
        private void InitializeTranslation()
        {
            this.btnSaveSettings.Text   = Strings.Controls_Dialogs_SplitViewSelection_Apply;
            this.btnCancelSettings.Text = Strings.Controls_Dialogs_SplitViewSelection_Cancel;
        }

        #endregion

        /// <summary>
        /// Maps the stored selection to its label and icon pair. SplitView.One, and any value not
        /// matched by a case, falls back to the "1" pair. Refresh redraws both controls at once
        /// instead of waiting for the next paint.
        /// </summary>
        private void PaintSelection(Color color)
        {
            var label = this.lblSplitTo1;
            var icon  = this.splitViewIcon1;
            switch (_selectedSplitView)
            {
                case SplitView.TwoByTwo:
                {
                    label = this.lblSplitTo4;
                    icon  = this.splitViewIcon4;
                    break;
                }
                case SplitView.Six:
                {
                    label = this.lblSplitTo6;
                    icon  = this.splitViewIcon6;
                    break;
                }
                case SplitView.Eight:
                {
                    label = this.lblSplitTo8;
                    icon  = this.splitViewIcon8;
                    break;
                }
                case SplitView.ThreeByThree:
                {
                    label = this.lblSplitTo9;
                    icon  = this.splitViewIcon9;
                    break;
                }
                case SplitView.FourByFour:
                {
                    label = this.lblSplitTo16;
                    icon  = this.splitViewIcon16;
                    break;
                }
            }
            label.ForeColor = color;
            label.Refresh();
            icon.IconColor = color;
            icon.Refresh();
        }

        /// <summary>
        /// Repainting the old pair before storing the new value matters, because PaintSelection
        /// reads _selectedSplitView. For example, going from Six to Eight turns label 6 and icon 6
        /// white, stores Eight, then paints label 8 and icon 8 in RGB(12,160,198). Clicking the
        /// current tile again does nothing.
        /// </summary>
        private void SetSelection(SplitView selected)
        {
            if (this._selectedSplitView != selected)
            {
                this.PaintSelection(Color.White);
                this._selectedSplitView = selected;
                this.PaintSelection(Color.FromArgb(12, 160, 198));
            }
        }

        /// <summary>
        /// The parent is cast to Dialog, so this control must be hosted directly in a Dialog or the
        /// cast fails. The event is raised before the dialog is hidden.
        /// </summary>
        private void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            this.SelectionApplied?.Invoke(this, new SplitViewSelectionEventArgs
            {
                SelectedSplitView = this._selectedSplitView
            });
            ((Dialog)this.Parent).Hide();
        }

        /// <summary>
        /// Hides the dialog without raising SelectionApplied, so the stored choice is never
        /// reported.
        /// </summary>
        private void BtnCancelSettings_Click(object sender, EventArgs e)
        {
            ((Dialog)this.Parent).Hide();
        }

        /// <summary>
        /// Each tile has a button handler and a label handler that pass the same SplitView value,
        /// so a click on either the number or the tile behind it selects that tile.
        /// </summary>
        private void BtnSplitTo1_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.One);
        }

        private void LblSplitTo1_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.One);
        }

        private void BtnSplitTo4_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.TwoByTwo);
        }

        private void LblSplitTo4_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.TwoByTwo);
        }

        private void BtnSplitTo6_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.Six);
        }

        private void LblSplitTo6_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.Six);
        }

        private void BtnSplitTo8_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.Eight);
        }

        private void LblSplitTo8_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.Eight);
        }

        private void BtnSplitTo9_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.ThreeByThree);
        }

        private void LblSplitTo9_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.ThreeByThree);
        }

        private void BtnSplitTo16_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.FourByFour);
        }

        private void LblSplitTo16_Click(object sender, EventArgs e)
        {
            this.SetSelection(SplitView.FourByFour);
        }

        #region Component designer

        /// <summary>
        /// Disposes the designer container, if one exists, before the base control releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates one of the large white number labels on the tile colour. The click handler is
        /// attached here so the number text selects its tile as well.
        /// </summary>
        private static Label CreateNumberLabel(string name, string text, Point location, Size size, int tabIndex, EventHandler click)
        {
            var label = new Label();
            label.AutoSize = true;
            label.BackColor = Color.FromArgb(51, 63, 77);
            label.Font = new Font("Lato", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label.ForeColor = Color.White;
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
            label.Click += click;
            return label;
        }

        /// <summary>
        /// The icons are disabled and get no click handler, so only the button and the label can
        /// change the selection. Only the sixteen icon keeps its default TabStop.
        /// </summary>
        private static void SetupIcon(SplitViewIcons icon, string name, SplitViewIcons.Icon style, Point location, int tabIndex, bool tabStop)
        {
            icon.BackColor = Color.FromArgb(51, 63, 77);
            icon.Enabled = false;
            icon.IconColor = Color.White;
            icon.IconStyle = style;
            icon.Location = location;
            icon.Name = name;
            icon.Size = new Size(60, 60);
            icon.TabIndex = tabIndex;
            if (!tabStop)
            {
                icon.TabStop = false;
            }
        }

        /// <summary>
        /// A single colour is written into all four On and Off colour properties, and shadow and 3D
        /// border are switched off.
        /// </summary>
        private static void SetupButton(GradientButton button, string name, Color color, Point location, Size size, int radius, int tabIndex, EventHandler click)
        {
            button.Border3d = false;
            button.Border3dSize = 2;
            button.ColorDisabled = Color.Gray;
            button.ColorOff1 = color;
            button.ColorOff2 = color;
            button.ColorOn1 = color;
            button.ColorOn2 = color;
            button.ImageDisabled = null;
            button.Location = location;
            button.Name = name;
            button.Radius = radius;
            button.Shadow = false;
            button.ShadowColor = Color.Black;
            button.ShadowShift = 2;
            button.Size = size;
            button.StretchImage = false;
            button.TabIndex = tabIndex;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
        }

        /// <summary>
        /// The tiles sit in two rows, at y 29 and y 133, with columns at x 23, 191 and 359. Each
        /// label and icon is placed over its button. In WinForms, controls added earlier to
        /// Controls are in front in z-order, so the labels and icons, added before the buttons,
        /// draw on top of them.
        /// </summary>
        private void InitializeComponent()
        {
            var tileColor   = Color.FromArgb(51, 63, 77);
            var labelSize   = new Size(36, 39);
            var tileSize    = new Size(133, 80);
            var commandSize = new Size(140, 44);

            this.lblSplitTo1 = CreateNumberLabel("lblSplitTo1", "1", new Point(38, 49), labelSize, 1, this.LblSplitTo1_Click);
            this.lblSplitTo16 = CreateNumberLabel("lblSplitTo16", "16", new Point(363, 153), new Size(55, 39), 16, this.LblSplitTo16_Click);
            this.lblSplitTo9 = CreateNumberLabel("lblSplitTo9", "9", new Point(212, 153), labelSize, 13, this.LblSplitTo9_Click);
            this.lblSplitTo8 = CreateNumberLabel("lblSplitTo8", "8", new Point(41, 153), labelSize, 10, this.LblSplitTo8_Click);
            this.lblSplitTo6 = CreateNumberLabel("lblSplitTo6", "6", new Point(380, 49), labelSize, 7, this.LblSplitTo6_Click);
            this.lblSplitTo4 = CreateNumberLabel("lblSplitTo4", "4", new Point(212, 49), labelSize, 4, this.LblSplitTo4_Click);
            this.splitViewIcon16 = new SplitViewIcons();
            this.splitViewIcon9 = new SplitViewIcons();
            this.splitViewIcon8 = new SplitViewIcons();
            this.splitViewIcon6 = new SplitViewIcons();
            this.splitViewIcon4 = new SplitViewIcons();
            this.splitViewIcon1 = new SplitViewIcons();
            this.btnSplitTo16 = new GradientButton();
            this.btnSplitTo9 = new GradientButton();
            this.btnSplitTo8 = new GradientButton();
            this.btnSplitTo6 = new GradientButton();
            this.btnSplitTo4 = new GradientButton();
            this.btnSplitTo1 = new GradientButton();
            this.btnSaveSettings = new GradientButton();
            this.btnCancelSettings = new GradientButton();
            this.SuspendLayout();
            //
            // split view icons
            //
            SetupIcon(this.splitViewIcon16, "splitViewIcon16", SplitViewIcons.Icon.Sixteen, new Point(422, 143), 17, true);
            SetupIcon(this.splitViewIcon9, "splitViewIcon9", SplitViewIcons.Icon.Nine, new Point(254, 143), 14, false);
            SetupIcon(this.splitViewIcon8, "splitViewIcon8", SplitViewIcons.Icon.Eight, new Point(83, 143), 11, false);
            SetupIcon(this.splitViewIcon6, "splitViewIcon6", SplitViewIcons.Icon.Six, new Point(422, 38), 8, false);
            SetupIcon(this.splitViewIcon4, "splitViewIcon4", SplitViewIcons.Icon.Four, new Point(254, 38), 5, false);
            SetupIcon(this.splitViewIcon1, "splitViewIcon1", SplitViewIcons.Icon.One, new Point(83, 38), 2, false);
            //
            // split view buttons
            //
            SetupButton(this.btnSplitTo16, "btnSplitTo16", tileColor, new Point(359, 133), tileSize, 10, 15, this.BtnSplitTo16_Click);
            SetupButton(this.btnSplitTo9, "btnSplitTo9", tileColor, new Point(191, 133), tileSize, 10, 12, this.BtnSplitTo9_Click);
            SetupButton(this.btnSplitTo8, "btnSplitTo8", tileColor, new Point(23, 133), tileSize, 10, 9, this.BtnSplitTo8_Click);
            SetupButton(this.btnSplitTo6, "btnSplitTo6", tileColor, new Point(359, 29), tileSize, 10, 6, this.BtnSplitTo6_Click);
            SetupButton(this.btnSplitTo4, "btnSplitTo4", tileColor, new Point(191, 29), tileSize, 10, 3, this.BtnSplitTo4_Click);
            SetupButton(this.btnSplitTo1, "btnSplitTo1", tileColor, new Point(23, 29), tileSize, 10, 0, this.BtnSplitTo1_Click);
            //
            // btnSaveSettings
            //
            SetupButton(this.btnSaveSettings, "btnSaveSettings", Color.FromArgb(12, 160, 198), new Point(116, 243), commandSize, 3, 18, this.BtnSaveSettings_Click);
            this.btnSaveSettings.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnSaveSettings.ForeColor = Color.White;
            this.btnSaveSettings.Text = "Apply";
            //
            // btnCancelSettings
            //
            SetupButton(this.btnCancelSettings, "btnCancelSettings", tileColor, new Point(276, 243), commandSize, 3, 19, this.BtnCancelSettings_Click);
            this.btnCancelSettings.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancelSettings.ForeColor = Color.White;
            this.btnCancelSettings.Text = "Cancel";
            //
            // SplitViewSelection
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblSplitTo4);
            this.Controls.Add(this.lblSplitTo6);
            this.Controls.Add(this.lblSplitTo8);
            this.Controls.Add(this.lblSplitTo9);
            this.Controls.Add(this.lblSplitTo16);
            this.Controls.Add(this.lblSplitTo1);
            this.Controls.Add(this.splitViewIcon16);
            this.Controls.Add(this.splitViewIcon9);
            this.Controls.Add(this.splitViewIcon8);
            this.Controls.Add(this.splitViewIcon6);
            this.Controls.Add(this.splitViewIcon4);
            this.Controls.Add(this.splitViewIcon1);
            this.Controls.Add(this.btnSplitTo16);
            this.Controls.Add(this.btnSplitTo9);
            this.Controls.Add(this.btnSplitTo8);
            this.Controls.Add(this.btnSplitTo6);
            this.Controls.Add(this.btnSplitTo4);
            this.Controls.Add(this.btnSplitTo1);
            this.Controls.Add(this.btnSaveSettings);
            this.Controls.Add(this.btnCancelSettings);
            this.Name = "SplitViewSelection";
            this.Size = new Size(511, 312);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Carries the layout chosen when Apply was pressed to the SelectionApplied handlers.
    /// </summary>
    public class SplitViewSelectionEventArgs : EventArgs
    {
        public SplitView SelectedSplitView { get; set; }
    }
}
