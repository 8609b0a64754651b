/*
 * Main window of the account-book program, holding at most one open dataset together with its file
 * path. DISP enables the menus only while a dataset is open, sets the title, rebuilds one tab per
 * book in stored order, then fills the grid through dispTransaction. New and Open first let
 * confirmSave settle unsaved changes, and they replace the dataset only after creation and
 * writing, or reading and the password check, succeed. Closing the window runs the same check.
 * Grid rows carry transaction ids in Tag so that Change can hand the chosen one to the edit
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ElnoZo
{
    /// <summary>
    /// メイン画面（帳簿ごとのタブと取引一覧）
    /// </summary>
    public partial class MainFrom : Form
    {
        /// <summary>
        /// Null means no book is open; DISP and dispTransaction test this before touching any data.
        /// </summary>
        ElnoZoDatasetMgr dataset = null;        // 開いている帳簿データセット
        string filePath = null;                 // 開いているファイル

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainFrom()
        {
            InitializeComponent();
            // With dataset still null this only disables the menus that need an open book.
            DISP();
        }

        /// <summary>
        /// 画面表示を更新（メニュー、タイトル、帳簿のタブ、取引一覧）
        /// </summary>
        public void DISP()
        {
            string errMsg, logMsg;
            bool isOpen = (dataset != null);

            menu_save.Enabled = isOpen;
            menu_addTab.Enabled = isOpen;
            menu_add.Enabled = isOpen;
            menu_change.Enabled = isOpen;
            menu_chart.Enabled = isOpen;
            // Without a dataset there is nothing to show, so the title, tabs and grid keep
            // whatever they had.
            if (!isOpen)
            {
                return;
            }

            CompanyData companyData;
            dataset.companyData.get(out errMsg, out logMsg, out companyData);
            this.Text = companyData.name + " " + companyData.year + "年度 - " + Path.GetFileName(filePath);

            //帳簿のタブを作り直す
            int selected = tabControl1.SelectedIndex;
            tabControl1.TabPages.Clear();
            for (uint i = 0; i < dataset.tab.count; i++)
            {
                TabData tabData;
                // Tabs are added in order 0..count-1, so a tab's index equals its order;
                // selectedTab relies on this.
                dataset.tab.getByOrder(out errMsg, out logMsg, out tabData, i);
                tabControl1.TabPages.Add(tabData.name);
            }
            // Clamps the old selection into the new range. For example, selected 3 with 2 tabs
            // gives Min(3,1)=1, and an initial -1 gives 0.
            tabControl1.SelectedIndex = Math.Max(0, Math.Min(selected, tabControl1.TabCount - 1));

            dispTransaction();
        }

        /// <summary>
        /// 選択中の帳簿の取引一覧（日付順、残高付き）
        /// </summary>
        void dispTransaction()
        {
            string errMsg, logMsg;

            // Columns are rebuilt on every call because the free-item column and the debit and
            // credit headers depend on the company settings and the tab kind.
            DGV_Transaction.Rows.Clear();
            DGV_Transaction.Columns.Clear();
            if (dataset == null || tabControl1.SelectedIndex < 0)
            {
                return;
            }

            TabData tabData = selectedTab();
            CompanyData companyData;
            dataset.companyData.get(out errMsg, out logMsg, out companyData);

            // Each column keeps a fixed name even when its header text varies, so the alignment
            // loop below can find it by name.
            DGV_Transaction.Columns.Add("日付", "日付");
            DGV_Transaction.Columns.Add("費目", "費目");
            DGV_Transaction.Columns.Add("摘要", "摘要");
            if (companyData.useFreeItem)
            {
                DGV_Transaction.Columns.Add("自由項目", companyData.nameFreeItem);
            }
            DGV_Transaction.Columns.Add("相手帳簿", "相手帳簿");
            DGV_Transaction.Columns.Add("課税区分", "課税区分");
            DGV_Transaction.Columns.Add("借方", TabKindCST.DEBTOR[tabData.kind]);
            DGV_Transaction.Columns.Add("貸方", TabKindCST.CREDITOR[tabData.kind]);
            DGV_Transaction.Columns.Add("残高", "残高");
            foreach (string name in new string[] { "借方", "貸方", "残高" })
            {
                DGV_Transaction.Columns[name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            List<TransactionData> transactionList;
            // Only the selected tab's id is taken from this tab; the other arguments are fixed,
            // and the order of the result is not relied on.
            dataset.getSearchData(out errMsg, out logMsg, out transactionList, false, tabData.id, true, 0, false, "", false, "", false, 0, 0, false, 0, 0);
            decimal balance = tabData.initialBalance;
            // Sorting by date makes the running balance chronological; OrderBy is stable, so
            // transactions with equal dates keep the search order.
            foreach (TransactionData transaction in transactionList.OrderBy(item => item.date))
            {
                AccountTitleData accountTitle;
                TabData companionTab;
                TaxingDistrictData taxingDistrict;
                dataset.accountTitle.getById(out errMsg, out logMsg, out accountTitle, transaction.idAccountTitle);
                dataset.tab.getById(out errMsg, out logMsg, out companionTab, transaction.idCompanionTab);
                dataset.taxingDistrict.getById(out errMsg, out logMsg, out taxingDistrict, transaction.idTaxingDistrict);
                // The running balance starts at the tab's initial balance. For example, 1000 plus
                // a debit of 500 gives 1500, and a following credit of 200 gives 1300.
                balance += transaction.debtor - transaction.creditor;

                List<object> row = new List<object>();
                row.Add(transaction.date.ToString("0000/00/00"));
                row.Add(accountTitle.name);
                row.Add(transaction.memo);
                if (companyData.useFreeItem)
                {
                    row.Add(transaction.freeMemo);
                }
                row.Add(companionTab.name);
                // A zero rate shows only the name; a rate of 8 would show the name followed by
                // "8%".
                row.Add(taxingDistrict.name + (taxingDistrict.rate != 0 ? taxingDistrict.rate + "%" : ""));
                // The "#,0" format groups thousands and drops decimals, so 1234567 becomes
                // "1,234,567".
                row.Add(transaction.debtor.ToString("#,0"));
                row.Add(transaction.creditor.ToString("#,0"));
                row.Add(balance.ToString("#,0"));
                // Rows.Add returns the new row's index; the id stored in Tag is unboxed as uint in
                // menu_change_Click.
                DGV_Transaction.Rows[DGV_Transaction.Rows.Add(row.ToArray())].Tag = transaction.id;
            }
        }

        /// <summary>
        /// 選択中の帳簿
        /// </summary>
        TabData selectedTab()
        {
            string errMsg, logMsg;
            TabData tabData;
            // Requires an open dataset and a selected tab, since the index is cast straight to a
            // uint order.
            dataset.tab.getByOrder(out errMsg, out logMsg, out tabData, (uint)tabControl1.SelectedIndex);
            return tabData;
        }

        /// <summary>
        /// 変更を保存するか確認（続けてよければ true）
        /// </summary>
        bool confirmSave()
        {
            // With no book, or no changes, there is nothing to lose, so the caller may go on.
            if (dataset == null || !dataset.isChanged)
            {
                return true;
            }
            // Yes continues only if saving succeeds, No discards the changes, and Cancel or
            // closing the box stops the caller.
            switch (MessageBox.Show("変更が保存されていません。保存しますか？", "確認", MessageBoxButtons.YesNoCancel))
            {
                case DialogResult.Yes:
                    return save();
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// ファイルに保存
        /// </summary>
        bool save()
        {
            string errMsg, logMsg;
            // A nonzero result counts as failure, and errMsg is shown to the user.
            if (dataset.write(out errMsg, out logMsg, filePath) != 0)
            {
                MessageBox.Show(errMsg, "エラー");
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイルを開く（パスワードがあれば確認）
        /// </summary>
        void openFile(string path)
        {
            string errMsg, logMsg;
            // The file is read into a separate dataset, so a failed read or a wrong password
            // leaves the open book untouched.
            ElnoZoDatasetMgr readDataset = new ElnoZoDatasetMgr();
            if (readDataset.read(out errMsg, out logMsg, path) != 0)
            {
                MessageBox.Show(errMsg, "エラー");
                return;
            }

            CompanyData companyData;
            readDataset.companyData.get(out errMsg, out logMsg, out companyData);
            // An empty password means the file is opened without asking.
            if (companyData.password != "")
            {
                using (PasswordForm passwordForm = new PasswordForm())
                {
                    if (passwordForm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    if (passwordForm.password != companyData.password)
                    {
                        MessageBox.Show("パスワードが違います", "確認");
                        return;
                    }
                }
            }

            // Reached only after reading and any password check succeed.
            dataset = readDataset;
            filePath = path;
            DISP();
        }

        #region メニュー
        private void menu_new_Click(object sender, EventArgs e)
        {
            string errMsg, logMsg;
            // Unsaved changes are settled before the dialog, so cancelling here keeps the current
            // book.
            if (!confirmSave())
            {
                return;
            }

            using (BasicInfoForm basicInfoForm = new BasicInfoForm())
            {
                basicInfoForm.ShowDialog(this);
                if (!basicInfoForm.dialogIsOk)
                {
                    return;
                }

                ElnoZoDatasetMgr newDataset = new ElnoZoDatasetMgr();
                newDataset.create(out errMsg, out logMsg, basicInfoForm.company, basicInfoForm.year, basicInfoForm.month, basicInfoForm.cutoffDate, basicInfoForm.password, basicInfoForm.initialBalance);
                // The new book is written to its chosen path at once; if writing fails, the old
                // dataset stays open.
                if (newDataset.write(out errMsg, out logMsg, basicInfoForm.filePath) != 0)
                {
                    MessageBox.Show(errMsg, "エラー");
                    return;
                }
                dataset = newDataset;
                filePath = basicInfoForm.filePath;
            }
            DISP();
        }

        private void menu_open_Click(object sender, EventArgs e)
        {
            // The file dialog is shown only if confirmSave lets the user continue.
            if (confirmSave() && openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                openFile(openFileDialog1.FileName);
            }
        }

        private void menu_save_Click(object sender, EventArgs e)
        {
            save();
        }

        private void menu_exit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where unsaved changes are checked.
            this.Close();
        }

        private void MainFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Returning false from confirmSave cancels the close, which keeps the window open.
            e.Cancel = !confirmSave();
        }

        private void menu_addTab_Click(object sender, EventArgs e)
        {
            string errMsg, logMsg;
            using (TabDataForm tabDataForm = new TabDataForm())
            {
                tabDataForm.ShowDialog(this);
                if (!tabDataForm.dialogIsOk)
                {
                    return;
                }

                TabData tabData = new TabData();
                tabData.kind = tabDataForm.kind;
                tabData.name = tabDataForm.tabName;
                tabData.initialBalance = tabDataForm.initialBalance;
                tabData.memo = "";
                dataset.tab.add(out errMsg, out logMsg, tabData);
            }
            // DISP restores the previous selection, and the next line then moves to the newly
            // appended last tab, which fires SelectedIndexChanged.
            DISP();
            tabControl1.SelectedIndex = tabControl1.TabCount - 1;
        }

        private void menu_add_Click(object sender, EventArgs e)
        {
            TabData tabData = selectedTab();
            // The arguments 0 and 0 here differ from menu_change_Click, which passes 1 and the
            // selected row's id.
            using (TransactionDataForm transactionDataForm = new TransactionDataForm(dataset.transaction, dataset.tab, dataset.accountTitle, dataset.taxingDistrict, dataset.companyData, 0, tabData.kind, tabData.id, 0))
            {
                transactionDataForm.ShowDialog(this);
            }
        }

        private void menu_change_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected.
            if (DGV_Transaction.SelectedRows.Count == 0)
            {
                MessageBox.Show("変更する取引を選択してください", "確認");
                return;
            }
            TabData tabData = selectedTab();
            using (TransactionDataForm transactionDataForm = new TransactionDataForm(dataset.transaction, dataset.tab, dataset.accountTitle, dataset.taxingDistrict, dataset.companyData, 1, tabData.kind, tabData.id, (uint)DGV_Transaction.SelectedRows[0].Tag))
            {
                transactionDataForm.ShowDialog(this);
            }
        }

        private void menu_chart_Click(object sender, EventArgs e)
        {
            // ChartForm receives the whole open dataset.
            using (ChartForm chartForm = new ChartForm(dataset))
            {
                chartForm.ShowDialog(this);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redraws the grid for the newly selected book.
            dispTransaction();
        }
        #endregion
    }
}
