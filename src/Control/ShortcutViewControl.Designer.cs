namespace D4Viewer.Control;

partial class ShortcutViewControl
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
		if(disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.Label lbLBindingKey;
	private System.Windows.Forms.Label lbRBindingKey;
	private System.Windows.Forms.Label lbLBindingMouse;
	private System.Windows.Forms.Label lbRBindingMouse;

	#region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
			lblTitle = new Label();
			lbLBindingKey = new Label();
			lbRBindingKey = new Label();
			lbLBindingMouse = new Label();
			lbRBindingMouse = new Label();
			SuspendLayout();
			// 
			// lblTitle
			// 
			lblTitle.Font = new Font("UD デジタル 教科書体 NK", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			lblTitle.Location = new Point(4, 4);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(179, 30);
			lblTitle.TabIndex = 0;
			lblTitle.Text = "Switching Single or Double";
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lbLBindingKey
			// 
			lbLBindingKey.BackColor = SystemColors.Control;
			lbLBindingKey.Font = new Font("Yu Gothic UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lbLBindingKey.Location = new Point(183, 4);
			lbLBindingKey.Name = "lbLBindingKey";
			lbLBindingKey.Size = new Size(206, 30);
			lbLBindingKey.TabIndex = 1;
			lbLBindingKey.Text = "ctrl + shift + alt + Return";
			// 
			// lbRBindingKey
			// 
			lbRBindingKey.BackColor = SystemColors.Control;
			lbRBindingKey.Font = new Font("Yu Gothic UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lbRBindingKey.Location = new Point(395, 4);
			lbRBindingKey.Name = "lbRBindingKey";
			lbRBindingKey.Size = new Size(206, 30);
			lbRBindingKey.TabIndex = 2;
			lbRBindingKey.Text = "ctrl + shift + alt + Return";
			// 
			// lbLBindingMouse
			// 
			lbLBindingMouse.BackColor = SystemColors.Control;
			lbLBindingMouse.Font = new Font("Yu Gothic UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lbLBindingMouse.Location = new Point(623, 4);
			lbLBindingMouse.Name = "lbLBindingMouse";
			lbLBindingMouse.Size = new Size(206, 30);
			lbLBindingMouse.TabIndex = 3;
			lbLBindingMouse.Text = "Ctrl + Shift + Alt + Return";
			// 
			// lbRBindingMouse
			// 
			lbRBindingMouse.BackColor = SystemColors.Control;
			lbRBindingMouse.Font = new Font("Yu Gothic UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lbRBindingMouse.Location = new Point(835, 4);
			lbRBindingMouse.Name = "lbRBindingMouse";
			lbRBindingMouse.Size = new Size(206, 30);
			lbRBindingMouse.TabIndex = 4;
			lbRBindingMouse.Text = "ctrl + shift + alt + Return";
			// 
			// ShortcutViewControl
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.InactiveBorder;
			Controls.Add(lbRBindingMouse);
			Controls.Add(lbLBindingMouse);
			Controls.Add(lbRBindingKey);
			Controls.Add(lbLBindingKey);
			Controls.Add(lblTitle);
			Name = "ShortcutViewControl";
			Size = new Size(1054, 37);
			ResumeLayout(false);
    }

    #endregion
}
