namespace D4Viewer.Control;

partial class ShortcutItemControl
{
	/// <summary> 
	/// 必要なデザイナー変数です。
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary> 
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
	protected override void Dispose(bool disposing)
	{
		if(disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}
	private System.Windows.Forms.CheckBox chkCtrl;
	private System.Windows.Forms.CheckBox chkShift;
	private System.Windows.Forms.CheckBox chkAlt;
	private System.Windows.Forms.TextBox tbKey;
	private System.Windows.Forms.Label lblKey;

	#region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
	{
			this.chkCtrl = new CheckBox();
			this.chkShift = new CheckBox();
			this.chkAlt = new CheckBox();
			this.tbKey = new TextBox();
			this.lblKey = new Label();
			this.SuspendLayout();
			// 
			// chkCtrl
			// 
			this.chkCtrl.AutoSize = true;
			this.chkCtrl.Location = new Point(5, 1);
			this.chkCtrl.Name = "chkCtrl";
			this.chkCtrl.Size = new Size(65, 19);
			this.chkCtrl.TabIndex = 0;
			this.chkCtrl.Text = "Control";
			this.chkCtrl.UseVisualStyleBackColor = true;
			// 
			// chkShift
			// 
			this.chkShift.AutoSize = true;
			this.chkShift.Location = new Point(67, 1);
			this.chkShift.Name = "chkShift";
			this.chkShift.Size = new Size(50, 19);
			this.chkShift.TabIndex = 1;
			this.chkShift.Text = "Shift";
			this.chkShift.UseVisualStyleBackColor = true;
			// 
			// chkAlt
			// 
			this.chkAlt.AutoSize = true;
			this.chkAlt.Location = new Point(123, 1);
			this.chkAlt.Name = "chkAlt";
			this.chkAlt.Size = new Size(41, 19);
			this.chkAlt.TabIndex = 2;
			this.chkAlt.Text = "Alt";
			this.chkAlt.UseVisualStyleBackColor = true;
			// 
			// tbKey
			// 
			this.tbKey.Location = new Point(64, 21);
			this.tbKey.Name = "tbKey";
			this.tbKey.Size = new Size(100, 23);
			this.tbKey.TabIndex = 3;
			this.tbKey.TextAlign = HorizontalAlignment.Center;
			this.tbKey.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
			// 
			// lblKey
			// 
			this.lblKey.AutoSize = true;
			this.lblKey.Location = new Point(4, 24);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new Size(56, 15);
			this.lblKey.TabIndex = 4;
			this.lblKey.Text = "Key Code";
			// 
			// ShortcutItemControl
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			this.Controls.Add(this.lblKey);
			this.Controls.Add(this.tbKey);
			this.Controls.Add(this.chkAlt);
			this.Controls.Add(this.chkShift);
			this.Controls.Add(this.chkCtrl);
			this.Name = "ShortcutItemControl";
			this.Size = new Size(174, 47);
			this.ResumeLayout(false);
			this.PerformLayout();
	}

	#endregion
}
