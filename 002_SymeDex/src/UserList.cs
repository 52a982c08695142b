/*
 * Lists account records in a grid and lets the user narrow them in several ways. Each search path
 * asks RDDB for a list of MasterDetails, stores it in objMasterList, binds the grid to it and
 * refreshes the count label from that same list. Most paths call GetMastersAsync, whose integer
 * argument picks the kind of query and whose flag selects active accounts; the ASLAAS box calls
 * GetMastersAslaasAsync instead. Editing an ASLAAS or Mobile/Phone cell writes that row back
 * through SaveMasterAsync, and printing hands the grid to ClsPrint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SymeDex
{
    public partial class UserList : Form
    {
        /// <summary>
        /// Each open UserList keeps its own list. The grid binds straight to it, and the edit
        /// handler indexes it by grid row, so the two must stay in the same order.
        /// </summary>
        List<MasterDetails> objMasterList;
        public UserList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The first list comes from empty text and type 0, which SearchAsync turns into code 5 for
        /// active accounts.
        /// </summary>
        private async void UserList_Load(object sender, EventArgs e)
        {
            await SearchAsync("", 0,true);

        }

        /// <summary>
        /// Picks a query code, binds the result, then sets up columns by fixed index. The text
        /// search, GetDataAsync and the single-checkbox ASLAAS searches bind without redoing this
        /// column setup.
        /// </summary>
        private async Task SearchAsync(string search, int type,bool active)
        {
            RDDB obj = new RDDB();
            // With empty text, code 12 is used for the Completed option and code 5 for everything
            // else. Non-empty text with type 0 goes under code 4. active keeps to the accounts of
            // the last download; the option search passes the negation of "Include Old accounts".
            if (search == "")
            {
                if (type == 12)
                {
                    objMasterList = await obj.GetMastersAsync("", 12,active);
                }
                else
                {
                    objMasterList = await obj.GetMastersAsync("", 5, active);
                }
            }
            else if (type == 0)
            {
                objMasterList = await obj.GetMastersAsync(search, 4, active);

            }
            else
            {
                objMasterList = await obj.GetMastersAsync(search, type, active);
            }
            // The grid builds its columns from the bound list, so this binding must come before
            // any Columns[...] access below.
            grdFull.DataSource = objMasterList;
            updateCountLabel();
            // The designer makes the grid read-only. Opening it here and then locking columns 0 to
            // 7 leaves ASLAAS and Mobile/Phone editable (on Mono, once grdFull_DataBindingComplete
            // has opened them). The indexes follow the generated
            // MasterDetails columns, so at least 14 must exist.
            grdFull.ReadOnly = false;
            grdFull.Columns[0].ReadOnly = true;
            
            grdFull.Columns[1].ReadOnly = true;
            grdFull.Columns[2].ReadOnly = true;
            grdFull.Columns[3].ReadOnly = true;
            grdFull.Columns[4].ReadOnly = true;
            grdFull.Columns[5].ReadOnly = true;
            grdFull.Columns[6].ReadOnly = true;
            grdFull.Columns[7].ReadOnly = true;

            grdFull.Columns[0].HeaderText = "ID";
            grdFull.Columns[1].HeaderText = "Account Number";
                grdFull.Columns[2].HeaderText = "Name";
                grdFull.Columns[3].HeaderText = "Address";
                grdFull.Columns[4].HeaderText = "Amount";
                grdFull.Columns[5].HeaderText = "Join Date";
                grdFull.Columns[6].HeaderText = "Paid Installments";
                grdFull.Columns[7].HeaderText = "Next Due";
                grdFull.Columns[8].HeaderText = "ASLAAS";
                grdFull.Columns[9].HeaderText = "Mobile/Phone";
                grdFull.Columns[10].HeaderText = "Next";
            grdFull.Columns[11].HeaderText = "Join";

            // Address and the last three generated columns are hidden, and Join Date is shown
            // while its "Join" twin stays hidden.
            grdFull.Columns[3].Visible = false;
            grdFull.Columns[11].Visible = false;
            grdFull.Columns[12].Visible = false;
            grdFull.Columns[13].Visible = false;
          
         

            grdFull.Columns[0].Width = 28;
            grdFull.Columns[1].Width = 90;
            grdFull.Columns[3].Width = 70;
            grdFull.Columns[2].Width = 200;

            grdFull.Columns[4].Width = 70;
            grdFull.Columns[5].Width = 70;
            grdFull.Columns[6].Width = 70;
        }

        private async void BtnSearch_Click(object sender, EventArgs e)
        {
            string search = "";
            int type = 0;
            // All options sit in groupBox1, so only one is checked at a time. Pending changes only
            // the half options: First Half gives code 8 without it and 10 with it, Second Half
            // gives 9 or 11. All matches no branch and keeps empty text with type 0, which becomes
            // code 5.
            if (rd59.Checked)
            {
                // The 59 and 60 options pass a filter expression as text with type 0, so
                // SearchAsync sends it under code 4.
                search = "[paidInstalment]=59";
            }
            else if (rd60.Checked)
            {
                search = "[paidInstalment]=60";
            }
            else if(rdComplete.Checked)
            {
               
                type = 12;
            }
            else if(rdFirst.Checked&&chkPending.Checked==false)
            {
                search = "15";
                type = 8;
            }
            else if(rdSecond.Checked && chkPending.Checked == false)
            {
                search = "16";
                type = 9;
            }
            else if (rdFirst.Checked && chkPending.Checked == true)
            {
                search = "15";
                type = 10;
            }
            else if (rdSecond.Checked && chkPending.Checked == true)
            {
                search = "16";
                type = 11;
            }
            else if(rdNew.Checked==true)
            {
                search ="New";
                type=13;
            }
                // Ticking "Include Old accounts" makes the active flag false.
                await SearchAsync(search,type, !chkIncludeOld.Checked);
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            ClsPrint obj = new ClsPrint(grdFull, "Account Details");
            obj.PrintForm();
        }

        private void PrintDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }
        private void PrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
          

        }

        /// <summary>
        /// The row index also indexes objMasterList, because the grid is bound to that list. The
        /// stored record is fetched by account number (code 2, active false). If its Aslaas differs
        /// from the edited value, isAslaasUpdated is cleared before the whole row is saved. If no
        /// record comes back, the row is saved with the flag unchanged.
        /// </summary>
        private async void GrdFull_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if(e.ColumnIndex==8 || e.ColumnIndex == 9)
            {
                List<MasterDetails> objList = await new RDDB().GetMastersAsync(objMasterList[e.RowIndex].AccountNumber, 2, false);
                if (objList.Count > 0)
                {
                    if (objList[0].Aslaas != objMasterList[e.RowIndex].Aslaas)
                    {
                        objMasterList[e.RowIndex].isAslaasUpdated = false;
                    }
                }
                await new RDDB().SaveMasterAsync(objMasterList[e.RowIndex]);
            }
           
        }

        private void BtnFilter_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter and Down do nothing. Any other key runs a search: non-empty trimmed text goes to
        /// the text search, and an emptied box reloads the list through GetDataAsync. Setting
        /// Handled does not stop that search.
        /// </summary>
        private async void TxtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode!=Keys.Down)
            {
                if ((e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
                {
                    if((e.KeyCode<Keys.A || e.KeyCode > Keys.Z))
                    e.Handled = true;
                }
                if(TxtSearch.Text.Trim() != "")
                    SearchAsync();
                else
                    await GetDataAsync();

            }
           
        }
        /// <summary>
        /// The checked option picks the code: Name is 1, Account Number is 2, ShortCode is 3. Name
        /// and Account Number follow "Include Old accounts", while ShortCode always passes false.
        /// </summary>
        private async void SearchAsync()
        {
            RDDB obj = new RDDB();
            // The grid stays empty while the query is awaited.
            grdFull.DataSource = null;
            if (rdName.Checked)
            {
                objMasterList = await obj.GetMastersAsync(TxtSearch.Text.Trim(), 1, !chkIncludeOld.Checked);
                grdFull.DataSource = objMasterList;
                
            }
            else if (rdAccountNumber.Checked)
            {
                objMasterList = await obj.GetMastersAsync(TxtSearch.Text.Trim(), 2, !chkIncludeOld.Checked);
                grdFull.DataSource = objMasterList;
                 
            }
            else if (rdID.Checked)
            {
                objMasterList = await obj.GetMastersAsync(TxtSearch.Text.Trim(), 3, false);
                grdFull.DataSource = objMasterList;
               
            }
            updateCountLabel();
        }

       

        /// <summary>
        /// Reloads through the GetMastersAsync overload that takes no filter or active flag.
        /// </summary>
        private async Task GetDataAsync()
        {
            RDDB obj = new RDDB();
            grdFull.DataSource = null;
            objMasterList = await obj.GetMastersAsync();
            grdFull.DataSource = objMasterList;
            updateCountLabel();
           
        }

        /// <summary>
        /// The leading number of the chosen entry becomes a day count. For example, "3 Months or
        /// More" gives "3", then (3 - 1) * 30 = 60, which is sent as "60" with code 7. "1 Month or
        /// More" and no selection both give "0".
        /// </summary>
        private async void btnSearchPending_Click(object sender, EventArgs e)
        {
            string search;
            if(cmbPending.Text=="")
            {
                search = "0";
            }
            else
            {
                search = cmbPending.SelectedItem.ToString().Substring(0, cmbPending.SelectedItem.ToString().IndexOf( ' '));
                search = ((Int32.Parse(search) - 1) * 30).ToString();
            }
            await SearchAsync(search, 7, false);
           
           
        }

        private void grdFull_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Mono makes every generated column read-only: open ASLAAS and Mobile/Phone after each binding.
            grdFull.Columns[8].ReadOnly = false;
            grdFull.Columns[9].ReadOnly = false;
        }
        /// <summary>
        /// Numbers the row headers from 1 with two trailing spaces, so the third row shows "3  ",
        /// and sets each row height to 25.
        /// </summary>
        void LoadSerial(DataGridView grid)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.HeaderCell.Value = String.Format("{0}  ", row.Index + 1);
                row.Height = 25;
            }
        }

        /// <summary>
        /// With both boxes ticked, the default active list is reloaded through SearchAsync, which
        /// also redoes the column setup. One box queries accounts with or without ASLAAS. With
        /// neither ticked, the list stays as it is and only the label is refreshed.
        /// </summary>
        private async void btnAsLass_Click(object sender, EventArgs e)
        {
            RDDB obj = new RDDB();
            if(chkWithAslass.Checked && chkWithoutAslass.Checked)
            {
                 await SearchAsync("", 0, true);
                
            }
            else if (chkWithAslass.Checked == true)
            {
                objMasterList = await obj.GetMastersAslaasAsync(true);
                grdFull.DataSource = objMasterList;
            }
            else if (chkWithoutAslass.Checked == true)
            {
                objMasterList = await obj.GetMastersAslaasAsync(false);
                grdFull.DataSource = objMasterList;
            }
            updateCountLabel();
        }
        /// <summary>
        /// Shows the size of the current list, for example "42 Accounts". It reads objMasterList,
        /// so it must run after each path has replaced that list.
        /// </summary>
        void updateCountLabel()
        {
            lblCount.Text = objMasterList.Count.ToString() + " Accounts";
        }
    }
}
