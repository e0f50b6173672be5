namespace D4Viewer.Control;

partial class ShortcutItemViewControl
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
	private System.Windows.Forms.Label lbLBindingKey;
	private System.Windows.Forms.Label lbRBindingKey;

	#region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
			this.lbLBindingKey = new Label();
			this.lbRBindingKey = new Label();
			this.SuspendLayout();
			// 
			// lbLBindingKey
			// 
			this.lbLBindingKey.BackColor = SystemColors.ControlLight;
			this.lbLBindingKey.Font = new Font("UD デジタル 教科書体 NK", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lbLBindingKey.Location = new Point(2, 4);
			this.lbLBindingKey.Name = "lbLBindingKey";
			this.lbLBindingKey.Padding = new Padding(3, 0, 0, 0);
			this.lbLBindingKey.Size = new Size(206, 37);
			this.lbLBindingKey.TabIndex = 1;
			this.lbLBindingKey.Text = "ctrl + shift + alt + Return";
			this.lbLBindingKey.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lbRBindingKey
			// 
			this.lbRBindingKey.BackColor = SystemColors.ControlLight;
			this.lbRBindingKey.Font = new Font("UD デジタル 教科書体 NK", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lbRBindingKey.Location = new Point(214, 4);
			this.lbRBindingKey.Name = "lbRBindingKey";
			this.lbRBindingKey.Padding = new Padding(3, 0, 0, 0);
			this.lbRBindingKey.Size = new Size(206, 37);
			this.lbRBindingKey.TabIndex = 2;
			this.lbRBindingKey.Text = "ctrl + shift + alt + Return";
			this.lbRBindingKey.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// ShortcutItemViewControl
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			this.Controls.Add(this.lbRBindingKey);
			this.Controls.Add(this.lbLBindingKey);
			this.Name = "ShortcutItemViewControl";
			this.Size = new Size(428, 40);
			this.ResumeLayout(false);
    }

    #endregion
}
