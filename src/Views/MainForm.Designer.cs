namespace D4Viewer.Views
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            pnlHeader = new Panel();
            menuStrip = new MenuStrip();
            menuFile = new ToolStripMenuItem();
            menuOpen = new ToolStripMenuItem();
            menuReload = new ToolStripMenuItem();
            menuExit = new ToolStripMenuItem();
            menuView = new ToolStripMenuItem();
            menuOperation = new ToolStripMenuItem();
            menuBookmark = new ToolStripMenuItem();
            menuFavorite = new ToolStripMenuItem();
            menuOperationSeparator = new ToolStripSeparator();
            menuTheme = new ToolStripMenuItem();
            menuCustomTheme = new ToolStripMenuItem();
            menuThemeSeparator = new ToolStripSeparator();
            menuOther = new ToolStripMenuItem();
            menuShortcut = new ToolStripMenuItem();
            menuShortcutList = new ToolStripMenuItem();
            menuJapanese = new ToolStripMenuItem();
            menuEnglish = new ToolStripMenuItem();
            pictureBox = new PictureBox();
            pnlStopL = new Panel();
            pnlStopR = new Panel();
            pnlFooter = new Panel();
            lblPath = new Label();
            pnlGuageBack = new Panel();
            pnlGuage = new Panel();
            lblPage = new Label();
            openFileDialog = new OpenFileDialog();
            pnlHeader.SuspendLayout();
            menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            pnlFooter.SuspendLayout();
            pnlGuageBack.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.Controls.Add(menuStrip);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(1000, 26);
            pnlHeader.TabIndex = 0;
            // 
            // menuStrip
            // 
            menuStrip.Dock = DockStyle.Fill;
            menuStrip.Items.AddRange(new ToolStripItem[] { menuFile, menuView, menuOperation, menuTheme, menuOther });
            menuStrip.Name = "menuStrip";
            menuStrip.TabIndex = 0;
            // 
            // menuFile
            // 
            menuFile.DropDownItems.AddRange(new ToolStripItem[] { menuOpen, menuReload, menuExit });
            menuFile.Name = "menuFile";
            menuFile.Text = "ファイル(&F)";
            // 
            // menuOpen
            // 
            menuOpen.Name = "menuOpen";
            menuOpen.Text = "開く(&O)...";
            menuOpen.Click += menuOpen_Click;
            // 
            // menuReload
            // 
            menuReload.Name = "menuReload";
            menuReload.Text = "再読み込み(&R)";
            menuReload.Click += menuReload_Click;
            // 
            // menuExit
            // 
            menuExit.Name = "menuExit";
            menuExit.Text = "終了(&X)";
            menuExit.Click += menuExit_Click;
            // 
            // menuView
            // 
            menuView.Name = "menuView";
            menuView.Text = "表示";
            // 
            // menuOperation
            // 
            menuOperation.DropDownItems.AddRange(new ToolStripItem[] { menuBookmark, menuFavorite, menuOperationSeparator });
            menuOperation.Name = "menuOperation";
            menuOperation.Text = "操作";
            // 
            // menuBookmark
            // 
            menuBookmark.Name = "menuBookmark";
            menuBookmark.Text = "しおり";
            menuBookmark.Click += menuBookmark_Click;
            // 
            // menuFavorite
            // 
            menuFavorite.Name = "menuFavorite";
            menuFavorite.Text = "お気に入り";
            menuFavorite.Click += menuFavorite_Click;
            // 
            // menuTheme
            // 
            menuTheme.DropDownItems.AddRange(new ToolStripItem[] { menuCustomTheme, menuThemeSeparator });
            menuTheme.Name = "menuTheme";
            menuTheme.Text = "テーマ";
            // 
            // menuCustomTheme
            // 
            menuCustomTheme.Name = "menuCustomTheme";
            menuCustomTheme.Text = "カスタムテーマ設定...";
            menuCustomTheme.Click += menuCustomTheme_Click;
            // 
            // menuOther
            // 
            menuOther.DropDownItems.AddRange(new ToolStripItem[] { menuShortcut, menuShortcutList, menuJapanese, menuEnglish });
            menuOther.Name = "menuOther";
            menuOther.Text = "その他";
            // 
            // menuShortcut
            // 
            menuShortcut.Name = "menuShortcut";
            menuShortcut.Text = "ショートカット設定...";
            menuShortcut.Click += menuShortcut_Click;
            // 
            // menuShortcutList
            // 
            menuShortcutList.Name = "menuShortcutList";
            menuShortcutList.Text = "ショートカット一覧...";
            menuShortcutList.Click += menuShortcutList_Click;
            // 
            // menuJapanese
            // 
            menuJapanese.Name = "menuJapanese";
            menuJapanese.Text = "日本語";
            menuJapanese.Click += menuJapanese_Click;
            // 
            // menuEnglish
            // 
            menuEnglish.Name = "menuEnglish";
            menuEnglish.Text = "English";
            menuEnglish.Click += menuEnglish_Click;
            // 
            // pictureBox
            // 
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.Name = "pictureBox";
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.TabIndex = 1;
            pictureBox.TabStop = false;
            pictureBox.MouseUp += pictureBox_MouseUp;
            // 
            // pnlStopL
            // 
            pnlStopL.Dock = DockStyle.Left;
            pnlStopL.Name = "pnlStopL";
            pnlStopL.Size = new Size(27, 420);
            pnlStopL.TabIndex = 2;
            pnlStopL.Visible = false;
            // 
            // pnlStopR
            // 
            pnlStopR.Dock = DockStyle.Right;
            pnlStopR.Name = "pnlStopR";
            pnlStopR.Size = new Size(27, 420);
            pnlStopR.TabIndex = 3;
            pnlStopR.Visible = false;
            // 
            // pnlFooter
            // 
            pnlFooter.Controls.Add(lblPath);
            pnlFooter.Controls.Add(pnlGuageBack);
            pnlFooter.Controls.Add(lblPage);
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(1000, 26);
            pnlFooter.TabIndex = 4;
            // 
            // lblPath
            // 
            lblPath.Dock = DockStyle.Fill;
            lblPath.Name = "lblPath";
            lblPath.TabIndex = 0;
            lblPath.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlGuageBack
            // 
            pnlGuageBack.Controls.Add(pnlGuage);
            pnlGuageBack.Dock = DockStyle.Right;
            pnlGuageBack.Name = "pnlGuageBack";
            pnlGuageBack.Size = new Size(200, 26);
            pnlGuageBack.TabIndex = 1;
            // 
            // pnlGuage
            // 
            pnlGuage.Dock = DockStyle.Left;
            pnlGuage.Name = "pnlGuage";
            pnlGuage.Size = new Size(0, 26);
            pnlGuage.TabIndex = 0;
            // 
            // lblPage
            // 
            lblPage.Dock = DockStyle.Right;
            lblPage.Name = "lblPage";
            lblPage.Size = new Size(110, 26);
            lblPage.TabIndex = 2;
            lblPage.Text = "0 / 0";
            lblPage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // MainForm
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 700);
            Controls.Add(pictureBox);
            Controls.Add(pnlStopR);
            Controls.Add(pnlStopL);
            Controls.Add(pnlFooter);
            Controls.Add(pnlHeader);
            KeyPreview = true;
            MainMenuStrip = menuStrip;
            Name = "MainForm";
            StartPosition = FormStartPosition.Manual;
            Text = "D4Viewer";
            FormClosing += MainForm_FormClosing;
            Shown += MainForm_Shown;
            DragDrop += MainForm_DragDrop;
            DragEnter += MainForm_DragEnter;
            KeyDown += MainForm_KeyDown;
            KeyUp += MainForm_KeyUp;
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            pnlFooter.ResumeLayout(false);
            pnlGuageBack.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Panel pnlHeader;
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuOpen;
        private ToolStripMenuItem menuReload;
        private ToolStripMenuItem menuExit;
        private ToolStripMenuItem menuView;
        private ToolStripMenuItem menuOperation;
        private ToolStripMenuItem menuBookmark;
        private ToolStripMenuItem menuFavorite;
        private ToolStripSeparator menuOperationSeparator;
        private ToolStripMenuItem menuTheme;
        private ToolStripMenuItem menuCustomTheme;
        private ToolStripSeparator menuThemeSeparator;
        private ToolStripMenuItem menuOther;
        private ToolStripMenuItem menuShortcut;
        private ToolStripMenuItem menuShortcutList;
        private ToolStripMenuItem menuJapanese;
        private ToolStripMenuItem menuEnglish;
        private PictureBox pictureBox;
        private Panel pnlStopL;
        private Panel pnlStopR;
        private Panel pnlFooter;
        private Label lblPath;
        private Panel pnlGuageBack;
        private Panel pnlGuage;
        private Label lblPage;
        private OpenFileDialog openFileDialog;
    }
}
