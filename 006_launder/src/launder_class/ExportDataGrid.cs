/*
 * Exports the rows bound to a Windows Forms DataGrid into a new Excel workbook saved as an .xls
 * file. The constructor stores the grid and owning form, then asks the user for a target path at
 * once. If the user confirms, the path gets a date prefix and goes to ExportExcel. ExportExcel
 * fills one object array with header texts and cell strings and writes it under a merged title
 * row. It then saves a copy, quits Excel and ends Excel processes by name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;

namespace launder.launder_class
{
    public class ExportDataGrid
    {
        public DataGrid ExportGrid;
        public Form ParentWindow = null;
        public ExportDataGrid(Form parentWindow, DataGrid grid, string title)
        {
            ExportGrid = grid;
            ParentWindow = parentWindow;
            SaveFileDialog(title); //弹出保存文件对话框
        }

        //弹出保存文件对话框
        private void SaveFileDialog(string title)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = " txt files(*.txt)|*.txt|All files(*.*)|*.*";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)  //对话框成功返回
            {
                string path = saveFileDialog1.FileName.ToString();//文件保存窗口带出的路径
                path = path.Replace(System.IO.Path.DirectorySeparatorChar, '\\');
                // For example, D:\out\report.txt splits into "report.txt" and "D:\out". The save
                // path becomes D:\out\ followed by a yyyyMMdd stamp and report.txt, and
                // ExportExcel appends .xls.
                string dataTableName = path.Substring(path.LastIndexOf("\\") + 1);
                string filePath = path.Substring(0, path.LastIndexOf("\\"));
                string fileName = DateTime.Now.ToString("yyyyMMdd") + dataTableName;
                ExportExcel(filePath + "\\" + fileName, title); //导出Excel表格
            }



        } // SaveFileDialog

        //导出 Excel,FilePath:导出到的路径,p_ReportName:导出的Excel的标题
        public bool ExportExcel(string FilePath, string p_ReportName)
        {
            // Only the first table style's columns are exported, so a grid with no styles yields
            // false and no file.
            if (ExportGrid.TableStyles.Count == 0) return false;
            DataGridTableStyle ts = ExportGrid.TableStyles[0];
            Excel.Application excelApp = new Excel.ApplicationClass();
            if (excelApp == null)
            {
                MessageBox.Show("Excel无法启动");
                return false;
            }
            Excel.Workbook xlBook = excelApp.Workbooks.Add(true);
            Excel.Worksheet xlSheet = (Excel.Worksheet)xlBook.Worksheets[1];
            // The title row spans as many columns as the exported data.
            Excel.Range range = xlSheet.get_Range(excelApp.Cells[1, 1], excelApp.Cells[1, ts.GridColumnStyles.Count]);
            range.MergeCells = true;
            excelApp.ActiveCell.FormulaR1C1 = p_ReportName;
            excelApp.ActiveCell.Font.Size = 20;
            excelApp.ActiveCell.Font.Bold = true;
            excelApp.ActiveCell.HorizontalAlignment = Excel.Constants.xlCenter;
            int total = 0;
            int nStartDataRow = 1;
            int nCols = ts.GridColumnStyles.Count;
            // The row count comes from the form's binding manager for the grid's source, so it
            // matches the rows the grid shows.
            int nDataRows = ParentWindow.BindingContext[ExportGrid.DataSource, ExportGrid.DataMember].Count;
            // One extra array row holds the headers; 3 data rows and 4 columns give a 4 by 4
            // array.
            object[,] objData = new object[nDataRows + 1, nCols];
            //生成列头
            foreach (DataGridColumnStyle gridStyle in ts.GridColumnStyles)
            {
                objData[nStartDataRow - 1, total++] = gridStyle.HeaderText;
            }
            nStartDataRow = 2;
            while (nStartDataRow <= nDataRows + 1)
            {
                total = 0;
                while (total < nCols)
                {
                    // Array row 1 holds grid row 0, because array row 0 is taken by the headers.
                    objData[nStartDataRow - 1, total] = ExportGrid[nStartDataRow - 2, total].ToString();
                    total++;
                }
                // Lets the form keep handling messages while large grids are copied.
                Application.DoEvents();
                nStartDataRow++;
            }
            // Makes the header row bold; total equals nCols here even when there are no data rows.
            excelApp.get_Range(excelApp.Cells[2, 1], excelApp.Cells[2, total]).Font.Bold = true;
            range = xlSheet.get_Range(excelApp.Cells[2, 1], excelApp.Cells[nDataRows + 2, nCols]);
            // A single assignment writes the whole array, starting below the title.
            range.Value2 = objData;
            try
            {
                excelApp.Cells.EntireColumn.AutoFit(); //自动调整列宽
                excelApp.Cells.VerticalAlignment = Excel.Constants.xlCenter;
                excelApp.Cells.HorizontalAlignment = Excel.Constants.xlCenter;
                // Marking the workbook saved stops Quit from prompting, and SaveCopyAs writes the
                // file without renaming the open workbook.
                xlBook.Saved = true; //设置工作簿已被保存
                xlBook.SaveCopyAs( FilePath + ".xls"); //另存为
                MessageBox.Show("导出成功！");
                ParentWindow.Cursor = Cursors.Default;
            }
            catch
            {
                MessageBox.Show("保存出错,请检查!");
                return false;
            }
            finally
            {
                // Runs after both success and the catch's return.
                excelApp.Quit();//释放Excel资源
                GC.Collect();
                // Ends every running process with this name.
                KillProcess("excel");
            }
            return true;
        } // 到处Excel表格

        /// <summary>  
        /// 杀掉进程  
        /// </summary>  
        /// <param name="processName">进程名称</param>  
        private void KillProcess(string processName)
        {
            //得到所有打开的进程   
            try
            {
                foreach (Process thisproc in Process.GetProcessesByName(processName))
                {
                    thisproc.Kill();
                }
            }
            catch (Exception ex)
            {
                // Any failure while listing or killing processes is rethrown with the original as
                // inner exception.
                throw new Exception("", ex);
            }
        }
    }


}
