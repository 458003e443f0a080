/*
 * Runs the undo and refund stored procedures. Each method wraps one procedure: it builds a single
 * @text parameter declared VarChar with size 50 through DataBase.MakeInParam, runs it with
 * DataBase.RunProc and returns the SqlDataReader that RunProc hands back. The four methods differ
 * only in the procedure name, and the class keeps no state between calls.
 */
using System.Data.SqlClient;

namespace launder.launder_class
{
    public class ClothesManage
    {
        public ClothesManage() { }
        #region 撤销
        public SqlDataReader Revoke(string text)
        {
            DataBase sql = new DataBase();
            SqlDataReader rd = null;
                SqlParameter[] workParams = new SqlParameter[]{
                            sql.MakeInParam("@text", System.Data.SqlDbType.VarChar,50, text),
                        };
                 // The reader is neither read nor closed here, so reading and closing it falls to
                 // the caller.
                 sql.RunProc("L_CheXiao", workParams, out rd);
           
                 return rd;
        }
        public SqlDataReader CheXiao_Piaodan(string text)
        {
            DataBase sql = new DataBase();
            SqlDataReader rd = null;
            SqlParameter[] workParams = new SqlParameter[]{
                            sql.MakeInParam("@text", System.Data.SqlDbType.VarChar,50, text),
                        };
            // L_CheXiao_Piaodan receives the same single @text parameter as L_CheXiao.
            sql.RunProc("L_CheXiao_Piaodan", workParams, out rd);

            return rd;
        }


  #endregion
        #region 回退
        public SqlDataReader TuiKuan(string text)
        {
            DataBase sql = new DataBase();
            SqlDataReader rd = null;
            SqlParameter[] workParams = new SqlParameter[]{
                            sql.MakeInParam("@text", System.Data.SqlDbType.VarChar,50, text),
                            

                        };

            sql.RunProc("L_TuiKuan", workParams, out rd);

            return rd;
        }

        public SqlDataReader TuiKuan_Tiaoma(string text)
        {
            DataBase sql = new DataBase();
            SqlDataReader rd = null;
                SqlParameter[] workParams = new SqlParameter[]{
                            sql.MakeInParam("@text", System.Data.SqlDbType.VarChar,50, text),
                            
                         
                        };

                 // Differs from TuiKuan only in running L_TuiKuan_Tiaoma.
                 sql.RunProc("L_TuiKuan_Tiaoma", workParams, out rd);
           
                 return rd;
        }
       
                #endregion
    }
    
}
