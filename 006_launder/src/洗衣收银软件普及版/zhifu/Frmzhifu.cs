/*
 * Stores and tests the WeChat and Alipay payment credentials shown on two tabs. Load fills the
 * fields from the in-memory Zhifucomment values, or from the Zhifuconfig table when the WeChat app
 * id there is empty. Each save button writes its tab's fields to that table first, and only after
 * a successful write copies them into the static WxPayAPI.WxPayConfig or Com.Alipay.Config. Each
 * test button swaps the typed values into those static settings for one 0.01 charge, then restores
 * the previous values. The three browse buttons copy chosen .pem files into the startup folder
 * under fixed names, which Load later looks for.
 */
using QuadaDor.zhifubaolib;
using QuadaDor.zhifulib;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace 洗衣收银软件普及版.zhifu
{
    public partial class Frmzhifu : Form
    {
        public Frmzhifu()
        {
            InitializeComponent();
        }

        #region 事件
        /// <summary>
        /// Fills both tabs. When Zhifucomment.WeixinAppid is set, all five fields come from
        /// Zhifucomment, including the two Alipay ones, and the table is not read. Otherwise the
        /// first row of Zhifuconfig is used, or every field is blanked if there is no row.
        /// </summary>
        private void Frmzhifu_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Zhifucomment.WeixinAppid))
            {
                string strSql = "select ID, WeixinID, WeixinShanghuhao, Weixinmiyao, Weixinremark, ZhifubaoAPPID, ZhifubaoPID, ZhifubaoRemark, Remark from Zhifuconfig";
                // Tables[0] is indexed directly, and only the first row is read even if the table
                // holds several.
                DataTable data = Maticsoft.DBUtility.DbHelperSQL.Query(strSql).Tables[0];
                if (data == null || data.Rows.Count == 0)
                {
                    this.txtGonggonghaoId.Text = "";
                    this.txtshanghuhao.Text = "";
                    this.txtyingyongmishi.Text = "";
                    this.txtAppid.Text = "";
                    this.txtPID.Text = "";
                }
                else
                {
                    this.txtGonggonghaoId.Text = data.Rows[0]["WeixinID"].ToString();
                    this.txtshanghuhao.Text = data.Rows[0]["WeixinShanghuhao"].ToString();
                    this.txtyingyongmishi.Text = data.Rows[0]["Weixinmiyao"].ToString();

                    this.txtAppid.Text = data.Rows[0]["ZhifubaoAPPID"].ToString();
                    this.txtPID.Text = data.Rows[0]["ZhifubaoPID"].ToString();
                }
            }
            else
            {
                this.txtGonggonghaoId.Text = Zhifucomment.WeixinAppid;
                this.txtshanghuhao.Text = Zhifucomment.WeixinMCHID;
                this.txtyingyongmishi.Text = Zhifucomment.WeixnKey;

                this.txtAppid.Text = Zhifucomment.ZhifubaoAppid;
                this.txtPID.Text = Zhifucomment.ZhifubaoAcid;
            }

            // The key-file boxes are filled regardless of the branch above, and only for files
            // that already exist in the startup folder, such as ones copied there by the browse
            // buttons.
            string ali2 = Path.Combine(Application.StartupPath, "alipay_rsa_public_key.pem");
            if (File.Exists(ali2))
            {
                this.txtzhifubaogongyao.Text = ali2;
            }
            string ali3 = Path.Combine(Application.StartupPath, "rsa_private_key.pem");
            if (File.Exists(ali3))
            {
                this.txtyingyongsiyao.Text = ali3;
            }
            string ali4 = Path.Combine(Application.StartupPath, "rsa_public_key.pem");
            if (File.Exists(ali4))
            {
                this.txtyingyonggongyao.Text = ali4;
            }
        }

        /// <summary>
        /// Test charge for WeChat. The typed credentials are not saved; they replace the static
        /// WxPayConfig values only for the duration of the TiaoMaZhiFu call.
        /// </summary>
        private void btnceshiweixin_Click(object sender, EventArgs e)
        {
            WeixinModal info = new WeixinModal();
            info.APPID = this.txtGonggonghaoId.Text.Trim();
            info.MCHID = this.txtshanghuhao.Text.Trim();
            info.KEY = this.txtyingyongmishi.Text.Trim();
            
            if (string.IsNullOrEmpty(info.APPID) || string.IsNullOrEmpty(info.KEY) || string.IsNullOrEmpty(info.MCHID))
            {
                MessageBox.Show("请填写完整！");
                return;
            }

            // The current global values are kept so the test does not leave other payment code
            // using unsaved credentials.
            string appid = WxPayAPI.WxPayConfig.APPID;
            string mch_id = WxPayAPI.WxPayConfig.MCHID;
            string key = WxPayAPI.WxPayConfig.KEY;
            
            WxPayAPI.WxPayConfig.APPID = info.APPID;
            WxPayAPI.WxPayConfig.MCHID = info.MCHID;
            WxPayAPI.WxPayConfig.KEY = info.KEY;

            QuadaDor.zhifulib.zhifuhelper dd = new QuadaDor.zhifulib.zhifuhelper();
            bool flag = false;
            try
            {
                // A fresh GUID in "N" format (32 hex digits, no hyphens) serves as the order
                // number. The amount is fixed at 0.01M, whatever the read-only box shows, and the
                // authorization code is passed as typed.
                flag = dd.TiaoMaZhiFu(Guid.NewGuid().ToString("N"), txtshouquanma.Text.Trim(), 0.01M);
            }
            catch(Exception ex)
            {
                // The exception is shown and swallowed, so flag stays false and the restore below
                // still runs.
                MessageBox.Show(ex.Message);
            }
            
            WxPayAPI.WxPayConfig.APPID = appid;
            WxPayAPI.WxPayConfig.MCHID = mch_id;
            WxPayAPI.WxPayConfig.KEY = key;

            if(flag)
            {
                MessageBox.Show("支付成功！");
            }
            else
            {
                MessageBox.Show("支付失败！");
            }

        }

        /// <summary>
        /// Validates the three WeChat fields and persists them. Only a successful write makes them
        /// the active WxPayConfig values, so a failed save leaves the running configuration
        /// unchanged.
        /// </summary>
        private void btnweixin_Click(object sender, EventArgs e)
        {
            WeixinModal info = new WeixinModal();
            /* 填写配置 */
            info.APPID = this.txtGonggonghaoId.Text.Trim();
            info.MCHID = this.txtshanghuhao.Text.Trim();
            info.KEY = this.txtyingyongmishi.Text.Trim();
            
            if (string.IsNullOrEmpty(info.APPID) || string.IsNullOrEmpty(info.KEY) || string.IsNullOrEmpty(info.MCHID))
            {
                MessageBox.Show("请填写完整！");
                return;
            }

            bool flag = SaveWeixin(info);
            if(flag)
            {
                WxPayAPI.WxPayConfig.APPID = info.APPID;
                WxPayAPI.WxPayConfig.MCHID = info.MCHID;
                WxPayAPI.WxPayConfig.KEY = info.KEY;
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
        }

        /// <summary>
        /// Inserts or updates the WeChat columns. With no rows, it inserts one row whose Alipay and
        /// remark columns are empty strings. Otherwise the update names no row, so it sets the
        /// WeChat columns of every row and leaves the Alipay columns as they were. Returns true
        /// when at least one row was affected.
        /// </summary>
        private bool SaveWeixin(WeixinModal info)
        {
            string strSql = "select ID, WeixinID, WeixinShanghuhao, Weixinmiyao, Weixinremark, ZhifubaoAPPID, ZhifubaoPID, ZhifubaoRemark, Remark from Zhifuconfig";
            DataTable data = Maticsoft.DBUtility.DbHelperSQL.Query(strSql).Tables[0];
            if (data == null || data.Rows.Count == 0)
            {
                string ins = "insert into Zhifuconfig( WeixinID, WeixinShanghuhao, Weixinmiyao, Weixinremark, ZhifubaoAPPID, ZhifubaoPID, ZhifubaoRemark, Remark) values(@WeixinID,@WeixinShanghuhao,@Weixinmiyao,'','','','','')";
                return Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(ins,
                    new SqlParameter("@WeixinID", info.APPID ?? ""),
                    new SqlParameter("@WeixinShanghuhao", info.MCHID ?? ""),
                    new SqlParameter("@Weixinmiyao", info.KEY ?? "")) > 0;
            }
            else
            {
                string update = "update Zhifuconfig set WeixinID=@WeixinID, WeixinShanghuhao=@WeixinShanghuhao,Weixinmiyao=@Weixinmiyao";
                return Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(update,
                    new SqlParameter("@WeixinID", info.APPID ?? ""),
                    new SqlParameter("@WeixinShanghuhao", info.MCHID ?? ""),
                    new SqlParameter("@Weixinmiyao", info.KEY ?? "")) > 0;
            }
        }

        private void btnexit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Browse handler for the hidden Alipay public key box. The chosen file overwrites
        /// alipay_rsa_public_key.pem in the startup folder. The box shows the source path until the
        /// next Load shows the copy's path.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = true;
            fileDialog.Title = "请选择文件";
            fileDialog.Filter = "所有文件(*.*)|*.*|pem文件(*.pem)|*.pem";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // FileName gives the first selected file, even though Multiselect allows several
                // to be picked.
                string pem = fileDialog.FileName;

                txtzhifubaogongyao.Text = pem;

                //copy文件
                File.Copy(pem, Path.Combine(Application.StartupPath, "alipay_rsa_public_key.pem"), true);
                
            }
        }

        /// <summary>
        /// Same copy flow for the app public key; the target is rsa_public_key.pem, overwritten if
        /// present.
        /// </summary>
        private void btnliuyan2_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = true;
            fileDialog.Title = "请选择文件";
            fileDialog.Filter = "所有文件(*.*)|*.*|pem文件(*.pem)|*.pem";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string pem = fileDialog.FileName;

                txtyingyonggongyao.Text = pem;

                //copy文件
                File.Copy(pem, Path.Combine(Application.StartupPath, "rsa_public_key.pem"), true);

            }
        }

        /// <summary>
        /// Same copy flow for the app private key; the target is rsa_private_key.pem, overwritten
        /// if present.
        /// </summary>
        private void btnliuyan3_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = true;
            fileDialog.Title = "请选择文件";
            fileDialog.Filter = "所有文件(*.*)|*.*|pem文件(*.pem)|*.pem";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string pem = fileDialog.FileName;

                txtyingyongsiyao.Text = pem;

                //copy文件
                File.Copy(pem, Path.Combine(Application.StartupPath, "rsa_private_key.pem"), true);

            }
        }

        /// <summary>
        /// Alipay test charge, mirroring the WeChat test. The authorization code is checked first,
        /// then APPID and PID. Only after both checks are the static Config values swapped for one
        /// ZhiFuBaoXiaDan call and then restored.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtshouquanmazhifubao.Text.Trim()))
            {
                MessageBox.Show("请输入授权码！");
                return;
            }
            string appid = this.txtAppid.Text.Trim();
            string pid = this.txtPID.Text.Trim();
            if (string.IsNullOrEmpty(appid) || string.IsNullOrEmpty(pid))
            {
                MessageBox.Show("请填写完整！");
                return;
            }

            // Only appId and pid are swapped and restored; any other Com.Alipay.Config settings
            // stay as they were.
            string appid2 = Com.Alipay.Config.appId;
            string pid2 = Com.Alipay.Config.pid;

            Com.Alipay.Config.appId = appid;
            Com.Alipay.Config.pid = pid;

            QuadaDor.zhifubaolib.zhifubaozhifuhelp foo = new QuadaDor.zhifubaolib.zhifubaozhifuhelp();
            bool flag = false;
            try
            {
                // The order number is a 32-character GUID, the subject is fixed text and the
                // amount is 0.01M. An exception leaves flag false and still reaches the restore
                // below.
                flag = foo.ZhiFuBaoXiaDan(Guid.NewGuid().ToString("N"), "支付宝支付", 0.01M, txtshouquanmazhifubao.Text.Trim());
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            

            Com.Alipay.Config.appId = appid2;
            Com.Alipay.Config.pid = pid2;

            if(flag)
            {
                MessageBox.Show("支付成功！");
            }
            else
            {
                MessageBox.Show("支付失败！");
            }

        }

        /// <summary>
        /// Uses the same save-then-activate order as the WeChat save: Config changes only if
        /// SaveZhifubao reports affected rows.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            string appid = this.txtAppid.Text.Trim();
            string pid = this.txtPID.Text.Trim();
            if (string.IsNullOrEmpty(appid) || string.IsNullOrEmpty(pid))
            {
                MessageBox.Show("请填写完整！");
                return;
            }

            bool flag = SaveZhifubao(appid, pid);
            if (flag)
            {
                Com.Alipay.Config.appId = appid;
                Com.Alipay.Config.pid = pid;
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }

        }

        /// <summary>
        /// Mirror of SaveWeixin for the Alipay columns. When no row exists, it inserts one with the
        /// WeChat columns empty; otherwise it updates ZhifubaoAPPID and ZhifubaoPID on every row.
        /// Key files are not stored in the table; they exist only as the copied .pem files.
        /// </summary>
        private bool SaveZhifubao(string appid, string pid)
        {
            string strSql = "select ID, WeixinID, WeixinShanghuhao, Weixinmiyao, Weixinremark, ZhifubaoAPPID, ZhifubaoPID, ZhifubaoRemark, Remark from Zhifuconfig";
            DataTable data = Maticsoft.DBUtility.DbHelperSQL.Query(strSql).Tables[0];
            
            if (data == null || data.Rows.Count == 0)
            {
                string ins = "insert into Zhifuconfig( WeixinID, WeixinShanghuhao, Weixinmiyao, Weixinremark, ZhifubaoAPPID, ZhifubaoPID, ZhifubaoRemark, Remark) values('','','','',@ZhifubaoAPPID,@ZhifubaoPID,'','')";
                return Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(ins,
                    new SqlParameter("@ZhifubaoAPPID", appid ?? ""),
                    new SqlParameter("@ZhifubaoPID", pid ?? "")) > 0;
            }
            else
            {
                string update = "update Zhifuconfig set ZhifubaoAPPID=@ZhifubaoAPPID, ZhifubaoPID=@ZhifubaoPID";
                return Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(update,
                    new SqlParameter("@ZhifubaoAPPID", appid ?? ""),
                    new SqlParameter("@ZhifubaoPID", pid ?? "")) > 0;
            }
        }

        #endregion

    }
}
