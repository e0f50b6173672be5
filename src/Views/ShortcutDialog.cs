/*
 * Edits the keyboard shortcuts for thirteen navigation commands, one ShortcutControl per command.
 * The constructor reads the theme and dark flag once, applies the title-bar mode and the colors,
 * then loads every panel from the model's Shortcut dictionary. Save collects each panel's shortcut
 * in a fixed order and hands the list to the model. Reset calls UpdateList with no list and then
 * reloads the panels from the model, so the panels always show what the model now holds.
 */
using System.Runtime.InteropServices;
using D4Viewer.Contract;
using D4Viewer.Models;

namespace D4Viewer.Views
{
    public partial class ShortcutDialog : Form
    {
        private ShortcutModel _model;
        /// <summary>
        /// Cached at construction and handed to every panel by SetPanel, so a theme change made
        /// while the dialog is open is not picked up here.
        /// </summary>
        private Theme _theme;
        private bool _isDark;
        public ShortcutDialog(ShortcutModel model, ThemeModel themeModel)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            _model = model;
            _theme = themeModel.GetCurrentTheme();
            _isDark = themeModel.IsDark;
            // UpdateMode reads this.Handle, which makes WinForms create the native window at this
            // point, before the form is shown.
            UpdateMode(_isDark);
            UpdateTheme(_theme, _isDark);
            // Must come after _theme and _isDark are assigned, because SetPanel passes both to
            // each control.
            Init(model.Shortcut);
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException if any of the thirteen operation
        /// types is absent, so the model must supply all of them.
        /// </summary>
        private void Init(IReadOnlyDictionary<ShortcutOperationType,Shortcut> dic)
        {
            SetPanel(pnlNextFile, dic[ShortcutOperationType.NextFile]);
            SetPanel(pnlPrevFile, dic[ShortcutOperationType.PrevFile]);
            SetPanel(pnlNextInnerArchive, dic[ShortcutOperationType.NextInnerArchive]);
            SetPanel(pnlPrevInnerArchive, dic[ShortcutOperationType.PrevInnerArchive]);
            SetPanel(pnlNextBookmark, dic[ShortcutOperationType.NextBookmark]);
            SetPanel(pnlPrevBookmark, dic[ShortcutOperationType.PrevBookmark]);
            SetPanel(pnlNextPage, dic[ShortcutOperationType.NextPage]);
            SetPanel(pnlPrevPage, dic[ShortcutOperationType.PrevPage]);
            SetPanel(pnlNextSinglePage, dic[ShortcutOperationType.NextSinglePage]);
            SetPanel(pnlPrevSinglePage, dic[ShortcutOperationType.PrevSinglePage]);
            SetPanel(pnlSwich, dic[ShortcutOperationType.SwitchingPageDisplay]);
            SetPanel(pnlTopPage, dic[ShortcutOperationType.TopPage]);
            SetPanel(pnlBottomPage, dic[ShortcutOperationType.BottomPage]);
        }
        private void SetPanel(Control.ShortcutControl control, Shortcut item)
        {
            control.Init(item, _theme, _isDark);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // ToList runs the lazy iterator once, calling GetShortcut on each panel in the order
            // listed there.
            _model.UpdateList(GetShortcutItemIterator().ToList());
        }
        /// <summary>
        /// The order matches Init; adding a command needs a new panel, a line in Init and a yield
        /// here.
        /// </summary>
        private IEnumerable<Shortcut> GetShortcutItemIterator()
        {
            yield return pnlNextFile.GetShortcut();
            yield return pnlPrevFile.GetShortcut();
            yield return pnlNextInnerArchive.GetShortcut();
            yield return pnlPrevInnerArchive.GetShortcut();
            yield return pnlNextBookmark.GetShortcut();
            yield return pnlPrevBookmark.GetShortcut();
            yield return pnlNextPage.GetShortcut();
            yield return pnlPrevPage.GetShortcut();
            yield return pnlNextSinglePage.GetShortcut();
            yield return pnlPrevSinglePage.GetShortcut();
            yield return pnlSwich.GetShortcut();
            yield return pnlTopPage.GetShortcut();
            yield return pnlBottomPage.GetShortcut();
        }

        [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
        static extern int DwmSetWindowAttribute(
            HandleRef hwnd,//handle to window
            uint attribute,
            ref int attributeValue,
            uint attributeValueSize);
        private void UpdateMode(bool isDark)
        {
            int isDarkMode = Convert.ToInt32(isDark);//0=light,<>0=dark
            // Attribute 20 takes a 4-byte integer, which is why sizeof(int) is passed as the size.
            DwmSetWindowAttribute(new HandleRef(this, this.Handle),
                //DWMWA_USE_IMMERSIVE_DARK_MODE(=20)
                20, ref isDarkMode, sizeof(int));
            return;
        }
        /// <summary>
        /// Each color takes the D variant when isDark is true and the L variant otherwise; the four
        /// column labels share the button colors so they stand out as a header row.
        /// </summary>
        private void UpdateTheme(Theme theme, bool isDark)
        {
            var foreColor = isDark ? theme.ForeColorD : theme.ForeColorL;
            var fore2Color = isDark ? theme.Fore2ColorD : theme.Fore2ColorL;
            var panelColor = (isDark) ? theme.ControlColorD : theme.ControlColorL;
            var backColor = (isDark) ? theme.BackColorD : theme.BackColorL;
            var buttonColor = (isDark) ? theme.GuageColorD : theme.GuageColorL;

            this.BackColor = panelColor;
            groupBox1.BackColor = panelColor;
            groupBox1.ForeColor = foreColor;
            this.btnSave.BackColor = buttonColor;
            this.btnSave.ForeColor = backColor;
            this.btnReset.BackColor = buttonColor;
            this.btnReset.ForeColor = backColor;
            label1.BackColor = buttonColor;
            label1.ForeColor = backColor;
            label2.BackColor = buttonColor;
            label2.ForeColor = backColor;
            label3.BackColor = buttonColor;
            label3.ForeColor = backColor;
            label4.BackColor = buttonColor;
            label4.ForeColor = backColor;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            _model.UpdateList();
            // Runs after UpdateList so that Init reads the model's updated dictionary rather than
            // the values shown before the reset.
            Init(_model.Shortcut);
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
