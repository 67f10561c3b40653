using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AdbTools;

namespace GarviLin
{
    /// <summary>
    /// 简单的手机选择：列出 adb 找到的手机，CheckOrRadio 为真时用复选框（可选多部），否则用单选按钮。
    /// 选中的手机在 SelectedAndroidClient 里。
    /// </summary>
    public partial class SelectPhoneSimple : UserControl
    {
        private bool checkOrRadio = true;
        private List<AnDroidClient> selectedAndroidClient;

        public SelectPhoneSimple()
        {
            InitializeComponent();
        }

        /// <summary>
        /// true 复选（多部手机），false 单选
        /// </summary>
        public bool CheckOrRadio
        {
            get { return checkOrRadio; }
            set { checkOrRadio = value; }
        }

        public List<AnDroidClient> SelectedAndroidClient
        {
            get { return selectedAndroidClient; }
            set { selectedAndroidClient = value; }
        }

        /// <summary>
        /// 用 adb 查找手机并列出来，第一部默认选中（可在后台线程调用）
        /// </summary>
        public void GetClient()
        {
            List<AnDroidClient> list = AdbHelper.GetClient();
            if (InvokeRequired)
            {
                Invoke(new Action<List<AnDroidClient>>(ShowClient), list);
            }
            else
            {
                ShowClient(list);
            }
        }

        private void ShowClient(List<AnDroidClient> list)
        {
            Pan_List.SuspendLayout();
            Pan_List.Controls.Clear();
            selectedAndroidClient = new List<AnDroidClient>();
            if (list.Count == 0)
            {
                Lab_NoPhone.Text = "没有找到手机，请用数据线连接手机并打开USB调试";
                Pan_List.Controls.Add(Lab_NoPhone);
            }
            for (int i = 0; i < list.Count; i++)
            {
                AnDroidClient adc = list[i];
                adc.Index = i + 1;
                ButtonBase b;
                if (checkOrRadio)
                    b = new CheckBox();
                else
                    b = new RadioButton();
                b.AutoSize = true;
                b.BackColor = System.Drawing.Color.Transparent;
                b.Text = adc.Index + ". " + (string.IsNullOrEmpty(adc.Model) ? adc.AdbId : adc.Model);
                b.Tag = adc;
                if (b is CheckBox)
                    ((CheckBox)b).CheckedChanged += new EventHandler(Item_CheckedChanged);
                else
                    ((RadioButton)b).CheckedChanged += new EventHandler(Item_CheckedChanged);
                Pan_List.Controls.Add(b);
            }
            if (list.Count > 0)
            {
                ButtonBase first = (ButtonBase)Pan_List.Controls[0];
                if (first is CheckBox)
                    ((CheckBox)first).Checked = true;
                else
                    ((RadioButton)first).Checked = true;
            }
            Pan_List.ResumeLayout();
        }

        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            List<AnDroidClient> selected = new List<AnDroidClient>();
            foreach (Control c in Pan_List.Controls)
            {
                CheckBox cb = c as CheckBox;
                RadioButton rb = c as RadioButton;
                if ((cb != null && cb.Checked) || (rb != null && rb.Checked))
                {
                    selected.Add((AnDroidClient)c.Tag);
                }
            }
            selectedAndroidClient = selected;
        }
    }
}
