namespace ClassLibrary_GUI
{
    partial class Form_draw_plane_rotate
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
            this.label_deg = new System.Windows.Forms.Label();
            this.numericUpDown_deg = new System.Windows.Forms.NumericUpDown();
            this.button_ok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_deg)).BeginInit();
            this.SuspendLayout();
            // 
            // label_deg
            // 
            this.label_deg.AutoSize = true;
            this.label_deg.Location = new System.Drawing.Point(20, 24);
            this.label_deg.Name = "label_deg";
            this.label_deg.Size = new System.Drawing.Size(65, 12);
            this.label_deg.TabIndex = 0;
            this.label_deg.Text = "旋转角度(°):";
            // 
            // numericUpDown_deg
            // 
            this.numericUpDown_deg.Increment = new decimal(new int[] { 90, 0, 0, 0 });
            this.numericUpDown_deg.Location = new System.Drawing.Point(110, 20);
            this.numericUpDown_deg.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.numericUpDown_deg.Name = "numericUpDown_deg";
            this.numericUpDown_deg.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_deg.TabIndex = 1;
            this.numericUpDown_deg.ValueChanged += new System.EventHandler(this.numericUpDown_deg_ValueChanged);
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(115, 60);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // Form_draw_plane_rotate
            // 
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_ok;
            this.ClientSize = new System.Drawing.Size(215, 100);
            this.Controls.Add(this.label_deg);
            this.Controls.Add(this.numericUpDown_deg);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_draw_plane_rotate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "调整绘图方向";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_deg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_deg;
        private System.Windows.Forms.NumericUpDown numericUpDown_deg;
        private System.Windows.Forms.Button button_ok;
    }
}
