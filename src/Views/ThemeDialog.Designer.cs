namespace D4Viewer.Views
{
    partial class ThemeDialog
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
            pnlView = new Panel();
            lblViewFont = new Label();
            pnlStopR = new Panel();
            pnlStopL = new Panel();
            pnlHeader = new Label();
            pnlFooter = new Label();
            pnlGuageBack = new Panel();
            pnlGuage = new Panel();
            lblPage = new Label();
            groupBox1 = new GroupBox();
            pnlForeColor = new Panel();
            btnFore = new Button();
            groupBox2 = new GroupBox();
            pnlBackColor = new Panel();
            btnBack = new Button();
            groupBox3 = new GroupBox();
            pnlCtrlColor = new Panel();
            btnCtrl = new Button();
            groupBox4 = new GroupBox();
            pnlGuageColor = new Panel();
            btnGuage = new Button();
            btnSave = new Button();
            btnReset = new Button();
            colorDialog = new ColorDialog();
            rdoLight = new RadioButton();
            rdoDark = new RadioButton();
            groupBox5 = new GroupBox();
            cbTheme = new ComboBox();
            groupBox6 = new GroupBox();
            pnlForeColor2 = new Panel();
            btnFore2 = new Button();
            pnlView.SuspendLayout();
            pnlGuageBack.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            SuspendLayout();
            // 
            // pnlView
            // 
            pnlView.BorderStyle = BorderStyle.FixedSingle;
            pnlView.Controls.Add(lblViewFont);
            pnlView.Controls.Add(pnlStopR);
            pnlView.Controls.Add(pnlStopL);
            pnlView.Location = new Point(12, 61);
            pnlView.Name = "pnlView";
            pnlView.Size = new Size(728, 420);
            pnlView.TabIndex = 0;
            // 
            // lblViewFont
            // 
            lblViewFont.AutoSize = true;
            lblViewFont.Location = new Point(32, 97);
            lblViewFont.Name = "lblViewFont";
            lblViewFont.Size = new Size(593, 30);
            lblViewFont.TabIndex = 2;
            lblViewFont.Text = "七月の初め、方図もなく暑い時分の夕方近く、一人の青年が、借家人からまた借りしているＳ横町の小部屋から通りへ出て、\r\nなんとなく思い切り悪そうにのろのろと、Ｋ橋の方へ足を向けた。";
            // 
            // pnlStopR
            // 
            pnlStopR.Location = new Point(701, -1);
            pnlStopR.Name = "pnlStopR";
            pnlStopR.Size = new Size(27, 420);
            pnlStopR.TabIndex = 1;
            // 
            // pnlStopL
            // 
            pnlStopL.Location = new Point(-1, -1);
            pnlStopL.Name = "pnlStopL";
            pnlStopL.Size = new Size(27, 420);
            pnlStopL.TabIndex = 0;
            // 
            // pnlHeader
            // 
            pnlHeader.BorderStyle = BorderStyle.FixedSingle;
            pnlHeader.Location = new Point(12, 9);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(728, 49);
            pnlHeader.TabIndex = 1;
            pnlHeader.Text = "ファイル(F)    表示    操作    テーマ    その他";
            pnlHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlFooter
            // 
            pnlFooter.BorderStyle = BorderStyle.FixedSingle;
            pnlFooter.Location = new Point(12, 484);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(728, 62);
            pnlFooter.TabIndex = 2;
            pnlFooter.Text = "ファイルパス";
            pnlFooter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlGuageBack
            // 
            pnlGuageBack.Controls.Add(pnlGuage);
            pnlGuageBack.Location = new Point(427, 488);
            pnlGuageBack.Name = "pnlGuageBack";
            pnlGuageBack.Size = new Size(211, 54);
            pnlGuageBack.TabIndex = 3;
            // 
            // pnlGuage
            // 
            pnlGuage.Location = new Point(103, 0);
            pnlGuage.Name = "pnlGuage";
            pnlGuage.Size = new Size(108, 54);
            pnlGuage.TabIndex = 0;
            // 
            // lblPage
            // 
            lblPage.Font = new Font("Yu Gothic UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPage.Location = new Point(649, 507);
            lblPage.Name = "lblPage";
            lblPage.Size = new Size(88, 21);
            lblPage.TabIndex = 4;
            lblPage.Text = "98 | 99 / 999";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(pnlForeColor);
            groupBox1.Controls.Add(btnFore);
            groupBox1.Font = new Font("UD デジタル 教科書体 NK", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            groupBox1.Location = new Point(761, 73);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(226, 76);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            groupBox1.Text = "Font Color (Panel)";
            // 
            // pnlForeColor
            // 
            pnlForeColor.Location = new Point(13, 25);
            pnlForeColor.Name = "pnlForeColor";
            pnlForeColor.Size = new Size(83, 36);
            pnlForeColor.TabIndex = 1;
            // 
            // btnFore
            // 
            btnFore.Location = new Point(114, 22);
            btnFore.Name = "btnFore";
            btnFore.Size = new Size(100, 40);
            btnFore.TabIndex = 0;
            btnFore.Text = "カラー設定";
            btnFore.UseVisualStyleBackColor = true;
            btnFore.Click += btnFore_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(pnlBackColor);
            groupBox2.Controls.Add(btnBack);
            groupBox2.Font = new Font("UD デジタル 教科書体 NK", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            groupBox2.Location = new Point(761, 323);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(226, 76);
            groupBox2.TabIndex = 6;
            groupBox2.TabStop = false;
            groupBox2.Text = "Background Color";
            // 
            // pnlBackColor
            // 
            pnlBackColor.Location = new Point(15, 24);
            pnlBackColor.Name = "pnlBackColor";
            pnlBackColor.Size = new Size(83, 36);
            pnlBackColor.TabIndex = 2;
            // 
            // btnBack
            // 
            btnBack.Location = new Point(114, 22);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(100, 40);
            btnBack.TabIndex = 1;
            btnBack.Text = "カラー設定";
            btnBack.UseVisualStyleBackColor = true;
            btnBack.Click += btnBack_Click;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(pnlCtrlColor);
            groupBox3.Controls.Add(btnCtrl);
            groupBox3.Font = new Font("UD デジタル 教科書体 NK", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            groupBox3.Location = new Point(761, 241);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(226, 76);
            groupBox3.TabIndex = 7;
            groupBox3.TabStop = false;
            groupBox3.Text = "Panel Color";
            // 
            // pnlCtrlColor
            // 
            pnlCtrlColor.Location = new Point(15, 22);
            pnlCtrlColor.Name = "pnlCtrlColor";
            pnlCtrlColor.Size = new Size(83, 36);
            pnlCtrlColor.TabIndex = 2;
            // 
            // btnCtrl
            // 
            btnCtrl.Location = new Point(114, 20);
            btnCtrl.Name = "btnCtrl";
            btnCtrl.Size = new Size(100, 40);
            btnCtrl.TabIndex = 2;
            btnCtrl.Text = "カラー設定";
            btnCtrl.UseVisualStyleBackColor = true;
            btnCtrl.Click += btnCtrl_Click;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(pnlGuageColor);
            groupBox4.Controls.Add(btnGuage);
            groupBox4.Font = new Font("UD デジタル 教科書体 NK", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            groupBox4.Location = new Point(761, 405);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(226, 76);
            groupBox4.TabIndex = 7;
            groupBox4.TabStop = false;
            groupBox4.Text = "Guage Color";
            // 
            // pnlGuageColor
            // 
            pnlGuageColor.Location = new Point(13, 23);
            pnlGuageColor.Name = "pnlGuageColor";
            pnlGuageColor.Size = new Size(83, 36);
            pnlGuageColor.TabIndex = 2;
            // 
            // btnGuage
            // 
            btnGuage.Location = new Point(114, 21);
            btnGuage.Name = "btnGuage";
            btnGuage.Size = new Size(100, 40);
            btnGuage.TabIndex = 3;
            btnGuage.Text = "カラー設定";
            btnGuage.UseVisualStyleBackColor = true;
            btnGuage.Click += btnGuage_Click;
            // 
            // btnSave
            // 
            btnSave.Font = new Font("UD デジタル 教科書体 NK", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btnSave.Location = new Point(761, 490);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(107, 56);
            btnSave.TabIndex = 8;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // btnReset
            // 
            btnReset.Font = new Font("UD デジタル 教科書体 NK", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btnReset.Location = new Point(885, 490);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(102, 56);
            btnReset.TabIndex = 9;
            btnReset.Text = "変更を破棄";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // rdoLight
            // 
            rdoLight.AutoSize = true;
            rdoLight.Location = new Point(30, 24);
            rdoLight.Name = "rdoLight";
            rdoLight.Size = new Size(59, 19);
            rdoLight.TabIndex = 10;
            rdoLight.TabStop = true;
            rdoLight.Text = "Light";
            rdoLight.UseVisualStyleBackColor = true;
            rdoLight.CheckedChanged += rdoLight_CheckedChanged;
            // 
            // rdoDark
            // 
            rdoDark.AutoSize = true;
            rdoDark.Location = new Point(124, 23);
            rdoDark.Name = "rdoDark";
            rdoDark.Size = new Size(55, 19);
            rdoDark.TabIndex = 11;
            rdoDark.TabStop = true;
            rdoDark.Text = "Dark";
            rdoDark.UseVisualStyleBackColor = true;
            rdoDark.CheckedChanged += rdoDark_CheckedChanged;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(rdoLight);
            groupBox5.Controls.Add(rdoDark);
            groupBox5.Font = new Font("UD デジタル 教科書体 NK", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            groupBox5.Location = new Point(761, 0);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(226, 58);
            groupBox5.TabIndex = 12;
            groupBox5.TabStop = false;
            groupBox5.Text = "モード";
            // 
            // cbTheme
            // 
            cbTheme.FormattingEnabled = true;
            cbTheme.Location = new Point(1012, 24);
            cbTheme.Name = "cbTheme";
            cbTheme.Size = new Size(121, 23);
            cbTheme.TabIndex = 13;
            cbTheme.Visible = false;
            cbTheme.SelectedIndexChanged += cbTheme_SelectedIndexChanged;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(pnlForeColor2);
            groupBox6.Controls.Add(btnFore2);
            groupBox6.Font = new Font("UD デジタル 教科書体 NK", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            groupBox6.Location = new Point(761, 159);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(226, 76);
            groupBox6.TabIndex = 14;
            groupBox6.TabStop = false;
            groupBox6.Text = "Font Color (View)";
            // 
            // pnlForeColor2
            // 
            pnlForeColor2.Location = new Point(13, 25);
            pnlForeColor2.Name = "pnlForeColor2";
            pnlForeColor2.Size = new Size(83, 36);
            pnlForeColor2.TabIndex = 1;
            // 
            // btnFore2
            // 
            btnFore2.Location = new Point(114, 22);
            btnFore2.Name = "btnFore2";
            btnFore2.Size = new Size(100, 40);
            btnFore2.TabIndex = 0;
            btnFore2.Text = "カラー設定";
            btnFore2.UseVisualStyleBackColor = true;
            btnFore2.Click += btnFore2_Click;
            // 
            // ThemeDialog
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1001, 561);
            Controls.Add(groupBox6);
            Controls.Add(cbTheme);
            Controls.Add(groupBox5);
            Controls.Add(btnReset);
            Controls.Add(groupBox2);
            Controls.Add(btnSave);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox1);
            Controls.Add(lblPage);
            Controls.Add(pnlGuageBack);
            Controls.Add(pnlFooter);
            Controls.Add(pnlHeader);
            Controls.Add(pnlView);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ThemeDialog";
            Text = "カスタムテーマ設定";
            pnlView.ResumeLayout(false);
            pnlView.PerformLayout();
            pnlGuageBack.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox6.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Panel pnlView;
        private Label pnlHeader;
        private Panel pnlStopR;
        private Panel pnlStopL;
        private Label pnlFooter;
        private Panel pnlGuageBack;
        private Panel pnlGuage;
        private Label lblPage;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Panel pnlForeColor;
        private Button btnFore;
        private Panel pnlBackColor;
        private Button btnBack;
        private Panel pnlCtrlColor;
        private Button btnCtrl;
        private Panel pnlGuageColor;
        private Button btnGuage;
        private Button btnSave;
        private Button btnReset;
        private ColorDialog colorDialog;
        private RadioButton rdoLight;
        private RadioButton rdoDark;
        private GroupBox groupBox5;
        private ComboBox cbTheme;
        private Label lblViewFont;
        private GroupBox groupBox6;
        private Panel pnlForeColor2;
        private Button btnFore2;
    }
}
