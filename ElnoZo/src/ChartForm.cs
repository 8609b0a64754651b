/*
 * Shows two chart tabs for the ledger dataset handed to the constructor: a pie chart of income or
 * expense per account title for one month or the whole period, and a twelve-month line chart for
 * one chosen title. The constructor fills the month combo and the paired income and expense title
 * lists and combos. After that, the control events only invalidate a picture box, and each Paint
 * or PrintPage handler rebuilds its data from the dataset through makeCircularChartData or
 * makeLineChartData before drawing with CircularChart or LineChart. Screen and print share the
 * list fields and the current combo and radio selections, so a printout reflects whatever is
 * selected when it runs.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using CompLib; //ライブラリ（部品フォルダ）の使用

//
// 統計グラフ表示のフォーム
//

namespace ElnoZo        //帳簿コンポーネントの名前空間
{
    public partial class ChartForm : Form
    {
        ElnoZoDatasetMgr dataset;//帳簿データセットパッケージ
        /// <summary>
        /// Pie slices, rebuilt on each paint or print: up to 24 titles in descending absolute
        /// amount, plus at most one "その他" entry.
        /// </summary>
        List<CircularChartData> dataCircularChart = new List<CircularChartData>();
        List<LineChartData> dataLineChart = new List<LineChartData>();
        /// <summary>
        /// Titles offered in the income combo, added in step with its items, so the combo's
        /// SelectedIndex indexes this list directly; outgoAccountTitleList pairs with the expense
        /// combo in the same way.
        /// </summary>
        List<AccountTitleData> incomeAccountTitleList = new List<AccountTitleData>();
        List<AccountTitleData> outgoAccountTitleList = new List<AccountTitleData>();
        public ChartForm(ElnoZoDatasetMgr elnoZoDataset)
        {
            InitializeComponent();
            CompanyData companyData;
            AccountTitleData accountTitleData;
            List<TransactionData> findTransactionData = new List<TransactionData>();
            dataset = elnoZoDataset;
            string errMsg, logMsg;
            //円グラフタブ表示
            dataset.companyData.get(out errMsg, out logMsg, out companyData);
            cmBox_CircularChart.Items.Clear();
            cmBox_CircularChart.Items.Add("全て");
            for (int i = -1; i < 11; i++)
            {
                // Item k (k ≥ 1) shows month (month + k − 2) % 12 + 1, matching the monthSpan used
                // in makeCircularChartData; with month 4, item 1 is "4月" and item 12 is "3月".
                int monthData = (companyData.month + i) % 12 + 1;
                cmBox_CircularChart.Items.Add(monthData + "月");
            }
            // Starts on "全て", so the first paint covers the whole period.
            cmBox_CircularChart.SelectedIndex = 0;
            //折線グラフの費目選択コンボボックス初期化
            for (uint i = 0; i < dataset.accountTitle.count; i++)
            { 
                // Titles are visited in the order getByOrder returns for i; titles with intendTab
                // set are never offered or charted.
                dataset.accountTitle.getByOrder(out errMsg, out logMsg, out accountTitleData, 0, i);
                if (accountTitleData.intendTab == true) continue;
                // Searches by title id with every other filter off, so a title enters the combos
                // only if it has at least one transaction.
                dataset.getSearchData(out errMsg, out logMsg, out findTransactionData, true, 0, false, accountTitleData.id, false, "", false, "", false, 0, 0, false, 0, 0);
                if (findTransactionData.Count != 0)
                {
                    // dispBPArea 0 or 2 puts the title on the income side and 1 or 2 on the
                    // expense side, so a title with 2 appears in both lists; makeCircularChartData
                    // uses the same test to choose slices.
                    if (accountTitleData.CfgCash.dispBPArea == 2 || accountTitleData.CfgCash.dispBPArea == 0)
                    {
                        incomeAccountTitleList.Add(accountTitleData);
                        cmBox_LineChartIncome.Items.Add(accountTitleData.name);
                    }
                    if (accountTitleData.CfgCash.dispBPArea == 2 || accountTitleData.CfgCash.dispBPArea == 1)
                    {
                        outgoAccountTitleList.Add(accountTitleData);
                        cmBox_LineChartOutgo.Items.Add(accountTitleData.name);
                    }
                }
            }
            //折線グラフタブ表示
            if (cmBox_LineChartIncome.Items.Count != 0)
            {
                // Index 0 keeps SelectedIndex valid for makeLineChartData, which uses it to index
                // incomeAccountTitleList.
                cmBox_LineChartIncome.SelectedIndex = 0;
            }
            else
            {
                // With no income titles, the print button starts disabled; the line chart Paint
                // handler enables it again once it has data to draw.
                btn_print_LineChart.Enabled = false;
            }
            if (cmBox_LineChartOutgo.Items.Count != 0)
            {
                // Same for the expense side, so switching the radio to expense finds a valid
                // index.
                cmBox_LineChartOutgo.SelectedIndex = 0;
            }
        }
        //<<< 円グラフ描画 >>>
        /*****************************************
         * 帳簿データより円グラフのデータ格納 
         * **************************************/
        private void makeCircularChartData()
        {
            List<CircularChartData> sortedCircularChartData = new List<CircularChartData>();
            CircularChartData circularChartDataWork = new CircularChartData();
            decimal sumWork;
            string errMsg, logMsg;
            CompanyData companyData;
            AccountTitleData accountTitleData;
            TabData tabData;
            List<TransactionData> findTransactionData = new List<TransactionData>();
            uint i;
            int j;
            //タブ検索条件データ作成
            bool periodFlag;
            int startDate = 0, endDate = 0;
            // Maps the month combo to an offset from the company month: item 1 gives −1 and item
            // 12 gives 10. The value is not used for item 0.
            int monthSpan = cmBox_CircularChart.SelectedIndex - 2;
            if (cmBox_CircularChart.SelectedIndex == 0)//全て
            {
                periodFlag = false;
            }
            else
            {
                periodFlag = true;
                dataset.companyData.get(out errMsg, out logMsg, out companyData);
                // A cutoff of 31 selects a calendar month, as YYYYMMDD from day 1 to day 31. With
                // month 4 and item 10, monthSpan 8 gives (4+8)/12 = 1 extra year and month 12 % 12
                // + 1 = 1, so the period is (Y+1)0101 to (Y+1)0131.
                if (companyData.cutoffDate == 31)
                {
                    startDate = (companyData.year + (companyData.month + monthSpan) / 12) * 10000
                        + ((companyData.month + monthSpan) % 12 + 1) * 100 + 1;
                    endDate = (companyData.year + (companyData.month + monthSpan) / 12) * 10000
                    + ((companyData.month + monthSpan) % 12 + 1) * 100 + 31;
                }
                else
                {
                    // Otherwise the period runs from the day after the cutoff in the previous
                    // month up to the cutoff day. With cutoff 20, month 4 and item 1, the period
                    // is Y0321 to Y0420. When the target month is 1, the start month is 12 and
                    // yearSpan moves its year back one: item 10 gives Y1221 to (Y+1)0120.
                    int yearSpan = ((companyData.month + monthSpan) % 12 + 1 == 1) ? -1 : 0;
                    startDate = (companyData.year + (companyData.month + monthSpan) / 12 + yearSpan) * 10000
                        + ((companyData.month + monthSpan + 11) % 12 + 1) * 100 + companyData.cutoffDate + 1;
                    endDate = (companyData.year + (companyData.month + monthSpan) / 12) * 10000
                    + ((companyData.month + monthSpan) % 12 + 1) * 100 + companyData.cutoffDate;
                }
            }
            //グラフ描画データ作成
            dataCircularChart.Clear();
            for (i = 0; i < dataset.accountTitle.count; i++)
            {
                dataset.accountTitle.getByOrder(out errMsg, out logMsg, out accountTitleData, 0, i);
                if (accountTitleData.intendTab == true) continue;
                // Keeps a title whose dispBPArea is 2, or 0 while income is selected, or 1 while
                // expense is selected.
                if (!(accountTitleData.CfgCash.dispBPArea == 2
                    || accountTitleData.CfgCash.dispBPArea == 0 && radioBtn_Income_CircularChart.Checked
                    || accountTitleData.CfgCash.dispBPArea == 1 && radioBtn_Outgo_CircularChart.Checked)) continue;
                // With periodFlag false (item 0), the search covers all dates for the title;
                // otherwise only startDate to endDate.
                dataset.getSearchData(out errMsg, out logMsg, out findTransactionData, true, 0, false, accountTitleData.id, false, "", false, "", periodFlag, startDate, endDate, false, 0, 0);
                if (findTransactionData.Count != 0)
                {
                    sumWork = 0;
                    for (j = 0; j < findTransactionData.Count; j++)
                    {
                        // Each transaction's tab picks the side that counts. For income, the
                        // creditor amount is summed when the tab kind is 4 and the debtor amount
                        // otherwise; expense takes the opposite side.
                        dataset.tab.getById(out errMsg, out logMsg, out tabData, findTransactionData[j].idTab);
                        if (radioBtn_Income_CircularChart.Checked)
                        {
                            sumWork += tabData.kind == 4 ? findTransactionData[j].creditor : findTransactionData[j].debtor;
                        }
                        else
                        {
                            sumWork += tabData.kind == 4 ? findTransactionData[j].debtor : findTransactionData[j].creditor;
                        }
                    }
                    // Titles that net to exactly zero are dropped and get no slice; negative sums
                    // are kept.
                    if (sumWork == 0) continue;
                    // Insertion by absolute value, largest first. j stops at the first entry with
                    // a smaller absolute amount, so equal amounts stay in visiting order. For
                    // example, with existing entries 500 and −300, a new 400 is inserted at index
                    // 1.
                    for (j = 0; j < sortedCircularChartData.Count; j++)
                    {
                        if (Math.Abs(sumWork) > Math.Abs(sortedCircularChartData[j].num)) break;
                    }
                    circularChartDataWork.label = accountTitleData.name;
                    circularChartDataWork.num = sumWork;
                    sortedCircularChartData.Insert(j, circularChartDataWork);
                }
            }
            /* "その他"データ作成 */
            for (j = 0; j < 24 && j < sortedCircularChartData.Count; j++)
            {
                // The first 24 sorted titles become slices of their own.
                dataCircularChart.Add(sortedCircularChartData[j]);
            }
            // Titles past the 24th have their signed amounts summed into one "その他" slice, so the
            // chart never has more than 25 entries.
            if (sortedCircularChartData.Count > 24)
            {
                circularChartDataWork.label = "その他";
                circularChartDataWork.num = 0;
                for (; j < sortedCircularChartData.Count; j++)
                {
                    circularChartDataWork.num += sortedCircularChartData[j].num;
                }
                dataCircularChart.Add(circularChartDataWork);
            }
        }
        /*****************************************
         * 円グラフテンプレート内・描画
         * **************************************/
        private void pictureBox_CircularChart_Paint(object sender, PaintEventArgs e)
        {
            // Data is rebuilt on every paint, so each Invalidate from the combo or radio handlers
            // reads the dataset again.
            makeCircularChartData();
            e.Graphics.Clear(Color.White);//ピクチャーウィンドウをクリア
            e.Graphics.PageUnit = GraphicsUnit.Pixel;//ピクセル単位指定
            // With nothing to chart, the handler shows the no-data label, disables printing and
            // leaves the picture blank.
            if (dataCircularChart.Count == 0)
            {
                label_NoData_CircularChart.Visible = true;
                btn_print_CircularChart.Enabled = false;
                return;
            }
            //タイトル表示
            string errMsg, logMsg;
            CompanyData companyData;
            dataset.companyData.get(out errMsg, out logMsg, out companyData);//企業マスタ・データ取得
            Font fontWork = new Font("MS UI Gothic", 12, FontStyle.Bold);
            string title;
            if (cmBox_CircularChart.SelectedIndex == 0)
            {
                title = companyData.year + "年度 全" + (radioBtn_Income_CircularChart.Checked ? "収入" : "支出");
            }
            else
            {
                // Substring drops the trailing "月" from the combo text, so "4月" becomes "4".
                title = companyData.year + "年"
                    + cmBox_CircularChart.Text.Substring(0, cmBox_CircularChart.Text.Length - 1)
                    + "月度 " + (radioBtn_Income_CircularChart.Checked ? "収入" : "支出");
            }
            float textHeight = fontWork.GetHeight(e.Graphics);
            RectangleF textRectangle = new RectangleF(0, 10, 470, textHeight);
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(title, fontWork, Brushes.Blue, textRectangle, sf);
            //グラフエリア描画
            CircularChart circularChart = new CircularChart(dataCircularChart, "円");
            Font font = new Font("MS UI Gothic", 10.5f);
            Pen pen = new Pen(Color.Black, 1);
            circularChart.drawChart(20, 110, 450, 200, 40, pen, e.Graphics);
            // The legend top moves down half a line for each entry fewer than 25, which centres
            // it: 25 entries start at 13, and 5 entries start at 13 plus ten line heights.
            circularChart.drawExNote(510, 13 + font.GetHeight(e.Graphics) * (25 - dataCircularChart.Count) / 2, font, pen, e.Graphics);
            fontWork.Dispose();
            sf.Dispose();
            font.Dispose();
            pen.Dispose();
            // Hides the label and re-enables printing, which an earlier empty paint may have
            // changed.
            label_NoData_CircularChart.Visible = false;
            btn_print_CircularChart.Enabled = true;
        }
        /*****************************************
         * 印刷ボタン
         * **************************************/
        private void btn_print_CircularChart_Click(object sender, EventArgs e)
        {
            // The dialog's Document is printDocument_CircularChart, so the printer chosen here
            // applies to it, and printing happens only after OK.
            if (printDialog_CircularChart.ShowDialog() == DialogResult.OK)
            {
                // Landscape is set only when an A4 size is found among the printer's paper sizes;
                // otherwise the page settings are left as they are. Mono reports A4 as Custom, so
                // its name counts too.
                foreach (PaperSize p in printDocument_CircularChart.PrinterSettings.PaperSizes)
                {
                    // If several sizes match, the last matching one in the list is the one kept.
                    if (p.Kind == PaperKind.A4 || p.PaperName == "A4")
                    {
                        printDocument_CircularChart.DefaultPageSettings.PaperSize = p;
                        printDocument_CircularChart.DefaultPageSettings.Landscape = true;
                    }
                }
                printDocument_CircularChart.Print();
            }
        }
        /*****************************************
         * 月コンボボックス選択
         * **************************************/
        private void cmBox_CircularChart_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pictureBox_CircularChart.Invalidate();//ピクチャーウィンドウ書き直し
        }
        /*****************************************
         * 収入・支出ラジオボタン選択
         * **************************************/
        private void radioBtn_Income_CircularChart_CheckedChanged(object sender, EventArgs e)
        {
            // Both pie radio buttons are wired to this handler, so one switch calls it for each
            // button; each call only schedules a repaint.
            pictureBox_CircularChart.Invalidate();//ピクチャーウィンドウ書き直し
        }
        /*****************************************
         * 印刷プレビューボタン
         * **************************************/
        private void button1_Click(object sender, EventArgs e)
        {
            // This button is hidden (Visible is false in the layout). It matches A4 by Kind only,
            // so a size reported only by name leaves the page settings unchanged before the
            // preview opens on printDocument_CircularChart.
            foreach (PaperSize p in printDocument_CircularChart.PrinterSettings.PaperSizes)
            {
                if (p.Kind == PaperKind.A4)
                {
                    printDocument_CircularChart.DefaultPageSettings.PaperSize = p;
                    printDocument_CircularChart.DefaultPageSettings.Landscape = true;
                }
            }
            printPreviewDialog1.ShowDialog();
        }
        /*****************************************
         * 円グラフ印刷・描画
         * **************************************/
        private void printDocument_CircularChart_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Sizes and positions below are in millimetres, not the pixels used on screen.
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;         //ミリメートル単位指定
            // Uses the combo and radio selections as they are at print time.
            makeCircularChartData();
            //タイトル表示
            string errMsg, logMsg;
            CompanyData companyData;
            dataset.companyData.get(out errMsg, out logMsg, out companyData);//企業マスタ・データ取得
            Font fontWork = new Font("MS UI Gothic", 16, FontStyle.Bold);
            string title;
            if (cmBox_CircularChart.SelectedIndex == 0)
            {
                title = companyData.year + "年度 全" + (radioBtn_Income_CircularChart.Checked ? "収入" : "支出");
            }
            else
            {
                title = companyData.year + "年"
                    + cmBox_CircularChart.Text.Substring(0, cmBox_CircularChart.Text.Length - 1)
                    + "月度 " + (radioBtn_Income_CircularChart.Checked ? "収入" : "支出");
            }
            float textHeight = fontWork.GetHeight(e.Graphics);
            RectangleF textRectangle = new RectangleF(0, 30, 180, textHeight);
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Alignment = StringAlignment.Center;
            StrDraw.drawString(title, fontWork, new SolidBrush(Color.Blue), textRectangle, sf, e.Graphics);
            //グラフエリア描画
            CircularChart circularChart = new CircularChart(dataCircularChart, "円");
            Font font = new Font("MS UI Gothic", 12);
            Pen pen = new Pen(Color.Black, 0.2f);
            circularChart.drawChart(22, 67, 150, 70, 15, pen, e.Graphics);
            // Uses the same legend centring as on screen, from a base of 45 mm.
            circularChart.drawExNote(187, 45 + font.GetHeight(e.Graphics) * (25 - dataCircularChart.Count) / 2, font, pen, e.Graphics);
        }
        //<<< 折線描画 >>>
        /*****************************************
         * 帳簿データより折線グラフのデータ格納 
         * **************************************/
        private void makeLineChartData()
        {
            LineChartData workLineData = new LineChartData();
            decimal sumWork;
            string errMsg, logMsg;
            CompanyData companyData;
            AccountTitleData accountTitleData;
            TabData tabData;
            List<TransactionData> findTransactionData = new List<TransactionData>();
            int i, j, monthSpan, yearSpan;
            //タブ検索条件データ作成
            int startDate = 0, endDate = 0;
            //グラフ描画データ作成
            dataLineChart.Clear();
            // Returns with an empty list when the selected side has no titles. Otherwise exactly
            // 12 points are produced, even if every sum is zero.
            if (radioBtn_Income_LineChart.Checked && cmBox_LineChartIncome.Items.Count == 0 ||
                radioBtn_Outgo_LineChart.Checked && cmBox_LineChartOutgo.Items.Count == 0) return;
            for (i = 0; i < 12; i++)
            {
                // Point i uses monthSpan i − 1, which gives the same periods as month combo items
                // 1 to 12, so the line starts at the company month.
                monthSpan = i - 1;
                dataset.companyData.get(out errMsg, out logMsg, out companyData);
                if (companyData.cutoffDate == 31)
                {
                    startDate = (companyData.year + (companyData.month + monthSpan) / 12) * 10000
                        + ((companyData.month + monthSpan) % 12 + 1) * 100 + 1;
                    endDate = (companyData.year + (companyData.month + monthSpan) / 12) * 10000
                    + ((companyData.month + monthSpan) % 12 + 1) * 100 + 31;
                }
                else
                {
                    yearSpan = ((companyData.month + monthSpan) % 12 + 1 == 1) ? -1 : 0;
                    startDate = (companyData.year + (companyData.month + monthSpan) / 12 + yearSpan) * 10000
                        + ((companyData.month + monthSpan + 11) % 12 + 1) * 100 + companyData.cutoffDate + 1;
                    endDate = (companyData.year + (companyData.month + monthSpan) / 12) * 10000
                    + ((companyData.month + monthSpan) % 12 + 1) * 100 + companyData.cutoffDate;
                }
                if(radioBtn_Income_LineChart.Checked)
                {
                    // The title comes from the list at the visible combo's index; the parallel
                    // filling in the constructor keeps the two aligned.
                    accountTitleData = incomeAccountTitleList[cmBox_LineChartIncome.SelectedIndex];
                }
                else
                {
                    accountTitleData = outgoAccountTitleList[cmBox_LineChartOutgo.SelectedIndex];
                }
                // Same search as for the pie chart, but the period filter is always on.
                dataset.getSearchData(out errMsg, out logMsg, out findTransactionData, true, 0, false, accountTitleData.id, false, "", false, "", true, startDate, endDate, false, 0, 0);
                sumWork = 0;
                for (j = 0; j < findTransactionData.Count; j++)
                {
                    dataset.tab.getById(out errMsg, out logMsg, out tabData, findTransactionData[j].idTab);
                    if (radioBtn_Income_LineChart.Checked)
                    {
                        // Uses the same tab-kind rule for choosing the side as
                        // makeCircularChartData.
                        sumWork += tabData.kind == 4 ? findTransactionData[j].creditor : findTransactionData[j].debtor;
                    }
                    else
                    {
                        sumWork += tabData.kind == 4 ? findTransactionData[j].debtor : findTransactionData[j].creditor;
                    }
                }
                // The label is the first four digits of endDate, a slash, then the next two, so an
                // endDate ending in 0420 gives a label ending in "/04".
                workLineData.labelX = endDate.ToString().Substring(0, 4) + "/" + endDate.ToString().Substring(4, 2); 
                workLineData.num = sumWork;
                dataLineChart.Add(workLineData);
            }
        }
        /*****************************************
         * 折線グラフテンプレート内・描画
         * **************************************/
        private void pictureBox_LineChart_Paint_1(object sender, PaintEventArgs e)
        {
            makeLineChartData();
            e.Graphics.Clear(Color.White);//ピクチャーウィンドウをクリア
            e.Graphics.PageUnit = GraphicsUnit.Pixel;//ピクセル単位指定
            // Empty only when makeLineChartData returned early, meaning the selected side has no
            // titles.
            if (dataLineChart.Count == 0)
            {
                label_NoData_LineChart.Visible = true;
                btn_print_LineChart.Enabled = false;
                return;
            }
            //タイトル表示
            Font fontWork = new Font("MS UI Gothic", 12, FontStyle.Bold);
            // The title is the name shown in whichever title combo is active.
            string title = radioBtn_Income_LineChart.Checked ? cmBox_LineChartIncome.Text : cmBox_LineChartOutgo.Text;
            float textHeight = fontWork.GetHeight(e.Graphics);
            RectangleF textRectangle = new RectangleF(40, 30, 650, textHeight);
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(title, fontWork, new SolidBrush(Color.Blue), textRectangle, sf);
            //グラフエリア描画
            LineChart chart = new LineChart(dataLineChart);
            Font font = new Font("MS UI Gothic", 9);
            Pen pen = new Pen(Color.Black, 2) ;
            Pen penGray = Pens.Black;
            Pen penBlue = new Pen(Color.Blue, 2);
            chart.drawChart(80, 60, 650, 350, font, pen, penGray, penBlue, e.Graphics);
            label_NoData_LineChart.Visible = false;
            // Enables the print button again after the constructor or an earlier empty paint
            // disabled it.
            btn_print_LineChart.Enabled = true;
        }
        /*****************************************
         * 折線グラフ印刷ボタン
         * **************************************/
        private void btn_print_LineChart_Click(object sender, EventArgs e)
        {
            // Printing follows the same A4 landscape selection as the pie chart print, applied to
            // printDocument_LineChart.
            if (printDialog_LineChart.ShowDialog() == DialogResult.OK)
            {
                foreach (PaperSize p in printDocument_LineChart.PrinterSettings.PaperSizes)
                {
                    if (p.Kind == PaperKind.A4 || p.PaperName == "A4")
                    {
                        printDocument_LineChart.DefaultPageSettings.PaperSize = p;
                        printDocument_LineChart.DefaultPageSettings.Landscape = true;
                    }
                }
                printDocument_LineChart.Print();
            }
        }
        /*****************************************
         * 折線グラフ印刷プレビューボタン
         * **************************************/
        private void button2_Click(object sender, EventArgs e)
        {
            // This button is hidden in the layout; like button1_Click, it matches A4 by Kind only
            // before opening the preview.
            foreach (PaperSize p in printDocument_LineChart.PrinterSettings.PaperSizes)
            {
                if (p.Kind == PaperKind.A4)
                {
                    printDocument_LineChart.DefaultPageSettings.PaperSize = p;
                    printDocument_LineChart.DefaultPageSettings.Landscape = true;
                }
            }
            printPreviewDialog2.ShowDialog();
        }
        /*****************************************
         * 折線グラフ印刷・描画
         * **************************************/
        private void printDocument_LineChart_PrintPage(object sender, PrintPageEventArgs e)
        {
            makeLineChartData();
            // Layout numbers from here on are in millimetres.
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;         //ミリメートル単位指定
            //タイトル表示
            Font fontWork = new Font("MS UI Gothic", 16, FontStyle.Bold);
            string title = radioBtn_Income_LineChart.Checked ? cmBox_LineChartIncome.Text : cmBox_LineChartOutgo.Text;
            float textHeight = fontWork.GetHeight(e.Graphics);
            RectangleF textRectangle = new RectangleF(40, 30, 200, textHeight);
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Alignment = StringAlignment.Center;
            StrDraw.drawString(title, fontWork, new SolidBrush(Color.Blue), textRectangle, sf, e.Graphics);
            //グラフエリア描画
            LineChart chart = new LineChart(dataLineChart);
            Font font = new Font("MS UI Gothic", 10);
            Pen pen = new Pen(Color.Black, 0.7f);
            Pen penGray = new Pen(Color.Black, 0.2f);
            Pen penBlue = new Pen(Color.Blue, 0.7f);
            chart.drawChart(40, 45, 225, 131, font, pen, penGray, penBlue, e.Graphics);
        }
        /*****************************************
         * 折線グラフ収支ラジオボタン選択・費目リストボックス専有区画指定
         * **************************************/
        private void radioBtn_Income_LineChart_CheckedChanged(object sender, EventArgs e)
        {
            // The expense radio has no handler of its own. Because both buttons sit in
            // groupBox_LineChart, unchecking the income button fires this handler too. Both title
            // combos occupy the same spot, so only the active side's combo is shown.
            if (radioBtn_Income_LineChart.Checked)
            {
                cmBox_LineChartIncome.Visible = true;
                cmBox_LineChartOutgo.Visible = false;
            }
            else
            {
                cmBox_LineChartIncome.Visible = false;
                cmBox_LineChartOutgo.Visible = true;
            }
            pictureBox_LineChart.Invalidate();//ピクチャーウィンドウ書き直し
        }
        /*****************************************
         * 折線グラフ費目コンボボックス選択
         * **************************************/
        private void cmBox_LineChartIncome_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Both title combos are wired to this handler, so a committed choice in either one
            // triggers a repaint.
            pictureBox_LineChart.Invalidate();//ピクチャーウィンドウ書き直し
        }
    }
}
