/*
 * The main window turns keyboard, mouse-wheel, click and menu input into a ShortcutOperationType
 * and passes it to Operate. Operate calls the static Viewer, then shows a stop bar on the side
 * where a move failed and refreshes the footer. Menu check marks are held as item/state pairs in
 * _checks and recomputed by UpdateChecks after each change. Opening a file first records the
 * current file and page in the history, then loads the bookmarks for the new path. Closing records
 * the history again, saves window, view and theme settings, and then disposes Viewer.
 */
using D4Viewer.Contract;
using D4Viewer.enums;
using D4Viewer.Extension;
using D4Viewer.Models;

namespace D4Viewer.Views
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainForm : Form
    {
        private SettingModel _settingModel;
        private ThemeModel _themeModel;
        private ShortcutModel _shortcutModel;
        /// <summary>
        /// Null until a file has been opened; Operate then uses an empty bookmark list.
        /// </summary>
        private BookmarkModel? _bookmarkModel;
        private FavoriteModel _favoriteModel = new FavoriteModel();
        private HistoryModel _historyModel;
        private string? _startPath;
        /// <summary>
        /// Whether page turns wrap past the last or first page; it is passed to NextPage and
        /// PrevPage and saved on close.
        /// </summary>
        private bool _isCirculation;
        /// <summary>
        /// Together with _repeat, tracks how many KeyDown events a held key has sent.
        /// </summary>
        private Keys _lastKey = Keys.None;
        private int _repeat;

        /// <summary>
        /// Menu items whose check mark shows a state, with that state.
        /// </summary>
        private List<(ToolStripMenuItem Item, Func<bool> IsChecked)> _checks = [];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">起動時に開くファイル</param>
        public MainForm(string? path = null)
        {
            // The controls must exist before the bounds, renderer and theme colours below are
            // applied to them.
            InitializeComponent();

            _startPath = path;
            _settingModel = new SettingModel();
            var setting = _settingModel.Setting;
            Bounds = new Rectangle((int)setting.X, (int)setting.Y, (int)setting.W, (int)setting.H);
            Viewer.Setting(setting);
            _isCirculation = setting.IsCirculation;

            // The theme type is set before anything reads the theme.
            _themeModel = new ThemeModel(setting.IsDark);
            _themeModel.SetCurrentType(setting.ThemeType.ToThemeType());
            // The menu renderer draws with the same theme model, so theme changes reach the menus
            // after an Invalidate.
            menuStrip.Renderer = new Renderer(_themeModel);
            _shortcutModel = new ShortcutModel();
            _historyModel = new HistoryModel();
            UpdateTheme();
            // UpdateTheme above already calls UpdateChecks, but _checks is still empty at that
            // point; InitMenu ends with its own UpdateChecks.
            InitMenu();

            // The wheel goes to the focused window, which is the form, not the view.
            MouseWheel += MainForm_MouseWheel;
        }

        /// <summary>
        /// Each operation with its keyboard and mouse checks, in the order they are tried.
        /// </summary>
        private (ShortcutOperationType Type, Func<KeyEventArgs, bool, bool> Key, Func<MouseEventArgs, bool, Keys, int, bool> Mouse)[] Checks =>
        [
            (ShortcutOperationType.NextFile, _shortcutModel.NextFile, _shortcutModel.NextFile),
            (ShortcutOperationType.PrevFile, _shortcutModel.PrevFile, _shortcutModel.PrevFile),
            (ShortcutOperationType.NextInnerArchive, _shortcutModel.NextInnerArchive, _shortcutModel.NextInnerArchive),
            (ShortcutOperationType.PrevInnerArchive, _shortcutModel.PrevInnerArchive, _shortcutModel.PrevInnerArchive),
            (ShortcutOperationType.NextBookmark, _shortcutModel.NextBookmark, _shortcutModel.NextBookmark),
            (ShortcutOperationType.PrevBookmark, _shortcutModel.PrevBookmark, _shortcutModel.PrevBookmark),
            (ShortcutOperationType.NextPage, _shortcutModel.NextPage, _shortcutModel.NextPage),
            (ShortcutOperationType.PrevPage, _shortcutModel.PrevPage, _shortcutModel.PrevPage),
            (ShortcutOperationType.NextSinglePage, _shortcutModel.NextSinglePage, _shortcutModel.NextSinglePage),
            (ShortcutOperationType.PrevSinglePage, _shortcutModel.PrevSinglePage, _shortcutModel.PrevSinglePage),
            (ShortcutOperationType.SwitchingPageDisplay, _shortcutModel.SwitchingPageDisplay, _shortcutModel.SwitchingPageDisplay),
            (ShortcutOperationType.TopPage, _shortcutModel.TopPage, _shortcutModel.TopPage),
            (ShortcutOperationType.BottomPage, _shortcutModel.BottomPage, _shortcutModel.BottomPage),
        ];

        /// <summary>
        /// メニューの作成
        /// </summary>
        private void InitMenu()
        {
            // 表示: each item with the state it shows and its change, which is true when an
            // archive option changed and the file is to be extracted again.
            (string Text, Func<bool> IsChecked, Func<bool> Change)[] views =
            [
                ("単ページ", () => Viewer.IsSingle, () => { Viewer.SinglePage(); return false; }),
                ("見開き", () => !Viewer.IsSingle, () => { Viewer.DoublePage(); return false; }),
                ("右綴じ", () => Viewer.Dir, () => { Viewer.RightBinding(); return false; }),
                ("左綴じ", () => !Viewer.Dir, () => { Viewer.LeftBinding(); return false; }),
                ("内部書庫を展開する", () => Viewer.InnerArchive, Viewer.InnerArchiveExtract),
                ("内部書庫を展開しない", () => !Viewer.InnerArchive, Viewer.InnerArchiveSkip),
                ("数字を揃えて並べる", () => Viewer.MatchDigit, Viewer.MatchDigitOn),
                ("名前のまま並べる", () => !Viewer.MatchDigit, Viewer.MatchDigitOff),
                ("フォルダをスキップする", () => Viewer.FolderSkip, Viewer.FolderSkipOn),
                ("フォルダをスキップしない", () => !Viewer.FolderSkip, Viewer.FolderSkipOff),
                ("循環する", () => _isCirculation, () => { _isCirculation = true; return false; }),
                ("循環しない", () => !_isCirculation, () => { _isCirculation = false; return false; }),
                ("ダーク", () => _themeModel.IsDark, () => { _themeModel.ChangeMode(true); return false; }),
                ("ライト", () => !_themeModel.IsDark, () => { _themeModel.ChangeMode(false); return false; }),
            ];
            foreach (var (text, isChecked, change) in views)
            {
                // A change that returns true reopens an open file so that it is extracted again.
                // Then the page, footer and theme are refreshed; UpdateTheme also refreshes the
                // check marks, so each pair of opposite items swaps its mark.
                AddItem(menuView, text, isChecked).Click += async (sender, e) =>
                {
                    if (change() && Viewer.IsOpened)
                    {
                        await Viewer.ReOpen();
                    }
                    Viewer.ShowPage(pictureBox);
                    UpdateView();
                    UpdateTheme();
                };
            }

            // 操作
            foreach (ShortcutOperationType type in Enum.GetValues(typeof(ShortcutOperationType)))
            {
                // The Tag keeps the operation so ChangeLanguage can translate the text again
                // later.
                var item = new ToolStripMenuItem(LocalizeModel.GetString(type.ToString())) { Tag = type };
                // A menu click performs the operation once, with a repeat count of 1.
                item.Click += async (sender, e) => await Operate(type, 1);
                menuOperation.DropDownItems.Add(item);
            }
            // The favourite mark depends on the file currently open, so it is re-evaluated
            // whenever the checks are updated.
            _checks.Add((menuFavorite, () => Viewer.IsOpened && _favoriteModel.Get(Viewer.Name).Value != null));

            // テーマ
            foreach (var name in ThemeDialog.ThemeNames)
            {
                AddItem(menuTheme, name, () => _themeModel.CurrentType == name.ToThemeType()).Click += (sender, e) =>
                {
                    _themeModel.SetCurrentType(name.ToThemeType());
                    UpdateTheme();
                };
            }

            // その他
            _checks.Add((menuJapanese, () => LocalizeModel.Language == LanguageType.JP));
            _checks.Add((menuEnglish, () => LocalizeModel.Language == LanguageType.EN));
            // Sets the initial marks once every item has been registered.
            UpdateChecks();
        }

        /// <summary>
        /// Each added item is also registered in _checks, so its mark follows isChecked.
        /// </summary>
        private ToolStripMenuItem AddItem(ToolStripMenuItem menu, string text, Func<bool> isChecked)
        {
            var item = new ToolStripMenuItem(text);
            menu.DropDownItems.Add(item);
            _checks.Add((item, isChecked));
            return item;
        }

        private void UpdateChecks()
        {
            foreach (var (item, isChecked) in _checks)
            {
                item.Checked = isChecked();
            }
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        private async Task OpenFile(string path, bool fromDialog, int page = 0)
        {
            // The file left is recorded with the page it was left on.
            AddHistory();
            // Any exception is swallowed, and the steps below still run against whatever state
            // Viewer is left in.
            try
            {
                if (await Viewer.Open(path, fromDialog, page))
                {
                    Viewer.ShowPage(pictureBox, page);
                }
            }
            catch (Exception)
            {
                // Viewer.Open has already shown the error.
            }
            // Once a file is open, bookmarks are loaded for the path passed in and a history entry
            // is written for it.
            if (Viewer.IsOpened)
            {
                _bookmarkModel = new BookmarkModel(path);
                AddHistory();
            }
            UpdateView();
            // The favourite mark follows the file opened.
            UpdateChecks();
        }

        private void AddHistory()
        {
            if (Viewer.IsOpened)
            {
                _historyModel.Create(Viewer.Name, Viewer.Page);
            }
        }

        /// <summary>
        /// ファイル名・ページ・ゲージの表示更新
        /// </summary>
        private void UpdateView()
        {
            lblPath.Text = Viewer.Name;
            lblPage.Text = Viewer.DispPage;
            // Multiplying before the integer division keeps precision: a 200-pixel back panel,
            // Page 9 and MaxPage 20 give 200 * 10 / 20 = 100. A MaxPage of zero gives 0 instead of
            // dividing.
            pnlGuage.Width = Viewer.MaxPage == 0 ? 0 : pnlGuageBack.Width * (Viewer.Page + 1) / Viewer.MaxPage;
        }

        /// <summary>
        /// 操作の実行
        /// </summary>
        private async Task Operate(ShortcutOperationType type, int repeat)
        {
            // An empty list stands in when no file has been opened yet.
            var bookmarks = _bookmarkModel?.Bookmarks ?? [];
            (bool Success, TransitionStatus Status) ret = type switch
            {
                ShortcutOperationType.NextFile => await OpenFile(await Viewer.NextFile()),
                ShortcutOperationType.PrevFile => await OpenFile(await Viewer.PrevFile()),
                ShortcutOperationType.NextInnerArchive => Viewer.NextInnerArchive(repeat, pictureBox),
                ShortcutOperationType.PrevInnerArchive => Viewer.PrevInnerArchive(repeat, pictureBox),
                ShortcutOperationType.NextBookmark => Viewer.NextBookmark(repeat, pictureBox, bookmarks),
                ShortcutOperationType.PrevBookmark => Viewer.PrevBookmark(repeat, pictureBox, bookmarks),
                ShortcutOperationType.NextPage => Viewer.NextPage(repeat, pictureBox, _isCirculation),
                ShortcutOperationType.PrevPage => Viewer.PrevPage(repeat, pictureBox, _isCirculation),
                ShortcutOperationType.NextSinglePage => Viewer.NextPage(repeat, pictureBox, _isCirculation, true),
                ShortcutOperationType.PrevSinglePage => Viewer.PrevPage(repeat, pictureBox, _isCirculation, true),
                ShortcutOperationType.TopPage => Viewer.ShowTopPage(pictureBox),
                ShortcutOperationType.BottomPage => Viewer.ShowBottomPage(pictureBox),
                _ => TogglePage(),
            };

            // Right binding turns forward towards the left, left binding towards the right.
            var left = (ret.Status == TransitionStatus.Next) == Viewer.Dir;
            // Only a failed move shows a bar, on the side the move would have gone; a success
            // hides both bars. Example: Dir true with Status Next gives left true, so the left bar
            // shows.
            pnlStopL.Visible = !ret.Success && left;
            pnlStopR.Visible = !ret.Success && !left;
            UpdateView();
        }

        private async Task<(bool, TransitionStatus)> OpenFile((string name, TransitionStatus Status) file)
        {
            // A null name means there is no neighbouring file, so the operation counts as failed
            // and a stop bar appears.
            if (file.name != null)
            {
                await OpenFile(file.name, false);
            }
            return (file.name != null, file.Status);
        }

        private (bool, TransitionStatus) TogglePage()
        {
            // Toggling always succeeds and reports Next, so both stop bars are hidden.
            Viewer.TogglePage();
            Viewer.ShowPage(pictureBox);
            return (true, TransitionStatus.Next);
        }

        /// <summary>
        /// テーマの色を反映
        /// </summary>
        private void UpdateTheme()
        {
            // Each colour has a dark (D) and a light (L) variant, and isDark picks one of them.
            var theme = _themeModel.GetCurrentTheme();
            bool isDark = _themeModel.IsDark;

            // Header, footer and page
            pnlHeader.ForeColor = isDark ? theme.ForeColorD : theme.ForeColorL;
            pnlFooter.ForeColor = pnlHeader.ForeColor;
            lblPage.ForeColor = pnlHeader.ForeColor;

            // View
            pictureBox.ForeColor = isDark ? theme.Fore2ColorD : theme.Fore2ColorL;

            pnlHeader.BackColor = isDark ? theme.ControlColorD : theme.ControlColorL;
            menuStrip.BackColor = pnlHeader.BackColor;
            pnlFooter.BackColor = pnlHeader.BackColor;
            lblPage.BackColor = pnlHeader.BackColor;

            pictureBox.BackColor = isDark ? theme.BackColorD : theme.BackColorL;
            pnlGuageBack.BackColor = pictureBox.BackColor;

            pnlGuage.BackColor = isDark ? theme.GuageColorD : theme.GuageColorL;
            pnlStopL.BackColor = pnlGuage.BackColor;
            pnlStopR.BackColor = pnlGuage.BackColor;
            // Repaints the menu strip so the renderer draws with the new colours.
            menuStrip.Invalidate();
            // Keeps the theme and dark/light check marks in step with the theme just applied.
            UpdateChecks();
        }

        private async void MainForm_Shown(object sender, EventArgs e)
        {
            // A file given on the command line takes precedence over the last history entry.
            if (_startPath != null)
            {
                await OpenFile(_startPath, false);
            }
            else if (_historyModel.HasHistory && File.Exists(_historyModel.History.Path))
            {
                // The file read last is opened again at its page.
                await OpenFile(_historyModel.History.Path, false, _historyModel.History.Page);
            }
        }

        private async void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Counts the KeyDowns a held key has sent.
            _repeat = e.KeyCode == _lastKey ? _repeat + 1 : 1;
            _lastKey = e.KeyCode;
            // When no entry matches, FirstOrDefault returns a default tuple whose Key is null.
            // Entries are tried in Checks order, so the first binding that matches wins.
            var check = Checks.FirstOrDefault(x => x.Key(e, Viewer.Dir));
            if (check.Key != null)
            {
                await Operate(check.Type, _repeat);
            }
        }

        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing a key resets the count, so the next press starts again at 1.
            _lastKey = Keys.None;
        }

        private async void pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // The click that closed the open dialog does not turn the page.
            if (Viewer.MouseOperationDisable)
            {
                // The flag is used up by this one click.
                Viewer.MouseOperationDisable = false;
                return;
            }
            // A delta of 0 marks a click, as opposed to a wheel turn.
            await OperateMouse(e, 0);
        }

        private async void MainForm_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel delta is passed on so the mouse bindings can check its direction.
            await OperateMouse(e, e.Delta);
        }

        private async Task OperateMouse(MouseEventArgs e, int delta)
        {
            // The current modifier keys are read here, because MouseEventArgs does not carry them.
            var check = Checks.FirstOrDefault(x => x.Mouse(e, Viewer.Dir, ModifierKeys, delta));
            if (check.Mouse != null)
            {
                await Operate(check.Type, 1);
            }
        }

        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops get the Copy effect; other data leaves the effect unset, and
                // nothing can be dropped.
                e.Effect = DragDropEffects.Copy;
            }
        }

        private async void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first of several dropped files is opened.
            await OpenFile(files[0], false);
        }

        private async void menuOpen_Click(object sender, EventArgs e)
        {
            // Each valid archive extension gets a leading "*" and the patterns are joined with ";"
            // into a single filter.
            openFileDialog.Filter = "Archive|" + string.Join(";", Archive.ValidArchive.Select(x => "*" + x));
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // fromDialog is true only on this path.
                await OpenFile(openFileDialog.FileName, true);
            }
        }

        private async void menuReload_Click(object sender, EventArgs e)
        {
            // A reload reopens the current file and goes back to the first page.
            if (Viewer.IsOpened && await Viewer.ReOpen())
            {
                Viewer.ShowPage(pictureBox, 0);
            }
            UpdateView();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuBookmark_Click(object sender, EventArgs e)
        {
            if (!Viewer.IsOpened)
            {
                return;
            }
            // The page or spread shown: nextPage is -1 on a single page.
            var nextPage = Viewer.IsSingle ? -1 : Viewer.Page + 1;
            // Adds a bookmark for the left page only, but a removal clears both pages of the
            // spread. _bookmarkModel is set whenever OpenFile leaves a file open.
            if (!_bookmarkModel!.HasBookmarkOnPage(Viewer.Page, nextPage))
            {
                _bookmarkModel.Create(Viewer.Name, Viewer.Page);
            }
            else
            {
                _bookmarkModel.Delete(Viewer.Name, Viewer.Page, nextPage);
            }
        }

        private void menuFavorite_Click(object sender, EventArgs e)
        {
            if (!Viewer.IsOpened)
            {
                return;
            }
            // Toggles the favourite state of the open file and then refreshes its check mark.
            if (_favoriteModel.Get(Viewer.Name).Value == null)
            {
                _favoriteModel.Create(Viewer.Name);
            }
            else
            {
                _favoriteModel.Delete(Viewer.Name);
            }
            UpdateChecks();
        }

        private void menuCustomTheme_Click(object sender, EventArgs e)
        {
            // The callback applies the chosen mode, switches the theme type to Custom and
            // repaints.
            using var dialog = new ThemeDialog(_themeModel, _themeModel.IsDark, isDark =>
            {
                _themeModel.ChangeMode(isDark);
                _themeModel.SetCurrentType(ThemeType.Custom);
                UpdateTheme();
            });
            dialog.ShowDialog(this);
        }

        private void menuShortcut_Click(object sender, EventArgs e)
        {
            using var dialog = new ShortcutDialog(_shortcutModel, _themeModel);
            dialog.ShowDialog(this);
        }

        private void menuShortcutList_Click(object sender, EventArgs e)
        {
            using var dialog = new ShortcutViewDialog(_shortcutModel, _themeModel);
            dialog.ShowDialog(this);
        }

        private void menuJapanese_Click(object sender, EventArgs e)
        {
            ChangeLanguage(LanguageType.JP);
        }

        private void menuEnglish_Click(object sender, EventArgs e)
        {
            ChangeLanguage(LanguageType.EN);
        }

        private void ChangeLanguage(LanguageType language)
        {
            LocalizeModel.Language = language;
            // Only operation items carry a Tag and are translated again; the view and theme item
            // texts stay as they were created.
            foreach (ToolStripItem item in menuOperation.DropDownItems)
            {
                if (item.Tag is ShortcutOperationType type)
                {
                    item.Text = LocalizeModel.GetString(type.ToString());
                }
            }
            UpdateChecks();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Records the page being read so the next start can reopen the file there.
            AddHistory();
            // When the window is maximized or minimized, RestoreBounds gives its normal-size
            // rectangle, which is the one saved.
            var bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            _settingModel.Update(bounds.X, bounds.Y, bounds.Width, bounds.Height, Viewer.IsSingle, Viewer.Dir, Viewer.InnerArchive, Viewer.MatchDigit, _themeModel.CurrentType.ToString(), _themeModel.IsDark, _isCirculation, Viewer.FolderSkip);
            // Viewer is disposed only after its state has been read into the settings.
            Viewer.Dispose();
        }
    }
}
