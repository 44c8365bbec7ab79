using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ClassLibrary_communication
{
    /// <summary>
    /// 打开COM口窗口: choose a port and open it, or close the open one. Class_communication sees
    /// the result by polling the port's IsOpen.
    /// </summary>
    public partial class Form_open_com : Form
    {
        private SerialPort sp;

        public Form_open_com(SerialPort sp_in)
        {
            InitializeComponent();
            sp = sp_in;
        }

        // The port list is read again at every showing.
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                comboBox_port.Items.Clear();
                comboBox_port.Items.AddRange(SerialPort.GetPortNames());
                comboBox_port.SelectedItem = sp.PortName;
                if (comboBox_port.SelectedIndex < 0 && comboBox_port.Items.Count > 0)
                    comboBox_port.SelectedIndex = 0;
            }
            base.OnVisibleChanged(e);
        }

        private void button_open_Click(object sender, EventArgs e)
        {
            if (comboBox_port.SelectedIndex < 0)
                return;
            try
            {
                if (sp.IsOpen)
                    sp.Close();
                sp.PortName = (string)comboBox_port.SelectedItem;
                sp.Open();
                sp.DiscardInBuffer();
            }
            catch (Exception ex)
            {
                MessageBox.Show("串口打开失败！" + ex.Message);
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            if (sp.IsOpen)
                sp.Close();
        }
    }
}
