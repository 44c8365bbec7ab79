namespace ClassLibrary_communication
{
    partial class Form_upload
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
            this.components = new System.ComponentModel.Container();
            this.label_message = new System.Windows.Forms.Label();
            this.progressBar_wait = new System.Windows.Forms.ProgressBar();
            this.timer_close = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_message
            // 
            this.label_message.AutoSize = true;
            this.label_message.Location = new System.Drawing.Point(20, 24);
            this.label_message.Text = "";
            this.label_message.Name = "label_message";
            this.label_message.TabIndex = 0;
            // 
            // progressBar_wait
            // 
            this.progressBar_wait.Location = new System.Drawing.Point(20, 50);
            this.progressBar_wait.Size = new System.Drawing.Size(190, 20);
            this.progressBar_wait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_wait.Name = "progressBar_wait";
            this.progressBar_wait.TabIndex = 1;
            // 
            // timer_close
            // 
            this.timer_close.Tick += new System.EventHandler(this.timer_close_Tick);
            // 
            // Form_upload
            // 
            this.ClientSize = new System.Drawing.Size(230, 90);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.progressBar_wait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_upload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通信";
            this.ControlBox = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_message;
        private System.Windows.Forms.ProgressBar progressBar_wait;
        private System.Windows.Forms.Timer timer_close;
    }
}
