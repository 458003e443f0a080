/*
 * Builds T-SQL text for the GoodsInfo table and runs it through DALSQL to add, read, update and
 * delete goods records, turning each result into a bool, an int, a model or a DataSet. Add and
 * Update include a column only when the matching model property is non-null, so callers send a
 * partial record by leaving fields null. String values pass through SqlText and are wrapped in
 * single quotes; numbers are written bare and dates in quotes using their ToString text. Each
 * method builds its own StringBuilder, so instances keep no state and calls may come in any order.
 */
using System;
using System.Data;
using System.Text;
using Maticsoft.DBUtility;//Please add references
using JXC.Model;
namespace JXC.DAL
{
	/// <summary>
	/// 数据访问类:GoodsInfo
	/// </summary>
	public class GoodsInfo
	{
		public GoodsInfo()
		{}

		/// <summary>
		/// 转义字符串中的单引号
		/// </summary>
		private static string SqlText(string value)
		{
			// Doubling each single quote keeps the value inside the quoted literal it is placed
			// in, for example O'Neil becomes O''Neil; a null value is passed through unchanged.
			return value == null ? value : value.Replace("'", "''");
		}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists()
		{
			StringBuilder strSql=new StringBuilder();
			// The where 1=1 filters nothing, so the count covers the whole table rather than one
			// record.
			strSql.Append("select count(1) from GoodsInfo");
			strSql.Append(" where 1=1 ");
			return DALSQL.Exists(strSql.ToString());
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(JXC.Model.GoodsInfo model)
		{
			StringBuilder strSql=new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            // strSql1 collects the column names and strSql2 the matching values in the same order,
            // each followed by a comma, so the two lists always line up.
            StringBuilder strSql2 = new StringBuilder();
            
            if (model.GoodsNum != null)
			{
                strSql1.Append("GoodsNum,");
				strSql2.Append("'"+SqlText(model.GoodsNum)+"',");
			}
			if (model.GoodsName != null)
			{
                strSql1.Append("GoodsName,");
				strSql2.Append("'"+SqlText(model.GoodsName)+"',");
			}
			if (model.GoodsPrice != null)
			{
                strSql1.Append("GoodsPrice,");
				// The nullable decimal is written without quotes, for example 12.5, using its
				// default ToString text.
				strSql2.Append(""+model.GoodsPrice+",");
			}
			if (model.GoodsStandard != null)
			{
                strSql1.Append("GoodsStandard,");
				strSql2.Append("'"+SqlText(model.GoodsStandard)+"',");
			}
			if (model.GoodsOrigin != null)
			{
                strSql1.Append("GoodsOrigin,");
				strSql2.Append("'"+SqlText(model.GoodsOrigin)+"',");
			}
			if (model.SupplierName != null)
			{
                strSql1.Append("SupplierName,");
				strSql2.Append("'"+SqlText(model.SupplierName)+"',");
			}
			if (model.SupplierTel != null)
			{
                strSql1.Append("SupplierTel,");
				strSql2.Append("'"+SqlText(model.SupplierTel)+"',");
			}
			if (model.Remark != null)
			{
                strSql1.Append("Remark,");
				strSql2.Append("'"+SqlText(model.Remark)+"',");
			}
			if (model.CreatTime != null)
			{
                strSql1.Append("CreatTime,");
				// The date goes in quoted, using DateTime's default ToString text.
				strSql2.Append("'"+model.CreatTime+"',");
			}
			if (model.Operator != null)
			{
                strSql1.Append("Operator,");
				strSql2.Append("'"+SqlText(model.Operator)+"',");
			}
			strSql.Append("insert into GoodsInfo(");
			// Remove(Length-1) drops the trailing comma; at least one property must be non-null,
			// otherwise Length-1 is -1 and Remove throws ArgumentOutOfRangeException.
			strSql.Append(strSql1.ToString().Remove(strSql1.Length-1));
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(strSql2.ToString().Remove(strSql2.Length-1));
			strSql.Append(")");
			// Example: GoodsNum "A'1" and GoodsPrice 12.5 give insert into
			// GoodsInfo(GoodsNum,GoodsPrice) values ('A''1',12.5);select @@IDENTITY, and the
			// trailing select returns the identity SQL Server assigned in this session.
			strSql.Append(";select @@IDENTITY");
			object obj = DALSQL.GetSingle(strSql.ToString());
			// A null scalar gives 1; otherwise the returned value is converted to int.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(JXC.Model.GoodsInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update GoodsInfo set ");
			if (model.GoodsNum != null)
			{
				strSql.Append("GoodsNum='"+SqlText(model.GoodsNum)+"',");
			}
			if (model.GoodsName != null)
			{
				strSql.Append("GoodsName='"+SqlText(model.GoodsName)+"',");
			}
			if (model.GoodsPrice != null)
			{
				strSql.Append("GoodsPrice="+model.GoodsPrice+",");
			}
			if (model.GoodsStandard != null)
			{
				strSql.Append("GoodsStandard='"+SqlText(model.GoodsStandard)+"',");
			}
			if (model.GoodsOrigin != null)
			{
				strSql.Append("GoodsOrigin='"+SqlText(model.GoodsOrigin)+"',");
			}
			if (model.SupplierName != null)
			{
				strSql.Append("SupplierName='"+SqlText(model.SupplierName)+"',");
			}
			if (model.SupplierTel != null)
			{
				strSql.Append("SupplierTel='"+SqlText(model.SupplierTel)+"',");
			}
			if (model.Remark != null)
			{
				strSql.Append("Remark='"+SqlText(model.Remark)+"',");
			}
			if (model.CreatTime != null)
			{
				strSql.Append("CreatTime='"+model.CreatTime+"',");
			}
			if (model.Operator != null)
			{
				strSql.Append("Operator='"+SqlText(model.Operator)+"',");
			}
			// Each appended assignment ends in a comma, so the last comma is removed before the
			// where clause; with no non-null property there is no comma, LastIndexOf returns -1
			// and Remove throws.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			// Rows are matched by ID, so model.ID must hold the target key; for example ID 5 with
			// only GoodsName set gives update GoodsInfo set GoodsName='x' where ID=5.
			strSql.Append(" where ID="+ model.ID+"");
			int rows = DALSQL.ExecuteSql(strSql.ToString());
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string num)
        {
            
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from GoodsInfo ");
            // This overload matches on the goods number instead of ID, so every row with that
            // GoodsNum is deleted, and true means at least one went.
            strSql.Append(" where GoodsNum='" + SqlText(num) + "'");
            int rows = DALSQL.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from GoodsInfo ");
			strSql.Append(" where ID="+ID);
			int rows=DALSQL.ExecuteSql(strSql.ToString());
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from GoodsInfo ");
			// IDlist is inserted as given, so it must be a comma-separated list of numbers such as
			// 1,2,3, giving where ID in (1,2,3).
			strSql.Append(" where ID in ("+IDlist + ")  ");
			int rows=DALSQL.ExecuteSql(strSql.ToString());
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public JXC.Model.GoodsInfo GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1  ");
			strSql.Append(" ID,GoodsNum,GoodsName,GoodsPrice,GoodsStandard,GoodsOrigin,SupplierName,SupplierTel,Remark,CreatTime,Operator ");
			strSql.Append(" from GoodsInfo ");
			strSql.Append(" where ID="+ID);
			JXC.Model.GoodsInfo model=new JXC.Model.GoodsInfo();
			DataSet ds=DALSQL.Query(strSql.ToString());
			// No matching row returns null instead of an empty model, so callers must check for
			// null.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL turns into an empty string through ToString, so the parse is
				// skipped and the property keeps its default.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.GoodsNum=ds.Tables[0].Rows[0]["GoodsNum"].ToString();
				model.GoodsName=ds.Tables[0].Rows[0]["GoodsName"].ToString();
				if(ds.Tables[0].Rows[0]["GoodsPrice"].ToString()!="")
				{
					model.GoodsPrice=decimal.Parse(ds.Tables[0].Rows[0]["GoodsPrice"].ToString());
				}
				model.GoodsStandard=ds.Tables[0].Rows[0]["GoodsStandard"].ToString();
				model.GoodsOrigin=ds.Tables[0].Rows[0]["GoodsOrigin"].ToString();
				model.SupplierName=ds.Tables[0].Rows[0]["SupplierName"].ToString();
				model.SupplierTel=ds.Tables[0].Rows[0]["SupplierTel"].ToString();
				model.Remark=ds.Tables[0].Rows[0]["Remark"].ToString();
				if(ds.Tables[0].Rows[0]["CreatTime"].ToString()!="")
				{
					model.CreatTime=DateTime.Parse(ds.Tables[0].Rows[0]["CreatTime"].ToString());
				}
				model.Operator=ds.Tables[0].Rows[0]["Operator"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,GoodsNum,GoodsName,GoodsPrice,GoodsStandard,GoodsOrigin,SupplierName,SupplierTel,Remark,CreatTime,Operator ");
			strSql.Append(" FROM GoodsInfo ");
			// strWhere must not be null, since Trim is called on it; an empty or blank string
			// returns every row, otherwise the text is used as the where condition unchanged.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DALSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top of zero or less leaves out the top clause and returns all matching rows.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,GoodsNum,GoodsName,GoodsPrice,GoodsStandard,GoodsOrigin,SupplierName,SupplierTel,Remark,CreatTime,Operator ");
			strSql.Append(" FROM GoodsInfo ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order by clause is always added, so filedOrder must name at least one column.
			strSql.Append(" order by " + filedOrder);
			return DALSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得当前表的最大ID
        /// </summary>
        /// <param name="FieldName">ID字段</param>
        /// <param name="TableName">表名</param>
        public int GetMaxID(string FieldName, string TableName)
        {
            // Hands the column and table names to DALSQL unchanged and returns its result.
            return DALSQL.GetMaxID(FieldName, TableName);
        }

		#endregion  BasicMethod
	}
}
