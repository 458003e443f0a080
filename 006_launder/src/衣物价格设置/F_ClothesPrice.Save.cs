/*
 * Saves the three clothes price lists held in dataset11, dataset21 and dataset31 when button1 is
 * clicked: the first two go to t_xiyi and are looked up under dalei 普通衣物 and 其他衣物, and the third
 * goes to t_piyi. For each list in turn the code takes its pending changes, binds insert, update
 * and delete commands to that list's adapter and writes the changes. It then maps each changed row
 * back to its database id by order_id, setting the ID field just before calling modifyphoto or
 * modifyphotoPY with a default or picked picture path. Last, it renumbers order_id from zero
 * inside a transaction. The picture steps must come before renumbering, because they find rows by
 * the order_id the user typed. PickedInList decides which entries of DataPicture.order_ids belong
 * to a list by comparing a file's bytes with the pictures in that list's changed rows.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data.OleDb;
using launder;
using SekosPD.Windows.Forms;
using System.Media;

namespace launder.衣物价格设置
{
    public partial class F_ClothesPrice : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the three lists one after another inside a single try, so an exception in any step
        /// skips every later step and shows only its message, while lists written before the
        /// failure stay written. Each list's block starts only when GetChanges finds pending edits.
        /// The one exception is the second list's renumbering, which sits outside its if. The three
        /// count fields at the end are refreshed whether or not the save threw.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // GetChanges returns a copy holding only the added, modified and deleted rows, or null
            // when dataset11 has no pending edits; null skips the whole first-list block,
            // renumbering included.
            DataSet my_dataset = dataset11.GetChanges();
            try
            {
                if (my_dataset != null)
                {
                    // The INSERT is followed by a SELECT of the new row, which the adapter reads
                    // back into the inserted DataRow, so its id column takes the server value.
                    // Neither this INSERT nor the UPDATE below names f_name_image, so a picture
                    // held in a grid row is not stored by Update itself.
                    sqlInsertCommand1.CommandText = "INSERT INTO t_xiyi(dalei, yw_name,puxi,dantang,jingxi,puran,jingran,order_id,changguixi,dazhe,yunxu_edit,quyu_mingcheng) VALUES (@dalei, @yw_name,@puxi,@dantang,@jingxi,@puran,@jingran,@order_id,@changguixi,@dazhe,@yunxu_edit,@quyu_mingcheng); SELECT id, dalei, yw_name,puxi,dantang,jingxi,puran,jingran,order_id,changguixi,dazhe,yunxu_edit,quyu_mingcheng FROM t_xiyi WHERE (id = @@IDENTITY)";
                    // All commands share p_con; the adapter opens and closes that connection
                    // around Update when it finds it closed.
                    sqlInsertCommand1.Connection = local_class.p_con;
                    // Clearing first means each click binds exactly one set of parameters instead
                    // of piling a new set onto the one left from the last click.
                    sqlInsertCommand1.Parameters.Clear();
                    // The four-argument form ties @dalei to the dalei column of the row being
                    // written, read from its current (edited) version; the lines that follow do
                    // the same for each column the INSERT names.
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dalei", System.Data.SqlDbType.VarChar, 50, "dalei"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yw_name", System.Data.SqlDbType.VarChar, 50, "yw_name"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@puxi", System.Data.SqlDbType.Decimal, 9, "puxi"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dantang", System.Data.SqlDbType.Decimal, 9, "dantang"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@jingxi", System.Data.SqlDbType.Decimal, 9, "jingxi"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@puran", System.Data.SqlDbType.Decimal, 9, "puran"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@jingran", System.Data.SqlDbType.Decimal, 9, "jingran"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@order_id", System.Data.SqlDbType.Int, 4, "order_id"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@changguixi", System.Data.SqlDbType.Decimal, 9, "changguixi"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dazhe", System.Data.SqlDbType.Bit, 1, "dazhe"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yunxu_edit", System.Data.SqlDbType.Bit, 1, "yunxu_edit"));
                    sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@quyu_mingcheng", System.Data.SqlDbType.VarChar, 50, "quyu_mingcheng"));

                    // The UPDATE finds the row by its original id only, and the trailing SELECT
                    // re-reads it by the current id so the adapter can copy the stored values
                    // back. If the UPDATE touches no row, for example because the row was removed
                    // elsewhere, the adapter throws DBConcurrencyException and the outer catch
                    // shows its message.
                    sqlUpdateCommand1.CommandText = "UPDATE t_xiyi SET dalei = @dalei, yw_name = @yw_name,puxi = @puxi,dantang=@dantang,jingxi=@jingxi,puran=@puran,jingran=@jingran,order_id=@order_id,changguixi=@changguixi,dazhe=@dazhe ,yunxu_edit=@yunxu_edit,quyu_mingcheng=@quyu_mingcheng  WHERE (id = @Original_id) ; SELECT id, dalei, yw_name, puxi,dantang,jingxi,puran,jingran,order_id,changguixi,dazhe,yunxu_edit,quyu_mingcheng FROM t_xiyi WHERE (id = @id)";
                    sqlUpdateCommand1.Connection = local_class.p_con;
                    sqlUpdateCommand1.Parameters.Clear();
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dalei", System.Data.SqlDbType.VarChar, 50, "dalei"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yw_name", System.Data.SqlDbType.VarChar, 50, "yw_name"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@puxi", System.Data.SqlDbType.Decimal, 9, "puxi"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dantang", System.Data.SqlDbType.Decimal, 9, "dantang"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@jingxi", System.Data.SqlDbType.Decimal, 9, "jingxi"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@puran", System.Data.SqlDbType.Decimal, 9, "puran"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@jingran", System.Data.SqlDbType.Decimal, 9, "jingran"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@order_id", System.Data.SqlDbType.Int, 4, "order_id"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@changguixi", System.Data.SqlDbType.Decimal, 9, "changguixi"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dazhe", System.Data.SqlDbType.Bit, 1, "dazhe"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yunxu_edit", System.Data.SqlDbType.Bit, 1, "yunxu_edit"));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@quyu_mingcheng", System.Data.SqlDbType.VarChar, 50, "quyu_mingcheng"));
                    // These Original_ parameters take the values as they were loaded, not as
                    // edited, through DataRowVersion.Original; of them, the UPDATE text names only
                    // @Original_id.
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dalei", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dalei", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yw_name", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yw_name", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_puxi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "puxi", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dantang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dantang", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_jingxi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "jingxi", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_puran", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "puran", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_jingran", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "jingran", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_order_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "order_id", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_changguixi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "changguixi", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dazhe", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dazhe", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yunxu_edit", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yunxu_edit", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@0quyu_mingcheng", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "quyu_mingcheng", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "id", System.Data.DataRowVersion.Original, null));
                    // @id reads the current id, which for a row loaded from the table equals its
                    // original id, so the SELECT returns the row just updated.
                    sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.Int, 4, "id"));

                    // The DELETE matches the row by id and by every listed column as originally
                    // loaded, so a row whose stored values no longer equal those read into the
                    // grid is left in place and the adapter raises DBConcurrencyException. A
                    // clause such as (puxi = @Original_puxi OR @Original_puxi IS NULL AND puxi IS
                    // NULL) lets NULL match NULL, because puxi = NULL is never true in SQL; with
                    // puxi NULL both in the table and in the loaded row, the second half holds.
                    // quyu_mingcheng is not compared.
                    sqlDeleteCommand1.CommandText = "DELETE FROM t_xiyi WHERE (id = @Original_id) AND (dalei = @Original_dalei OR @Original_dalei IS NULL AND dalei IS NULL) AND (yw_name = @Original_yw_name OR @Original_yw_name IS NULL AND yw_name IS NULL) AND (puxi = @Original_puxi OR @Original_puxi IS NULL AND puxi IS NULL) AND (dantang = @Original_dantang OR @Original_dantang IS NULL AND dantang IS NULL) AND (jingxi = @Original_jingxi OR @Original_jingxi IS NULL AND jingxi IS NULL) AND (puran = @Original_puran OR @Original_puran IS NULL AND puran IS NULL) AND (jingran = @Original_jingran OR @Original_jingran IS NULL AND jingran IS NULL) AND (order_id = @Original_order_id OR @Original_order_id IS NULL AND order_id IS NULL) AND (changguixi = @Original_changguixi OR @Original_changguixi IS NULL AND changguixi IS NULL) AND (dazhe = @Original_dazhe OR @Original_dazhe IS NULL AND dazhe IS NULL) AND (yunxu_edit = @Original_yunxu_edit OR @Original_yunxu_edit IS NULL AND yunxu_edit IS NULL)";
                    sqlDeleteCommand1.Connection = local_class.p_con;
                    sqlDeleteCommand1.Parameters.Clear();
                    // Every delete parameter reads DataRowVersion.Original, because a deleted row
                    // has no current version to read.
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dalei", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dalei", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yw_name", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yw_name", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_puxi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "puxi", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dantang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dantang", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_jingxi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "jingxi", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_puran", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "puran", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_jingran", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "jingran", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_order_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "order_id", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_changguixi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "changguixi", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dazhe", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dazhe", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yunxu_edit", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yunxu_edit", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@0quyu_mingcheng", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "quyu_mingcheng", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "id", System.Data.DataRowVersion.Original, null));

                    // The adapter picks one command per row by RowState: Added rows use
                    // InsertCommand, Modified rows use UpdateCommand and Deleted rows use
                    // DeleteCommand.
                    sqlDataAdapter1.InsertCommand = this.sqlInsertCommand1;
                    sqlDataAdapter1.UpdateCommand = this.sqlUpdateCommand1;
                    sqlDataAdapter1.DeleteCommand = this.sqlDeleteCommand1;

                    // The adapter writes dataset11 itself, so generated ids reach the bound rows.
                    // Update returns the number of rows affected.
                    int myrow = sqlDataAdapter1.Update(dataset11);
                    // my_dataset is a separate copy made by GetChanges, so it keeps the Added,
                    // Modified and Deleted states the loops below read, even after dataset11 is
                    // accepted. Because Update ran on dataset11 and not on the copy, the copy
                    // never receives server-generated ids, which is why ids are looked up again by
                    // order_id.
                    dataset11.AcceptChanges();


                    // This walks every changed row but deleted ones, including inserts whose order_id the user just
                    // typed. Each changed row is mapped back to its database id through the pair
                    // (regular list, order_id), which assumes that pair is unique within the list.
                    // Rows still lacking a picture (f_name_image NULL reads as "0") get the
                    // default regular picture from the folder under the program's startup path.
                    for (int i = 0; i < my_dataset.Tables["t_xiyi"].Rows.Count; i++)
                    {
                        // Reading a field of a Deleted row throws DeletedRowInaccessibleException,
                        // so such rows are skipped before order_id is touched.
                        if (my_dataset.Tables["t_xiyi"].Rows[i].RowState == DataRowState.Deleted) continue;
                        // ID is a form field, set here just before modifyphoto, which is passed
                        // only a path. An empty order_id turns into an empty string through
                        // ToString, and Convert.ToInt32 then throws FormatException, which ends
                        // the save in the outer catch.
                        ID = int.Parse(local_class.p_fieldvalue("select id from t_xiyi where dalei='" + "普通衣物" + "' and order_id=" + Convert.ToInt32(my_dataset.Tables["t_xiyi"].Rows[i]["order_id"].ToString()).ToString(), "t_xiyi", "id").ToString());
                        // The CASE returns 0 or 1 instead of the image itself, so only a flag
                        // travels back; the result is compared as text.
                        string xx = local_class.p_fieldvalue("SELECT (CASE WHEN f_name_image IS NULL THEN 0 ELSE 1 END) AS mylmage from t_xiyi where id=" + ID.ToString(), "t_xiyi", "mylmage");
                        if (xx == "0")
                        {
                            // The default file is found under Application.StartupPath, so it moves
                            // with the program folder.
                            modifyphoto(Application.StartupPath + "\\图片\\普通衣物\\自定义衣物.jpg");
                        }
                    }


                    // Each DataPicture.order_ids entry is read as "order_id||picture path", for
                    // example "3||D:\a.jpg" gives order_id "3" and path "D:\a.jpg". Every entry
                    // must contain "||", because IndexOf returns -1 otherwise and Substring(0, -1)
                    // throws. The list holds the pictures picked in all three lists, so each list
                    // applies only the entries that its own changed row with that order_id shows.
                    for (int i = 0; i < SekosPD.Windows.Forms.DataPicture.order_ids.Count; i++)
                    {
                        string order_id = SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().Substring(0, SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().IndexOf("||"));
                        string kk = SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().Remove(0, SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().IndexOf("||") + 2);
                        // PickedInList reads the file at kk, so a path that no longer exists
                        // throws here and stops the save.
                        if (!PickedInList(my_dataset.Tables["t_xiyi"], order_id, kk)) continue;

                        // The entry's order_id still matches the stored value here, because
                        // renumbering for this list has not run yet.
                        ID = int.Parse(local_class.p_fieldvalue("select id from t_xiyi where dalei='" + "普通衣物" + "' and order_id=" + Convert.ToInt32(order_id).ToString(), "t_xiyi", "id").ToString());
                         // This loop runs after the default-picture loop, so for a row given both,
                         // the picked file is the last one passed to modifyphoto.
                         modifyphoto(kk);
                    }

                    #region//排序

                    // dataSet1 is read before any renumbering update, so it keeps the old order_id
                    // values rather than the zero-based ones written below, and dataset11 likewise
                    // keeps the values it had after Update. Rows sharing an order_id come back in
                    // an order the server chooses, so their relative order after renumbering is
                    // not fixed.
                    dataSet1 = local_class.p_dataset("select * from t_xiyi where dalei='" + "普通衣物" + "' order by order_id", "t_xiyi");

                    // Open needs p_con to be closed at this point; SqlConnection.Open on an
                    // already open connection throws InvalidOperationException, which happens
                    // outside the inner try and lands in the outer catch.
                    local_class.p_con.Open();
                    // Every renumbering update runs in this one transaction, so either all rows
                    // get their new numbers or none do.
                    SqlTransaction myTrans = local_class.p_con.BeginTransaction();
                    SqlCommand sqlcom = new SqlCommand();
                    sqlcom.Transaction = myTrans;
                    sqlcom.Connection = local_class.p_con;
                    try
                    {
                        for (int i = 0; i < dataSet1.Tables["t_xiyi"].Rows.Count; i++)
                        {
                            // Each row gets its position in the sorted result as its new order_id,
                            // which closes gaps: stored values 2, 5 and 9 become 0, 1 and 2.
                            sqlcom.CommandText = "update t_xiyi set order_id=" + i.ToString() + " where id=" + Convert.ToInt32(dataSet1.Tables["t_xiyi"].Rows[i]["id"].ToString());
                            sqlcom.ExecuteNonQuery();
                        }
                        // Commit and Close are both in the try, and the catch closes too, so the
                        // connection is closed on either path.
                        myTrans.Commit();
                        local_class.p_con.Close();
                    }
                    catch
                    {
                        // A failed update rolls every number back and is not reported; execution
                        // continues to the second list as if renumbering had succeeded.
                        myTrans.Rollback();
                        local_class.p_con.Close();
                    }

                    #endregion

                }


                // The second list repeats the first list's steps on dataset21 with its own
                // commands and adapter. It shares t_xiyi with the first list but looks rows up
                // under dalei 其他衣物.
                DataSet my_dataset2 = dataset21.GetChanges();
                if (my_dataset2 != null)
                {
                    // The new row's dalei comes from the DataRow itself, while the lookups below
                    // filter on the literal 其他衣物, so the two must agree for a new row to be found
                    // again.
                    sqlInsertCommand2.CommandText = "INSERT INTO t_xiyi(dalei, yw_name,puxi,dantang,jingxi,puran,jingran,order_id,changguixi,dazhe,yunxu_edit,quyu_mingcheng) VALUES (@dalei, @yw_name,@puxi,@dantang,@jingxi,@puran,@jingran,@order_id,@changguixi,@dazhe,@yunxu_edit,@quyu_mingcheng); SELECT id, dalei, yw_name,puxi,dantang,jingxi,puran,jingran,order_id,changguixi,dazhe,yunxu_edit,quyu_mingcheng FROM t_xiyi WHERE (id = @@IDENTITY)";
                    sqlInsertCommand2.Connection = local_class.p_con;
                    sqlInsertCommand2.Parameters.Clear();
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dalei", System.Data.SqlDbType.VarChar, 50, "dalei"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yw_name", System.Data.SqlDbType.VarChar, 50, "yw_name"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@puxi", System.Data.SqlDbType.Decimal, 9, "puxi"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dantang", System.Data.SqlDbType.Decimal, 9, "dantang"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@jingxi", System.Data.SqlDbType.Decimal, 9, "jingxi"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@puran", System.Data.SqlDbType.Decimal, 9, "puran"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@jingran", System.Data.SqlDbType.Decimal, 9, "jingran"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@order_id", System.Data.SqlDbType.Int, 4, "order_id"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@changguixi", System.Data.SqlDbType.Decimal, 9, "changguixi"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dazhe", System.Data.SqlDbType.Bit, 1, "dazhe"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yunxu_edit", System.Data.SqlDbType.Bit, 1, "yunxu_edit"));
                    sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@quyu_mingcheng", System.Data.SqlDbType.VarChar, 50, "quyu_mingcheng"));

                    sqlUpdateCommand2.CommandText = "UPDATE t_xiyi SET dalei = @dalei, yw_name = @yw_name,puxi = @puxi,dantang=@dantang,jingxi=@jingxi,puran=@puran,jingran=@jingran,order_id=@order_id,changguixi=@changguixi,dazhe=@dazhe,yunxu_edit=@yunxu_edit,quyu_mingcheng=@quyu_mingcheng WHERE (id = @Original_id); SELECT id, dalei, yw_name, puxi,dantang,jingxi,puran,jingran,order_id,changguixi,dazhe,yunxu_edit,quyu_mingcheng FROM t_xiyi WHERE (id = @id)";
                    sqlUpdateCommand2.Connection = local_class.p_con;
                    sqlUpdateCommand2.Parameters.Clear();
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dalei", System.Data.SqlDbType.VarChar, 50, "dalei"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yw_name", System.Data.SqlDbType.VarChar, 50, "yw_name"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@puxi", System.Data.SqlDbType.Decimal, 9, "puxi"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dantang", System.Data.SqlDbType.Decimal, 9, "dantang"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@jingxi", System.Data.SqlDbType.Decimal, 9, "jingxi"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@puran", System.Data.SqlDbType.Decimal, 9, "puran"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@jingran", System.Data.SqlDbType.Decimal, 9, "jingran"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@order_id", System.Data.SqlDbType.Int, 4, "order_id"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@changguixi", System.Data.SqlDbType.Decimal, 9, "changguixi"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dazhe", System.Data.SqlDbType.Bit, 1, "dazhe"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yunxu_edit", System.Data.SqlDbType.Bit, 1, "yunxu_edit"));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@quyu_mingcheng", System.Data.SqlDbType.VarChar, 50, "quyu_mingcheng"));                    
                    // SqlClient binds parameters by name, so putting @Original_id ahead of the
                    // other original values here, unlike in the first list, changes nothing.
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "id", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dalei", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dalei", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yw_name", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yw_name", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_puxi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "puxi", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dantang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dantang", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_jingxi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "jingxi", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_puran", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "puran", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_jingran", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "jingran", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_order_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "order_id", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_changguixi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "changguixi", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dazhe", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dazhe", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yunxu_edit", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yunxu_edit", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.Int, 4, "id"));
                   
                    // Unlike the first list, this DELETE matches on id alone, so it removes the
                    // row with that id whatever its other columns hold now.
                    sqlDeleteCommand2.CommandText = "DELETE FROM t_xiyi WHERE (id = @Original_id)";
                    sqlDeleteCommand2.Connection = local_class.p_con;
                    sqlDeleteCommand2.Parameters.Clear();
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "id", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dalei", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dalei", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yw_name", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yw_name", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_puxi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "puxi", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dantang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dantang", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_jingxi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "jingxi", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_puran", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "puran", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_jingran", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "jingran", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_order_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "order_id", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_changguixi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "changguixi", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dazhe", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dazhe", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yunxu_edit", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yunxu_edit", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@0quyu_mingcheng", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "quyu_mingcheng", System.Data.DataRowVersion.Original, null));


                    sqlDataAdapter2.DeleteCommand = this.sqlDeleteCommand2;
                    sqlDataAdapter2.InsertCommand = this.sqlInsertCommand2;
                    sqlDataAdapter2.UpdateCommand = this.sqlUpdateCommand2;

                    int myrow = sqlDataAdapter2.Update(dataset21);
                    dataset21.AcceptChanges();

                    // Same default-picture pass as the first list, with ids looked up under 其他衣物;
                    // each pair of that dalei and an order_id is taken to name one row.
                    for (int i = 0; i < my_dataset2.Tables["t_xiyi"].Rows.Count; i++)
                    {
                        if (my_dataset2.Tables["t_xiyi"].Rows[i].RowState == DataRowState.Deleted) continue;
                        ID = int.Parse(local_class.p_fieldvalue("select id from t_xiyi where dalei='" + "其他衣物" + "' and order_id=" + Convert.ToInt32(my_dataset2.Tables["t_xiyi"].Rows[i]["order_id"].ToString()).ToString(), "t_xiyi", "id").ToString());
                        string xx = local_class.p_fieldvalue("SELECT (CASE WHEN f_name_image IS NULL THEN 0 ELSE 1 END) AS mylmage from t_xiyi where id=" + ID.ToString(), "t_xiyi", "mylmage");
                        if (xx == "0")
                        {
                            // The default picture for this list comes from the same 普通衣物 folder
                            // and file as the first list's.
                            modifyphoto(Application.StartupPath + "\\图片\\普通衣物\\自定义衣物.jpg");
                        }
                    }

                    for (int i = 0; i < SekosPD.Windows.Forms.DataPicture.order_ids.Count; i++)
                    {
                        string order_id = SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().Substring(0, SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().IndexOf("||"));
                        string kk = SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().Remove(0, SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().IndexOf("||") + 2);
                        // Checked against my_dataset2, so an entry passes only if a changed row of
                        // this list has the same order_id and holds the same picture bytes.
                        if (!PickedInList(my_dataset2.Tables["t_xiyi"], order_id, kk)) continue;

                        // The lookup runs before this list is renumbered, so the entry's order_id
                        // still finds its row.
                        ID = int.Parse(local_class.p_fieldvalue("select id from t_xiyi where dalei='" + "其他衣物" + "' and order_id=" + Convert.ToInt32(order_id).ToString(), "t_xiyi", "id").ToString());
                        modifyphoto(kk);
                    }
                }

                #region//排序

                // This region follows the closing brace of the if above, so the 其他衣物 rows are
                // renumbered on every click that gets this far, even when dataset21 had no pending
                // changes.
                dataSet2 = local_class.p_dataset("select * from t_xiyi where dalei='" + "其他衣物" + "' order by order_id", "t_xiyi");

                // As in the first list, p_con must be closed here or Open throws into the outer
                // catch.
                local_class.p_con.Open();
                SqlTransaction myTrans2 = local_class.p_con.BeginTransaction();
                SqlCommand sqlcom2 = new SqlCommand();
                sqlcom2.Transaction = myTrans2;
                sqlcom2.Connection = local_class.p_con;
                try
                {
                    for (int i = 0; i < dataSet2.Tables["t_xiyi"].Rows.Count; i++)
                    {
                        sqlcom2.CommandText = "update t_xiyi set order_id=" + i.ToString() + " where id=" + Convert.ToInt32(dataSet2.Tables["t_xiyi"].Rows[i]["id"].ToString());
                        sqlcom2.ExecuteNonQuery();
                    }
                    myTrans2.Commit();
                    local_class.p_con.Close();
                }
                catch
                {
                    // As in the first list, a failure rolls back without a message and the save
                    // moves on to the third list.
                    myTrans2.Rollback();
                    local_class.p_con.Close();
                }

                #endregion


                // The third list writes dataset31 to t_piyi, which has its own price columns; its
                // lookups and its renumbering cover the whole table, with no dalei filter.
                DataSet my_dataset3 = dataset31.GetChanges();
                if (my_dataset3 != null)
                {
                    // The parameters below are added in a different order from the column list;
                    // this is harmless because each one is matched by name.
                    sqlInsertCommand3.CommandText = "INSERT INTO t_piyi(dalei, yw_name,guochanjiang,jinkoujiang,gaobaoyang,qingxi,shangguang,order_id,dazhe,yunxu_edit,quyu_mingcheng) VALUES (@dalei, @yw_name,@guochanjiang,@jinkoujiang,@gaobaoyang,@qingxi,@shangguang,@order_id,@dazhe,@yunxu_edit,@quyu_mingcheng); SELECT id, dalei, yw_name,guochanjiang,jinkoujiang,gaobaoyang,qingxi,shangguang,order_id,dazhe,yunxu_edit,quyu_mingcheng FROM t_piyi WHERE (id = @@IDENTITY)";

                    sqlInsertCommand3.Connection = local_class.p_con;
                    sqlInsertCommand3.Parameters.Clear();
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dalei", System.Data.SqlDbType.VarChar, 50, "dalei"));
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yw_name", System.Data.SqlDbType.VarChar, 50, "yw_name"));
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@guochanjiang", System.Data.SqlDbType.Decimal, 9, "guochanjiang"));
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@gaobaoyang", System.Data.SqlDbType.Decimal, 9, "gaobaoyang"));
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@qingxi", System.Data.SqlDbType.Decimal, 9, "qingxi"));
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@jinkoujiang", System.Data.SqlDbType.Decimal, 9, "jinkoujiang"));
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@shangguang", System.Data.SqlDbType.Decimal, 9, "shangguang"));
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@order_id", System.Data.SqlDbType.Int, 4, "order_id"));
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dazhe", System.Data.SqlDbType.Bit, 1, "dazhe"));
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yunxu_edit", System.Data.SqlDbType.Bit, 1, "yunxu_edit"));
                    sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@quyu_mingcheng", System.Data.SqlDbType.VarChar, 50, "quyu_mingcheng"));


                    // Same shape as the other UPDATEs: match by original id, then re-read the row
                    // by current id so the adapter can copy it back.
                    sqlUpdateCommand3.CommandText = "UPDATE t_piyi SET dalei = @dalei, yw_name = @yw_name,guochanjiang = @guochanjiang,jinkoujiang=@jinkoujiang,gaobaoyang=@gaobaoyang,qingxi=@qingxi,shangguang=@shangguang,order_id=@order_id,dazhe=@dazhe,yunxu_edit=@yunxu_edit,quyu_mingcheng=@quyu_mingcheng WHERE (id = @Original_id); SELECT id, dalei, yw_name,guochanjiang,jinkoujiang,gaobaoyang,qingxi,shangguang,order_id,dazhe,yunxu_edit,quyu_mingcheng FROM t_piyi WHERE (id = @id)";
                    sqlUpdateCommand3.Connection = local_class.p_con;
                    sqlUpdateCommand3.Parameters.Clear();
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dalei", System.Data.SqlDbType.VarChar, 50, "dalei"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yw_name", System.Data.SqlDbType.VarChar, 50, "yw_name"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@guochanjiang", System.Data.SqlDbType.Decimal, 9, "guochanjiang"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@jinkoujiang", System.Data.SqlDbType.Decimal, 9, "jinkoujiang"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@gaobaoyang", System.Data.SqlDbType.Decimal, 9, "gaobaoyang"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@qingxi", System.Data.SqlDbType.Decimal, 9, "qingxi"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@shangguang", System.Data.SqlDbType.Decimal, 9, "shangguang"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@order_id", System.Data.SqlDbType.Int, 4, "order_id"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dazhe", System.Data.SqlDbType.Bit, 1, "dazhe"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@yunxu_edit", System.Data.SqlDbType.Bit, 1, "yunxu_edit"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@quyu_mingcheng", System.Data.SqlDbType.VarChar, 50, "quyu_mingcheng"));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "id", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dalei", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dalei", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yw_name", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yw_name", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_guochanjiang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "guochanjiang", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_jinkoujiang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "jinkoujiang", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_gaobaoyang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "gaobaoyang", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_qingxi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "qingxi", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_order_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "order_id", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_shangguang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "shangguang", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dazhe", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dazhe", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yunxu_edit", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yunxu_edit", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@0quyu_mingcheng", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "quyu_mingcheng", System.Data.DataRowVersion.Original, null));
                    sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.Int, 4, "id"));


                    // Matches on id alone, as the second list's DELETE does.
                    sqlDeleteCommand3.CommandText = "DELETE FROM t_piyi WHERE (id = @Original_id)";
                    sqlDeleteCommand3.Connection = local_class.p_con;
                    sqlDeleteCommand3.Parameters.Clear();
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "id", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dalei", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dalei", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yw_name", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yw_name", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_guochanjiang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "guochanjiang", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_jinkoujiang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "jinkoujiang", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_gaobaoyang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "gaobaoyang", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_qingxi", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "qingxi", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_order_id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "order_id", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_shangguang", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "shangguang", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_dazhe", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "dazhe", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_yunxu_edit", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "yunxu_edit", System.Data.DataRowVersion.Original, null));
                    sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Oquyu_mingcheng", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "quyu_mingcheng", System.Data.DataRowVersion.Original, null));


                    sqlDataAdapter3.DeleteCommand = this.sqlDeleteCommand3;
                    sqlDataAdapter3.InsertCommand = this.sqlInsertCommand3;
                    sqlDataAdapter3.UpdateCommand = this.sqlUpdateCommand3;

                    // The leather list is written here, before the pictures and
                    // renumbering, which query rows that this Update creates.
                    int myrow = sqlDataAdapter3.Update(dataset31);
                    dataset31.AcceptChanges();

                    // Ids are looked up by order_id alone across all of t_piyi, so this assumes
                    // each order_id names only one row of the whole table.
                    for (int i = 0; i < my_dataset3.Tables["t_piyi"].Rows.Count; i++)
                    {
                        if (my_dataset3.Tables["t_piyi"].Rows[i].RowState == DataRowState.Deleted) continue;
                        ID = int.Parse(local_class.p_fieldvalue("select id from t_piyi where order_id=" + Convert.ToInt32(my_dataset3.Tables["t_piyi"].Rows[i]["order_id"].ToString()).ToString(), "t_piyi", "id").ToString());
                        string xx = local_class.p_fieldvalue("SELECT (CASE WHEN f_name_image IS NULL THEN 0 ELSE 1 END) AS mylmage from t_piyi where id=" + ID.ToString(),"t_piyi","mylmage");
                        if (xx == "0")
                        {
                            // Rows with no picture get the default file from the 皮质衣物 folder,
                            // passed to modifyphotoPY instead of modifyphoto.
                            modifyphotoPY(Application.StartupPath + "\\图片\\皮质衣物\\自定义衣物.jpg");
                        }
                    }


                    for (int i = 0; i < SekosPD.Windows.Forms.DataPicture.order_ids.Count; i++)
                    {
                        string order_id = SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().Substring(0, SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().IndexOf("||"));
                        string kk = SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().Remove(0, SekosPD.Windows.Forms.DataPicture.order_ids[i].ToString().IndexOf("||") + 2);
                        if (!PickedInList(my_dataset3.Tables["t_piyi"], order_id, kk)) continue;

                        ID = int.Parse(local_class.p_fieldvalue("select id from t_piyi where order_id=" + Convert.ToInt32(order_id).ToString(), "t_piyi", "id").ToString());
                        // Picked pictures for this list also go through modifyphotoPY, after the
                        // default pass above.
                        modifyphotoPY(kk);
                    }

                    #region//排序

                    // Every row of t_piyi is read in order_id order before any update, so dataSet3
                    // keeps the old numbers while the table gets new ones from 0.
                    dataSet3 = local_class.p_dataset("select * from t_piyi order by order_id", "t_piyi");

                    local_class.p_con.Open();
                    SqlTransaction myTrans3 = local_class.p_con.BeginTransaction();
                    SqlCommand sqlcom3 = new SqlCommand();
                    sqlcom3.Transaction = myTrans3;
                    sqlcom3.Connection = local_class.p_con;
                    try
                    {
                        for (int i = 0; i < dataSet3.Tables["t_piyi"].Rows.Count; i++)
                        {
                            // For example, stored order_ids 0, 4, 4 and 7 become 0, 1, 2 and 3,
                            // with the two 4s numbered in whatever order the server returned them.
                            sqlcom3.CommandText = "update t_piyi set order_id=" + i.ToString() + " where id=" + Convert.ToInt32(dataSet3.Tables["t_piyi"].Rows[i]["id"].ToString());
                            sqlcom3.ExecuteNonQuery();
                        }
                        myTrans3.Commit();
                        local_class.p_con.Close();
                    }
                    catch
                    {
                        // A failure rolls the third list's numbering back silently; control then
                        // leaves the try and the count fields are updated.
                        myTrans3.Rollback();
                        local_class.p_con.Close();
                    }

                    #endregion

                }
            }
            catch (Exception ex)
            {
                // Only the message is shown. Rows the adapter had already written stay in the
                // database and, because the adapter accepts each row as it writes it by default,
                // those rows are already marked unchanged. Unwritten rows of the failing list and
                // of every later list keep their pending changes for the next click.
                MessageBox.Show(ex.Message);
            }

            // These hold the last row index of each list, that is Rows.Count - 1. An empty list
            // gives -1. They run whether or not the save above threw, because the catch ends
            // the try block early without leaving the method.
            putongnum = dataset11.Tables["t_xiyi"].Rows.Count - 1;
            qitanum = dataset21.Tables["t_xiyi"].Rows.Count - 1;
            piyinum = dataset31.Tables["t_piyi"].Rows.Count - 1;
        }

        /// <summary>
        /// Whether the picture in this file was picked in this list: a changed row of the list
        /// with this order_id shows it.
        /// </summary>
        private static bool PickedInList(DataTable changes, string order_id, string file)
        {
            // The whole file is read on every call, once per DataPicture entry per list; a missing
            // file throws FileNotFoundException, which reaches the catch in button1_Click.
            byte[] picture = File.ReadAllBytes(file);
            // DataTable.Select with only a filter returns current rows, so Deleted rows in the
            // changes table never match. order_id must parse as an int, or Convert.ToInt32 throws
            // FormatException before any row is checked.
            foreach (DataRow row in changes.Select("order_id=" + Convert.ToInt32(order_id).ToString()))
            {
                // The is byte[] test makes a row whose f_name_image is DBNull count as no match.
                // SequenceEqual compares lengths and then each byte, so a 3-byte file never
                // matches a 4-byte stored image.
                if (row["f_name_image"] is byte[] && ((byte[])row["f_name_image"]).SequenceEqual(picture)) return true;
            }
            // Reached when no row with that order_id holds these exact bytes, including when the
            // table has no row with that order_id at all; the caller then skips the entry.
            return false;
        }
    }
}
