namespace D4Viewer.Views;

partial class ShortcutViewDialog
{
  /// <summary>
  /// 必要なデザイナ変数です。
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// 使用中のリソースをすべてクリーンアップします。
  /// </summary>
  /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Windows フォーム デザイナで生成されたコード

  /// <summary>
  /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
  /// コード エディタで変更しないでください。
  /// </summary>
  private void InitializeComponent()
  {
    ctrlNextPage = new D4Viewer.Control.ShortcutViewControl();
    ctrlPrevPage = new D4Viewer.Control.ShortcutViewControl();
    ctrlNextSinglePage = new D4Viewer.Control.ShortcutViewControl();
    ctrlPrevSinglePage = new D4Viewer.Control.ShortcutViewControl();
    ctrlTopPage = new D4Viewer.Control.ShortcutViewControl();
    ctrlBottomPage = new D4Viewer.Control.ShortcutViewControl();
    ctrlNextBookmark = new D4Viewer.Control.ShortcutViewControl();
    ctrlPrevBookmark = new D4Viewer.Control.ShortcutViewControl();
    ctrlNextInnerArchive = new D4Viewer.Control.ShortcutViewControl();
    ctrlPrevInnerArchive = new D4Viewer.Control.ShortcutViewControl();
    ctrlNextFile = new D4Viewer.Control.ShortcutViewControl();
    ctrlPrevFile = new D4Viewer.Control.ShortcutViewControl();
    ctrlSwitching = new D4Viewer.Control.ShortcutViewControl();
    label1 = new System.Windows.Forms.Label();
    label2 = new System.Windows.Forms.Label();
    label3 = new System.Windows.Forms.Label();
    label4 = new System.Windows.Forms.Label();
    label5 = new System.Windows.Forms.Label();
    groupBox1 = new System.Windows.Forms.GroupBox();
    kSwitching = new D4Viewer.Control.ShortcutItemViewControl();
    kPrevFile = new D4Viewer.Control.ShortcutItemViewControl();
    kNextFile = new D4Viewer.Control.ShortcutItemViewControl();
    kPrevInnerArchive = new D4Viewer.Control.ShortcutItemViewControl();
    kNextInnerArchive = new D4Viewer.Control.ShortcutItemViewControl();
    kPrevBookmark = new D4Viewer.Control.ShortcutItemViewControl();
    kNextBookmark = new D4Viewer.Control.ShortcutItemViewControl();
    kBottomPage = new D4Viewer.Control.ShortcutItemViewControl();
    kTopPage = new D4Viewer.Control.ShortcutItemViewControl();
    kPrevSinglePage = new D4Viewer.Control.ShortcutItemViewControl();
    kNextSinglePage = new D4Viewer.Control.ShortcutItemViewControl();
    kPrevPage = new D4Viewer.Control.ShortcutItemViewControl();
    kNextPage = new D4Viewer.Control.ShortcutItemViewControl();
    groupBox2 = new System.Windows.Forms.GroupBox();
    mSwitching = new D4Viewer.Control.ShortcutItemViewControl();
    mPrevFile = new D4Viewer.Control.ShortcutItemViewControl();
    mNextFile = new D4Viewer.Control.ShortcutItemViewControl();
    mPrevInnerArchive = new D4Viewer.Control.ShortcutItemViewControl();
    mNextInnerArchive = new D4Viewer.Control.ShortcutItemViewControl();
    mPrevBookmark = new D4Viewer.Control.ShortcutItemViewControl();
    mNextBookmark = new D4Viewer.Control.ShortcutItemViewControl();
    mBottomPage = new D4Viewer.Control.ShortcutItemViewControl();
    mTopPage = new D4Viewer.Control.ShortcutItemViewControl();
    mPrevSinglePage = new D4Viewer.Control.ShortcutItemViewControl();
    mNextSinglePage = new D4Viewer.Control.ShortcutItemViewControl();
    mPrevPage = new D4Viewer.Control.ShortcutItemViewControl();
    mNextPage = new D4Viewer.Control.ShortcutItemViewControl();
    groupBox3 = new System.Windows.Forms.GroupBox();
    groupBox1.SuspendLayout();
    groupBox2.SuspendLayout();
    groupBox3.SuspendLayout();
    SuspendLayout();
    // 
    // ctrlNextPage
    // 
    ctrlNextPage.BackColor = SystemColors.ControlLight;
    ctrlNextPage.Location = new Point(14, 78);
    ctrlNextPage.Name = "ctrlNextPage";
    ctrlNextPage.Size = new Size(175, 37);
    ctrlNextPage.TabIndex = 0;
    // 
    // ctrlPrevPage
    // 
    ctrlPrevPage.BackColor = SystemColors.ControlLight;
    ctrlPrevPage.Location = new Point(14, 121);
    ctrlPrevPage.Name = "ctrlPrevPage";
    ctrlPrevPage.Size = new Size(175, 37);
    ctrlPrevPage.TabIndex = 1;
    // 
    // ctrlNextSinglePage
    // 
    ctrlNextSinglePage.BackColor = SystemColors.ControlLight;
    ctrlNextSinglePage.Location = new Point(14, 164);
    ctrlNextSinglePage.Name = "ctrlNextSinglePage";
    ctrlNextSinglePage.Size = new Size(175, 37);
    ctrlNextSinglePage.TabIndex = 2;
    // 
    // ctrlPrevSinglePage
    // 
    ctrlPrevSinglePage.BackColor = SystemColors.ControlLight;
    ctrlPrevSinglePage.Location = new Point(14, 207);
    ctrlPrevSinglePage.Name = "ctrlPrevSinglePage";
    ctrlPrevSinglePage.Size = new Size(175, 37);
    ctrlPrevSinglePage.TabIndex = 3;
    // 
    // ctrlTopPage
    // 
    ctrlTopPage.BackColor = SystemColors.ControlLight;
    ctrlTopPage.Location = new Point(14, 250);
    ctrlTopPage.Name = "ctrlTopPage";
    ctrlTopPage.Size = new Size(175, 37);
    ctrlTopPage.TabIndex = 4;
    // 
    // ctrlBottomPage
    // 
    ctrlBottomPage.BackColor = SystemColors.ControlLight;
    ctrlBottomPage.Location = new Point(14, 293);
    ctrlBottomPage.Name = "ctrlBottomPage";
    ctrlBottomPage.Size = new Size(175, 37);
    ctrlBottomPage.TabIndex = 5;
    // 
    // ctrlNextBookmark
    // 
    ctrlNextBookmark.BackColor = SystemColors.ControlLight;
    ctrlNextBookmark.Location = new Point(14, 336);
    ctrlNextBookmark.Name = "ctrlNextBookmark";
    ctrlNextBookmark.Size = new Size(175, 37);
    ctrlNextBookmark.TabIndex = 6;
    // 
    // ctrlPrevBookmark
    // 
    ctrlPrevBookmark.BackColor = SystemColors.ControlLight;
    ctrlPrevBookmark.Location = new Point(14, 379);
    ctrlPrevBookmark.Name = "ctrlPrevBookmark";
    ctrlPrevBookmark.Size = new Size(175, 37);
    ctrlPrevBookmark.TabIndex = 7;
    // 
    // ctrlNextInnerArchive
    // 
    ctrlNextInnerArchive.BackColor = SystemColors.ControlLight;
    ctrlNextInnerArchive.Location = new Point(14, 422);
    ctrlNextInnerArchive.Name = "ctrlNextInnerArchive";
    ctrlNextInnerArchive.Size = new Size(175, 37);
    ctrlNextInnerArchive.TabIndex = 8;
    // 
    // ctrlPrevInnerArchive
    // 
    ctrlPrevInnerArchive.BackColor = SystemColors.ControlLight;
    ctrlPrevInnerArchive.Location = new Point(14, 465);
    ctrlPrevInnerArchive.Name = "ctrlPrevInnerArchive";
    ctrlPrevInnerArchive.Size = new Size(175, 37);
    ctrlPrevInnerArchive.TabIndex = 9;
    // 
    // ctrlNextFile
    // 
    ctrlNextFile.BackColor = SystemColors.ControlLight;
    ctrlNextFile.Location = new Point(14, 508);
    ctrlNextFile.Name = "ctrlNextFile";
    ctrlNextFile.Size = new Size(175, 37);
    ctrlNextFile.TabIndex = 10;
    // 
    // ctrlPrevFile
    // 
    ctrlPrevFile.BackColor = SystemColors.ControlLight;
    ctrlPrevFile.Location = new Point(14, 551);
    ctrlPrevFile.Name = "ctrlPrevFile";
    ctrlPrevFile.Size = new Size(175, 37);
    ctrlPrevFile.TabIndex = 11;
    // 
    // ctrlSwitching
    // 
    ctrlSwitching.BackColor = SystemColors.ControlLight;
    ctrlSwitching.Location = new Point(14, 594);
    ctrlSwitching.Name = "ctrlSwitching";
    ctrlSwitching.Size = new Size(175, 37);
    ctrlSwitching.TabIndex = 12;
    // 
    // label1
    // 
    label1.BackColor = SystemColors.Control;
    label1.Font = new Font("UD デジタル 教科書体 NK", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
    label1.ForeColor = SystemColors.ControlText;
    label1.Location = new Point(14, 25);
    label1.Name = "label1";
    label1.Size = new Size(175, 39);
    label1.TabIndex = 13;
    label1.Text = "コマンド";
    label1.TextAlign = ContentAlignment.MiddleLeft;
    // 
    // label2
    // 
    label2.BackColor = SystemColors.Control;
    label2.Font = new Font("UD デジタル 教科書体 NK", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
    label2.ForeColor = SystemColors.ControlText;
    label2.Location = new Point(27, 25);
    label2.Name = "label2";
    label2.Size = new Size(202, 42);
    label2.TabIndex = 14;
    label2.Text = "左綴じ時のコマンド";
    label2.TextAlign = ContentAlignment.MiddleLeft;
    // 
    // label3
    // 
    label3.BackColor = SystemColors.Control;
    label3.Font = new Font("UD デジタル 教科書体 NK", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
    label3.ForeColor = SystemColors.ControlText;
    label3.Location = new Point(237, 25);
    label3.Name = "label3";
    label3.Size = new Size(206, 42);
    label3.TabIndex = 15;
    label3.Text = "右綴じ時のコマンド";
    label3.TextAlign = ContentAlignment.MiddleLeft;
    // 
    // label4
    // 
    label4.BackColor = SystemColors.Control;
    label4.Font = new Font("UD デジタル 教科書体 NK", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
    label4.ForeColor = SystemColors.ControlText;
    label4.Location = new Point(25, 22);
    label4.Name = "label4";
    label4.Size = new Size(205, 42);
    label4.TabIndex = 16;
    label4.Text = "左綴じ時のコマンド";
    label4.TextAlign = ContentAlignment.MiddleLeft;
    // 
    // label5
    // 
    label5.BackColor = SystemColors.Control;
    label5.Font = new Font("UD デジタル 教科書体 NK", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
    label5.ForeColor = SystemColors.ControlText;
    label5.Location = new Point(239, 22);
    label5.Name = "label5";
    label5.Size = new Size(206, 42);
    label5.TabIndex = 17;
    label5.Text = "右綴じ時のコマンド";
    label5.TextAlign = ContentAlignment.MiddleLeft;
    // 
    // groupBox1
    // 
    groupBox1.Controls.Add(kSwitching);
    groupBox1.Controls.Add(kPrevFile);
    groupBox1.Controls.Add(kNextFile);
    groupBox1.Controls.Add(kPrevInnerArchive);
    groupBox1.Controls.Add(kNextInnerArchive);
    groupBox1.Controls.Add(kPrevBookmark);
    groupBox1.Controls.Add(kNextBookmark);
    groupBox1.Controls.Add(kBottomPage);
    groupBox1.Controls.Add(kTopPage);
    groupBox1.Controls.Add(kPrevSinglePage);
    groupBox1.Controls.Add(kNextSinglePage);
    groupBox1.Controls.Add(kPrevPage);
    groupBox1.Controls.Add(kNextPage);
    groupBox1.Controls.Add(label2);
    groupBox1.Controls.Add(label3);
    groupBox1.Font = new Font("UD デジタル 教科書体 NK", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
    groupBox1.Location = new Point(235, 7);
    groupBox1.Name = "groupBox1";
    groupBox1.Size = new Size(465, 647);
    groupBox1.TabIndex = 18;
    groupBox1.TabStop = false;
    groupBox1.Text = "キーボード";
    // 
    // kSwitching
    // 
    kSwitching.BackColor = SystemColors.Control;
    kSwitching.Location = new Point(23, 594);
    kSwitching.Margin = new Padding(6, 5, 6, 5);
    kSwitching.Name = "kSwitching";
    kSwitching.Size = new Size(430, 44);
    kSwitching.TabIndex = 28;
    // 
    // kPrevFile
    // 
    kPrevFile.BackColor = SystemColors.Control;
    kPrevFile.Location = new Point(23, 551);
    kPrevFile.Margin = new Padding(6, 5, 6, 5);
    kPrevFile.Name = "kPrevFile";
    kPrevFile.Size = new Size(430, 44);
    kPrevFile.TabIndex = 27;
    // 
    // kNextFile
    // 
    kNextFile.BackColor = SystemColors.Control;
    kNextFile.Location = new Point(23, 508);
    kNextFile.Margin = new Padding(6, 5, 6, 5);
    kNextFile.Name = "kNextFile";
    kNextFile.Size = new Size(430, 44);
    kNextFile.TabIndex = 26;
    // 
    // kPrevInnerArchive
    // 
    kPrevInnerArchive.BackColor = SystemColors.Control;
    kPrevInnerArchive.Location = new Point(23, 465);
    kPrevInnerArchive.Margin = new Padding(6, 5, 6, 5);
    kPrevInnerArchive.Name = "kPrevInnerArchive";
    kPrevInnerArchive.Size = new Size(430, 44);
    kPrevInnerArchive.TabIndex = 25;
    // 
    // kNextInnerArchive
    // 
    kNextInnerArchive.BackColor = SystemColors.Control;
    kNextInnerArchive.Location = new Point(23, 422);
    kNextInnerArchive.Margin = new Padding(6, 5, 6, 5);
    kNextInnerArchive.Name = "kNextInnerArchive";
    kNextInnerArchive.Size = new Size(430, 44);
    kNextInnerArchive.TabIndex = 24;
    // 
    // kPrevBookmark
    // 
    kPrevBookmark.BackColor = SystemColors.Control;
    kPrevBookmark.Location = new Point(23, 379);
    kPrevBookmark.Margin = new Padding(6, 5, 6, 5);
    kPrevBookmark.Name = "kPrevBookmark";
    kPrevBookmark.Size = new Size(430, 44);
    kPrevBookmark.TabIndex = 23;
    // 
    // kNextBookmark
    // 
    kNextBookmark.BackColor = SystemColors.Control;
    kNextBookmark.Location = new Point(23, 336);
    kNextBookmark.Margin = new Padding(6, 5, 6, 5);
    kNextBookmark.Name = "kNextBookmark";
    kNextBookmark.Size = new Size(430, 44);
    kNextBookmark.TabIndex = 22;
    // 
    // kBottomPage
    // 
    kBottomPage.BackColor = SystemColors.Control;
    kBottomPage.Location = new Point(23, 293);
    kBottomPage.Margin = new Padding(6, 5, 6, 5);
    kBottomPage.Name = "kBottomPage";
    kBottomPage.Size = new Size(430, 44);
    kBottomPage.TabIndex = 21;
    // 
    // kTopPage
    // 
    kTopPage.BackColor = SystemColors.Control;
    kTopPage.Location = new Point(23, 250);
    kTopPage.Margin = new Padding(6, 5, 6, 5);
    kTopPage.Name = "kTopPage";
    kTopPage.Size = new Size(430, 44);
    kTopPage.TabIndex = 20;
    // 
    // kPrevSinglePage
    // 
    kPrevSinglePage.BackColor = SystemColors.Control;
    kPrevSinglePage.Location = new Point(23, 207);
    kPrevSinglePage.Margin = new Padding(6, 5, 6, 5);
    kPrevSinglePage.Name = "kPrevSinglePage";
    kPrevSinglePage.Size = new Size(430, 44);
    kPrevSinglePage.TabIndex = 19;
    // 
    // kNextSinglePage
    // 
    kNextSinglePage.BackColor = SystemColors.Control;
    kNextSinglePage.Location = new Point(23, 164);
    kNextSinglePage.Margin = new Padding(6, 5, 6, 5);
    kNextSinglePage.Name = "kNextSinglePage";
    kNextSinglePage.Size = new Size(430, 44);
    kNextSinglePage.TabIndex = 18;
    // 
    // kPrevPage
    // 
    kPrevPage.BackColor = SystemColors.Control;
    kPrevPage.Location = new Point(23, 121);
    kPrevPage.Margin = new Padding(6, 5, 6, 5);
    kPrevPage.Name = "kPrevPage";
    kPrevPage.Size = new Size(430, 44);
    kPrevPage.TabIndex = 17;
    // 
    // kNextPage
    // 
    kNextPage.BackColor = SystemColors.Control;
    kNextPage.Location = new Point(23, 78);
    kNextPage.Margin = new Padding(6, 5, 6, 5);
    kNextPage.Name = "kNextPage";
    kNextPage.Size = new Size(430, 44);
    kNextPage.TabIndex = 16;
    // 
    // groupBox2
    // 
    groupBox2.BackColor = SystemColors.Control;
    groupBox2.Controls.Add(mSwitching);
    groupBox2.Controls.Add(mPrevFile);
    groupBox2.Controls.Add(mNextFile);
    groupBox2.Controls.Add(mPrevInnerArchive);
    groupBox2.Controls.Add(mNextInnerArchive);
    groupBox2.Controls.Add(mPrevBookmark);
    groupBox2.Controls.Add(mNextBookmark);
    groupBox2.Controls.Add(mBottomPage);
    groupBox2.Controls.Add(mTopPage);
    groupBox2.Controls.Add(mPrevSinglePage);
    groupBox2.Controls.Add(mNextSinglePage);
    groupBox2.Controls.Add(mPrevPage);
    groupBox2.Controls.Add(mNextPage);
    groupBox2.Controls.Add(label4);
    groupBox2.Controls.Add(label5);
    groupBox2.Font = new Font("UD デジタル 教科書体 NK", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
    groupBox2.Location = new Point(716, 7);
    groupBox2.Name = "groupBox2";
    groupBox2.Size = new Size(471, 647);
    groupBox2.TabIndex = 19;
    groupBox2.TabStop = false;
    groupBox2.Text = "マウス";
    groupBox2.Enter += groupBox2_Enter;
    // 
    // mSwitching
    // 
    mSwitching.BackColor = SystemColors.Control;
    mSwitching.Location = new Point(24, 594);
    mSwitching.Margin = new Padding(4);
    mSwitching.Name = "mSwitching";
    mSwitching.Size = new Size(430, 44);
    mSwitching.TabIndex = 30;
    // 
    // mPrevFile
    // 
    mPrevFile.BackColor = SystemColors.Control;
    mPrevFile.Location = new Point(24, 551);
    mPrevFile.Margin = new Padding(4);
    mPrevFile.Name = "mPrevFile";
    mPrevFile.Size = new Size(430, 44);
    mPrevFile.TabIndex = 29;
    // 
    // mNextFile
    // 
    mNextFile.BackColor = SystemColors.Control;
    mNextFile.Location = new Point(24, 508);
    mNextFile.Margin = new Padding(4);
    mNextFile.Name = "mNextFile";
    mNextFile.Size = new Size(430, 44);
    mNextFile.TabIndex = 28;
    // 
    // mPrevInnerArchive
    // 
    mPrevInnerArchive.BackColor = SystemColors.Control;
    mPrevInnerArchive.Location = new Point(24, 465);
    mPrevInnerArchive.Margin = new Padding(4);
    mPrevInnerArchive.Name = "mPrevInnerArchive";
    mPrevInnerArchive.Size = new Size(430, 44);
    mPrevInnerArchive.TabIndex = 27;
    // 
    // mNextInnerArchive
    // 
    mNextInnerArchive.BackColor = SystemColors.Control;
    mNextInnerArchive.Location = new Point(24, 422);
    mNextInnerArchive.Margin = new Padding(4);
    mNextInnerArchive.Name = "mNextInnerArchive";
    mNextInnerArchive.Size = new Size(430, 44);
    mNextInnerArchive.TabIndex = 26;
    // 
    // mPrevBookmark
    // 
    mPrevBookmark.BackColor = SystemColors.Control;
    mPrevBookmark.Location = new Point(24, 379);
    mPrevBookmark.Margin = new Padding(4);
    mPrevBookmark.Name = "mPrevBookmark";
    mPrevBookmark.Size = new Size(430, 44);
    mPrevBookmark.TabIndex = 25;
    // 
    // mNextBookmark
    // 
    mNextBookmark.BackColor = SystemColors.Control;
    mNextBookmark.Location = new Point(24, 336);
    mNextBookmark.Margin = new Padding(4);
    mNextBookmark.Name = "mNextBookmark";
    mNextBookmark.Size = new Size(430, 44);
    mNextBookmark.TabIndex = 24;
    // 
    // mBottomPage
    // 
    mBottomPage.BackColor = SystemColors.Control;
    mBottomPage.Location = new Point(24, 293);
    mBottomPage.Margin = new Padding(4);
    mBottomPage.Name = "mBottomPage";
    mBottomPage.Size = new Size(430, 44);
    mBottomPage.TabIndex = 23;
    // 
    // mTopPage
    // 
    mTopPage.BackColor = SystemColors.Control;
    mTopPage.Location = new Point(24, 250);
    mTopPage.Margin = new Padding(4);
    mTopPage.Name = "mTopPage";
    mTopPage.Size = new Size(430, 44);
    mTopPage.TabIndex = 22;
    // 
    // mPrevSinglePage
    // 
    mPrevSinglePage.BackColor = SystemColors.Control;
    mPrevSinglePage.Location = new Point(24, 207);
    mPrevSinglePage.Margin = new Padding(4);
    mPrevSinglePage.Name = "mPrevSinglePage";
    mPrevSinglePage.Size = new Size(430, 44);
    mPrevSinglePage.TabIndex = 21;
    // 
    // mNextSinglePage
    // 
    mNextSinglePage.BackColor = SystemColors.Control;
    mNextSinglePage.Location = new Point(24, 164);
    mNextSinglePage.Margin = new Padding(4);
    mNextSinglePage.Name = "mNextSinglePage";
    mNextSinglePage.Size = new Size(430, 44);
    mNextSinglePage.TabIndex = 20;
    // 
    // mPrevPage
    // 
    mPrevPage.BackColor = SystemColors.Control;
    mPrevPage.Location = new Point(24, 121);
    mPrevPage.Margin = new Padding(4);
    mPrevPage.Name = "mPrevPage";
    mPrevPage.Size = new Size(430, 44);
    mPrevPage.TabIndex = 19;
    // 
    // mNextPage
    // 
    mNextPage.BackColor = SystemColors.Control;
    mNextPage.Location = new Point(24, 78);
    mNextPage.Margin = new Padding(4);
    mNextPage.Name = "mNextPage";
    mNextPage.Size = new Size(430, 44);
    mNextPage.TabIndex = 18;
    // 
    // groupBox3
    // 
    groupBox3.Controls.Add(label1);
    groupBox3.Controls.Add(ctrlNextPage);
    groupBox3.Controls.Add(ctrlPrevPage);
    groupBox3.Controls.Add(ctrlSwitching);
    groupBox3.Controls.Add(ctrlNextSinglePage);
    groupBox3.Controls.Add(ctrlPrevFile);
    groupBox3.Controls.Add(ctrlPrevSinglePage);
    groupBox3.Controls.Add(ctrlNextFile);
    groupBox3.Controls.Add(ctrlTopPage);
    groupBox3.Controls.Add(ctrlPrevInnerArchive);
    groupBox3.Controls.Add(ctrlBottomPage);
    groupBox3.Controls.Add(ctrlNextInnerArchive);
    groupBox3.Controls.Add(ctrlNextBookmark);
    groupBox3.Controls.Add(ctrlPrevBookmark);
    groupBox3.Location = new Point(15, 7);
    groupBox3.Name = "groupBox3";
    groupBox3.Size = new Size(204, 647);
    groupBox3.TabIndex = 21;
    groupBox3.TabStop = false;
    // 
    // ShortcutViewDialog
    // 
    AutoScaleDimensions = new SizeF(7F, 15F);
    AutoScaleMode = AutoScaleMode.Font;
    ClientSize = new Size(1206, 674);
    Controls.Add(groupBox3);
    Controls.Add(groupBox2);
    Controls.Add(groupBox1);
    FormBorderStyle = FormBorderStyle.FixedSingle;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "ShortcutViewDialog";
    Text = "操作コマンド一覧";
    groupBox1.ResumeLayout(false);
    groupBox2.ResumeLayout(false);
    groupBox3.ResumeLayout(false);
    ResumeLayout(false);
  }

  #endregion

  private Control.ShortcutViewControl ctrlNextPage;
  private Control.ShortcutViewControl ctrlPrevPage;
  private Control.ShortcutViewControl ctrlNextSinglePage;
  private Control.ShortcutViewControl ctrlPrevSinglePage;
  private Control.ShortcutViewControl ctrlTopPage;
  private Control.ShortcutViewControl ctrlBottomPage;
  private Control.ShortcutViewControl ctrlNextBookmark;
  private Control.ShortcutViewControl ctrlPrevBookmark;
  private Control.ShortcutViewControl ctrlNextInnerArchive;
  private Control.ShortcutViewControl ctrlPrevInnerArchive;
  private Control.ShortcutViewControl ctrlNextFile;
  private Control.ShortcutViewControl ctrlPrevFile;
  private Control.ShortcutViewControl ctrlSwitching;
  private Label label1;
  private Label label2;
  private Label label3;
  private Label label4;
  private Label label5;
  private GroupBox groupBox1;
  private GroupBox groupBox2;
  private GroupBox groupBox3;
  private Control.ShortcutItemViewControl kSwitching;
  private Control.ShortcutItemViewControl kPrevFile;
  private Control.ShortcutItemViewControl kNextFile;
  private Control.ShortcutItemViewControl kPrevInnerArchive;
  private Control.ShortcutItemViewControl kNextInnerArchive;
  private Control.ShortcutItemViewControl kPrevBookmark;
  private Control.ShortcutItemViewControl kNextBookmark;
  private Control.ShortcutItemViewControl kBottomPage;
  private Control.ShortcutItemViewControl kTopPage;
  private Control.ShortcutItemViewControl kPrevSinglePage;
  private Control.ShortcutItemViewControl kNextSinglePage;
  private Control.ShortcutItemViewControl kPrevPage;
  private Control.ShortcutItemViewControl kNextPage;
  private Control.ShortcutItemViewControl mSwitching;
  private Control.ShortcutItemViewControl mPrevFile;
  private Control.ShortcutItemViewControl mNextFile;
  private Control.ShortcutItemViewControl mPrevInnerArchive;
  private Control.ShortcutItemViewControl mNextInnerArchive;
  private Control.ShortcutItemViewControl mPrevBookmark;
  private Control.ShortcutItemViewControl mNextBookmark;
  private Control.ShortcutItemViewControl mBottomPage;
  private Control.ShortcutItemViewControl mTopPage;
  private Control.ShortcutItemViewControl mPrevSinglePage;
  private Control.ShortcutItemViewControl mNextSinglePage;
  private Control.ShortcutItemViewControl mPrevPage;
  private Control.ShortcutItemViewControl mNextPage;
}
