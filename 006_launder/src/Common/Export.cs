/*
 * Turns the tables of a DataSet, plus several fixed code lists, into fixed-width text files in a
 * folder the caller passes in, written with Encoding.Default. Each method opens a StreamWriter on
 * one fixed file name and picks a width for each column from its data type. It then pads every
 * cell with spaces to that width, counted in bytes of the same encoding, so multi-byte text lines
 * up with single-byte text. Several files are shared: one method creates or truncates a file and
 * others append to it, so the truncating method has to run first or its output replaces what was
 * appended. Cells in columns whose name contains order_id get a two-letter prefix chosen from the
 * table name. A DataSet with no tables writes nothing and only shows a "No Data" message box.
 */
using System;
using System.IO;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;
using System.Text;
using System.Data;
namespace Common
{
    /// <summary>
    /// Instances carry no fields of their own; the only mutable shared value is the static piaohao,
    /// which ExporthuodongToTxt reads on every row, so a value assigned to it once applies to every
    /// later call from any instance.
    /// </summary>
    public class Export
    {
        /// <summary>
        /// Absolute folder paths ending in a backslash, so a bare file name can be appended with +;
        /// the export methods below take their folder from the TXTPATH argument instead.
        /// </summary>
        private const string DATAWORDPATH = @"C:\folder\doc\datadoc\";
        private const string IMAGEWORDPATH = @"C:\folder\doc\imagedoc\";
        private const string IMAGEPATH = @"C:\folder\image\";
        private const string EXCELPATH = @"C:\folder\excel\";
        /// <summary>
        /// File extensions with the leading dot included, ready to append to a base name.
        /// </summary>
        private const string IMAGEPOSTFIX=".bmp";
        private const string WORDPOSTFIX=".doc";
        private const string EXCELPOSTFIX=".xls";
        private const string TXTPOSTFIX=".txt";
        private const int DATADISTANCE=5;
        private const int TABDISTANCE = 8;
        /// <summary>
        /// Static and public, so one value is shared by all instances; ExporthuodongToTxt writes
        /// its current text as a 10-byte field at the end of each row, and with the initial value
        /// that field is the digit 0 followed by nine spaces.
        /// </summary>
        public static string piaohao="0";
        /// <summary>
        /// Shift_JIS encoding, used only by SubstringByte; the file writers use Encoding.Default,
        /// so byte counts from the two can differ for the same text. It is created once when the
        /// type is first used, and GetEncoding throws if that code page is not available on the
        /// machine.
        /// </summary>
        static System.Text.Encoding _encoding = System.Text.Encoding.GetEncoding("Shift_Jis");
        public Export()
        {
        }
        /// <summary>
        /// Writes every row of every table in ds to huodongdazhe.txt under TXTPATH, replacing the
        /// file. TXTPATH is joined with plain string concatenation, so it must end with a path
        /// separator. ExporthuodongToTxt writes the same file name, so whichever of the two runs
        /// last decides the contents. There is no header, and tables follow one another with no
        /// separator.
        /// </summary>
        public void ExportxtdzToTxt(DataSet ds, string TXTPATH)
        {
            // Only the table count is checked: a DataSet whose tables hold no rows still creates
            // or empties the file, while one with no tables leaves any existing file as it was.
            if (ds.Tables.Count != 0)
            {
                string tempstr = null;
                tempstr = GetTempFileName();

                // append false truncates an existing file; the padding below counts bytes with the
                // same Encoding.Default used here, so fields stay aligned in encoded bytes rather
                // than in characters.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "huodongdazhe.txt", false, System.Text.Encoding.Default);


                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    int rows = ds.Tables[i].Rows.Count;    //number of table rows
                    int cols = ds.Tables[i].Columns.Count; //number of table cols;
                    // Widths are chosen by matching text in the type's full name, such as
                    // System.Int32; the match is by substring, so System.Boolean hits the Bool
                    // branch, and types with no branch, such as System.Int64, get 10.
                    int[] distance = new int[cols];         //store distance between the col1 word to the col2 word
                    for (int j = 0; j < cols; j++)
                    {
                        string ss = ds.Tables[i].Columns[j].DataType.ToString();
                        if (ss.IndexOf("Int32") != -1)      //if col datatype is int 
                        {
                            // Six bytes for Int32 in this file; a longer value is written whole
                            // and pushes the later columns to the right, because the padding loop
                            // then runs zero times.
                            distance[j] = 6;

                        }
                        else if (ss.IndexOf("String") != -1)      //if col datatype is string
                        {
                            distance[j] = 21;
                        }
                        else if (ss.IndexOf("Decimal") != -1)      //if col datatype is decimal 
                        {
                            distance[j] = 9;
                        }
                        else if (ss.IndexOf("DateTime") != -1)      //if col datatype is datetime 
                        {
                            distance[j] = 15;
                        }
                        else if (ss.IndexOf("Bool") != -1)      //if col datatype is bool 
                        {
                            distance[j] = 6;
                        }
                        else                               //others
                        {
                            distance[j] = 10;
                        }
                    }
                    // Each DataRow becomes one line, with cells written left to right in column
                    // order.
                    for (int m = 0; m < rows; m++)
                    {

                        for (int n = 0; n < cols; n++)
                        {
                            string strType = ds.Tables[i].Columns[n].DataType.ToString();
                            string strCulName = ds.Tables[i].Columns[n].ColumnName.ToString();
                            // Bool cells become a single 0 or 1 plus two spaces, three bytes in
                            // total, and the width of 6 set above is not used. A DBNull value
                            // turns into an empty string, matches neither test and leaves only the
                            // two spaces.
                            if (strType.IndexOf("Bool") != -1)
                            {
                                if (ds.Tables[i].Rows[m][n].ToString().IndexOf("False") != -1)
                                { writer.Write('0'); }
                                if (ds.Tables[i].Rows[m][n].ToString().IndexOf("True") != -1)
                                { writer.Write('1'); }

                                for (int z = 0; z < 2; z++)
                                {
                                    writer.Write(' ');

                                }
                            }
                            else {
                                if (strType.IndexOf("DateTime") != -1)
                                {
                                    // Removes the literal text " 0:00:00", which appears when the
                                    // current culture formats a midnight DateTime with a one-digit
                                    // hour; any other time, or a culture that formats midnight
                                    // differently, is left as it is.
                                    string strTemp = ds.Tables[i].Rows[m][n].ToString().Replace(" 0:00:00", "");
                                    writer.Write(strTemp);
                                    // The byte count uses the shortened text, so the field stays
                                    // 15 bytes: a 10-byte date text gets 15 - 10 = 5 spaces.
                                    int strLen = System.Text.Encoding.Default.GetBytes(strTemp).Length;
                                    for (int z = 0; z < distance[n] - strLen; z++)
                                    {
                                        writer.Write(' ');
                                    }
                                }
                                else {
                                    // Other cells use the culture-dependent ToString; a Decimal
                                    // value of 12.50 writes 5 bytes and gets 9 - 5 = 4 spaces, and
                                    // a DBNull cell writes nothing and gets the full width in
                                    // spaces.
                                    writer.Write(ds.Tables[i].Rows[m][n].ToString());
                                    int strLen = System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length;
                                    for (int z = 0; z < distance[n] - strLen; z++)
                                    {
                                        writer.Write(' ');
                                    }
                                }
                            }

                        }
                        // Ends the row; the next table's rows continue directly on the following
                        // lines.
                        writer.WriteLine();
                    }
                }
                // Close flushes any text still buffered and releases the file, so another method
                // can open it afterwards.
                writer.Close();
            }
            else
            {
                // Blocks until the user dismisses it; no file is opened on this path.
                System.Windows.Forms.MessageBox.Show("No Data");
            }
        }
        /// <summary>
        /// Appends the rows of ds to yiwumingcheng.txt, the file ExportToTxt creates or truncates.
        /// Calling ExportToTxt first and then this method once for each further DataSet builds a
        /// single list. order_id cells get QT when the table name contains t_xiyi and PY otherwise.
        /// Each row ends with t_yiwu_zhibu_price as a 10-byte field.
        /// </summary>
        public void AppendToTxt(DataSet ds, string TXTPATH,string t_yiwu_zhibu_price)
        {
            if (ds.Tables.Count != 0)
            {
                string tempstr = null;
                tempstr = GetTempFileName();

                // append true adds to the end of an existing file or creates it if missing, so
                // running this twice with the same data writes the same rows twice.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "yiwumingcheng.txt", true, System.Text.Encoding.Default);


                for (int i = 0; i < ds.Tables.Count; i++)   //number of tables
                {
                    int rows = ds.Tables[i].Rows.Count;    //number of table rows
                    int cols = ds.Tables[i].Columns.Count; //number of table cols;
                    // Widths here are Int32 11, String 21, Decimal 10, Bool 6 and 10 for anything
                    // else; there is no DateTime branch, so dates get 10 and keep their time part,
                    // and bools are written as their True or False text.
                    int[] distance = new int[cols];         //store distance between the col1 word to the col2 word
                    for (int j = 0; j < cols; j++)
                    {
                        string ss = ds.Tables[i].Columns[j].DataType.ToString();
                        if (ss.IndexOf("Int32") != -1)      //if col datatype is int 
                        {
                            distance[j] = 11;

                        }
                        else if (ss.IndexOf("String") != -1)      //if col datatype is string
                        {
                            distance[j] = 21;
                        }
                        else if (ss.IndexOf("Decimal") != -1)      //if col datatype is decimal 
                        {
                            distance[j] = 10;
                        }
                        else if (ss.IndexOf("Bool") != -1)      //if col datatype is bool 
                        {
                            distance[j] = 6;
                        }
                        else                               //others
                        {
                            distance[j] = 10;
                        }
                    }
                    for (int m = 0; m < rows; m++)       //write datatable.
                    {
                        for (int n = 0; n < cols; n++)
                        {
                            // The test is a substring match on the column's text, so any column
                            // whose name contains order_id takes this branch; it is checked before
                            // yw_name, so a name containing both is treated as an id.
                            if (ds.Tables[i].Columns[n].ToString().IndexOf("order_id") != -1)
                            {
                                // The prefix is written but left out of the byte count, so the
                                // field takes width plus two: an Int32 id of 7 writes QT7 followed
                                // by 11 - 1 = 10 spaces, 13 bytes in all.
                                if (ds.Tables[i].TableName.ToString().IndexOf("t_xiyi") != -1)
                                {
                                    writer.Write("QT" + ds.Tables[i].Rows[m][n].ToString());
                                    int strLen = System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length;
                                    for (int z = 0; z < distance[n] - strLen; z++)
                                    {
                                        writer.Write(' ');
                                    }
                                }
                                else
                                {
                                    writer.Write("PY" + ds.Tables[i].Rows[m][n].ToString());
                                    int strLen = System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length;
                                    for (int z = 0; z < distance[n] - strLen; z++)
                                    {
                                        writer.Write(' ');
                                    }
                                }

                            }
                            else if (ds.Tables[i].Columns[n].ToString().IndexOf("yw_name") != -1)
                            {
                                // The cut is by characters while the padding counts bytes: a name
                                // longer than 10 characters keeps its first 10. Ten two-byte
                                // characters take 20 bytes and get 21 - 20 = 1 space, while ten
                                // ASCII characters get 11.
                                int yw_name_len = ds.Tables[i].Rows[m][n].ToString().Length;
                                if (yw_name_len > 10)
                                {
                                    writer.Write(ds.Tables[i].Rows[m][n].ToString().Substring(0, 10));
                                    string yw_name_str = ds.Tables[i].Rows[m][n].ToString().Substring(0, 10).ToString();
                                    for (int z = 0; z < distance[n] - System.Text.Encoding.Default.GetBytes(yw_name_str).Length; z++)
                                    {
                                        writer.Write(' ');
                                    }
                                    
                                }
                                else
                                {
                                    // Names of up to 10 characters are written whole and padded to
                                    // the column width.
                                    writer.Write(ds.Tables[i].Rows[m][n].ToString());
                                    for (int z = 0; z < distance[n] - System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length; z++)
                                    {
                                        writer.Write(' ');
                                    }
                                }

                            }
                            else
                            {
                                // Every other column is written as its text and padded from that
                                // text's byte length.
                                writer.Write(ds.Tables[i].Rows[m][n].ToString());
                                for (int z = 0; z < distance[n] - System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length; z++)
                                {
                                    writer.Write(' ');
                                }
                            }
                        }
                        // The same price text ends every row of every table as a 10-byte field: a
                        // value of "8.5" gets 7 spaces, and a value of 10 or more bytes is written
                        // with no padding. The argument must not be null, because
                        // Encoding.GetBytes throws ArgumentNullException for a null string.
                        writer.Write(t_yiwu_zhibu_price);
                        for (int z1 = 0; z1 < 10 - System.Text.Encoding.Default.GetBytes(t_yiwu_zhibu_price).Length; z1++)
                        {
                            writer.Write(' ');
                        }
                        

                        // Ends the row only after the price field, so each line is the table
                        // columns followed by the price.
                        writer.WriteLine();

                    }
                }
                writer.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Data");
            }
        }

        /// <summary>
        /// Returns the text covering length bytes starting at byte startIndex of text encoded as
        /// Shift_JIS, so a string can be cut to a byte budget rather than a character count. For
        /// text made of two-byte characters, SubstringByte(s, 0, 4) gives the first two characters.
        /// A range that ends inside a two-byte character decodes the partial byte through the
        /// encoding's fallback instead of as the original character. A range past the end of the
        /// bytes throws ArgumentOutOfRangeException, and a null text throws ArgumentNullException.
        /// </summary>
        public static string SubstringByte(string text, int startIndex, int length)
        {
            byte[] bytes = _encoding.GetBytes(text);
            return _encoding.GetString(bytes, startIndex, length);
        }

        /// <summary>
        /// Starts yiwumingcheng.txt afresh with the rows of ds, and AppendToTxt then adds to the
        /// same file. Every order_id cell is prefixed PT whatever the table name. Apart from that
        /// prefix rule and the append flag, the layout matches AppendToTxt: the same widths, the
        /// same 10-character cut of yw_name and the same trailing 10-byte price field.
        /// </summary>
        public void ExportToTxt(DataSet ds, string TXTPATH,string t_yiwu_zhibu_price)
        {
            if (ds.Tables.Count != 0)
            {
                string tempstr = null;
                tempstr = GetTempFileName();

                // append false discards any earlier content, including rows that AppendToTxt added
                // before this call.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "yiwumingcheng.txt", false, System.Text.Encoding.Default);


                for (int i = 0; i < ds.Tables.Count; i++)   //number of tables
                {
                    int rows = ds.Tables[i].Rows.Count;    //number of table rows
                    int cols = ds.Tables[i].Columns.Count; //number of table cols;
                    int[] distance = new int[cols];         //store distance between the col1 word to the col2 word
                    for (int j = 0; j < cols; j++)
                    {
                        string ss = ds.Tables[i].Columns[j].DataType.ToString();
                        if (ss.IndexOf("Int32") != -1)      //if col datatype is int 
                        {
                            distance[j] = 11;

                        }
                        else if (ss.IndexOf("String") != -1)      //if col datatype is string
                        {
                            distance[j] = 21;
                        }
                        else if (ss.IndexOf("Decimal") != -1)      //if col datatype is decimal 
                        {
                            distance[j] = 10;
                        }
                        else if (ss.IndexOf("Bool") != -1)      //if col datatype is bool 
                        {
                            distance[j] = 6;
                        }
                        else                               //others
                        {
                            distance[j] = 10;
                        }
                    }
                    for (int m = 0; m < rows; m++)       //write datatable.
                    {
                        for (int n = 0; n < cols; n++)
                        {
                            // The prefix is not counted in the padding, so a 3-byte id such as 125
                            // writes PT125 followed by 11 - 3 = 8 spaces, 13 bytes.
                            if (ds.Tables[i].Columns[n].ToString().IndexOf("order_id") != -1)
                            {
                                writer.Write("PT" + ds.Tables[i].Rows[m][n].ToString());
                                int strLen = System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length;
                                for (int z = 0; z < distance[n] - strLen; z++)
                                {
                                    writer.Write(' ');
                                }
                            }
                            else if (ds.Tables[i].Columns[n].ToString().IndexOf("yw_name") != -1)
                            {
                                int yw_name_len = ds.Tables[i].Rows[m][n].ToString().Length;
                                // A name longer than 10 characters is cut to its first 10
                                // characters, and the padding is computed from the bytes of what
                                // is left.
                                if (yw_name_len > 10)
                                {
                                    writer.Write(ds.Tables[i].Rows[m][n].ToString().Substring(0, 10));
                                    string yw_name_str = ds.Tables[i].Rows[m][n].ToString().Substring(0, 10).ToString();
                                    for (int z = 0; z < distance[n] - System.Text.Encoding.Default.GetBytes(yw_name_str).Length; z++)
                                    {
                                        writer.Write(' ');
                                    }
                                }
                                else
                                {
                                    writer.Write(ds.Tables[i].Rows[m][n].ToString());
                                    for (int z = 0; z < distance[n] - System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length; z++)
                                    {
                                        writer.Write(' ');
                                    }
                                }
                            }
                            else
                            {
                                writer.Write(ds.Tables[i].Rows[m][n].ToString());
                                for (int z = 0; z < distance[n] - System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length; z++)
                                {
                                    writer.Write(' ');
                                }
                            }
                        }

                        // The price text is repeated on every row, so all lines from one call
                        // carry the same value.
                        writer.Write(t_yiwu_zhibu_price); 
                        for (int z1 = 0; z1 < 10 - System.Text.Encoding.Default.GetBytes(t_yiwu_zhibu_price).Length; z1++)
                        {
                            writer.Write(' ');
                        }

                        writer.WriteLine();

                    }
                }
                writer.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Data");
            }
        }
        //普通衣物清洗服务价格表。
        public void ExportServerToTxt(string TXTPATH)
        {
            string tempstr = null;
            tempstr = GetTempFileName();

            // Opened with append false, so each call replaces the whole list; there is no
            // empty-data check because the content is fixed.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "fuwuxiangmu.txt", false, System.Text.Encoding.Default);
            // The lines are literals; printExportServerToTxt repeats the same list separately, so
            // a change here does not reach printdata.txt unless it is made there too.
            writer.WriteLine("PT1      常规洗   ");
            writer.WriteLine("PT2      干洗     ");
            writer.WriteLine("PT3      水洗     ");
            writer.WriteLine("PT4      单烫     ");
            writer.WriteLine("PT5      染色     ");
            writer.WriteLine("PT6      织补     ");
            writer.WriteLine("PT7      贴图案   ");
            writer.WriteLine("PT8      免裤边   ");
            writer.WriteLine("PT9      合缝     ");
            writer.WriteLine("PT10     去球     ");
            writer.WriteLine("PT11     加急     ");
            writer.WriteLine("PT12     去渍     ");
            writer.WriteLine("PT13     精洗     ");
            writer.WriteLine("PT14     精烫     ");
            writer.WriteLine("PT15     精染     ");
            writer.WriteLine("PT16     精织     ");
            writer.WriteLine("PT17     绣花     ");
            writer.WriteLine("PT18     换拉链   ");
            writer.WriteLine("PT19     换里     ");
            writer.WriteLine("PT20     柔软     ");
            writer.WriteLine("PT21     保值     ");
            writer.WriteLine("PT22     加香     ");
            writer.WriteLine("PT23     漂白     ");
            writer.WriteLine("PT24     整形     ");
            writer.WriteLine("PT25     串色     ");
            writer.WriteLine("PT26     补色     ");
            writer.WriteLine("PT27     订扣     ");
            writer.WriteLine("PT28     取长短   ");
            writer.WriteLine("PT29     消极光   ");
            writer.WriteLine("PT30     附加     ");
            writer.WriteLine("QT1      常规洗   ");
            writer.WriteLine("QT2      干洗     ");
            writer.WriteLine("QT3      水洗     ");
            writer.WriteLine("QT4      单烫     ");
            writer.WriteLine("QT5      染色     ");
            writer.WriteLine("QT6      织补     ");
            writer.WriteLine("QT7      贴图案   ");
            writer.WriteLine("QT8      免裤边   ");
            writer.WriteLine("QT9      合缝     ");
            writer.WriteLine("QT10     去球     ");
            writer.WriteLine("QT11     加急     ");
            writer.WriteLine("QT12     去渍     ");
            writer.WriteLine("QT13     精洗     ");
            writer.WriteLine("QT14     精烫     ");
            writer.WriteLine("QT15     精染     ");
            writer.WriteLine("QT16     精织     ");
            writer.WriteLine("QT17     绣花     ");
            writer.WriteLine("QT18     换拉链   ");
            writer.WriteLine("QT19     换里     ");
            writer.WriteLine("QT20     柔软     ");
            writer.WriteLine("QT21     保值     ");
            writer.WriteLine("QT22     加香     ");
            writer.WriteLine("QT23     漂白     ");
            writer.WriteLine("QT24     整形     ");
            writer.WriteLine("QT25     串色     ");
            writer.WriteLine("QT26     补色     ");
            writer.WriteLine("QT27     订扣     ");
            writer.WriteLine("QT28     取长短   ");
            writer.WriteLine("QT29     消极光   ");
            writer.WriteLine("QT30     附加     ");
            // The PY block carries its own set of names, while the PT and QT blocks repeat the
            // same thirty names.
            writer.WriteLine("PY1      清洗     ");
            writer.WriteLine("PY2      上光     ");
            writer.WriteLine("PY3      保养   ");
            writer.WriteLine("PY4      国产浆   ");
            writer.WriteLine("PY5      进口浆   ");
            writer.WriteLine("PY6      粘补     ");
            writer.WriteLine("PY7      改色     ");
            writer.WriteLine("PY8      拉链头   ");
            writer.WriteLine("PY9      合缝     ");
            writer.WriteLine("PY10     改样     ");
            writer.WriteLine("PY11     加急     ");
            writer.WriteLine("PY12     去渍     ");
            writer.WriteLine("PY13     精保养   ");
            writer.WriteLine("PY14     加脂     ");
            writer.WriteLine("PY15     防渗     ");
            writer.WriteLine("PY16     换领     ");
            writer.WriteLine("PY17     换袖头   ");
            writer.WriteLine("PY18     换拉链   ");
            writer.WriteLine("PY19     换里     ");
            writer.WriteLine("PY20     换皮     ");
            writer.WriteLine("PY21     保值     ");
            writer.WriteLine("PY22     干洗     ");
            writer.WriteLine("PY23     染绒     ");
            writer.WriteLine("PY24     整形     ");
            writer.WriteLine("PY25     压花     ");
            writer.WriteLine("PY26     修裤腰   ");
            writer.WriteLine("PY27     订扣     ");
            writer.WriteLine("PY28     取长短   ");
            writer.WriteLine("PY29     换口袋   ");
            writer.WriteLine("PY30     附加     ");
            writer.Close();


        }
        /// <summary>
        /// Rewrites t_kalei.txt. Every column except the last is laid out as in the other exports,
        /// with bools as 0 or 1 plus two spaces. The last column is replaced by eleven 0/1
        /// characters, one for each service keyword tested below. No order_id prefix is added here.
        /// </summary>
        public void ExportdazheToTxt(DataSet ds, string TXTPATH)
        {
            if (ds.Tables.Count != 0)
            {
                string tempstr = null;
                tempstr = GetTempFileName();

                System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "t_kalei.txt", false, System.Text.Encoding.Default);


                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    int rows = ds.Tables[i].Rows.Count;    //number of table rows
                    int cols = ds.Tables[i].Columns.Count; //number of table cols;
                    int[] distance = new int[cols];         //store distance between the col1 word to the col2 word
                    // Int32 11, String 21, Decimal 10, Bool 6 and 10 for the rest; only the
                    // columns before the last use these widths.
                    for (int j = 0; j < cols; j++)
                    {
                        string ss = ds.Tables[i].Columns[j].DataType.ToString();
                        if (ss.IndexOf("Int32") != -1)      //if col datatype is int 
                        {
                            distance[j] = 11;

                        }
                        else if (ss.IndexOf("String") != -1)      //if col datatype is string
                        {
                            distance[j] = 21;
                        }
                        else if (ss.IndexOf("Decimal") != -1)      //if col datatype is decimal 
                        {
                            distance[j] = 10;
                        }
                        else if (ss.IndexOf("Bool") != -1)      //if col datatype is bool 
                        {
                            distance[j] = 6;
                        }
                        else                               //others
                        {
                            distance[j] = 10;
                        }
                    }
                    for (int m = 0; m < rows; m++)       //write datatable.
                    {
                        // Stops one column short: the final column must hold the service text that
                        // the flag tests below read.
                        for (int n = 0; n <( cols-1); n++)
                        {
                            string strType = ds.Tables[i].Columns[n].DataType.ToString();
                            string strCulName = ds.Tables[i].Columns[n].ColumnName.ToString();
                            if (strType.IndexOf("Bool") != -1)
                            {
                                if (ds.Tables[i].Rows[m][n].ToString().IndexOf("False") != -1)
                                { writer.Write('0'); }
                                if (ds.Tables[i].Rows[m][n].ToString().IndexOf("True") != -1)
                                { writer.Write('1'); }

                                for (int z = 0; z < 2; z++)
                                {
                                    writer.Write(' ');

                                }
                            }
                            else
                            {
                                    // Non-bool cells are written as text and padded from their
                                    // byte length, so an Int32 value of 42 gets 9 spaces.
                                    writer.Write(ds.Tables[i].Rows[m][n].ToString());
                                    int strLen = System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length;
                                    for (int z = 0; z < distance[n] - strLen; z++)
                                    {
                                        writer.Write(' ');
                                    }
                            }

                        }
                        // Each test is a substring match on the last column's text and writes one
                        // character, giving a fixed 11-character flag string in this order; text
                        // that mentions only 干洗 and 染色 yields 01000000001. Because matching is by
                        // substring, 保养 also matches inside longer names such as 精保养, and a DBNull
                        // cell yields all zeros.
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("常规洗") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("干洗") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("水洗") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("单烫") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("清洗") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("保养") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("上光") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("进口浆") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("国产浆") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("织补") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        if (ds.Tables[i].Rows[m][cols - 1].ToString().IndexOf("染色") != -1) { writer.Write('1'); } else { writer.Write('0'); }
                        // The flag string is not padded; the line ends right after the eleventh
                        // flag.
                        writer.WriteLine();
                    }
                }
                writer.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Data");
            }
        }
        /// <summary>
        /// Rewrites huodongdazhe.txt, the same file ExportxtdzToTxt writes, adding three fields
        /// after each row. The first is Export.piaohao padded to 10 bytes. The other two are the
        /// FD_NAME and FD_LUMING values under HKEY_CURRENT_USER\SOFTWARE\XIYI_SERVER_INFO, each
        /// padded to 21 bytes.
        /// </summary>
        public void ExporthuodongToTxt(DataSet ds, string TXTPATH)
        {
            if (ds.Tables.Count != 0)
            {
                string tempstr = null;
                tempstr = GetTempFileName();

                System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "huodongdazhe.txt", false, System.Text.Encoding.Default);

                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    int rows = ds.Tables[i].Rows.Count;    //number of table rows
                    int cols = ds.Tables[i].Columns.Count; //number of table cols;
                    // Int32 6, String 21, Decimal 10, Bool 6 and 12 for anything else; DateTime
                    // has no branch here, so date columns get 12.
                    int[] distance = new int[cols];         //store distance between the col1 word to the col2 word
                    for (int j = 0; j < cols; j++)
                    {
                        string ss = ds.Tables[i].Columns[j].DataType.ToString();
                        if (ss.IndexOf("Int32") != -1)      //if col datatype is int 
                        {
                            distance[j] = 6;

                        }
                        else if (ss.IndexOf("String") != -1)      //if col datatype is string
                        {
                            distance[j] = 21;
                        }
                        else if (ss.IndexOf("Decimal") != -1)      //if col datatype is decimal 
                        {
                            distance[j] = 10;
                        }
                        else if (ss.IndexOf("Decimal") != -1)      //if col datatype is decimal 
                        {
                            distance[j] = 10;
                        }
                        else if (ss.IndexOf("Bool") != -1)      //if col datatype is bool 
                        {
                            distance[j] = 6;
                        }
                        else                               //others
                        {
                            distance[j] = 12;
                        }
                    }
                    for (int m = 0; m < rows; m++)       //write datatable.
                    {
                        for (int n = 0; n < cols; n++)
                        {
                            string strType = ds.Tables[i].Columns[n].DataType.ToString();
                            // Bools become 0 or 1 plus two spaces, three bytes; a DBNull bool
                            // leaves only the two spaces.
                            if (strType.IndexOf("Bool") != -1)
                            {
                                if (ds.Tables[i].Rows[m][n].ToString().IndexOf("False") != -1)
                                { writer.Write('0'); }
                                if (ds.Tables[i].Rows[m][n].ToString().IndexOf("True") != -1)
                                { writer.Write('1'); }

                                for (int z = 0; z < 2; z++)
                                {
                                    writer.Write(' ');

                                }
                            }
                            else
                            {
                                // The " 0:00:00" removal applies to every non-bool cell, not only
                                // dates, and the byte count uses the shortened text, so a 10-byte
                                // date in a DateTime column gets 12 - 10 = 2 spaces.
                                writer.Write(ds.Tables[i].Rows[m][n].ToString().Replace(" 0:00:00", ""));
                                int strLen = System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString().Replace(" 0:00:00", "")).Length;
                                for (int z = 0; z < distance[n] - strLen; z++)
                                {
                                    writer.Write(' ');
                                }
                            }

                        }
                        // Read at write time, so the value current when this method runs is
                        // repeated on every row.
                        writer.Write(Export.piaohao);
                        for (int z = 0; z < 10 - System.Text.Encoding.Default.GetBytes(Export.piaohao.ToString()).Length; z++)
                        {
                            writer.Write(' ');
                        }


                        // The registry is opened again on every row inside the row loop, so a
                        // value changed while the file is being written would show up from that
                        // row on.
                        Microsoft.Win32.RegistryKey rgstKey = Microsoft.Win32.Registry.CurrentUser;//首先定位分支，注册表分为五个分支，这就是第一个
                        // Opened writable because CreateSubKey below needs write access when
                        // XIYI_SERVER_INFO does not exist yet; OpenSubKey returns null when the
                        // subkey cannot be found.
                        Microsoft.Win32.RegistryKey softKey = rgstKey.OpenSubKey("SOFTWARE", true);

                        // CreateSubKey opens the key if it exists and creates it empty otherwise;
                        // on an empty key GetValue returns null, and the ToString calls below then
                        // throw NullReferenceException, so both values have to be set before this
                        // export runs.
                        Microsoft.Win32.RegistryKey mysoftKey = softKey.CreateSubKey("XIYI_SERVER_INFO");

                        string FD_NAME = mysoftKey.GetValue("FD_NAME").ToString();
                        writer.Write(FD_NAME);
                        // A 21-byte field: an FD_NAME value of 16 bytes gets 5 spaces, and a value
                        // of 21 bytes or more is written with no padding.
                        for (int z = 0; z < 21 - System.Text.Encoding.Default.GetBytes(FD_NAME.ToString()).Length; z++)
                        {
                            writer.Write(' ');
                        }
                        string FD_LUMING = mysoftKey.GetValue("FD_LUMING").ToString();
                        writer.Write(FD_LUMING);      
                        // Same 21-byte field rule for FD_LUMING, after which the line ends.
                        for (int z = 0; z < 21 - System.Text.Encoding.Default.GetBytes(FD_LUMING.ToString()).Length; z++)
                        {
                            writer.Write(' ');
                        }
                        writer.WriteLine();
                    }
                }
                writer.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Data");
            }
        }
        /// <summary>
        /// Rewrites yiwushuxing.txt with 46 fixed lines, YS1 to YS30 and then TZ1 to TZ16, and
        /// AppendshuxingToTxt adds table rows after them. Each code is padded to 13 characters, the
        /// prefix plus the 11-byte Int32 field that AppendshuxingToTxt writes for an integer
        /// order_id. Each name is followed by enough spaces to reach 21 bytes when each of its
        /// characters takes two bytes, which matches the String width.
        /// </summary>
        public void ExportshuxingToTxt(string TXTPATH)
        {
            string tempstr = null;
            tempstr = GetTempFileName();

            // append false: this call has to come before AppendshuxingToTxt, or the appended rows
            // are wiped.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "yiwushuxing.txt", false, System.Text.Encoding.Default);
            writer.WriteLine("YS1          白色                 ");
                writer.WriteLine("YS2          黑色                 ");
                writer.WriteLine("YS3          红色                 ");
                writer.WriteLine("YS4          黄色                 ");
                writer.WriteLine("YS5          深蓝                 ");
                writer.WriteLine("YS6          浅灰                 ");
                writer.WriteLine("YS7          粉红                 ");
                writer.WriteLine("YS8          紫色                 ");
                writer.WriteLine("YS9          紫红                 ");
                writer.WriteLine("YS10         橙色                 ");
                writer.WriteLine("YS11         浅蓝                 ");
                writer.WriteLine("YS12         深灰                 ");
                writer.WriteLine("YS13         棕色                 ");
                writer.WriteLine("YS14         咖啡色               ");
                writer.WriteLine("YS15         浅驼                 ");
                writer.WriteLine("YS16         驼色                 ");
                writer.WriteLine("YS17         绿色                 ");
                writer.WriteLine("YS18         深绿                 ");
                writer.WriteLine("YS19         黑白                 ");
                writer.WriteLine("YS20         黑黄                 ");
                writer.WriteLine("YS21         黑红                 ");
                writer.WriteLine("YS22         红白                 ");
                writer.WriteLine("YS23         红黄                 ");
                writer.WriteLine("YS24         红蓝                 ");
                writer.WriteLine("YS25         白蓝                 ");
                writer.WriteLine("YS26         白黄                 ");
                writer.WriteLine("YS27         白绿                 ");
                writer.WriteLine("YS28         黄蓝                 ");
                writer.WriteLine("YS29         黄绿                 ");
                writer.WriteLine("YS30         多色                 ");
                writer.WriteLine("TZ1          方格                 ");
                writer.WriteLine("TZ2          细方格               ");
                writer.WriteLine("TZ3          竖纹                 ");
                writer.WriteLine("TZ4          斜纹                 ");
                writer.WriteLine("TZ5          横纹                 ");
                writer.WriteLine("TZ6          花纹                 ");
                writer.WriteLine("TZ7          暗格                 ");
                writer.WriteLine("TZ8          暗纹                 ");
                writer.WriteLine("TZ9          人物图               ");
                writer.WriteLine("TZ10         动物图               ");
                writer.WriteLine("TZ11         植物图               ");
                writer.WriteLine("TZ12         字母图               ");
                writer.WriteLine("TZ13         花鸟图               ");
                writer.WriteLine("TZ14         文字图               ");
                writer.WriteLine("TZ15         毛边                 ");
                writer.WriteLine("TZ16         花边                 ");
            writer.Close();

        }
        /// <summary>
        /// Appends the rows of ds to yiwushuxing.txt after the fixed list ExportshuxingToTxt
        /// writes. order_id cells are prefixed FJ, PP or ZT according to the table name. There is
        /// no special handling for bools or dates, so they are written as their ToString text.
        /// </summary>
        public void AppendshuxingToTxt(DataSet ds, string TXTPATH)
        {
            if (ds.Tables.Count != 0)
            {
                string tempstr = null;
                tempstr = GetTempFileName();

                // append true adds to the existing file or creates it if missing, so calling this
                // without ExportshuxingToTxt first gives rows with no fixed list before them.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "yiwushuxing.txt", true, System.Text.Encoding.Default);


                for (int i = 0; i < ds.Tables.Count; i++)   //number of tables
                {
                    int rows = ds.Tables[i].Rows.Count;    //number of table rows
                    int cols = ds.Tables[i].Columns.Count; //number of table cols;
                    // Int32 11, String 21, Decimal 10, Bool 6 and 10 for anything else.
                    int[] distance = new int[cols];         //store distance between the col1 word to the col2 word
                    for (int j = 0; j < cols; j++)
                    {
                        string ss = ds.Tables[i].Columns[j].DataType.ToString();
                        if (ss.IndexOf("Int32") != -1)      //if col datatype is int 
                        {
                            distance[j] = 11;

                        }
                        else if (ss.IndexOf("String") != -1)      //if col datatype is string
                        {
                            distance[j] = 21;
                        }
                        else if (ss.IndexOf("Decimal") != -1)      //if col datatype is decimal 
                        {
                            distance[j] = 10;
                        }
                        else if (ss.IndexOf("Bool") != -1)      //if col datatype is bool 
                        {
                            distance[j] = 6;
                        }
                        else                               //others
                        {
                            distance[j] = 10;
                        }
                    }
                    for (int m = 0; m < rows; m++)       //write datatable.
                    {

                        for (int n = 0; n < cols; n++)
                        {
                            if (ds.Tables[i].Columns[n].ToString().IndexOf("order_id") != -1)
                            {
                                // The table name is tested against t_yiwu_fujiafuwu,
                                // t_yiwu_pingpai and t_yiwu_zhuangtai in that order, giving FJ, PP
                                // or ZT. For any other table the order_id cell writes nothing, yet
                                // the padding below is still written, so the field comes out as
                                // spaces only.
                                if (ds.Tables[i].TableName.ToString().IndexOf("t_yiwu_fujiafuwu") != -1)
                                { writer.Write("FJ" + ds.Tables[i].Rows[m][n].ToString()); }
                                else if (ds.Tables[i].TableName.ToString().IndexOf("t_yiwu_pingpai") != -1)
                                { writer.Write("PP" + ds.Tables[i].Rows[m][n].ToString()); }
                                else if (ds.Tables[i].TableName.ToString().IndexOf("t_yiwu_zhuangtai") != -1)
                                { writer.Write("ZT" + ds.Tables[i].Rows[m][n].ToString()); }

                            }
                            else
                            {
                                writer.Write(ds.Tables[i].Rows[m][n].ToString());
                            }

                            // The padding is computed from the raw cell text in every column, with
                            // the prefix left out: an Int32 id of 12 gives FJ12 plus 9 spaces, 13
                            // bytes, lining up with the 13-character codes of ExportshuxingToTxt.
                            for (int z = 0; z < distance[n] - System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length; z++)
                            {
                                writer.Write(' ');
                            }
                        }


                        writer.WriteLine();

                    }
                }
                writer.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Data");
            }
        }
        /// <summary>
        /// Returns the current local time as 17 digits: year, month, day, hour, minute, second and
        /// millisecond. hh is the 12-hour clock with no AM/PM marker, so times twelve hours apart
        /// give the same hour digits, and two calls in the same millisecond return equal strings.
        /// </summary>
        public string GetTempFileName()
        {
            return DateTime.Now.ToString("yyyyMMddhhmmssfff");
        }





        /// <summary>
        /// Appends a titled block to printdata.txt. The block holds a heading built from yiwudalei,
        /// a dashed rule, the rows of ds and a closing rule. order_id values get QT or PY as in
        /// AppendToTxt. printExportToTxt starts that file, and this method and the other print
        /// methods only add to it.
        /// </summary>
        public void printAppendToTxt(DataSet ds, string TXTPATH, string yiwudalei)
        {
            if (ds.Tables.Count != 0)
            {
                string tempstr = null;
                tempstr = GetTempFileName();

                // append true: the block lands after whatever earlier print calls wrote.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "printdata.txt", true, System.Text.Encoding.Default);

                // The heading and the two rules are written even when the tables hold no rows,
                // because only the table count is checked.
                writer.WriteLine(yiwudalei + "的编号和名称 ");
                writer.WriteLine("--------------------");

                for (int i = 0; i < ds.Tables.Count; i++)   //number of tables
                {
                    int rows = ds.Tables[i].Rows.Count;    //number of table rows
                    int cols = ds.Tables[i].Columns.Count; //number of table cols;
                    int[] distance = new int[cols];         //store distance between the col1 word to the col2 word
                    for (int j = 0; j < cols; j++)
                    {
                        string ss = ds.Tables[i].Columns[j].DataType.ToString();
                        if (ss.IndexOf("Int32") != -1)      //if col datatype is int 
                        {
                            // Int32 width is 7 in the print layouts: id 42 becomes QT42 plus 7 - 2
                            // = 5 spaces, 9 bytes, the same code width as the fixed lists that
                            // printExportServerToTxt and printExportshuxingToTxt write.
                            distance[j] = 7;

                        }
                        else if (ss.IndexOf("String") != -1)      //if col datatype is string
                        {
                            distance[j] = 21;
                        }
                        else if (ss.IndexOf("Decimal") != -1)      //if col datatype is decimal 
                        {
                            distance[j] = 10;
                        }
                        else if (ss.IndexOf("Bool") != -1)      //if col datatype is bool 
                        {
                            distance[j] = 6;
                        }
                        else                               //others
                        {
                            distance[j] = 10;
                        }
                    }
                    for (int m = 0; m < rows; m++)       //write datatable.
                    {
                        for (int n = 0; n < cols; n++)
                        {
                            // Substring match on the column text, then on the table name: names
                            // containing t_xiyi get QT and all others get PY.
                            if (ds.Tables[i].Columns[n].ToString().IndexOf("order_id") != -1)
                            {
                                if (ds.Tables[i].TableName.ToString().IndexOf("t_xiyi") != -1)
                                { writer.Write("QT" + ds.Tables[i].Rows[m][n].ToString()); }
                                else
                                { writer.Write("PY" + ds.Tables[i].Rows[m][n].ToString()); }
                            }
                            else
                            {
                                writer.Write(ds.Tables[i].Rows[m][n].ToString());
                            }

                            // The padding comes from the cell text alone, so the two prefix
                            // letters widen the field by two bytes; other columns are padded to
                            // their plain width.
                            for (int z = 0; z < distance[n] - System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length; z++)
                            {
                                writer.Write(' ');
                            }
                        }
                        writer.WriteLine();

                    }
                }
                // Closes the block after all tables, so each call adds one heading-rows-rule group
                // to the file.
                writer.WriteLine("--------------------");
                writer.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Data");
            }
        }
        /// <summary>
        /// Truncates printdata.txt and writes its first block, a fixed heading and the rows of ds
        /// with every order_id prefixed PT. It has to run before printAppendToTxt,
        /// printExportServerToTxt, printExportshuxingToTxt and printAppendshuxingToTxt, which all
        /// append to the same file.
        /// </summary>
        public void printExportToTxt(DataSet ds, string TXTPATH)
        {
            if (ds.Tables.Count != 0)
            {
                string tempstr = null;
                tempstr = GetTempFileName();

                // append false: everything from earlier print calls is discarded here.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "printdata.txt", false, System.Text.Encoding.Default);

                writer.WriteLine("普通衣物的编号和名称");
                writer.WriteLine("--------------------");
                for (int i = 0; i < ds.Tables.Count; i++)   //number of tables
                {
                    int rows = ds.Tables[i].Rows.Count;    //number of table rows
                    int cols = ds.Tables[i].Columns.Count; //number of table cols;
                    int[] distance = new int[cols];         //store distance between the col1 word to the col2 word
                    for (int j = 0; j < cols; j++)
                    {
                        string ss = ds.Tables[i].Columns[j].DataType.ToString();
                        if (ss.IndexOf("Int32") != -1)      //if col datatype is int 
                        {
                            distance[j] = 7;

                        }
                        else if (ss.IndexOf("String") != -1)      //if col datatype is string
                        {
                            distance[j] = 21;
                        }
                        else if (ss.IndexOf("Decimal") != -1)      //if col datatype is decimal 
                        {
                            distance[j] = 10;
                        }
                        else if (ss.IndexOf("Bool") != -1)      //if col datatype is bool 
                        {
                            distance[j] = 6;
                        }
                        else                               //others
                        {
                            distance[j] = 10;
                        }
                    }
                    for (int m = 0; m < rows; m++)       //write datatable.
                    {
                        for (int n = 0; n < cols; n++)
                        {
                            // PT is written before the id and not counted in the padding, so an id
                            // of 3 writes PT3 plus 6 spaces, 9 bytes.
                            if (ds.Tables[i].Columns[n].ToString().IndexOf("order_id") != -1)
                            { writer.Write("PT" + ds.Tables[i].Rows[m][n].ToString()); }
                            else
                            {
                                writer.Write(ds.Tables[i].Rows[m][n].ToString());
                            }

                            // Every column is padded from the byte length of its raw text; no bool
                            // or date text is rewritten in this layout.
                            for (int z = 0; z < distance[n] - System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length; z++)
                            {
                                writer.Write(' ');
                            }
                        }
                        writer.WriteLine();

                    }
                }
                // Closing rule for the first block; later print calls append their blocks after
                // it.
                writer.WriteLine("--------------------");
                writer.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Data");
            }
        }
        /// <summary>
        /// Appends to printdata.txt the same 90 service codes that ExportServerToTxt writes,
        /// between a heading line and two dashed rules. It reads no data and always writes the full
        /// block, so calling it twice repeats the list.
        /// </summary>
        public void printExportServerToTxt(string TXTPATH)
        {
            string tempstr = null;
            tempstr = GetTempFileName();

            System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "printdata.txt", true, System.Text.Encoding.Default);
            writer.WriteLine("普通衣物的服务项目");
            writer.WriteLine("--------------------");
            writer.WriteLine("PT1      常规洗   ");
            writer.WriteLine("PT2      干洗     ");
            writer.WriteLine("PT3      水洗     ");
            writer.WriteLine("PT4      单烫     ");
            writer.WriteLine("PT5      染色     ");
            writer.WriteLine("PT6      织补     ");
            writer.WriteLine("PT7      贴图案   ");
            writer.WriteLine("PT8      免裤边   ");
            writer.WriteLine("PT9      合缝     ");
            writer.WriteLine("PT10     去球     ");
            writer.WriteLine("PT11     加急     ");
            writer.WriteLine("PT12     去渍     ");
            writer.WriteLine("PT13     精洗     ");
            writer.WriteLine("PT14     精烫     ");
            writer.WriteLine("PT15     精染     ");
            writer.WriteLine("PT16     精织     ");
            writer.WriteLine("PT17     绣花     ");
            writer.WriteLine("PT18     换拉链   ");
            writer.WriteLine("PT19     换里     ");
            writer.WriteLine("PT20     柔软     ");
            writer.WriteLine("PT21     保值     ");
            writer.WriteLine("PT22     加香     ");
            writer.WriteLine("PT23     漂白     ");
            writer.WriteLine("PT24     整形     ");
            writer.WriteLine("PT25     串色     ");
            writer.WriteLine("PT26     补色     ");
            writer.WriteLine("PT27     订扣     ");
            writer.WriteLine("PT28     取长短   ");
            writer.WriteLine("PT29     消极光   ");
            writer.WriteLine("PT30     附加     ");
            writer.WriteLine("QT1      常规洗   ");
            writer.WriteLine("QT2      干洗     ");
            writer.WriteLine("QT3      水洗     ");
            writer.WriteLine("QT4      单烫     ");
            writer.WriteLine("QT5      染色     ");
            writer.WriteLine("QT6      织补     ");
            writer.WriteLine("QT7      贴图案   ");
            writer.WriteLine("QT8      免裤边   ");
            writer.WriteLine("QT9      合缝     ");
            writer.WriteLine("QT10     去球     ");
            writer.WriteLine("QT11     加急     ");
            writer.WriteLine("QT12     去渍     ");
            writer.WriteLine("QT13     精洗     ");
            writer.WriteLine("QT14     精烫     ");
            writer.WriteLine("QT15     精染     ");
            writer.WriteLine("QT16     精织     ");
            writer.WriteLine("QT17     绣花     ");
            writer.WriteLine("QT18     换拉链   ");
            writer.WriteLine("QT19     换里     ");
            writer.WriteLine("QT20     柔软     ");
            writer.WriteLine("QT21     保值     ");
            writer.WriteLine("QT22     加香     ");
            writer.WriteLine("QT23     漂白     ");
            writer.WriteLine("QT24     整形     ");
            writer.WriteLine("QT25     串色     ");
            writer.WriteLine("QT26     补色     ");
            writer.WriteLine("QT27     订扣     ");
            writer.WriteLine("QT28     取长短   ");
            writer.WriteLine("QT29     消极光   ");
            writer.WriteLine("QT30     附加     ");
            writer.WriteLine("PY1      清洗     ");
            writer.WriteLine("PY2      上光     ");
            writer.WriteLine("PY3      保养   ");
            writer.WriteLine("PY4      国产浆   ");
            writer.WriteLine("PY5      进口浆   ");
            writer.WriteLine("PY6      粘补     ");
            writer.WriteLine("PY7      改色     ");
            writer.WriteLine("PY8      拉链头   ");
            writer.WriteLine("PY9      合缝     ");
            writer.WriteLine("PY10     改样     ");
            writer.WriteLine("PY11     加急     ");
            writer.WriteLine("PY12     去渍     ");
            writer.WriteLine("PY13     精保养   ");
            writer.WriteLine("PY14     加脂     ");
            writer.WriteLine("PY15     防渗     ");
            writer.WriteLine("PY16     换领     ");
            writer.WriteLine("PY17     换袖头   ");
            writer.WriteLine("PY18     换拉链   ");
            writer.WriteLine("PY19     换里     ");
            writer.WriteLine("PY20     换皮     ");
            writer.WriteLine("PY21     保值     ");
            writer.WriteLine("PY22     干洗     ");
            writer.WriteLine("PY23     染绒     ");
            writer.WriteLine("PY24     整形     ");
            writer.WriteLine("PY25     压花     ");
            writer.WriteLine("PY26     修裤腰   ");
            writer.WriteLine("PY27     订扣     ");
            writer.WriteLine("PY28     取长短   ");
            writer.WriteLine("PY29     换口袋   ");
            writer.WriteLine("PY30     附加     ");
            writer.WriteLine("--------------------");
            writer.Close();

        }

        /// <summary>
        /// Appends the YS and TZ list of ExportshuxingToTxt to printdata.txt under a heading. The
        /// codes are padded to 9 characters instead of 13, matching the 9-character codes of the
        /// service block and of the print data rows.
        /// </summary>
        public void printExportshuxingToTxt(string TXTPATH)
        {
            string tempstr = null;
            tempstr = GetTempFileName();

            // append true: the list follows whatever blocks are already in the file.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "printdata.txt", true, System.Text.Encoding.Default);

            writer.WriteLine("衣物颜色的编号和名称");
            writer.WriteLine("--------------------");
            writer.WriteLine("YS1      白色                 ");
            writer.WriteLine("YS2      黑色                 ");
            writer.WriteLine("YS3      红色                 ");
            writer.WriteLine("YS4      黄色                 ");
            writer.WriteLine("YS5      深蓝                 ");
            writer.WriteLine("YS6      浅灰                 ");
            writer.WriteLine("YS7      粉红                 ");
            writer.WriteLine("YS8      紫色                 ");
            writer.WriteLine("YS9      紫红                 ");
            writer.WriteLine("YS10     橙色                 ");
            writer.WriteLine("YS11     浅蓝                 ");
            writer.WriteLine("YS12     深灰                 ");
            writer.WriteLine("YS13     棕色                 ");
            writer.WriteLine("YS14     咖啡色               ");
            writer.WriteLine("YS15     浅驼                 ");
            writer.WriteLine("YS16     驼色                 ");
            writer.WriteLine("YS17     绿色                 ");
            writer.WriteLine("YS18     深绿                 ");
            writer.WriteLine("YS19     黑白                 ");
            writer.WriteLine("YS20     黑黄                 ");
            writer.WriteLine("YS21     黑红                 ");
            writer.WriteLine("YS22     红白                 ");
            writer.WriteLine("YS23     红黄                 ");
            writer.WriteLine("YS24     红蓝                 ");
            writer.WriteLine("YS25     白蓝                 ");
            writer.WriteLine("YS26     白黄                 ");
            writer.WriteLine("YS27     白绿                 ");
            writer.WriteLine("YS28     黄蓝                 ");
            writer.WriteLine("YS29     黄绿                 ");
            writer.WriteLine("YS30     多色                 ");
            writer.WriteLine("TZ1      方格                 ");
            writer.WriteLine("TZ2      细方格               ");
            writer.WriteLine("TZ3      竖纹                 ");
            writer.WriteLine("TZ4      斜纹                 ");
            writer.WriteLine("TZ5      横纹                 ");
            writer.WriteLine("TZ6      花纹                 ");
            writer.WriteLine("TZ7      暗格                 ");
            writer.WriteLine("TZ8      暗纹                 ");
            writer.WriteLine("TZ9      人物图               ");
            writer.WriteLine("TZ10     动物图               ");
            writer.WriteLine("TZ11     植物图               ");
            writer.WriteLine("TZ12     字母图               ");
            writer.WriteLine("TZ13     花鸟图               ");
            writer.WriteLine("TZ14     文字图               ");
            writer.WriteLine("TZ15     毛边                 ");
            writer.WriteLine("TZ16     花边                 ");
            writer.WriteLine("--------------------");
            writer.Close();
        }
        /// <summary>
        /// Appends one block for a set of attribute tables to printdata.txt, with a heading built
        /// from shuxingleibie. Rows use the FJ, PP or ZT prefix rule of AppendshuxingToTxt but the
        /// 7-byte Int32 width of the print layouts, so an id of 3 becomes FJ3 plus 6 spaces, 9
        /// bytes.
        /// </summary>
        public void printAppendshuxingToTxt(DataSet ds, string TXTPATH, string shuxingleibie)
        {
            if (ds.Tables.Count != 0)
            {
                string tempstr = null;
                tempstr = GetTempFileName();

                System.IO.StreamWriter writer = new System.IO.StreamWriter(TXTPATH + "printdata.txt", true, System.Text.Encoding.Default);
                // The heading and the rules are written whenever at least one table exists, even
                // if none of the tables has rows.
                writer.WriteLine("衣物" + shuxingleibie + "编号和名称");
                writer.WriteLine("--------------------");
                for (int i = 0; i < ds.Tables.Count; i++)   //number of tables
                {
                    int rows = ds.Tables[i].Rows.Count;    //number of table rows
                    int cols = ds.Tables[i].Columns.Count; //number of table cols;
                    int[] distance = new int[cols];         //store distance between the col1 word to the col2 word
                    for (int j = 0; j < cols; j++)
                    {
                        string ss = ds.Tables[i].Columns[j].DataType.ToString();
                        if (ss.IndexOf("Int32") != -1)      //if col datatype is int 
                        {
                            distance[j] = 7;

                        }
                        else if (ss.IndexOf("String") != -1)      //if col datatype is string
                        {
                            distance[j] = 21;
                        }
                        else if (ss.IndexOf("Decimal") != -1)      //if col datatype is decimal 
                        {
                            distance[j] = 10;
                        }
                        else if (ss.IndexOf("Bool") != -1)      //if col datatype is bool 
                        {
                            distance[j] = 6;
                        }
                        else                               //others
                        {
                            distance[j] = 10;
                        }
                    }
                    for (int m = 0; m < rows; m++)       //write datatable.
                    {

                        for (int n = 0; n < cols; n++)
                        {
                            if (ds.Tables[i].Columns[n].ToString().IndexOf("order_id") != -1)
                            {
                                // Only tables whose names contain one of the three fixed names get
                                // a prefix; for other tables the order_id cell writes nothing but
                                // still receives its padding.
                                if (ds.Tables[i].TableName.ToString().IndexOf("t_yiwu_fujiafuwu") != -1)
                                { writer.Write("FJ" + ds.Tables[i].Rows[m][n].ToString()); }
                                else if (ds.Tables[i].TableName.ToString().IndexOf("t_yiwu_pingpai") != -1)
                                { writer.Write("PP" + ds.Tables[i].Rows[m][n].ToString()); }
                                else if (ds.Tables[i].TableName.ToString().IndexOf("t_yiwu_zhuangtai") != -1)
                                { writer.Write("ZT" + ds.Tables[i].Rows[m][n].ToString()); }

                            }
                            else
                            {
                                writer.Write(ds.Tables[i].Rows[m][n].ToString());
                            }
                            // The padding counts the raw cell bytes without the prefix, so a
                            // String cell of 6 bytes gets 21 - 6 = 15 spaces.
                            for (int z = 0; z < distance[n] - System.Text.Encoding.Default.GetBytes(ds.Tables[i].Rows[m][n].ToString()).Length; z++)
                            {
                                writer.Write(' ');
                            }
                        }
                        writer.WriteLine();

                    }
                }
                // The closing rule ends this attribute block; a later call adds its own heading
                // below it.
                writer.WriteLine("--------------------");
                writer.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Data");
            }
        }

    }
}
