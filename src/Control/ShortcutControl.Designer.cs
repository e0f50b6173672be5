namespace D4Viewer.Control
{
    partial class ShortcutControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.chkRightOnly = new System.Windows.Forms.CheckBox();
            this.pnlLeftBinding = new ShortcutItemControl();
            this.pnlRightBinding = new ShortcutItemControl();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblTitle.Font = new System.Drawing.Font("UD デジタル 教科書体 NK", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(0, 1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(134, 48);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Switching Single or Double";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkRightOnly
            // 
            this.chkRightOnly.AutoSize = true;
            this.chkRightOnly.Location = new System.Drawing.Point(535, 19);
            this.chkRightOnly.Name = "chkRightOnly";
            this.chkRightOnly.Size = new System.Drawing.Size(15, 14);
            this.chkRightOnly.TabIndex = 3;
            this.chkRightOnly.UseVisualStyleBackColor = true;
            this.chkRightOnly.CheckedChanged += new System.EventHandler(this.chkReverse_CheckedChanged);
            // 
            // pnlLeftBinding
            // 
            this.pnlLeftBinding.BackColor = System.Drawing.SystemColors.Control;
            this.pnlLeftBinding.Location = new System.Drawing.Point(145, 2);
            this.pnlLeftBinding.Name = "pnlLeftBinding";
            this.pnlLeftBinding.Size = new System.Drawing.Size(174, 47);
            this.pnlLeftBinding.TabIndex = 4;
            // 
            // pnlRightBinding
            // 
            this.pnlRightBinding.BackColor = System.Drawing.SystemColors.Control;
            this.pnlRightBinding.Location = new System.Drawing.Point(328, 2);
            this.pnlRightBinding.Name = "pnlRightBinding";
            this.pnlRightBinding.Size = new System.Drawing.Size(174, 47);
            this.pnlRightBinding.TabIndex = 5;
            // 
            // ShortcutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlRightBinding);
            this.Controls.Add(this.pnlLeftBinding);
            this.Controls.Add(this.chkRightOnly);
            this.Controls.Add(this.lblTitle);
            this.Name = "ShortcutControl";
            this.Size = new System.Drawing.Size(588, 51);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.CheckBox chkRightOnly;
        private ShortcutItemControl pnlLeftBinding;
        private ShortcutItemControl pnlRightBinding;
    }
}
