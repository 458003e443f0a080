/*
 * The form loads clothing price rows into three DataGrids: two categories from t_xiyi and all rows
 * of t_piyi, each with its own adapter and dataset. It gives the table columns default values so
 * that rows added in a grid get a category and zero prices. It then renumbers order_id in the
 * database per category, resets a temp picture folder and fills store-specific labels. Helper
 * methods read an image file into bytes and send it, with the form's ID, to a stored procedure
 * whose return value they pass back. Other helpers move keyboard focus into a grid cell's text
 * box, and one deletes a folder tree recursively.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;              //DLL is use 
using System.Data.SqlClient;            //Database is use 
using System.Data;

namespace launder.衣物价格设置
{
    public partial class F_ClothesPrice : System.Windows.Forms.Form
    {
        // 修改红酒洗衣片或者皮质护理的图片
        //参数 File 图片路径

        public int modifyphoto(string file)
      {    
           //创建文件流对象
        FileStream fs = new FileStream(file,FileMode.Open,FileAccess.Read);
        //创建二进制字节数组
        byte[] byData = new byte[fs.Length];
        //将图片数据读入数组
        fs.Read(byData,0,(int)fs.Length);
        //关闭文件流对象
        fs.Close();
        // The command runs on the shared connection local_class.p_con, which is opened here and
        // closed again after the return value has been read.
        local_class.p_open();
        SqlCommand sqlInsertCommand1 = new SqlCommand("sp_Modif_name_Image", local_class.p_con);
        sqlInsertCommand1.CommandType = CommandType.StoredProcedure;
        // A ReturnValue parameter receives the stored procedure's integer RETURN status, and that
        // status becomes this method's result.
        SqlParameter sqlparameter = sqlInsertCommand1.Parameters.Add("RETURN_VALUE",SqlDbType.Int);
        sqlparameter.Direction = ParameterDirection.ReturnValue;
        //添加存储过程参数ID
        sqlInsertCommand1.Parameters.Add("@id",SqlDbType.Int,4).Value = ID;
        //添加存储过程参数图片
        sqlInsertCommand1.Parameters.Add("@f_name_image",SqlDbType.Image).Value =byData;
        // The ReturnValue parameter only holds a value after the command has executed, so this
        // call must come before the read below.
        sqlInsertCommand1.ExecuteNonQuery();
        // The return status is unboxed with an int cast, which assumes the procedure returned an
        // integer status.
        int ii = (int)sqlInsertCommand1.Parameters["RETURN_VALUE"].Value;
        local_class.close();
        byData = null;
        return ii;
        
        }
       // 修改普通专业洗熨用品的图片
        public int modifyphotoPY(string file)
      {    
           //创建文件流对象
      FileStream fs = new FileStream(file,FileMode.Open,FileAccess.Read);
       //创建二进制字节数组
       byte[] byData = new byte[fs.Length];
       //将图片数据读入数组
       fs.Read(byData,0,(int)fs.Length);
       //关闭文件流对象
       fs.Close();
       local_class.p_open();
      // The steps match modifyphoto, with the same @id and @f_name_image parameters; only the
      // stored procedure that is called differs.
      SqlCommand sqlInsertCommand1 = new SqlCommand("sp_Modif_name_ImagePY", local_class.p_con);
      sqlInsertCommand1.CommandType = CommandType.StoredProcedure;
      SqlParameter sqlparameter = sqlInsertCommand1.Parameters.Add("RETURN_VALUE",SqlDbType.Int);
      sqlparameter.Direction = ParameterDirection.ReturnValue;
      //添加存储过程参数ID
      sqlInsertCommand1.Parameters.Add("@id",SqlDbType.Int,4).Value =ID;
      //添加存储过程参数图片
      sqlInsertCommand1.Parameters.Add("@f_name_image",SqlDbType.Image).Value =byData;
      sqlInsertCommand1.ExecuteNonQuery();
      // The stored procedure's integer return status is read back and returned to the caller.
      int ii = (int)sqlInsertCommand1.Parameters["RETURN_VALUE"].Value;
      local_class.close();
      byData = null;
      return ii;
        
      }

        // 图片转二进制
        public static byte[] imageToByteArray(System.Drawing.Image img) {
           // The image is encoded into an in-memory stream, whose bytes are returned instead of
           // being written to a file.
           MemoryStream ms = new MemoryStream();
           System.Drawing.Imaging.ImageFormat fmt = img.RawFormat;
           if (fmt == System.Drawing.Imaging.ImageFormat.MemoryBmp)
             fmt = System.Drawing.Imaging.ImageFormat.Bmp;
           // The image is saved with the first encoder in the list the system reports, with no
           // encoder parameters.
           img.Save(ms, System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[0], null);
           ms.Close();
           // GetBuffer still works after Close, but it returns the stream's whole internal array,
           // which may be longer than the bytes actually written.
           return ms.GetBuffer();
        }


        // 删除文件夹及文件
        //参数 dir是文件夹名称
        public static void DeleteFolder(string dir)
        {
            string[] file;
            // Files and subfolders come back together in one array, and the loop below tells them
            // apart with File.Exists.
            file = System.IO.Directory.GetFileSystemEntries(dir);//返回文件夹中的文件和子文件夹
            foreach (string s in file)    //循环 s 的值
            {
                if (File.Exists(s))        //如果是文件
                {
                    FileInfo fileInfo = new FileInfo(s);
                    // The attribute flags are checked through their string form, so any file whose
                    // attributes include ReadOnly is reset to Normal before it is deleted.
                    if (fileInfo.Attributes.ToString().IndexOf("ReadOnly") != -1)  //只读文件
                        fileInfo.Attributes = FileAttributes.Normal;   //去掉只读属性
                    System.IO.File.Delete(s);
                }
                else
                {
                    // Subfolders are emptied and removed by recursion first, so the non-recursive
                    // Directory.Delete below only meets an empty folder.
                    DeleteFolder(s);
                }
            }
            System.IO.Directory.Delete(dir);
        }
       //设置DataGrid焦点
    private void GetFocus1(int row,int col)
      {   
          // The grid gets focus first, then the current cell is set, then the column's own text
          // box is focused so that typing edits the cell at once.
          this.dataGrid1.Focus();   //指定控件
          DataGridCell c = new DataGridCell(row,col);  
          this.dataGrid1.CurrentCell = c;  //获取或设置当前所选单元格
          // The first table style must exist and the column style at col must be a
          // DataGridTextBoxColumn, otherwise the cast throws InvalidCastException.
          DataGridTextBoxColumn t = (DataGridTextBoxColumn)this.dataGrid1.TableStyles[0].GridColumnStyles[col];  //获取或设置 DataGrid 控件的列样式集合
          t.TextBox.Focus();
      }  
        //设置DataGrid焦点
    private void GetFocus2(int row, int col)
        {
            // Same steps as GetFocus1, applied to dataGrid2.
            this.dataGrid2.Focus();   //指定控件
            DataGridCell c = new DataGridCell(row, col);
            this.dataGrid2.CurrentCell = c;  //获取或设置当前所选单元格
            DataGridTextBoxColumn t = (DataGridTextBoxColumn)this.dataGrid2.TableStyles[0].GridColumnStyles[col];
            t.TextBox.Focus();           
        }
        //设置DataGrid焦点
    private void GetFocus3(int row, int col)
        {
            // Same steps as GetFocus1, applied to dataGrid3.
            this.dataGrid3.Focus();   //指定控件
            DataGridCell c = new DataGridCell(row, col);
            this.dataGrid3.CurrentCell = c;  //获取或设置当前所选单元格
            DataGridTextBoxColumn t = (DataGridTextBoxColumn)this.dataGrid3.TableStyles[0].GridColumnStyles[col];
            t.TextBox.Focus();
        }

    //设置DataGrid焦点
    private void SetDG_Focus(DataGrid dg, int row, int col)
    {
        // General form of the GetFocus helpers that works on any DataGrid passed in, with the same
        // table style and column type requirements.
        dg.Focus();   //指定控件
        DataGridCell dgc = new DataGridCell(row, col);
        dg.CurrentCell = dgc;  //获取或设置当前所选单元格
        DataGridTextBoxColumn t = (DataGridTextBoxColumn)dg.TableStyles[0].GridColumnStyles[col];
        t.TextBox.Focus();
    }

      /// <summary>
      /// On load the grids are filled before order_id is renumbered in the database, so the grids
      /// show the order_id values as they stood before this renumbering.
      /// </summary>
      private void F_ClothesPrice_Load(object sender, System.EventArgs e)
      {
          //绑定普通衣物的名称，并设定为只读
          ds_xielei = local_class.p_dataset("select id,xie_name from t_xie where  dalei='鞋类美容'", "t_xie");  //加的鞋美容
          // An empty DataTable is bound first, then the view of the t_xie rows loaded just above
          // is bound in its place.
          dg_xieleiname.DataSource = new DataTable();
          dg_xieleiname.DataSource = this.ds_xielei.Tables[0].DefaultView;       //加的！



          // Rows named '自定义' are left out, and sorting by order_id sets the order of the grid
          // rows.
          this.sqlSelectCommand1.CommandText = "select id, dalei,yw_name,puxi,dantang,jingxi,puran,jingran,f_name_image,order_id,changguixi,dazhe,yunxu_edit,quyu_mingcheng from t_xiyi where dalei='普通衣物'  and  yw_name<>'自定义'  order by order_id";
          this.sqlSelectCommand1.Connection = local_class.p_con;
          this.sqlDataAdapter1.SelectCommand = this.sqlSelectCommand1;
          this.sqlDataAdapter1.Fill(this.dataset11);  //用源填充 Dataset
          this.dataGrid1.AllowSorting = false;
          this.dataGrid1.ContextMenu = this.contextMenu1; //获取或设置 DataGrid 控件的上下文菜单
          // This column is made read-only and given zero width, so it is bound but cannot be seen
          // or edited.
          this.dataGridTextBoxColumn2.ReadOnly = true;  //获取或设置文本框是为只读（支持编辑）还是可编辑的
          this.dataGridTextBoxColumn2.Width = 0;  //获取或设置 DataGridColumnStyle 的宽度

           //指定绑定于表可以为Null 
          dataset11.t_xiyi.Columns["dazhe"].AllowDBNull = true;
          //指定绑定列能否接受NULL，列名：洗别,绑定列的默认值 
          dataset11.t_xiyi.Columns["dalei"].DefaultValue = "  ";
          // dazhe accepts nulls but defaults to true, so a new row starts with true unless it is
          // changed.
          dataset11.t_xiyi.Columns["dazhe"].DefaultValue = true;
          // This assignment replaces the earlier default for dalei, so rows added in dataGrid1 get
          // '普通衣物', the same category its query selects.
          dataset11.t_xiyi.Columns["dalei"].DefaultValue = "普通衣物";
          dataset11.t_xiyi.Columns["puxi"].DefaultValue = 0;
          dataset11.t_xiyi.Columns["jingxi"].DefaultValue = 0;
          dataset11.t_xiyi.Columns["changguixi"].DefaultValue = 0;
          dataset11.t_xiyi.Columns["dantang"].DefaultValue = 0;
          dataset11.t_xiyi.Columns["puran"].DefaultValue = 0;
          dataset11.t_xiyi.Columns["yunxu_edit"].DefaultValue = 0;
          dataset11.t_xiyi.Columns["quyu_mingcheng"].DefaultValue = "";
          dataset11.t_xiyi.Columns["jingran"].DefaultValue = 0;
        
          
          //绑定特护衣物的名称，并设定为只读
          this.sqlSelectCommand2.CommandText = "select id, dalei,yw_name,puxi,dantang,jingxi,puran,jingran,f_name_image,order_id,changguixi,dazhe,yunxu_edit,quyu_mingcheng from t_xiyi where dalei='其他衣物'    and  yw_name<>'自定义'  order by order_id";
          this.sqlSelectCommand2.Connection = local_class.p_con;
          this.sqlDataAdapter2.SelectCommand = this.sqlSelectCommand2;
          this.sqlDataAdapter2.Fill(this.dataset21);
          this.dataGrid2.AllowSorting = false;
          this.dataGrid2.ContextMenu = this.contextMenu2;
          this.dataGridTextBoxColumn22.ReadOnly = true;
          this.dataGridTextBoxColumn22.Width = 0;
          
           //指定绑定于表可以为Null 
          dataset21.t_xiyi.Columns["dazhe"].AllowDBNull = true;
          //指定绑定列能否接受NULL，列名：洗别,绑定列的默认值 
          dataset21.t_xiyi.Columns["dazhe"].DefaultValue = true;
          // New rows added in dataGrid2 get '其他衣物', matching the WHERE clause of its query.
          dataset21.t_xiyi.Columns["dalei"].DefaultValue = "其他衣物";
          dataset21.t_xiyi.Columns["puxi"].DefaultValue = 0;
          dataset21.t_xiyi.Columns["jingxi"].DefaultValue = 0;
          dataset21.t_xiyi.Columns["changguixi"].DefaultValue = 0;
          dataset21.t_xiyi.Columns["dantang"].DefaultValue = 0;
          dataset21.t_xiyi.Columns["puran"].DefaultValue = 0;
          dataset21.t_xiyi.Columns["yunxu_edit"].DefaultValue = false;
          dataset21.t_xiyi.Columns["quyu_mingcheng"].DefaultValue = "";
          dataset21.t_xiyi.Columns["jingran"].DefaultValue = 0;

          


          //绑定皮质衣物的名称，并设定为只读
          this.sqlSelectCommand3.CommandText = "select id, dalei,yw_name,guochanjiang,jinkoujiang,gaobaoyang,qingxi,shangguang,f_name_image,order_id,dazhe,yunxu_edit,quyu_mingcheng from t_piyi where yw_name<> '自定义' order by order_id"; ;
          this.sqlSelectCommand3.Connection = local_class.p_con;
          this.sqlDataAdapter3.SelectCommand = this.sqlSelectCommand3;
          this.sqlDataAdapter3.Fill(this.dataset31);
          this.dataGrid3.AllowSorting = false;
          this.dataGrid3.ContextMenu = this.contextMenu3;
          this.dataGridTextBoxColumn32.ReadOnly = true;
          this.dataGridTextBoxColumn32.Width = 0;
          
    

          //指定绑定于表可以为Null 
          dataset31.t_piyi.Columns["dazhe"].AllowDBNull = true;
          //指定绑定列能否接受NULL，列名：洗别,绑定列的默认值 
          dataset31.t_piyi.Columns["dazhe"].DefaultValue = true;
          dataset31.t_piyi.Columns["yunxu_edit"].DefaultValue = false;
          // Every row added in dataGrid3 gets the category '皮质衣物' as its default.
          dataset31.t_piyi.Columns["dalei"].DefaultValue = "皮质衣物";
          dataset31.t_piyi.Columns["guochanjiang"].DefaultValue = 0;
          dataset31.t_piyi.Columns["jinkoujiang"].DefaultValue = 0;
          dataset31.t_piyi.Columns["gaobaoyang"].DefaultValue = 0;
          dataset31.t_piyi.Columns["qingxi"].DefaultValue = 0;
          dataset31.t_piyi.Columns["shangguang"].DefaultValue = 0;
          dataset31.t_piyi.Columns["quyu_mingcheng"].DefaultValue = "";

          //创建temp文件夹。用于存放调整顺序过程中所用到的图片
          if (Directory.Exists(Application.StartupPath + "\\图片" + "\\temp"))   
          {
              // An existing temp folder is removed with all its contents, so each load starts with
              // an empty folder.
              DeleteFolder(Application.StartupPath + "\\图片" + "\\temp");
          }     
          // The folder is recreated empty after any earlier copy was deleted above.
          Directory.CreateDirectory(Application.StartupPath + "\\图片" + "\\temp");  //获取指定目录
        
          // The shared static order_ids list is cleared on each load, so no order numbers carry
          // over from an earlier opening of the form.
          SekosPD.Windows.Forms.DataPicture.order_ids.Clear();  //ArrayList 用于存储顺序编号的列表
          dataSet2 = local_class.p_dataset("select * from t_xiyi where dalei='其他衣物' and yw_name<> '自定义' order by order_id", "t_xiyi");
         // The renumbering runs inside one transaction per category, so the updates for that
         // category are kept or undone together.
         local_class.p_con.Open();
                    SqlTransaction sqlTran = local_class.p_con.BeginTransaction();
                    SqlCommand myCommand = new SqlCommand();
                    myCommand.Transaction = sqlTran;
                    myCommand.Connection = local_class.p_con;
         try
         { 

          for (int order_index = 0; order_index < dataSet2.Tables["t_xiyi"].Rows.Count; order_index++)
          {
              // Rows are read sorted by order_id, so their relative order is kept while the
              // numbers close up, for example order_id 0, 2, 5 become 0, 1, 2. The id is passed
              // through int.Parse, so only an integer goes into the SQL text.
              myCommand.CommandText = "update t_xiyi set order_id=" + order_index.ToString() + " where id=" + int.Parse(dataSet2.Tables["t_xiyi"].Rows[order_index]["id"].ToString());
              myCommand.ExecuteNonQuery();              
          }
                        sqlTran.Commit();
                        local_class.p_con.Close();
           }
          catch
       {sqlTran.Rollback();
                        local_class.p_con.Close();
      }
        //结束

          dataSet1 = local_class.p_dataset("select * from t_xiyi where dalei='普通衣物' and yw_name<> '自定义' order by order_id", "t_xiyi");
          local_class.p_con.Open();
          SqlTransaction sqlTran1 = local_class.p_con.BeginTransaction();
          SqlCommand myCommand1 = new SqlCommand();
          myCommand1.Transaction = sqlTran1;
          myCommand1.Connection = local_class.p_con;
          try
          {
              for (int order_index = 0; order_index < dataSet1.Tables["t_xiyi"].Rows.Count; order_index++)
              {
                  // The same renumbering is done for '普通衣物', each row's order_id being set to its
                  // position in the sorted result.
                  myCommand1.CommandText = "update t_xiyi set order_id=" + order_index.ToString() + " where id=" + int.Parse(dataSet1.Tables["t_xiyi"].Rows[order_index]["id"].ToString());
                  myCommand1.ExecuteNonQuery();

              }
              sqlTran1.Commit();
              local_class.p_con.Close();
          }
          catch
          {
              sqlTran1.Rollback();
              local_class.p_con.Close();
          }
          //结束
          dataSet1 = local_class.p_dataset("select * from t_piyi where yw_name<> '自定义' order by order_id", "t_piyi");
          local_class.p_con.Open();
          SqlTransaction sqlTran2 = local_class.p_con.BeginTransaction();
          SqlCommand myCommand2 = new SqlCommand();
          myCommand2.Transaction = sqlTran2;
          myCommand2.Connection = local_class.p_con;
          try
          {
              for (int order_index = 0; order_index < dataSet1.Tables["t_piyi"].Rows.Count; order_index++)
              {
                  myCommand2.CommandText = "update t_piyi set order_id=" + order_index.ToString() + " where id=" + int.Parse(dataSet1.Tables["t_piyi"].Rows[order_index]["id"].ToString());
                  myCommand2.ExecuteNonQuery();
              }
              sqlTran2.Commit();
              local_class.p_con.Close();
          }
          catch
          {
              sqlTran2.Rollback();
              local_class.p_con.Close();
          }
          //本段新加代码，防止因手动调整次序而出错，如：删除一个，三个和四个有位置空缺。结束

         this.dataGrid1.AlternatingBackColor = System.Drawing.Color.Blue;         //设置同一列中交替行的背景颜色
         // These values are last-row indexes rather than counts, so an empty table gives -1.
         putongnum = dataset11.Tables["t_xiyi"].Rows.Count-1;           //最后一行的索引，比实际数量小1
         qitanum = dataset21.Tables["t_xiyi"].Rows.Count-1;              // 最后一行的索引
         piyinum = dataset31.Tables["t_piyi"].Rows.Count-1;               // 最后一行的索引

         LoadQuYu();//把 区域加到GRID

          //读取数据库 判断是 什么店面进入 判断什么烫金信息
        string fendianName = F_main.fendian_name.ToString().Replace("'", "''");
        // The two label fields are only read when this call returns a nonzero value for the
        // current store name.
        if (local_class.p_dataIsNull("select id from t_dianmian_sz where dianming='" + fendianName + "'") != 0)
        {
          txtTH.Text = local_class.p_fieldvalue("select ReplaceInfo from t_dianmian_sz where dianming='" + fendianName + "'", "t_dianmian_sz", "ReplaceInfo");
          TxtRS.Text = local_class.p_fieldvalue(" select THRS from t_dianmian_sz where dianming='" + fendianName + "'", "t_dianmian_sz", "THRS");
          // An empty value read from the database falls back to the default label text shown in
          // the braces.
          if (txtTH.Text == "" || txtTH.Text == null)
          {  txtTH.Text = "常规洗"; }
          if (TxtRS.Text == "" || TxtRS.Text == null)
          {  TxtRS.Text = "染色"; }
        }
      }


      // 修改DataGrid里面的内容
      private void cmbFunctionArea_SelectionChangeCommitted(object sender, System.EventArgs e)
      {
       // The selected item's text is written into the current cell of dataGrid1, whichever control
       // raised the event.
       dataGrid1[this.dataGrid1.CurrentCell]=((ComboBox) sender).SelectedItem.ToString();
      }     //设定单元格的值
    }
}
