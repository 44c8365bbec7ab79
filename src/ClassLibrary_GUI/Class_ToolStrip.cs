/*
 * Builds a Windows Forms tool strip holding twelve items: ten image-only buttons plus two
 * separators that split the buttons into groups of six, two and two. All setup happens in the
 * constructor, and the class has no other methods or event handlers. A host takes the public
 * toolStrip field, places it on a form and attaches Click handlers to the public button fields.
 * The strip is created disabled, so the host must also set Enabled to true before any button
 * responds.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;    


namespace ClassLibrary_GUI
{
    /// <summary>
    /// Holds the strip and its items as fields so the host can reach each button directly, without
    /// searching the Items collection.
    /// </summary>
    class Class_ToolStrip
    {
        /// <summary>
        /// The container the host adds to a form. Every button below belongs to its Items
        /// collection only after the constructor's AddRange call.
        /// </summary>
        public  ToolStrip toolStrip;
        public  ToolStripButton toolStripButton_new_file;
        public  ToolStripButton toolStripButton_open_file;
        public  ToolStripButton toolStripButton_save_file;
        public  ToolStripButton toolStripButton_report_file;
        public  ToolStripButton toolStripButton_page_setup;
        public  ToolStripButton toolStripButton_print_setup;
        /// <summary>
        /// The separators are private because the host has no need to handle or change them. Only
        /// their position in the item list matters.
        /// </summary>
        private ToolStripSeparator toolStripSeparator12;
        public  ToolStripButton toolStripButton_log_on;
        public  ToolStripButton toolStripButton_log_out;
        private ToolStripSeparator toolStripSeparator13;
        public  ToolStripButton toolStripButton_download;
        public  ToolStripButton toolStripButton_upload;

        /// <summary>
        /// Creates every item before setting any property. The items must exist when AddRange runs,
        /// or null entries would be placed in the array. After that, the constructor configures
        /// each item in the same order it appears on the strip.
        /// </summary>
        public Class_ToolStrip()
        {
            this.toolStrip = new ToolStrip();
            // The whole strip starts disabled, which greys out all of its items at once. Nothing
            // in this class turns it back on, so the owning code decides when the buttons become
            // usable.
            this.toolStrip.Enabled = false;
            this.toolStripButton_new_file = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_open_file = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_save_file = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_report_file = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_page_setup = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_print_setup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_log_on = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_log_out = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_download = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_upload = new System.Windows.Forms.ToolStripButton();
            // 
            // toolStrip
            //
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            // The order of this array is the left-to-right order on screen: six buttons, a
            // separator, two buttons, a separator, then the last two buttons. Reordering the array
            // moves the buttons without any other change.
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_new_file,
            this.toolStripButton_open_file,
            this.toolStripButton_save_file,
            this.toolStripButton_report_file,
            this.toolStripButton_page_setup,
            this.toolStripButton_print_setup,
            this.toolStripSeparator12,
            this.toolStripButton_log_on,
            this.toolStripButton_log_out,
            this.toolStripSeparator13,
            this.toolStripButton_download,
            this.toolStripButton_upload});
            // 
            // toolStripButton_new_file
            // 
            this.toolStripButton_new_file.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            // The global:: prefix resolves Resource_icon from the root namespace, so a nested type
            // with the same name cannot shadow it.
            this.toolStripButton_new_file.Image = global::ClassLibrary_GUI.Resource_icon.新建;
            // Pixels of exactly this colour in the icon are drawn transparent, so the strip's
            // background shows through them.
            this.toolStripButton_new_file.ImageTransparentColor = System.Drawing.Color.Magenta;
            // The Name matches the field name, which lets code find the item by key through Items
            // or Find as well as through the field.
            this.toolStripButton_new_file.Name = "toolStripButton_new_file";
            // At 23 by 22 pixels, the button fits inside the strip's default height. The
            // separators below are 25 high, which is the full strip height.
            this.toolStripButton_new_file.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_new_file.Text = "新建";
            // 
            // toolStripButton_open_file
            // 
            this.toolStripButton_open_file.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_open_file.Image = global::ClassLibrary_GUI.Resource_icon.打开;
            this.toolStripButton_open_file.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_open_file.Name = "toolStripButton_open_file";
            this.toolStripButton_open_file.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_open_file.Text = "打开";
            // 
            // toolStripButton_save_file
            //
            this.toolStripButton_save_file.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_save_file.Image = global::ClassLibrary_GUI.Resource_icon.保存;
            this.toolStripButton_save_file.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_save_file.Name = "toolStripButton_save_file";
            this.toolStripButton_save_file.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_save_file.Text = "保存";
            // 
            // toolStripButton_report_file
            //
            this.toolStripButton_report_file.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_report_file.Image = global::ClassLibrary_GUI.Resource_icon.报表;
            this.toolStripButton_report_file.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_report_file.Name = "toolStripButton_report_file";
            this.toolStripButton_report_file.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_report_file.Text = "报表";
            // 
            // toolStripButton_page_setup
            // 
            this.toolStripButton_page_setup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_page_setup.Image = global::ClassLibrary_GUI.Resource_icon.页面设置;
            this.toolStripButton_page_setup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_page_setup.Name = "toolStripButton_page_setup";
            this.toolStripButton_page_setup.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_page_setup.Text = "页面设置";
            // 
            // toolStripButton_print_setup
            // 
            this.toolStripButton_print_setup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_print_setup.Image = global::ClassLibrary_GUI.Resource_icon.打印设置;
            this.toolStripButton_print_setup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_print_setup.Name = "toolStripButton_print_setup";
            this.toolStripButton_print_setup.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_print_setup.Text = "打印设置";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // A separator is a thin 6-pixel-wide divider. It draws a line between button groups
            // and cannot be clicked.
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_log_on
            // 
            this.toolStripButton_log_on.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            // The second group repeats the same pattern of image, transparency key, name, size and
            // tooltip text as the first group.
            this.toolStripButton_log_on.Image = global::ClassLibrary_GUI.Resource_icon.登录;
            this.toolStripButton_log_on.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_log_on.Name = "toolStripButton_log_on";
            this.toolStripButton_log_on.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_log_on.Text = "登录";
            // 
            // toolStripButton_log_out
            //
            this.toolStripButton_log_out.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_log_out.Image = global::ClassLibrary_GUI.Resource_icon.退出;
            this.toolStripButton_log_out.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_log_out.Name = "toolStripButton_log_out";
            this.toolStripButton_log_out.Size = new System.Drawing.Size(23, 22);
            // The tooltip text is set separately from the image resource, so the two can be
            // changed independently.
            this.toolStripButton_log_out.Text = "登出";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_download
            //
            this.toolStripButton_download.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_download.Image = global::ClassLibrary_GUI.Resource_icon.下载;
            this.toolStripButton_download.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_download.Name = "toolStripButton_download";
            this.toolStripButton_download.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_download.Text = "下载";
            // 
            // toolStripButton_upload
            //
            this.toolStripButton_upload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_upload.Image = global::ClassLibrary_GUI.Resource_icon.上传;
            this.toolStripButton_upload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_upload.Name = "toolStripButton_upload";
            this.toolStripButton_upload.Size = new System.Drawing.Size(23, 22);
            // When the constructor ends, every item is configured but none has an event handler.
            // Clicking any button does nothing until the host subscribes to its Click event.
            this.toolStripButton_upload.Text = "上传";
        }
    }
}
