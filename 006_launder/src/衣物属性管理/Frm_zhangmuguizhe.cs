/*
 * Shows three checkbox trees whose nodes hold integer row ids in their Tag, and keeps each node's
 * Checked state in the selected column of t_treeview. On Load, LoadYiWu, Loadhuiyuan and
 * Loadtuikuan pass fixed node paths to LoadSelectNode, which sets Checked from the stored flag.
 * For ids 22, 25, 28, 31, 34 and 37 it also appends child nodes built from rows whose pre_id is
 * that id. Save runs the matching Set methods over the same paths, writing 1 or 0 per node through
 * SetSelectNode, then closes; Exit closes without writing. The paths are positional, so reordering
 * or removing designer nodes shifts every index used here.
 */
using System;
using System.Windows.Forms;

namespace launder.衣物属性管理
{
    public partial class Frm_zhangmuguizhe : Form
    {
        /// <summary>
        /// Every load and save method goes through this instance. It gets SQL text through p_exen
        /// for updates, p_fieldvalue for a single column value and p_dataset for a row set.
        /// </summary>
        launder.launder_class.local_class  local_class = new launder.launder_class.local_class();
        public Frm_zhangmuguizhe()
        {
            InitializeComponent();
        }
        private void SetChecked_AfterCheck(Object sender, TreeViewEventArgs e)
        {
        }
        /// <summary>
        /// Depth-first, this gives every descendant of priTN the value ischecked, while priTN
        /// itself is left as it is. A node with no children returns at once. Setting Checked from
        /// code still raises the tree's AfterCheck event for each node changed.
        /// </summary>
        private void SetTreeNodeCheck(TreeNode priTN, Boolean ischecked)
        {
            if (priTN.Nodes.Count > 0)
            {
                for (int i = 0; i < priTN.Nodes.Count; i++)
                {
                    priTN.Nodes[i].Checked = ischecked;
                    SetTreeNodeCheck(priTN.Nodes[i], ischecked);
                }
            }
            

        }

        /// <summary>
        /// The three trees are filled from the table before the form is shown. Load fires once per
        /// form instance, so the children appended for the six special ids are added only once.
        /// </summary>
        private void Frm_zhangmuguizhe_Load(object sender, EventArgs e)
        {
            LoadYiWu();
            Loadhuiyuan();
            Loadtuikuan();
        }
        /// <summary>
        /// Reads the seven payment leaves under 收衣付款 (tags 22 to 27 and 42) and under 取衣付款 (28 to
        /// 33 and 41), then 未付款 (51). The parent nodes tagged 7 and 8 and the untagged root are not
        /// read, so their checkboxes keep the designer state. Of these leaves, 22, 25, 28 and 31
        /// also receive children from the table. ExpandAll runs last so those appended children
        /// show.
        /// </summary>
        private void LoadYiWu()
        {
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[0]); //储值卡付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[1]); //优惠卡付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[2]); //信用卡付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[3]); //赠款付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[4]); //现金付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[5]); //银联卡付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[6]); //洗衣券付款

            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[0]); //储值卡付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[1]); //优惠卡付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[2]); //信用卡付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[3]); //赠款付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[4]); //现金付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[5]); //银联卡付款
            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[6]); //洗衣券付款

            LoadSelectNode(tree_yiwu.Nodes[0].Nodes[2]); //未付款
            tree_yiwu.ExpandAll();

        }
        /// <summary>
        /// The 会员分类 root and the 补卡金额 node start out checked in the designer. Loading replaces
        /// that state with the stored flag when the table holds one.
        /// </summary>
        private void Loadhuiyuan()
        {
            // None of the tags read here (10 to 21 and 43 to 45) is among the six special ids. No
            // children are appended in this tree.
            LoadSelectNode(tree_huiyuan.Nodes[0].Nodes[0]); //办卡金额
            LoadSelectNode(tree_huiyuan.Nodes[0].Nodes[0].Nodes[0]); //现金付款
            LoadSelectNode(tree_huiyuan.Nodes[0].Nodes[0].Nodes[1]);//银联卡付款

            LoadSelectNode(tree_huiyuan.Nodes[0].Nodes[1]); //充值金额
            LoadSelectNode(tree_huiyuan.Nodes[0].Nodes[1].Nodes[0]);//现金付款
            LoadSelectNode(tree_huiyuan.Nodes[0].Nodes[1].Nodes[1]);//银联卡付款

            LoadSelectNode(tree_huiyuan.Nodes[0].Nodes[2]);//补卡金额
            LoadSelectNode(tree_huiyuan.Nodes[0].Nodes[2].Nodes[0]); //现金付款
            LoadSelectNode(tree_huiyuan.Nodes[0].Nodes[2].Nodes[1]);//银联卡付款

            LoadSelectNode(tree_huiyuan.Nodes[1]);  //其他消费
            LoadSelectNode(tree_huiyuan.Nodes[1].Nodes[0]); //储值卡付款
            LoadSelectNode(tree_huiyuan.Nodes[1].Nodes[1]);//现金付款
            LoadSelectNode(tree_huiyuan.Nodes[1].Nodes[2]);//赠款付款

            LoadSelectNode(tree_huiyuan.Nodes[2]);  //其他收入
 
            tree_huiyuan.ExpandAll();
        }
        private void Loadtuikuan()
        {
            // Tag 9 is the 退款 parent and 15 is 退卡金额. Of the refund leaves 34 to 40, only 34
            // (储值卡退款) and 37 (赠款退款) get appended children.
            LoadSelectNode(tree_tuikuan.Nodes[0]); //退款
            LoadSelectNode(tree_tuikuan.Nodes[0].Nodes[0]); //储值卡退款
            LoadSelectNode(tree_tuikuan.Nodes[0].Nodes[1]);//优惠卡退款
            LoadSelectNode(tree_tuikuan.Nodes[0].Nodes[2]);//信用卡退款
            LoadSelectNode(tree_tuikuan.Nodes[0].Nodes[3]); //赠款退款
            LoadSelectNode(tree_tuikuan.Nodes[0].Nodes[4]); //现金退款
            LoadSelectNode(tree_tuikuan.Nodes[0].Nodes[5]);//银联卡退款
            LoadSelectNode(tree_tuikuan.Nodes[0].Nodes[6]);//洗衣券退款

            LoadSelectNode(tree_tuikuan.Nodes[1]); //退卡金额
            
            tree_tuikuan.ExpandAll();
        }


        /// <summary>
        /// Walks exactly the node paths LoadYiWu reads, so each flag read on load is written back
        /// on save. The parents tagged 7 and 8 are neither read nor written.
        /// </summary>
        private void SetYiWu()
        {
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[0]); //储值卡付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[1]); //优惠卡付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[2]); //信用卡付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[3]); //赠款付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[4]); //现金付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[5]); //银联卡付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[0].Nodes[6]); //洗衣券付款

            SetSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[0]); //储值卡付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[1]); //优惠卡付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[2]); //信用卡付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[3]); //赠款付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[4]); //现金付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[5]); //银联卡付款
            SetSelectNode(tree_yiwu.Nodes[0].Nodes[1].Nodes[6]); //洗衣券付款

            SetSelectNode(tree_yiwu.Nodes[0].Nodes[2]); //未付款
            tree_yiwu.ExpandAll();

        }
        /// <summary>
        /// Mirrors Loadhuiyuan path for path. No children get written here, because no node in this
        /// tree has one of the six special ids.
        /// </summary>
        private void Sethuiyuan()
        {
            SetSelectNode(tree_huiyuan.Nodes[0].Nodes[0]); //办卡金额
            SetSelectNode(tree_huiyuan.Nodes[0].Nodes[0].Nodes[0]); //现金付款
            SetSelectNode(tree_huiyuan.Nodes[0].Nodes[0].Nodes[1]);//银联卡付款

            SetSelectNode(tree_huiyuan.Nodes[0].Nodes[1]); //充值金额
            SetSelectNode(tree_huiyuan.Nodes[0].Nodes[1].Nodes[0]);//现金付款
            SetSelectNode(tree_huiyuan.Nodes[0].Nodes[1].Nodes[1]);//银联卡付款

            SetSelectNode(tree_huiyuan.Nodes[0].Nodes[2]);//补卡金额
            SetSelectNode(tree_huiyuan.Nodes[0].Nodes[2].Nodes[0]); //现金付款
            SetSelectNode(tree_huiyuan.Nodes[0].Nodes[2].Nodes[1]);//银联卡付款

            SetSelectNode(tree_huiyuan.Nodes[1]);  //其他消费
            SetSelectNode(tree_huiyuan.Nodes[1].Nodes[0]); //储值卡付款
            SetSelectNode(tree_huiyuan.Nodes[1].Nodes[1]);//现金付款
            SetSelectNode(tree_huiyuan.Nodes[1].Nodes[2]);//赠款付款

            SetSelectNode(tree_huiyuan.Nodes[2]);  //其他收入

            tree_huiyuan.ExpandAll();
        }
        /// <summary>
        /// Mirrors Loadtuikuan. Unlike the other two Set methods, it does not call ExpandAll
        /// afterwards.
        /// </summary>
        private void Settuikuan()
        {
            SetSelectNode(tree_tuikuan.Nodes[0]); //退款
            SetSelectNode(tree_tuikuan.Nodes[0].Nodes[0]); //储值卡退款
            SetSelectNode(tree_tuikuan.Nodes[0].Nodes[1]);//优惠卡退款
            SetSelectNode(tree_tuikuan.Nodes[0].Nodes[2]);//信用卡退款
            SetSelectNode(tree_tuikuan.Nodes[0].Nodes[3]); //赠款退款
            SetSelectNode(tree_tuikuan.Nodes[0].Nodes[4]); //现金退款
            SetSelectNode(tree_tuikuan.Nodes[0].Nodes[5]);//银联卡退款
            SetSelectNode(tree_tuikuan.Nodes[0].Nodes[6]);//洗衣券退款

            SetSelectNode(tree_tuikuan.Nodes[1]); //退卡金额
            
        }
        /// <summary>
        /// A node without a Tag is skipped. A Tag that is not integer text makes int.Parse throw
        /// before anything is written. A checked node writes selected=1 and an unchecked one writes
        /// 0, keyed by the parsed id.
        /// </summary>
        private void SetSelectNode(TreeNode tn)
        {
            if (tn.Tag == null) return;
            int id = int.Parse(tn.Tag.ToString());
            int selected = 0;
            if (tn.Checked)
                selected = 1;
            else
                selected = 0;
            local_class.p_exen("update  t_treeview set selected=" + selected.ToString() + " where id=" + id.ToString() + "");

            // These ids are the designer tags of 储值卡付款 and 赠款付款 under 收衣付款 (22, 25), the same pair
            // under 取衣付款 (28, 31), and 储值卡退款 and 赠款退款 (34, 37). Only their direct children are
            // written, and each child must carry integer Tag text. That holds for the children
            // LoadSelectNode appends, because their Tag is the row's id.
            if (id == 22 || id == 25 || id == 28 || id == 31 || id == 34 || id == 37)
            {
                for (int j = 0; j < tn.Nodes.Count; j++)
                {
                    id = int.Parse(tn.Nodes[j].Tag.ToString());
                    selected = 0;
                    if (tn.Nodes[j].Checked)
                        selected = 1;
                    else
                        selected = 0;
                    local_class.p_exen("update  t_treeview set selected=" + selected.ToString() + " where id=" + id.ToString() + "");

                }
            }
        }
        /// <summary>
        /// Reads the stored flag for one node. The value 1 sets Checked and any other stored
        /// integer clears it. An empty result leaves the node as the designer set it. Any other
        /// non-empty value that is not an integer makes int.Parse throw.
        /// </summary>
        private void LoadSelectNode(TreeNode tn)
        {
            if (tn.Tag == null) return;
            int id = int.Parse(tn.Tag.ToString());

            string selected = local_class.p_fieldvalue("select  selected from t_treeview  where id='" + id.ToString() + "'", "t_treeview", "selected");
            int is_selected = 0;
            if (selected != "")
            {
                is_selected = int.Parse(selected);
                if (is_selected == 1)
                {
                    tn.Checked = true;
                }
                else
                {
                    tn.Checked = false;
                }
            }

            // The same six ids get children here. Each row whose pre_id matches becomes a child
            // labelled with type_name and tagged with the row id. It starts unchecked and is
            // checked only when selected is exactly 1. For example, two rows with pre_id 22 add
            // two children under 收衣付款 → 储值卡付款, and SetSelectNode later writes both of them back.
            if (id == 22 || id == 25 || id == 28 || id == 31 || id == 34 || id == 37)
            {
                System.Data.DataSet ds = local_class.p_dataset("select  *  from t_treeview  where pre_id='" + id.ToString() + "'", "t_treeview");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string id1 = ds.Tables[0].Rows[i]["id"].ToString();
                    string name = ds.Tables[0].Rows[i]["type_name"].ToString();
                    selected = ds.Tables[0].Rows[i]["selected"].ToString();
                    TreeNode ss = new TreeNode(name);
                    is_selected = 0;
                    if (selected != "")
                    {
                        is_selected = int.Parse(selected);
                        if (is_selected == 1)
                        {
                            ss.Checked = true;

                        }
                    }
                    ss.Tag = id1;
                    tn.Nodes.Add(ss);

                }
            }

        }
        /// <summary>
        /// Closes without writing. The changes made in the trees since Load are dropped.
        /// </summary>
        private void bt_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the three trees in this order, each node by its own update statement, then closes
        /// without a message. If one statement fails, the rows already updated stay changed.
        /// </summary>
        private void bt_save_Click(object sender, EventArgs e)
        {
            SetYiWu();
            Settuikuan();
            Sethuiyuan();
            this.Close();
        }
        /// <summary>
        /// For each 储值卡 row in t_kazhong_leixing, ka_name is added as an untagged child under
        /// several payment and refund nodes. Nodes.Add appends at the end, so the fixed indexes 0
        /// to 6 used by the Load and Set methods still reach the designer nodes.
        /// </summary>
        private void LoadSubCardType()
        {
            System.Data.DataSet ds = local_class.p_dataset("select  ka_name  from  t_kazhong_leixing where ka_leixing='储值卡'", "t_kazhong_leixing");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string selected = ds.Tables[0].Rows[i][0].ToString();
                tree_yiwu.Nodes[0].Nodes[0].Nodes.Add(selected); //收衣付款
                tree_yiwu.Nodes[0].Nodes[0].Nodes[0].Nodes.Add(selected);//储值卡付款
                tree_yiwu.Nodes[0].Nodes[0].Nodes[3].Nodes.Add(selected);//赠款付款

                tree_yiwu.Nodes[0].Nodes[1].Nodes[0].Nodes.Add(selected); //取衣 储值卡付款
                tree_yiwu.Nodes[0].Nodes[1].Nodes[3].Nodes.Add(selected);//赠款付款

                tree_tuikuan.Nodes[0].Nodes[0].Nodes.Add(selected); //退款 的储值卡退款

                tree_tuikuan.Nodes[0].Nodes[2].Nodes.Add(selected); //信用卡退款
            }
        }
        /// <summary>
        /// 初始化树
        /// </summary>
        private void LoadTreeView()
        { 
            
            // Appends the table's subtree under pre_id 7 to 收衣付款 after its seven designer
            // children, then applies the stored flags through LoadYiWu.
            LoadTreeNode(tree_yiwu.Nodes[0].Nodes[0], 7); //收衣付款
            LoadYiWu();
        }
        /// <summary>
        /// 装载  未付款
        /// </summary>
        /// <param name="priTN"></param>
        /// <param name="self_id"></param>
        private void LoadTreeViewWeiFuKuan(TreeNode priTN,int self_id)
        {
            // Selects by id rather than pre_id, so at most the one matching row is added as a
            // child of priTN. An empty selected counts as 0 and a non-integer one makes int.Parse
            // throw.
            System.Data.DataSet ds = local_class.p_dataset("select  *  from t_treeview  where id='" + self_id.ToString() + "'", "t_treeview");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string selected = ds.Tables[0].Rows[i]["type_name"].ToString();
                string jine = ds.Tables[0].Rows[i]["jine"].ToString();

                string selected1 = "0";
                if (ds.Tables[0].Rows[i]["selected"].ToString()!="")
                {
                    selected1 = ds.Tables[0].Rows[i]["selected"].ToString();
                }
                int iselected = int.Parse(selected1);
                string id = ds.Tables[0].Rows[i]["id"].ToString();
                TreeNode ss = new TreeNode(selected);
                ss.Tag = id;
                if (iselected == 1)
                {
                    ss.Checked = true;
                } priTN.Nodes.Add(ss);
            }
        }
        //保存 未付款
        private void SaveTreeViewNodeStateWeiFuKuan(TreeNode priTN,int self_id)
        {
            // The row updated is chosen by self_id, not by priTN's Tag. Tag must still be
            // non-null, because ToString is called on it in both branches.
            if (priTN.Checked)
            {
                string id = priTN.Tag.ToString();
                local_class.p_exen("update t_treeview set selected=1 where id='"+self_id.ToString()+"'");
            }
            else
            {
                string id = priTN.Tag.ToString();
                local_class.p_exen("update t_treeview set selected=0 where id='" + self_id.ToString() + "'");
            }
            
        }

        /// <summary>
        /// 逐次帐的树初始化
        /// </summary>
        /// <param name="priTN"></param>
        /// <param name="pri_id"></param>
        private void LoadTreeNode(TreeNode priTN, int pri_id)
        {
            // Each row whose pre_id is pri_id becomes a child, and the method recurses with that
            // row's id, so the depth follows the pre_id chain. A chain that loops back on itself
            // would recurse without end.
            System.Data.DataSet ds = local_class.p_dataset("select  *  from t_treeview  where pre_id='" + pri_id.ToString() + "'","t_treeview");
          
            int rows = ds.Tables[0].Rows.Count;
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string selected = ds.Tables[0].Rows[i]["type_name"].ToString();
                    string jine = ds.Tables[0].Rows[i]["jine"].ToString();

                    string selected1 = "0";
                    if (ds.Tables[0].Rows[i]["selected"].ToString() != "")
                    {
                        selected1 = ds.Tables[0].Rows[i]["selected"].ToString();
                    }
                    int iselected = int.Parse(selected1);
                    string id = ds.Tables[0].Rows[i]["id"].ToString();
                    TreeNode ss = new TreeNode(selected);
                    ss.Tag = id;
                    if (iselected == 1)
                    {
                        ss.Checked = true; ;
                    }
                    priTN.Nodes.Add(ss);
                    LoadTreeNode(ss, int.Parse(id));
                }
            }
            else
            {
                // With no child rows, priTN counts as a leaf and takes its own row's flag. Here
                // Tag is set as an int, and only when selected is non-empty. The other loaders
                // store string Tags, and ToString reads either form.
                string type_name = local_class.p_fieldvalue("select  type_name from t_treeview  where id='" + pri_id.ToString() + "'", "t_treeview", "type_name");
                string selected = local_class.p_fieldvalue("select  selected from t_treeview  where id='" + pri_id.ToString() + "'", "t_treeview", "selected");
                int iselected = 0;
                if (selected != "")
                {
                    iselected = int.Parse(selected);
                    if (iselected == 1)
                    {
                        priTN.Checked = true; ;
                    }
                    priTN.Tag = pri_id;
                }
            }
        }

        /// <summary>
        /// Writes the six subtrees and then 未付款 by the fixed id 51. The confirmation message is
        /// shown before the form closes.
        /// </summary>
        private void SaveSelected()
        {
            SaveTreeViewNodeState(tree_yiwu.Nodes[0].Nodes[0]); //收衣
            SaveTreeViewNodeState(tree_yiwu.Nodes[0].Nodes[1]);//取衣
            SaveTreeViewNodeState(tree_huiyuan.Nodes[0]); //会员分类
            SaveTreeViewNodeState(tree_huiyuan.Nodes[1]);//其他消费
            SaveTreeViewNodeState(tree_huiyuan.Nodes[2]);//其他收入
            SaveTreeViewNodeState(tree_tuikuan.Nodes[0]); //退款
            SaveTreeViewNodeStateWeiFuKuan(tree_yiwu.Nodes[0].Nodes[2], 51); //未付款
            local_class.message_infor("保存成功!");
            this.Close();
        }
        /// <summary>
        /// The node's own flag is written using its Tag, with single quotes doubled. Recursion then
        /// enters only those direct children that have more than one child of their own, and saves
        /// those grandchildren. For example, if 储值卡付款 under 收衣付款 has two children, both are saved
        /// but 储值卡付款 itself is not. A child with zero or one sub-node is skipped entirely.
        /// </summary>
        private void SaveTreeViewNodeState(TreeNode priTN)
        {
            if (priTN.Tag == null) return;
            if (priTN.Checked)
            {
                string id = priTN.Tag.ToString().Replace("'", "''");
                local_class.p_exen("update t_treeview set selected=1 where id='" + id + "'");
            }
            else
            {
                string id = priTN.Tag.ToString().Replace("'", "''");
                local_class.p_exen("update t_treeview set selected=0 where id='" + id + "'");
            }

            foreach (TreeNode tn in priTN.Nodes)
            {
                if (tn.Nodes.Count > 1)
                {
                    for (int i = 0; i < tn.Nodes.Count; i++)
                    {
                        SaveTreeViewNodeState(tn.Nodes[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Both bt_save and bt_exit use this handler, so sender is cast rather than naming a
        /// button. MouseMove fires repeatedly while the pointer is over the button, reassigning the
        /// same image each time.
        /// </summary>
        private void bt_save_MouseMove(object sender, MouseEventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = global::launder.Properties.Resources.檫试;
        }

        /// <summary>
        /// Puts back the other image when the pointer leaves. The image set here is the resting
        /// look of either button.
        /// </summary>
        private void bt_save_MouseLeave(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = global::launder.Properties.Resources.取衣按钮;
        }

    }
}
