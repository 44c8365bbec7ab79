namespace ClassLibrary_common
{
    partial class Form_set_auto_draw_space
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

        private void InitializeComponent()
        {
            this.label_space = new System.Windows.Forms.Label();
            this.numericUpDown_space = new System.Windows.Forms.NumericUpDown();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_space)).BeginInit();
            this.SuspendLayout();
            // 
            // label_space
            // 
            this.label_space.AutoSize = true;
            this.label_space.Location = new System.Drawing.Point(20, 24);
            this.label_space.Name = "label_space";
            this.label_space.Size = new System.Drawing.Size(65, 12);
            this.label_space.TabIndex = 0;
            this.label_space.Text = "间距(mm):";
            // 
            // numericUpDown_space
            // 
            this.numericUpDown_space.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_space.Location = new System.Drawing.Point(110, 20);
            this.numericUpDown_space.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_space.Name = "numericUpDown_space";
            this.numericUpDown_space.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_space.TabIndex = 1;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(20, 60);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(115, 60);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 3;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // Form_set_auto_draw_space
            // 
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(215, 100);
            this.Controls.Add(this.label_space);
            this.Controls.Add(this.numericUpDown_space);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_set_auto_draw_space";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自动绘图间距";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_space)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_space;
        private System.Windows.Forms.NumericUpDown numericUpDown_space;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
