namespace ClassLibrary_communication
{
    partial class Form_open_com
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
            this.label_port = new System.Windows.Forms.Label();
            this.comboBox_port = new System.Windows.Forms.ComboBox();
            this.button_open = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Location = new System.Drawing.Point(20, 24);
            this.label_port.Text = "串口:";
            this.label_port.Name = "label_port";
            this.label_port.TabIndex = 0;
            // 
            // comboBox_port
            // 
            this.comboBox_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_port.Location = new System.Drawing.Point(80, 20);
            this.comboBox_port.Size = new System.Drawing.Size(130, 20);
            this.comboBox_port.Name = "comboBox_port";
            this.comboBox_port.TabIndex = 1;
            // 
            // button_open
            // 
            this.button_open.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_open.Location = new System.Drawing.Point(20, 60);
            this.button_open.Size = new System.Drawing.Size(75, 23);
            this.button_open.Text = "打开";
            this.button_open.UseVisualStyleBackColor = true;
            this.button_open.Name = "button_open";
            this.button_open.TabIndex = 2;
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // button_close
            // 
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_close.Location = new System.Drawing.Point(135, 60);
            this.button_close.Size = new System.Drawing.Size(75, 23);
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Name = "button_close";
            this.button_close.TabIndex = 3;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // Form_open_com
            // 
            this.AcceptButton = this.button_open;
            this.CancelButton = this.button_close;
            this.ClientSize = new System.Drawing.Size(230, 100);
            this.Controls.Add(this.label_port);
            this.Controls.Add(this.comboBox_port);
            this.Controls.Add(this.button_open);
            this.Controls.Add(this.button_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_open_com";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "COM";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.ComboBox comboBox_port;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.Button button_close;
    }
}
