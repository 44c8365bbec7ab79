namespace ClassLibrary_File
{
    partial class Form_new_build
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
            this.label_type = new System.Windows.Forms.Label();
            this.radioButton_LS1B = new System.Windows.Forms.RadioButton();
            this.radioButton_LS4B = new System.Windows.Forms.RadioButton();
            this.radioButton_LS8B = new System.Windows.Forms.RadioButton();
            this.radioButton_LS16B = new System.Windows.Forms.RadioButton();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_type
            // 
            this.label_type.AutoSize = true;
            this.label_type.Location = new System.Drawing.Point(20, 20);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(65, 12);
            this.label_type.TabIndex = 0;
            this.label_type.Text = "机器型号:";
            // 
            // radioButton_LS1B
            // 
            this.radioButton_LS1B.AutoSize = true;
            this.radioButton_LS1B.Checked = true;
            this.radioButton_LS1B.Location = new System.Drawing.Point(30, 45);
            this.radioButton_LS1B.Name = "radioButton_LS1B";
            this.radioButton_LS1B.Size = new System.Drawing.Size(80, 16);
            this.radioButton_LS1B.TabIndex = 0;
            this.radioButton_LS1B.Text = "LS1B";
            this.radioButton_LS1B.UseVisualStyleBackColor = true;
            // 
            // radioButton_LS4B
            // 
            this.radioButton_LS4B.AutoSize = true;
            this.radioButton_LS4B.Location = new System.Drawing.Point(30, 70);
            this.radioButton_LS4B.Name = "radioButton_LS4B";
            this.radioButton_LS4B.Size = new System.Drawing.Size(80, 16);
            this.radioButton_LS4B.TabIndex = 1;
            this.radioButton_LS4B.Text = "LS4B";
            this.radioButton_LS4B.UseVisualStyleBackColor = true;
            // 
            // radioButton_LS8B
            // 
            this.radioButton_LS8B.AutoSize = true;
            this.radioButton_LS8B.Location = new System.Drawing.Point(30, 95);
            this.radioButton_LS8B.Name = "radioButton_LS8B";
            this.radioButton_LS8B.Size = new System.Drawing.Size(80, 16);
            this.radioButton_LS8B.TabIndex = 2;
            this.radioButton_LS8B.Text = "LS8B";
            this.radioButton_LS8B.UseVisualStyleBackColor = true;
            // 
            // radioButton_LS16B
            // 
            this.radioButton_LS16B.AutoSize = true;
            this.radioButton_LS16B.Location = new System.Drawing.Point(30, 120);
            this.radioButton_LS16B.Name = "radioButton_LS16B";
            this.radioButton_LS16B.Size = new System.Drawing.Size(80, 16);
            this.radioButton_LS16B.TabIndex = 3;
            this.radioButton_LS16B.Text = "LS16B";
            this.radioButton_LS16B.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(20, 155);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 4;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(115, 155);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 5;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // Form_new_build
            // 
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(215, 195);
            this.Controls.Add(this.label_type);
            this.Controls.Add(this.radioButton_LS1B);
            this.Controls.Add(this.radioButton_LS4B);
            this.Controls.Add(this.radioButton_LS8B);
            this.Controls.Add(this.radioButton_LS16B);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_new_build";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.RadioButton radioButton_LS1B;
        private System.Windows.Forms.RadioButton radioButton_LS4B;
        private System.Windows.Forms.RadioButton radioButton_LS8B;
        private System.Windows.Forms.RadioButton radioButton_LS16B;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
