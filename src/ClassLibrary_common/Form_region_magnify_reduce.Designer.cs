namespace ClassLibrary_common
{
    partial class Form_region_magnify_reduce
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
            this.label_value = new System.Windows.Forms.Label();
            this.numericUpDown_value = new System.Windows.Forms.NumericUpDown();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_value)).BeginInit();
            this.SuspendLayout();
            // 
            // label_value
            // 
            this.label_value.AutoSize = true;
            this.label_value.Location = new System.Drawing.Point(20, 24);
            this.label_value.Name = "label_value";
            this.label_value.Size = new System.Drawing.Size(65, 12);
            this.label_value.TabIndex = 0;
            this.label_value.Text = "缩放比例(%):";
            // 
            // numericUpDown_value
            // 
            this.numericUpDown_value.Location = new System.Drawing.Point(110, 20);
            this.numericUpDown_value.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_value.Name = "numericUpDown_value";
            this.numericUpDown_value.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_value.TabIndex = 1;
            this.numericUpDown_value.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_value.ValueChanged += new System.EventHandler(this.numericUpDown_value_ValueChanged);
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button_ok.Location = new System.Drawing.Point(20, 60);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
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
            // Form_region_magnify_reduce
            // 
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(215, 100);
            this.Controls.Add(this.label_value);
            this.Controls.Add(this.numericUpDown_value);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_region_magnify_reduce";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "区域缩放";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_value)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_value;
        private System.Windows.Forms.NumericUpDown numericUpDown_value;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
