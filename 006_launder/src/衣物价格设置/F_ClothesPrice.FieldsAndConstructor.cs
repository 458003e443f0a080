using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace launder.衣物价格设置
{
    public partial class F_ClothesPrice : System.Windows.Forms.Form
    {
        launder_class.local_class local_class = new launder_class.local_class();
        private DataSet dataSet3;
        private DataSet EditDs;
        private DataSet ds_zhibu;
        private DataSet zong_ds;
        private DataGrid select_datagrid;
        /// <summary>
        /// 导入的 Excel 文件
        /// </summary>
        private string filepath = "";
        private bool B_daoru = false;

        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        public readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        private System.ComponentModel.IContainer components = null;

        public F_ClothesPrice()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
