namespace ClassLibrary_GUI
{
    partial class Form_auto_draw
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
            this.label_message = new System.Windows.Forms.Label();
            this.button_over = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_message
            // 
            this.label_message.AutoSize = true;
            this.label_message.Location = new System.Drawing.Point(20, 25);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(150, 12);
            this.label_message.TabIndex = 0;
            this.label_message.Text = "正在自动绘图, 关闭窗口结束";
            // 
            // button_over
            // 
            this.button_over.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_over.Location = new System.Drawing.Point(115, 60);
            this.button_over.Name = "button_over";
            this.button_over.Size = new System.Drawing.Size(75, 23);
            this.button_over.TabIndex = 1;
            this.button_over.Text = "结束";
            this.button_over.UseVisualStyleBackColor = true;
            // 
            // Form_auto_draw
            // 
            this.AcceptButton = this.button_over;
            this.CancelButton = this.button_over;
            this.ClientSize = new System.Drawing.Size(215, 100);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.button_over);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_auto_draw";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自动绘图";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_message;
        private System.Windows.Forms.Button button_over;
    }
}
