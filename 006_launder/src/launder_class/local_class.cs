/*
 * Holds a region name and an operation string as read-write properties, and an error message that
 * callers can only read.
 */
using System.Windows.Forms;
namespace launder.launder_class
{
    /// <summary>
    /// 地区处理类
    /// </summary>
    public partial class local_class
    {
        string _localname;
        string _errmsg;
        string _opt;
        const string _pCode = "00";
        public string localname
        {
            get
            {
                return _localname;
            }
            set
            {
                _localname = value;
            }
        }
        /// <summary>
        /// With no setter, errmsg can change only through _errmsg from inside the class.
        /// </summary>
        public string errmsg
        {
            get
            {
                return _errmsg;
            }
        }
        public string opt
        {
            get
            {
                return _opt;
            }
            set
            {
                _opt = value;
            }
        }
    }
}
