/*
 * Provides static helpers for three separate jobs. DoExitWin enables the shutdown privilege on the
 * current process token and then asks Windows to log off, shut down or reboot. image runs a stored
 * procedure and returns an open data reader, and ConvertDataReaderToTable copies such a reader
 * into a DataTable and closes it.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Data;
namespace launder.launder_class
{
    public class OtherCLass
    {
        /// <summary>
        /// These values match the Windows SDK constants that are passed to OpenProcessToken and
        /// AdjustTokenPrivileges.
        /// </summary>
        internal const Int32 SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const Int32 TOKEN_QUERY = 0x00000008;
        internal const Int32 TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

        /// <summary>
        /// The ExitWindowsEx flags can be combined with bitwise OR; for example EWX_REBOOT |
        /// EWX_FORCE = 0x6 reboots without waiting for applications to close.
        /// </summary>
        internal const Int32 EWX_LOGOFF = 0x00000000;
        internal const Int32 EWX_SHUTDOWN = 0x00000001;
        internal const Int32 EWX_REBOOT = 0x00000002;
        internal const Int32 EWX_FORCE = 0x00000004;
        internal const Int32 EWX_POWEROFF = 0x00000008;
        internal const Int32 EWX_FORCEIFHUNG = 0x00000010;

        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr h, Int32 acc, ref IntPtr phtok);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref Int64 pluid);

        /// <summary>
        /// Pack = 1 lays out a single-entry privilege set with no padding, so Count must be 1 and
        /// Luid and Attr describe the one privilege being changed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public Int32 Count;
            public Int64 Luid;
            public Int32 Attr;
        }
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall,ref TokPriv1Luid newst, Int32 len, IntPtr prev, IntPtr relen);

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool ExitWindowsEx(Int32 flg, Int32 rea);

        /// <summary>
        /// 关机操作
        /// </summary>
        /// <param name="flg">选择flg进行那种操作</param>
        public static void DoExitWin(int flg)
        {
            bool ok;
            TokPriv1Luid tp;
            IntPtr hproc = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;


            // The order matters: open the token with adjust and query rights, look up the LUID of
            // the shutdown privilege, enable it, and only then call ExitWindowsEx, which needs
            // that privilege to shut down or reboot.
            ok = OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
            tp.Count = 1;
            tp.Luid = 0;
            tp.Attr = SE_PRIVILEGE_ENABLED;
            ok = LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
            ok = AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
            // flg selects the action from the EWX_ constants, and 0 is passed as the reason code.
            ok = ExitWindowsEx(flg, 0);
        }
        /// <summary>
        /// 读取图片
        /// </summary>
        public static SqlDataReader image(string type)
        {
            // The reader is handed back open, so the caller owns it and must close it;
            // ConvertDataReaderToTable closes it once the rows are copied.
            DataBase conn = new DataBase();
            SqlDataReader sdr = null;
            SqlParameter[] arrParam = { 
                                      conn.MakeInParam("@type", SqlDbType.VarChar , 25,type)
                                      
                                      };
            conn.RunProc("XY_ReadImage", arrParam, out sdr);
            return sdr;
        }
        /// <summary>
        /// DataReader转为DataTable
        /// </summary>
        /// <param name="datareader">输入表</param>
        public static System.Data.DataTable ConvertDataReaderToTable(System.Data.SqlClient.SqlDataReader datareader)
        {

            
            

            System.Data.DataTable objDataTable = new System.Data.DataTable();
            System.Data.DataTable objDataSchema = datareader.GetSchemaTable();

            try
            {
                //创建转换表的于原表一样的结构。
                
                foreach (System.Data.DataRow myRow in objDataSchema .Rows )
                {
                    System.Data.DataColumn objDataColumn = new System.Data.DataColumn();
                    objDataColumn.DataType = (Type)myRow["DataType"];

                    objDataColumn.ColumnName = myRow[0].ToString();
                    objDataTable.Columns.Add(objDataColumn);
                }

                while (datareader.Read())
                {
                    //new datarow
                    System.Data.DataRow objDataRow = objDataTable.NewRow();
                    // Values are copied by position, and the schema has one row per reader field,
                    // so table column i receives field i.
                    for (int i = 0; i < objDataSchema.Rows.Count; i++)
                    {
                        objDataRow[i] = datareader[i];
                    }
                    objDataTable.Rows.Add(objDataRow);
                    objDataRow = null;

                }

                objDataSchema = null;
                // The reader is closed once every row is copied. On error the exception is logged
                // through Error.error and rethrown wrapped, with the original kept as the inner
                // exception.
                datareader.Close();
                return objDataTable;
            }
            catch (System.Exception exception)
            {
                Error.error(exception.ToString());
                throw new System.Exception("转换出错！", exception);
            }
            
        }
















    }
}
