/*
 * Lets the user edit the Custom colour theme against a mock-up of the viewer. The constructor
 * copies the model's Custom theme into a private working copy and sets the mode radio and theme
 * combo, whose change events fill the preview. Each colour button edits only the copy, for the
 * mode selected at the time. Save passes the copy to the model and reports the mode to the caller.
 * Reset and the combo reload the copy from the model.
 */
using D4Viewer.Contract;
using D4Viewer.enums;
using D4Viewer.Extension;
using D4Viewer.Models;

namespace D4Viewer.Views
{
    /// <summary>
    /// テーマ ダイアログ
    /// </summary>
    public partial class ThemeDialog : Form
    {
        /// <summary>
        /// Colour store that the copy is loaded from and saved to.
        /// </summary>
        private ThemeModel _model;
        /// <summary>
        /// Working copy holding both Light (L) and Dark (D) variants of every colour; edits stay
        /// here until Save.
        /// </summary>
        private Theme _customColor;
        /// <summary>
        /// Callback run after Save with true when Dark mode is selected.
        /// </summary>
        private Action<bool> _updateAct;

        /// <summary>
        /// テーマ名の一覧
        /// </summary>
        public static readonly string[] ThemeNames =
        [
            "Default",
            "Custom",
            "Inaba",
            "Souya",
            "Hinokuma",
            "Umori",
            "Inari",
            "Sougetsu",
            "Suou",
            "Shimamura",
            "Saionji",
            "Sekishiro",
            "And",
            "Kamomi",
            "Kanade",
            "Kisaki",
            "Kazami",
            "Yunohara",
            "Shishio",
            "Ryugasaki",
            "Kojo",
            "Haibara",
            "Shiromiya",
            "Hashiba",
            "Fuma",
            "Komori",
            "Seshima",
            "Hira",
            "Ooura",
            "Tsukinoki",
            "Konan",
            "Shisui",
            "Ieiri",
            "Akane",
            "Suzumi",
            "Touri",
            "Kohaku",
            "Oinomori",
            "Hebiyoi",
            "Amaui",
            "Ina",
            "Hinata",
            "Amatsuna",
            "Kasukane",
            "Uruwashi",
        ];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="model"></param>
        /// <param name="isDark"></param>
        /// <param name="update"></param>
        public ThemeDialog(ThemeModel model, bool isDark, Action<bool> update)
        {
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterParent;

            _model = model;

            // The Custom theme is copied into a new instance rather than kept, so edits made
            // before Save do not reach the model's own object.
            Theme custom = model.Get(ThemeType.Custom);

            _customColor = new Theme();
            custom.CopyTo(_customColor);

            // Checking a radio fires its CheckedChanged handler, which calls Update and reads
            // _customColor, so the copy must exist before this point.
            if (isDark)
            {
                rdoDark.Checked = true;
            }
            else
            {
                rdoLight.Checked = true;
            }

            _updateAct = update;

            cbTheme.Items.Clear();
            cbTheme.Items.AddRange(ThemeNames);

            // Index 1 is "Custom" in ThemeNames; setting it fires cbTheme_SelectedIndexChanged,
            // which reloads the copy from the model and paints the preview.
            cbTheme.SelectedIndex = 1;
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        private void Update()
        {
            // Calls to Update() in this class reach this method, not the inherited Control.Update.
            // The radio decides which variant of each colour is shown, e.g. Dark shows ForeColorD
            // and Light shows ForeColorL.
            bool isDark = rdoDark.Checked;

            Color fore = isDark ? _customColor.ForeColorD : _customColor.ForeColorL;
            Color fore2 = isDark ? _customColor.Fore2ColorD : _customColor.Fore2ColorL;
            Color ctrl = isDark ? _customColor.ControlColorD : _customColor.ControlColorL;
            Color back = isDark ? _customColor.BackColorD : _customColor.BackColorL;
            Color guage = isDark ? _customColor.GuageColorD : _customColor.GuageColorL;

            // PnlForeColor
            pnlForeColor.BackColor = fore;

            // Header
            pnlHeader.ForeColor = fore;
            // The panel font colour covers the header, footer and page-number text, the same
            // controls btnFore_Click repaints.
            pnlFooter.ForeColor = fore;
            lblPage.ForeColor = fore;

            // View Font color
            pnlForeColor2.BackColor = fore2;
            // The view font colour applies only to the sample text.
            lblViewFont.ForeColor = fore2;

            // PnlCtrlColor
            pnlCtrlColor.BackColor = ctrl;
            // The panel colour is the background of the header, footer and page label.
            pnlHeader.BackColor = ctrl;
            pnlFooter.BackColor = ctrl;
            lblPage.BackColor = ctrl;

            // PnlBackColor
            pnlBackColor.BackColor = back;
            // The background colour fills the view and the gauge track behind the gauge bar.
            pnlView.BackColor = back;
            pnlGuageBack.BackColor = back;

            // PnlGuageColor
            pnlGuageColor.BackColor = guage;
            // The gauge colour also paints the two edge strips of the view.
            pnlGuage.BackColor = guage;
            pnlStopL.BackColor = guage;
            pnlStopR.BackColor = guage;
        }

        private void btnFore_Click(object sender, EventArgs e)
        {
            // Cancel leaves both the preview and the copy unchanged.
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            Color color = colorDialog.Color;

            // PnlForeColor
            pnlForeColor.BackColor = color;

            // Header
            pnlHeader.ForeColor = color;
            pnlFooter.ForeColor = color;
            lblPage.ForeColor = color;

            // Only the variant for the current mode is written. Picking red in Dark mode sets
            // ForeColorD, and switching to Light still shows the old ForeColorL.
            if (rdoDark.Checked)
            {
                _customColor.ForeColorD = color;
            }
            else
            {
                _customColor.ForeColorL = color;
            }
        }

        private void btnFore2_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            Color color = colorDialog.Color;

            // PnlForeColor2
            pnlForeColor2.BackColor = color;

            // Label
            lblViewFont.ForeColor = color;

            // Same per-mode rule as btnFore_Click, for the view font colour.
            if (rdoDark.Checked)
            {
                _customColor.Fore2ColorD = color;
            }
            else
            {
                _customColor.Fore2ColorL = color;
            }
        }

        private void btnCtrl_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            Color color = colorDialog.Color;

            // PnlCtrlColor
            pnlCtrlColor.BackColor = color;

            // Header
            pnlHeader.BackColor = color;
            pnlFooter.BackColor = color;

            // Page
            lblPage.BackColor = color;

            // Same per-mode rule, for the panel colour.
            if (rdoDark.Checked)
            {
                _customColor.ControlColorD = color;
            }
            else
            {
                _customColor.ControlColorL = color;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            Color color = colorDialog.Color;

            // PnlBackColor
            pnlBackColor.BackColor = color;

            // View
            pnlView.BackColor = color;

            // Guage
            pnlGuageBack.BackColor = color;

            // Same per-mode rule, for the background colour.
            if (rdoDark.Checked)
            {
                _customColor.BackColorD = color;
            }
            else
            {
                _customColor.BackColorL = color;
            }
        }

        private void btnGuage_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            Color color = colorDialog.Color;

            // PnlGuageColor
            pnlGuageColor.BackColor = color;

            // Guage
            pnlGuage.BackColor = color;

            // Stop
            pnlStopL.BackColor = color;
            pnlStopR.BackColor = color;

            // Same per-mode rule, for the gauge colour.
            if (rdoDark.Checked)
            {
                _customColor.GuageColorD = color;
            }
            else
            {
                _customColor.GuageColorL = color;
            }
        }

        private void rdoLight_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the radio being cleared and the one being set; this
            // check makes each mode switch repaint once.
            if (rdoLight.Checked)
            {
                Update();
            }
        }

        private void rdoDark_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoDark.Checked)
            {
                Update();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The model is updated before the callback runs, so the caller sees the new colours.
            // This handler does not close the dialog.
            _model.Update(_customColor);

            _updateAct.Invoke(rdoDark.Checked);
        }


        private void btnReset_Click(object sender, EventArgs e)
        {
            // Unsaved edits in both modes are discarded by reloading the model's Custom theme.
            _model.Get(ThemeType.Custom).CopyTo(_customColor);
            Update();
        }

        private void cbTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item is cast to string and marked non-null; every item added is a ThemeNames
            // entry.
            var themeType = ((string)cbTheme.SelectedItem!).ToThemeType();

            // Whichever theme is chosen, its colours overwrite the working copy, so later edits
            // and Save start from them.
            _model.Get(themeType).CopyTo(_customColor);
            Update();
        }
    }
}
