namespace ClassLibrary_GUI
{
    partial class UserControl_bankselect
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
            this.label_banknum = new System.Windows.Forms.Label();
            this.checkBox_protect = new System.Windows.Forms.CheckBox();
            this.checkBox_warn1 = new System.Windows.Forms.CheckBox();
            this.checkBox_warn2 = new System.Windows.Forms.CheckBox();
            this.panel_protect = new System.Windows.Forms.Panel();
            this.pictureBox_protect = new System.Windows.Forms.PictureBox();
            this.panel_warn1 = new System.Windows.Forms.Panel();
            this.pictureBox_warn1 = new System.Windows.Forms.PictureBox();
            this.panel_warn2 = new System.Windows.Forms.Panel();
            this.pictureBox_warn2 = new System.Windows.Forms.PictureBox();
            this.panel_protect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_protect)).BeginInit();
            this.panel_warn1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_warn1)).BeginInit();
            this.panel_warn2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_warn2)).BeginInit();
            this.SuspendLayout();
            // 
            // label_banknum
            // 
            this.label_banknum.AutoSize = true;
            this.label_banknum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_banknum.ForeColor = System.Drawing.Color.Black;
            this.label_banknum.Location = new System.Drawing.Point(25, 4);
            this.label_banknum.Name = "label_banknum";
            this.label_banknum.Size = new System.Drawing.Size(53, 16);
            this.label_banknum.TabIndex = 0;
            this.label_banknum.Text = "BANKn";
            this.label_banknum.Click += new System.EventHandler(this.label_banknum_Click);
            // 
            // checkBox_protect
            // 
            this.checkBox_protect.AutoSize = true;
            this.checkBox_protect.Location = new System.Drawing.Point(10, 1);
            this.checkBox_protect.Name = "checkBox_protect";
            this.checkBox_protect.Size = new System.Drawing.Size(15, 14);
            this.checkBox_protect.TabIndex = 3;
            this.checkBox_protect.UseVisualStyleBackColor = true;
            this.checkBox_protect.Click += new System.EventHandler(this.checkBox_protect_Click);
            // 
            // checkBox_warn1
            // 
            this.checkBox_warn1.AutoSize = true;
            this.checkBox_warn1.Location = new System.Drawing.Point(10, 1);
            this.checkBox_warn1.Name = "checkBox_warn1";
            this.checkBox_warn1.Size = new System.Drawing.Size(15, 14);
            this.checkBox_warn1.TabIndex = 4;
            this.checkBox_warn1.UseVisualStyleBackColor = true;
            this.checkBox_warn1.Click += new System.EventHandler(this.checkBox_warn1_Click);
            // 
            // checkBox_warn2
            // 
            this.checkBox_warn2.AutoSize = true;
            this.checkBox_warn2.Location = new System.Drawing.Point(10, 0);
            this.checkBox_warn2.Name = "checkBox_warn2";
            this.checkBox_warn2.Size = new System.Drawing.Size(15, 14);
            this.checkBox_warn2.TabIndex = 5;
            this.checkBox_warn2.UseVisualStyleBackColor = true;
            this.checkBox_warn2.Click += new System.EventHandler(this.checkBox_warn2_Click);
            // 
            // panel_protect
            // 
            this.panel_protect.Controls.Add(this.pictureBox_protect);
            this.panel_protect.Controls.Add(this.checkBox_protect);
            this.panel_protect.Location = new System.Drawing.Point(0, 23);
            this.panel_protect.Margin = new System.Windows.Forms.Padding(0);
            this.panel_protect.Name = "panel_protect";
            this.panel_protect.Size = new System.Drawing.Size(103, 17);
            this.panel_protect.TabIndex = 6;
            // 
            // pictureBox_protect
            // 
            this.pictureBox_protect.BackColor = System.Drawing.Color.Red;
            this.pictureBox_protect.Location = new System.Drawing.Point(41, 0);
            this.pictureBox_protect.Name = "pictureBox_protect";
            this.pictureBox_protect.Size = new System.Drawing.Size(50, 15);
            this.pictureBox_protect.TabIndex = 0;
            this.pictureBox_protect.TabStop = false;
            this.pictureBox_protect.Click += new System.EventHandler(this.pictureBox_protect_Click);
            // 
            // panel_warn1
            // 
            this.panel_warn1.Controls.Add(this.pictureBox_warn1);
            this.panel_warn1.Controls.Add(this.checkBox_warn1);
            this.panel_warn1.Location = new System.Drawing.Point(0, 41);
            this.panel_warn1.Margin = new System.Windows.Forms.Padding(0);
            this.panel_warn1.Name = "panel_warn1";
            this.panel_warn1.Size = new System.Drawing.Size(103, 17);
            this.panel_warn1.TabIndex = 7;
            // 
            // pictureBox_warn1
            // 
            this.pictureBox_warn1.BackColor = System.Drawing.Color.Yellow;
            this.pictureBox_warn1.Location = new System.Drawing.Point(41, 0);
            this.pictureBox_warn1.Name = "pictureBox_warn1";
            this.pictureBox_warn1.Size = new System.Drawing.Size(50, 15);
            this.pictureBox_warn1.TabIndex = 0;
            this.pictureBox_warn1.TabStop = false;
            this.pictureBox_warn1.Click += new System.EventHandler(this.pictureBox_warn1_Click);
            // 
            // panel_warn2
            // 
            this.panel_warn2.Controls.Add(this.pictureBox_warn2);
            this.panel_warn2.Controls.Add(this.checkBox_warn2);
            this.panel_warn2.Location = new System.Drawing.Point(0, 59);
            this.panel_warn2.Margin = new System.Windows.Forms.Padding(0);
            this.panel_warn2.Name = "panel_warn2";
            this.panel_warn2.Size = new System.Drawing.Size(103, 17);
            this.panel_warn2.TabIndex = 7;
            // 
            // pictureBox_warn2
            // 
            this.pictureBox_warn2.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.pictureBox_warn2.Location = new System.Drawing.Point(41, 0);
            this.pictureBox_warn2.Name = "pictureBox_warn2";
            this.pictureBox_warn2.Size = new System.Drawing.Size(50, 15);
            this.pictureBox_warn2.TabIndex = 0;
            this.pictureBox_warn2.TabStop = false;
            this.pictureBox_warn2.Click += new System.EventHandler(this.pictureBox_warn2_Click);
            // 
            // UserControl_bankselect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel_warn2);
            this.Controls.Add(this.panel_warn1);
            this.Controls.Add(this.panel_protect);
            this.Controls.Add(this.label_banknum);
            this.Name = "UserControl_bankselect";
            this.Size = new System.Drawing.Size(104, 76);
            this.Load += new System.EventHandler(this.UserControl_bankselect_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserControl_bankselect_Paint);
            this.panel_protect.ResumeLayout(false);
            this.panel_protect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_protect)).EndInit();
            this.panel_warn1.ResumeLayout(false);
            this.panel_warn1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_warn1)).EndInit();
            this.panel_warn2.ResumeLayout(false);
            this.panel_warn2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_warn2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_banknum;
        private System.Windows.Forms.CheckBox checkBox_protect;
        private System.Windows.Forms.CheckBox checkBox_warn1;
        private System.Windows.Forms.CheckBox checkBox_warn2;
        private System.Windows.Forms.Panel panel_protect;
        private System.Windows.Forms.PictureBox pictureBox_protect;
        private System.Windows.Forms.Panel panel_warn1;
        private System.Windows.Forms.PictureBox pictureBox_warn1;
        private System.Windows.Forms.Panel panel_warn2;
        private System.Windows.Forms.PictureBox pictureBox_warn2;
    }
}
