/*
 * Loads and saves project data as binary-serialized .lnls files through Windows file dialogs, and
 * keeps a list of recently opened paths. Each successful open makes the path current and raises
 * renew_near_open_event with a copy of the recent list. save_file reuses the current path and asks
 * for a name only when that path is empty, which new_ls forces for a new project. Reading goes
 * through a binder that accepts only Class_data_interface and the types of its public fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ClassLibrary_data_interface;
using System.Runtime.Serialization.Formatters.Binary;

namespace ClassLibrary_File
{
    //文件基本操作类
    public class Class_File
    {
        /// <summary>
        /// The event data carries its own copy of the recent list, so handlers see the list as it
        /// was when raised, even if later opens change it.
        /// </summary>
        public class renew_near_open_EventArgs : EventArgs
        {
            private List<string> document;
            public renew_near_open_EventArgs(List<string> document_in)
            {
                document = new List<string>();
                document.Clear();
                for (int i = 0; i < document_in.Count; ++i)
                {
                    document.Add(document_in[i]);
                }
            }
            public List<string> DOCUMENT
            {
                get { return document; }
            }
        }
        public event EventHandler<renew_near_open_EventArgs> renew_near_open_event;
        private void On_renew_near_open_event(renew_near_open_EventArgs e)
        {
            // Copying the delegate to a local first means that an unsubscribe between the null
            // test and the call cannot cause a null handler to be invoked.
            EventHandler<renew_near_open_EventArgs> handler = renew_near_open_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        //读文件时只创建工程数据类及其字段的类型, 文件中的其他类型不被创建
        private class data_interface_binder : SerializationBinder
        {
            /// <summary>
            /// This runs for each type name in the stream and matches by full name alone. It
            /// returns the project type or the declared type of one of its public fields, and
            /// throws for anything else, which stops the whole read.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Class_data_interface).FullName)
                    return typeof(Class_data_interface);
                foreach (FieldInfo field in typeof(Class_data_interface).GetFields())
                {
                    if (typeName == field.FieldType.FullName)
                        return field.FieldType;
                }
                throw new SerializationException("不是工程文件的类型: " + typeName);
            }
        }

        /// <summary>
        /// This holds the path of the current project, and an empty value means the next save must
        /// ask for a file name.
        /// </summary>
        private string file_name = "";
        OpenFileDialog openFileDialog1;
        /// <summary>
        /// Recent paths are kept in open order, oldest first, up to ten entries; reopening a path
        /// adds it again, because existing entries are not searched.
        /// </summary>
        List<string> near_open_document;
        SaveFileDialog saveFileDialog1;
        Form_new_build form_new_build;

        //构造函数
        public Class_File()
        {
            openFileDialog1 = new OpenFileDialog();
            saveFileDialog1 = new SaveFileDialog();
            near_open_document = new List<string>();
            form_new_build = new Form_new_build();
        }
        //新建，获取载荷形数
        public int new_ls()
        {
            
            form_new_build.ShowDialog();
            // The dialog's lt value is read after the dialog closes; a negative value leaves the
            // current file name unchanged.
            int result = form_new_build.lt;
            if (result >= 0)//新工程首次保存时询问文件名
                file_name = "";
            return result;
        }
        //打开文件
        public Class_data_interface open_file()
        {
            Class_data_interface ls_data=null;
            //设置打开文件格式
            this.openFileDialog1.Filter = "*.lnls|*.lnls";
            this.openFileDialog1.FileName = "";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The local variable shadows the field, so the current path changes only after
                    // deserialization succeeds, and a failed read keeps the previous path.
                    string file_name = openFileDialog1.FileName;
                    using (Stream file_s = File.OpenRead(file_name))
                    {
                        BinaryFormatter bFormatter = new BinaryFormatter();
                        // The binder has to be set before Deserialize so that types outside the
                        // allowed set are refused while the stream is being read.
                        bFormatter.Binder = new data_interface_binder();
                        ls_data = (Class_data_interface)bFormatter.Deserialize(file_s);
                    }
                    this.file_name = file_name;
                    //写入最近打开文档
                    if (near_open_document.Count < 10)
                    {
                        near_open_document.Add(file_name);
                        On_renew_near_open_event(new renew_near_open_EventArgs(near_open_document));
                    }
                    else
                    {
                        near_open_document.RemoveAt(0);
                        near_open_document.Add(file_name);
                        On_renew_near_open_event(new renew_near_open_EventArgs(near_open_document));
                    }
                    return ls_data;
                }
                catch
                {
                    // Any failure shows a message and returns whatever ls_data holds, which is
                    // null when the read itself failed.
                    MessageBox.Show("文件打开失败！");
                    return ls_data;
                }
            }
            // Cancelling the dialog returns null and leaves both the current path and the recent
            // list untouched.
            return ls_data;
        }
        //未选对话框 读取文件
        public Class_data_interface open_file(string document_string)
        {
             // This does the same read and recent-list update as the dialog version, but for a
             // path passed in directly, with no dialog shown.
             Class_data_interface ls_data=null;
            try
            {
                string file_name = document_string;
                using (Stream file_s = File.OpenRead(file_name))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    bFormatter.Binder = new data_interface_binder();
                    ls_data = (Class_data_interface)bFormatter.Deserialize(file_s);
                }
                this.file_name = file_name;
                if (near_open_document.Count < 10)
                {
                    near_open_document.Add(file_name);
                    On_renew_near_open_event(new renew_near_open_EventArgs(near_open_document));
                }
                else
                {
                    near_open_document.RemoveAt(0);
                    near_open_document.Add(file_name);
                    On_renew_near_open_event(new renew_near_open_EventArgs(near_open_document));
                }
                return ls_data;
            }
            catch
            {
                MessageBox.Show("文件打开失败！");
                return ls_data;
            }
        }

        //保存文件
        public void save_file(Class_data_interface ls_data_in)
        {
            // An empty path means no file exists yet, either right after new_ls or before any open
            // or save.
            if (file_name == "")//首次保存文件
            {
                //将数据写入二进制文件
                this.saveFileDialog1.FileName = ls_data_in.document_name;//当前文件名
                this.saveFileDialog1.AddExtension = true;
                this.saveFileDialog1.DefaultExt = "lnls";//保存格式
                this.saveFileDialog1.Filter = "*.lnls|*.lnls";
                // If the dialog is cancelled, nothing is written and file_name stays empty, so the
                // next save asks again.
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    file_name = this.saveFileDialog1.FileName;
                    // File.Create truncates an existing file, so the whole project is written out
                    // again each time.
                    using (Stream file_s = File.Create(file_name))
                    {
                        BinaryFormatter bFormatter = new BinaryFormatter();
                        bFormatter.Serialize(file_s, ls_data_in);
                    }
                }
            }
            else//直接保存文件
            {
                using (Stream file_s = File.Create(file_name))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    bFormatter.Serialize(file_s, ls_data_in);
                }
            }
        }
        //文件另存
        public void another_save_file(Class_data_interface ls_data_in)
        {
            //另存为文件
            this.saveFileDialog1.FileName = ls_data_in.document_name;//当前文件名
            this.saveFileDialog1.AddExtension = true;
            this.saveFileDialog1.DefaultExt = "lnls";//保存格式
            this.saveFileDialog1.Filter = "*.lnls|*.lnls";
            // Cancelling keeps the current path and writes nothing.
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string file_name = this.saveFileDialog1.FileName;
                using (Stream file_s = File.Create(file_name))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    bFormatter.Serialize(file_s, ls_data_in);
                }
                // The chosen path becomes current only after writing finishes, so later plain
                // saves go to the new file, and the recent list is not updated.
                this.file_name = file_name;
            }
        }
    }
}
