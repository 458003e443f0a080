/*
 * Holds one id and one nullable long as a serializable pair of pass-through properties; a new
 * instance reports id 0 and a null long until either is set.
 */
using System;
namespace Ixdavel.Model
{
    /// <summary>
    /// t_tiaoma_chushizhi:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class t_tiaoma_chushizhi
    {
        public t_tiaoma_chushizhi()
        { }
        #region Model
        private int _id;
        private long? _tiaoma_chushizhi;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public long? tiaoma_chushizhi
        {
            set { _tiaoma_chushizhi = value; }
            get { return _tiaoma_chushizhi; }
        }
        #endregion Model

    }
}
