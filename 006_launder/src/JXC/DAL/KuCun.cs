/*
 * Builds T-SQL text for the KuCun table and runs it through DALSQL, following the same pattern as
 * the GoodsInfo data class: null model properties are left out of inserts and updates, strings
 * pass through SqlText inside single quotes, and numbers go in bare. Update and Updatebysale find
 * rows by the pair GoodsNum and GoodsName rather than by ID, and neither changes those two
 * columns. Updatebysale writes only GoodsAmount and GoodsMoney, leaving price, time and remark as
 * they are. No state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using Maticsoft.DBUtility;//Please add references
using JXC.Model;
namespace JXC.DAL
{
	/// <summary>
	/// 数据访问类:KuCun
	/// </summary>
	public class KuCun
	{
		public KuCun()
		{}

		/// <summary>
		/// 转义字符串中的单引号
		/// </summary>
		private static string SqlText(string value)
		{
			// Doubles single quotes so a value such as O'Neil stays one literal, O''Neil; null is
			// passed through unchanged.
			return value == null ? value : value.Replace("'", "''");
		}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from KuCun");
			strSql.Append(" where 1=1 ");
			// Counts every row, since where 1=1 narrows nothing.
			return DALSQL.Exists(strSql.ToString());
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(JXC.Model.KuCun model)
		{
			StringBuilder strSql=new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            // strSql1 holds column names and strSql2 the values in the same order, each ending in
            // a comma that is trimmed later.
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
			if (model.GoodsAmount != null)
			{
                strSql1.Append("GoodsAmount,");
				// Amount, price and money are nullable decimals written unquoted, for example 3
				// and 4.50.
				strSql2.Append(""+model.GoodsAmount+",");
			}
			if (model.GoodsPrice != null)
			{
                strSql1.Append("GoodsPrice,");
				strSql2.Append(""+model.GoodsPrice+",");
			}
			if (model.GoodsMoney != null)
			{
                strSql1.Append("GoodsMoney,");
				strSql2.Append(""+model.GoodsMoney+",");
			}
			if (model.GoodsTime != null)
			{
                strSql1.Append("GoodsTime,");
				// GoodsTime is quoted using DateTime's default ToString text.
				strSql2.Append("'"+model.GoodsTime+"',");
			}
			if (model.Remark != null)
			{
                strSql1.Append("Remark,");
				strSql2.Append("'"+SqlText(model.Remark)+"',");
			}
			strSql.Append("insert into KuCun(");
			// At least one property must be non-null, otherwise Length-1 is -1 and Remove throws
			// ArgumentOutOfRangeException.
			strSql.Append(strSql1.ToString().Remove(strSql1.Length-1));
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(strSql2.ToString().Remove(strSql2.Length-1));
			strSql.Append(")");
			// Example: GoodsNum "G1" and GoodsAmount 3 give insert into
			// KuCun(GoodsNum,GoodsAmount) values ('G1',3);select @@IDENTITY, returning the new
			// identity.
			strSql.Append(";select @@IDENTITY");
			object obj = DALSQL.GetSingle(strSql.ToString());
			// A null scalar gives 1, otherwise the identity converted to int.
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
		public bool Update(JXC.Model.KuCun model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update KuCun set ");
			
			// GoodsNum and GoodsName are not set here because they form the where key below.
			if (model.GoodsAmount != null)
			{
				strSql.Append("GoodsAmount="+model.GoodsAmount+",");
			}
			if (model.GoodsPrice != null)
			{
				strSql.Append("GoodsPrice="+model.GoodsPrice+",");
			}
			if (model.GoodsMoney != null)
			{
				strSql.Append("GoodsMoney="+model.GoodsMoney+",");
			}
			if (model.GoodsTime != null)
			{
				strSql.Append("GoodsTime='"+model.GoodsTime+"',");
			}
			if (model.Remark != null)
			{
				strSql.Append("Remark='"+SqlText(model.Remark)+"',");
			}
			// Removes the last comma before the where clause; if every settable property is null
			// there is no comma, n is -1 and Remove throws.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			// Every row with this number and name pair is updated, and true means at least one row
			// changed.
			strSql.Append(" where GoodsNum='"+SqlText(model.GoodsNum)+ "' and GoodsName='"+SqlText(model.GoodsName)+"'");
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
        /// Writes only quantity and total value and leaves GoodsPrice, GoodsTime and Remark
        /// untouched even when the model carries them.
        /// </summary>
        public bool Updatebysale(JXC.Model.KuCun model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update KuCun set ");

            if (model.GoodsAmount != null)
            {
                strSql.Append("GoodsAmount=" + model.GoodsAmount + ",");
            }
            
            if (model.GoodsMoney != null)
            {
                strSql.Append("GoodsMoney=" + model.GoodsMoney + ",");
            }
            // Same trailing-comma removal as Update; with both GoodsAmount and GoodsMoney null, n
            // is -1 and Remove throws.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            strSql.Append(" where GoodsNum='" + SqlText(model.GoodsNum) + "' and GoodsName='" + SqlText(model.GoodsName) + "'");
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
			strSql.Append("delete from KuCun ");
			// Deletes by ID only; rows keyed elsewhere by GoodsNum and GoodsName need their ID
			// looked up first.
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
			strSql.Append("delete from KuCun ");
			// IDlist is placed in the in list unchanged, so it must look like 4,7,9.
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
		public JXC.Model.KuCun GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1  ");
			strSql.Append(" ID,GoodsNum,GoodsName,GoodsAmount,GoodsPrice,GoodsMoney,GoodsTime,Remark ");
			strSql.Append(" from KuCun ");
			strSql.Append(" where ID="+ID);
			JXC.Model.KuCun model=new JXC.Model.KuCun();
			DataSet ds=DALSQL.Query(strSql.ToString());
			// Returns null when no row has this ID.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.GoodsNum=ds.Tables[0].Rows[0]["GoodsNum"].ToString();
				model.GoodsName=ds.Tables[0].Rows[0]["GoodsName"].ToString();
				// A database NULL reads back as an empty string, so the parse is skipped and the
				// nullable property stays null.
				if(ds.Tables[0].Rows[0]["GoodsAmount"].ToString()!="")
				{
					model.GoodsAmount=decimal.Parse(ds.Tables[0].Rows[0]["GoodsAmount"].ToString());
				}
				if(ds.Tables[0].Rows[0]["GoodsPrice"].ToString()!="")
				{
					model.GoodsPrice=decimal.Parse(ds.Tables[0].Rows[0]["GoodsPrice"].ToString());
				}
				if(ds.Tables[0].Rows[0]["GoodsMoney"].ToString()!="")
				{
					model.GoodsMoney=decimal.Parse(ds.Tables[0].Rows[0]["GoodsMoney"].ToString());
				}
				if(ds.Tables[0].Rows[0]["GoodsTime"].ToString()!="")
				{
					model.GoodsTime=DateTime.Parse(ds.Tables[0].Rows[0]["GoodsTime"].ToString());
				}
				model.Remark=ds.Tables[0].Rows[0]["Remark"].ToString();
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
			strSql.Append("select ID,GoodsNum,GoodsName,GoodsAmount,GoodsPrice,GoodsMoney,GoodsTime,Remark ");
			strSql.Append(" FROM KuCun ");
			// strWhere must be non-null for Trim; a blank value selects all rows, otherwise it is
			// used as the condition unchanged.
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
			// Top of zero or below omits the top clause so every matching row comes back.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,GoodsNum,GoodsName,GoodsAmount,GoodsPrice,GoodsMoney,GoodsTime,Remark ");
			strSql.Append(" FROM KuCun ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always appended, so filedOrder must not be empty.
			strSql.Append(" order by " + filedOrder);
			return DALSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
