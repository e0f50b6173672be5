namespace D4Viewer.Views
{
    partial class ShortcutDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private D4Viewer.Control.ShortcutControl pnlPrevInnerArchive;
        private D4Viewer.Control.ShortcutControl pnlNextInnerArchive;
        private D4Viewer.Control.ShortcutControl pnlPrevBookmark;
        private D4Viewer.Control.ShortcutControl pnlNextBookmark;
        private D4Viewer.Control.ShortcutControl pnlBottomPage;
        private D4Viewer.Control.ShortcutControl pnlTopPage;
        private D4Viewer.Control.ShortcutControl pnlPrevSinglePage;
        private D4Viewer.Control.ShortcutControl pnlNextSinglePage;
        private D4Viewer.Control.ShortcutControl pnlPrevPage;
        private D4Viewer.Control.ShortcutControl pnlNextPage;
        private D4Viewer.Control.ShortcutControl pnlSwich;
        private D4Viewer.Control.ShortcutControl pnlPrevFile;
        private D4Viewer.Control.ShortcutControl pnlNextFile;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            pnlSwich = new Control.ShortcutControl();
            pnlPrevFile = new Control.ShortcutControl();
            pnlNextFile = new Control.ShortcutControl();
            pnlPrevInnerArchive = new Control.ShortcutControl();
            pnlNextInnerArchive = new Control.ShortcutControl();
            pnlPrevBookmark = new Control.ShortcutControl();
            pnlNextBookmark = new Control.ShortcutControl();
            pnlBottomPage = new Control.ShortcutControl();
            pnlTopPage = new Control.ShortcutControl();
            pnlPrevSinglePage = new Control.ShortcutControl();
            pnlNextSinglePage = new Control.ShortcutControl();
            pnlPrevPage = new Control.ShortcutControl();
            pnlNextPage = new Control.ShortcutControl();
            btnSave = new Button();
            btnReset = new Button();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            groupBox1 = new GroupBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // pnlSwich
            // 
            pnlSwich.BackColor = SystemColors.ControlLight;
            pnlSwich.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            pnlSwich.Location = new Point(14, 740);
            pnlSwich.Name = "pnlSwich";
            pnlSwich.Size = new Size(580, 51);
            pnlSwich.TabIndex = 12;
            // 
            // pnlPrevFile
            // 
            pnlPrevFile.BackColor = SystemColors.ControlLight;
            pnlPrevFile.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            pnlPrevFile.Location = new Point(14, 683);
            pnlPrevFile.Name = "pnlPrevFile";
            pnlPrevFile.Size = new Size(580, 51);
            pnlPrevFile.TabIndex = 11;
            // 
            // pnlNextFile
            // 
            pnlNextFile.BackColor = SystemColors.ControlLight;
            pnlNextFile.Font = new Font("Yu Gothic UI", 9F);
            pnlNextFile.Location = new Point(14, 626);
            pnlNextFile.Name = "pnlNextFile";
            pnlNextFile.Size = new Size(580, 51);
            pnlNextFile.TabIndex = 10;
            // 
            // pnlPrevInnerArchive
            // 
            pnlPrevInnerArchive.BackColor = SystemColors.ControlLight;
            pnlPrevInnerArchive.Font = new Font("Yu Gothic UI", 9F);
            pnlPrevInnerArchive.Location = new Point(14, 569);
            pnlPrevInnerArchive.Name = "pnlPrevInnerArchive";
            pnlPrevInnerArchive.Size = new Size(580, 51);
            pnlPrevInnerArchive.TabIndex = 9;
            // 
            // pnlNextInnerArchive
            // 
            pnlNextInnerArchive.BackColor = SystemColors.ControlLight;
            pnlNextInnerArchive.Font = new Font("Yu Gothic UI", 9F);
            pnlNextInnerArchive.Location = new Point(14, 512);
            pnlNextInnerArchive.Name = "pnlNextInnerArchive";
            pnlNextInnerArchive.Size = new Size(580, 51);
            pnlNextInnerArchive.TabIndex = 8;
            // 
            // pnlPrevBookmark
            // 
            pnlPrevBookmark.BackColor = SystemColors.ControlLight;
            pnlPrevBookmark.Font = new Font("Yu Gothic UI", 9F);
            pnlPrevBookmark.Location = new Point(14, 455);
            pnlPrevBookmark.Name = "pnlPrevBookmark";
            pnlPrevBookmark.Size = new Size(580, 51);
            pnlPrevBookmark.TabIndex = 7;
            // 
            // pnlNextBookmark
            // 
            pnlNextBookmark.BackColor = SystemColors.ControlLight;
            pnlNextBookmark.Font = new Font("Yu Gothic UI", 9F);
            pnlNextBookmark.Location = new Point(14, 398);
            pnlNextBookmark.Name = "pnlNextBookmark";
            pnlNextBookmark.Size = new Size(580, 51);
            pnlNextBookmark.TabIndex = 6;
            // 
            // pnlBottomPage
            // 
            pnlBottomPage.BackColor = SystemColors.ControlLight;
            pnlBottomPage.Font = new Font("Yu Gothic UI", 9F);
            pnlBottomPage.Location = new Point(14, 341);
            pnlBottomPage.Name = "pnlBottomPage";
            pnlBottomPage.Size = new Size(580, 51);
            pnlBottomPage.TabIndex = 5;
            // 
            // pnlTopPage
            // 
            pnlTopPage.BackColor = SystemColors.ControlLight;
            pnlTopPage.Font = new Font("Yu Gothic UI", 9F);
            pnlTopPage.Location = new Point(14, 284);
            pnlTopPage.Name = "pnlTopPage";
            pnlTopPage.Size = new Size(580, 51);
            pnlTopPage.TabIndex = 4;
            // 
            // pnlPrevSinglePage
            // 
            pnlPrevSinglePage.BackColor = SystemColors.ControlLight;
            pnlPrevSinglePage.Font = new Font("Yu Gothic UI", 9F);
            pnlPrevSinglePage.Location = new Point(14, 227);
            pnlPrevSinglePage.Name = "pnlPrevSinglePage";
            pnlPrevSinglePage.Size = new Size(580, 51);
            pnlPrevSinglePage.TabIndex = 3;
            // 
            // pnlNextSinglePage
            // 
            pnlNextSinglePage.BackColor = SystemColors.ControlLight;
            pnlNextSinglePage.Font = new Font("Yu Gothic UI", 9F);
            pnlNextSinglePage.Location = new Point(14, 170);
            pnlNextSinglePage.Name = "pnlNextSinglePage";
            pnlNextSinglePage.Size = new Size(580, 51);
            pnlNextSinglePage.TabIndex = 2;
            // 
            // pnlPrevPage
            // 
            pnlPrevPage.BackColor = SystemColors.ControlLight;
            pnlPrevPage.Font = new Font("Yu Gothic UI", 9F);
            pnlPrevPage.Location = new Point(14, 113);
            pnlPrevPage.Name = "pnlPrevPage";
            pnlPrevPage.Size = new Size(580, 51);
            pnlPrevPage.TabIndex = 1;
            // 
            // pnlNextPage
            // 
            pnlNextPage.BackColor = SystemColors.ControlLight;
            pnlNextPage.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            pnlNextPage.Location = new Point(14, 56);
            pnlNextPage.Name = "pnlNextPage";
            pnlNextPage.Size = new Size(580, 51);
            pnlNextPage.TabIndex = 0;
            // 
            // btnSave
            // 
            btnSave.Font = new Font("UD デジタル 教科書体 NK", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btnSave.Location = new Point(354, 12);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(129, 38);
            btnSave.TabIndex = 13;
            btnSave.Text = "変更を更新";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // btnReset
            // 
            btnReset.Font = new Font("UD デジタル 教科書体 NK", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btnReset.Location = new Point(489, 12);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(138, 38);
            btnReset.TabIndex = 14;
            btnReset.Text = "初期設定に戻す";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // label1
            // 
            label1.BackColor = SystemColors.Control;
            label1.Font = new Font("UD デジタル 教科書体 NK", 9.75F);
            label1.ForeColor = SystemColors.ControlText;
            label1.Location = new Point(14, 22);
            label1.Name = "label1";
            label1.Padding = new Padding(6, 0, 0, 0);
            label1.Size = new Size(143, 31);
            label1.TabIndex = 15;
            label1.Text = "コマンド名";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.BackColor = SystemColors.Control;
            label2.Font = new Font("UD デジタル 教科書体 NK", 9.75F);
            label2.ForeColor = SystemColors.ControlText;
            label2.Location = new Point(161, 22);
            label2.Name = "label2";
            label2.Padding = new Padding(6, 0, 0, 0);
            label2.Size = new Size(177, 31);
            label2.TabIndex = 16;
            label2.Text = "左綴じ時のコマンド";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.BackColor = SystemColors.Control;
            label3.Font = new Font("UD デジタル 教科書体 NK", 9.75F);
            label3.ForeColor = SystemColors.ControlText;
            label3.Location = new Point(342, 22);
            label3.Name = "label3";
            label3.Padding = new Padding(6, 0, 0, 0);
            label3.Size = new Size(174, 31);
            label3.TabIndex = 17;
            label3.Text = "右綴じ時のコマンド";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.BackColor = SystemColors.Control;
            label4.Font = new Font("UD デジタル 教科書体 NK", 9.75F);
            label4.ForeColor = SystemColors.ControlText;
            label4.Location = new Point(517, 22);
            label4.Name = "label4";
            label4.Padding = new Padding(6, 0, 0, 0);
            label4.Size = new Size(77, 31);
            label4.TabIndex = 18;
            label4.Text = "右綴じのみ";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(pnlNextSinglePage);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(pnlTopPage);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(pnlBottomPage);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(pnlPrevSinglePage);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(pnlNextBookmark);
            groupBox1.Controls.Add(pnlSwich);
            groupBox1.Controls.Add(pnlPrevBookmark);
            groupBox1.Controls.Add(pnlPrevPage);
            groupBox1.Controls.Add(pnlPrevFile);
            groupBox1.Controls.Add(pnlNextInnerArchive);
            groupBox1.Controls.Add(pnlNextFile);
            groupBox1.Controls.Add(pnlNextPage);
            groupBox1.Controls.Add(pnlPrevInnerArchive);
            groupBox1.Font = new Font("UD デジタル 教科書体 NK", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
            groupBox1.Location = new Point(12, 56);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(615, 808);
            groupBox1.TabIndex = 19;
            groupBox1.TabStop = false;
            groupBox1.Text = "キーボード";
            // 
            // ShortcutDialog
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(645, 872);
            Controls.Add(groupBox1);
            Controls.Add(btnReset);
            Controls.Add(btnSave);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ShortcutDialog";
            Text = "キーボード操作コマンドの設定";
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
