/*
 * Trims the LogInfo table: when the stored log spans more than 40 days, rows older than ten days
 * before the newest entry are deleted.
 */
using System;
using System.Linq;
using launder.launder_class;

namespace launder.launder_class
{
    class local_delete
    {
        local_class local_calss = new local_class();

        //每次使用的时候删除日志保存今天日志即可
        public void Delete_RiZhi() {

            // Reads the oldest and newest LogTime as text through local_class.p_fieldvalue; min
            // and max are aggregates, so each query yields one row even when the table is empty.
            String mindate = local_calss.p_fieldvalue("select  min(LogTime)as time from  LogInfo", "LogInfo", "time").ToString();
            //日期最小值        
            String maxdate = local_calss.p_fieldvalue("select  max(LogTime)as time from  LogInfo", "LogInfo", "time").ToString();
            //日期最大值

            DateTime min = System.DateTime.Now;        //日志记录的起始时间

            DateTime max = System.DateTime.Now;        //日志记录的结束时间

            // When the text is empty, min and max both stay at Now, so days is 0 and nothing is
            // deleted.
            if (mindate!="")
            {
             min = System.DateTime.Parse(mindate);

             max = System.DateTime.Parse(maxdate);
            }

            int days = max.Subtract(min).Days;              //日期相减，求出日志使用的总天数

            // For example, a newest entry 45 days after the oldest gives days 45, so rows older
            // than the newest entry minus 10 days are removed; at exactly 40 days nothing is
            // deleted.
            if (days > 40)       //超过40天的日志进行删除
            {
                DateTime date_jisuan = max.AddDays(-10);     //计算删除时间,保留最近10天的日志

                // The cutoff is written into the SQL as DateTime.ToString() text in the current
                // culture, so the database must be able to parse that format.
                local_calss.p_exen("delete  from  LogInfo  where LogTime<'" + date_jisuan.ToString() + "'");

                //删除操作
            
            }
            
        
            
 

        
        }


    }
}
