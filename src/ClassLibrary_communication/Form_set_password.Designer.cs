namespace ClassLibrary_communication
{
    partial class Form_set_password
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
            this.label_mima = new System.Windows.Forms.Label();
            this.textBox_mima = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_mima
            // 
            this.label_mima.AutoSize = true;
            this.label_mima.Location = new System.Drawing.Point(20, 24);
            this.label_mima.Text = "密码:";
            this.label_mima.Name = "label_mima";
            this.label_mima.TabIndex = 0;
            // 
            // textBox_mima
            // 
            this.textBox_mima.Location = new System.Drawing.Point(80, 20);
            this.textBox_mima.PasswordChar = '*';
            this.textBox_mima.Size = new System.Drawing.Size(130, 21);
            this.textBox_mima.Name = "textBox_mima";
            this.textBox_mima.TabIndex = 1;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(20, 60);
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Name = "button_ok";
            this.button_ok.TabIndex = 2;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(135, 60);
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.TabIndex = 3;
            // 
            // Form_set_password
            // 
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(230, 100);
            this.Controls.Add(this.label_mima);
            this.Controls.Add(this.textBox_mima);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_set_password";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_mima;
        private System.Windows.Forms.TextBox textBox_mima;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
