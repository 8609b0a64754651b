/*
 * Ties the five tables of one book file together: it seeds a new dataset, filters transactions,
 * and saves or loads everything as one binary file. The file holds a length-prefixed header
 * string, a uint version, then the company data and the tab, account title, taxing district and
 * transaction tables in that order. read checks the header, then reads the tables in the same
 * order, passing the version to each. Both file methods turn any exception into -1, with a user
 * message in errMsg and the full exception in logMsg.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ElnoZo
{
    /// <summary>
    /// 帳簿データセット（会社データと各テーブル、.pkbファイル１つ分）
    /// </summary>
    public class ElnoZoDatasetMgr
    {
        /// <summary>
        /// ファイルの見出しとバージョン
        /// </summary>
        private const string FILE_HEADER = "PKB";
        /// <summary>
        /// Written right after the header; on load, the value found there is passed to each table's
        /// read.
        /// </summary>
        private const uint FILE_VERSION = 1;

        public CompanyDataMgr companyData = new CompanyDataMgr();               // 基本情報
        public TabMgr tab = new TabMgr();                                       // 帳簿
        public AccountTitleMgr accountTitle = new AccountTitleMgr();            // 費目
        public TaxingDistrictMgr taxingDistrict = new TaxingDistrictMgr();      // 課税区分
        public TransactionDataMgr transaction = new TransactionDataMgr();       // 取引

        /// <summary>
        /// 変更フラグ（どれかのテーブルが変更されていれば true）
        /// </summary>
        public bool isChanged
        {
            // True as soon as any one table reports unsaved changes.
            get { return companyData.isChanged || tab.isChanged || accountTitle.isChanged || taxingDistrict.isChanged || transaction.isChanged; }
        }

        /// <summary>
        /// 新規データセットを作成（現金出納帳１冊と初期の費目・課税区分）
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="name">タイトル</param>
        /// <param name="year">年度</param>
        /// <param name="month">開始月</param>
        /// <param name="cutoffDate">締日</param>
        /// <param name="password">パスワード</param>
        /// <param name="initialBalance">初期現金残高</param>
        /// <returns></returns>
        public int create(out string errMsg, out string logMsg, string name, int year, int month, int cutoffDate, string password, decimal initialBalance)
        {
            companyData.change(out errMsg, out logMsg, name, year, month, cutoffDate, password, false, "");

            TabData cash = new TabData();
            // This single book gets its ID from tab.add and starts with the given opening balance.
            cash.kind = 0;
            cash.name = ControlCST.CR_CASH;
            cash.initialBalance = initialBalance;
            cash.memo = "";
            tab.add(out errMsg, out logMsg, cash);

            // 名称、キーワード、摘要リスト、借方貸方表示（0:収入 1:支出 2:両方）、使用する帳簿種別
            addAccountTitle("売上", "uri", "商品売上\nサービス売上", 0, "023");
            // Titles get IDs in call order through DataMgr.add, each one past the highest so far,
            // starting at 1 in an empty table. Example: "012" turns on CfgCash, CfgPettyCash and
            // CfgCredit and leaves CfgCreditSales and CfgPayable off.
            addAccountTitle("雑収入", "zatsu", "受取利息\n還付金", 0, "012");
            addAccountTitle("仕入", "shiire", "商品仕入\n材料仕入", 1, "012");
            addAccountTitle("消耗品費", "shou", "事務用品\n日用品", 1, "012");
            addAccountTitle("旅費交通費", "ryo", "電車代\nバス代\nタクシー代", 1, "012");
            addAccountTitle("通信費", "tsu", "電話代\n切手代\nインターネット", 1, "012");
            addAccountTitle("水道光熱費", "kou", "電気代\nガス代\n水道代", 1, "02");
            addAccountTitle("支払利息", "risoku", "ローン利息", 1, "02");
            addAccountTitle("調整", "chou", "残高調整", 2, "012");
            // 相手帳簿指定の費目（帳簿種別ごとにその名称）
            string[] tabKindKeyword = { "gen", "koguchi", "yokin", "urikake", "lo" };
            // tabKindKeyword is indexed in step with TabKindCST.NAME, so it needs one entry per
            // name. Each kind gets a transfer title named after that book kind, turned on in all
            // five books by "01234".
            for (int kind = 0; kind < TabKindCST.NAME.Length; kind++)
            {
                AccountTitleData data = newAccountTitle(TabKindCST.NAME[kind], tabKindKeyword[kind], "振替", 2, "01234");
                // intendTab and tabKind are set after newAccountTitle, which leaves them at their
                // defaults.
                data.intendTab = true;
                data.tabKind = kind;
                accountTitle.add(out errMsg, out logMsg, data);
            }

            // Taxing districts are added in this order and get their IDs from add, the same way as
            // the titles.
            addTaxingDistrict("対象外", "0", 0);
            addTaxingDistrict("課税", "10", 10);
            addTaxingDistrict("軽減税率", "8", 8);

            return 0;
        }

        /// <summary>
        /// 初期の費目を追加
        /// </summary>
        private void addAccountTitle(string name, string keyword, string memoList, int dispBPArea, string useKinds)
        {
            // The messages are discarded here; DataMgr.add always returns 0 with empty messages.
            string errMsg, logMsg;
            accountTitle.add(out errMsg, out logMsg, newAccountTitle(name, keyword, memoList, dispBPArea, useKinds));
        }

        /// <summary>
        /// 費目データを作成（useKinds：使用する帳簿種別の数字を並べた文字列）
        /// </summary>
        private static AccountTitleData newAccountTitle(string name, string keyword, string memoList, int dispBPArea, string useKinds)
        {
            AccountTitleData data = new AccountTitleData();
            data.name = name;
            data.keyword = keyword;
            data.memoList = memoList;
            // useKinds is searched for each digit as a substring, so digit order does not matter:
            // "02" turns on only CfgCash and CfgCredit. Every block gets the same dispBPArea, and
            // id stays 0 until add replaces it.
            data.CfgCash = newAccountTitleCfg(useKinds.Contains("0"), dispBPArea);
            data.CfgPettyCash = newAccountTitleCfg(useKinds.Contains("1"), dispBPArea);
            data.CfgCredit = newAccountTitleCfg(useKinds.Contains("2"), dispBPArea);
            data.CfgCreditSales = newAccountTitleCfg(useKinds.Contains("3"), dispBPArea);
            data.CfgPayable = newAccountTitleCfg(useKinds.Contains("4"), dispBPArea);
            return data;
        }

        private static AccountTitleCfgData newAccountTitleCfg(bool use, int dispBPArea)
        {
            AccountTitleCfgData cfg = new AccountTitleCfgData();
            cfg.use = use;
            cfg.dispBPArea = dispBPArea;
            return cfg;
        }

        /// <summary>
        /// 初期の課税区分を追加（端数は切捨て）
        /// </summary>
        private void addTaxingDistrict(string name, string keyword, int rate)
        {
            string errMsg, logMsg;
            TaxingDistrictData data = new TaxingDistrictData();
            data.name = name;
            data.keyword = keyword;
            data.rate = rate;
            data.roundingOff = 0;
            taxingDistrict.add(out errMsg, out logMsg, data);
        }

        /// <summary>
        /// 取引の検索（各条件は有効なときだけ絞り込む）
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="data">見つかった取引</param>
        /// <param name="allTab">全帳簿</param>
        /// <param name="idTab">帳簿ID</param>
        /// <param name="allAccountTitle">全費目</param>
        /// <param name="idAccountTitle">費目ID</param>
        /// <param name="useMemo">摘要で絞り込む</param>
        /// <param name="memo">摘要（含む）</param>
        /// <param name="useFreeMemo">自由項目で絞り込む</param>
        /// <param name="freeMemo">自由項目（含む）</param>
        /// <param name="usePeriod">期間で絞り込む</param>
        /// <param name="startDate">開始日（yyyymmdd）</param>
        /// <param name="endDate">終了日（yyyymmdd）</param>
        /// <param name="useMoney">金額で絞り込む</param>
        /// <param name="minMoney">最小金額</param>
        /// <param name="maxMoney">最大金額</param>
        /// <returns></returns>
        public int getSearchData(out string errMsg, out string logMsg, out List<TransactionData> data, bool allTab, uint idTab, bool allAccountTitle, uint idAccountTitle, bool useMemo, string memo, bool useFreeMemo, string freeMemo, bool usePeriod, int startDate, int endDate, bool useMoney, decimal minMoney, decimal maxMoney)
        {
            data = new List<TransactionData>();
            // Transactions are scanned by index in insertion order, so the results keep that
            // order.
            for (uint i = 0; i < transaction.count; i++)
            {
                TransactionData item;
                transaction.getByOrder(out errMsg, out logMsg, out item, i);
                // Each filter applies only when its use flag is on or its all flag is off, and a
                // row must pass every active filter.
                if (!allTab && item.idTab != idTab) continue;
                if (!allAccountTitle && item.idAccountTitle != idAccountTitle) continue;
                // string.Contains is ordinal and case-sensitive, and an empty memo matches every
                // row.
                if (useMemo && !item.memo.Contains(memo)) continue;
                if (useFreeMemo && !item.freeMemo.Contains(freeMemo)) continue;
                // Dates compare as yyyymmdd integers, whose numeric order is calendar order, and
                // both ends are inclusive. Example: 20240101–20240131 keeps the whole of January.
                if (usePeriod && (item.date < startDate || item.date > endDate)) continue;
                // A row passes when either its debtor or its creditor amount lies in [minMoney,
                // maxMoney]. Example: a range of 1000–5000 keeps a row with debtor 0 and creditor
                // 3000.
                if (useMoney && !(minMoney <= item.debtor && item.debtor <= maxMoney) && !(minMoney <= item.creditor && item.creditor <= maxMoney)) continue;
                data.Add(item);
            }
            // The messages are reset after the loop, replacing whatever the last getByOrder set.
            errMsg = "";
            logMsg = "";

            return 0;
        }

        /// <summary>
        /// ファイル書き込み（見出し、バージョン、基本情報、各テーブル）
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="path">ファイルパス</param>
        /// <returns>0:正常 -1:書き込めない</returns>
        public int write(out string errMsg, out string logMsg, string path)
        {
            try
            {
                // File.Create replaces any existing file. The using block disposes the writer, and
                // with it the stream, when writing ends or throws.
                using (BinaryWriter writeFile = new BinaryWriter(File.Create(path)))
                {
                    // BinaryWriter writes the header as a length-prefixed string, which matches
                    // the ReadString in read.
                    writeFile.Write(FILE_HEADER);
                    writeFile.Write(FILE_VERSION);
                    // Tables are written in this order because read consumes them in the same
                    // order.
                    companyData.write(out errMsg, out logMsg, writeFile);
                    tab.write(out errMsg, out logMsg, writeFile);
                    accountTitle.write(out errMsg, out logMsg, writeFile);
                    taxingDistrict.write(out errMsg, out logMsg, writeFile);
                    transaction.write(out errMsg, out logMsg, writeFile);
                }
            }
            catch (Exception ex)
            {
                // Any failure, from creating the file to any table's write, ends here. errMsg gets
                // the short message and logMsg keeps the full exception text.
                errMsg = "ファイルに書き込めません\n" + ex.Message;
                logMsg = ex.ToString();
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// ファイル読み込み（家計簿ファイルでなければエラー）
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="path">ファイルパス</param>
        /// <returns>0:正常 -1:読み込めない</returns>
        public int read(out string errMsg, out string logMsg, string path)
        {
            try
            {
                using (BinaryReader readFile = new BinaryReader(File.OpenRead(path)))
                {
                    // A mismatched header throws, so the same catch reports the file as
                    // unreadable.
                    if (readFile.ReadString() != FILE_HEADER)
                    {
                        throw new InvalidDataException();
                    }
                    // The version is passed unchanged to each table's read.
                    uint version = readFile.ReadUInt32();
                    companyData.read(out errMsg, out logMsg, readFile, version);
                    tab.read(out errMsg, out logMsg, readFile, version);
                    accountTitle.read(out errMsg, out logMsg, readFile, version);
                    taxingDistrict.read(out errMsg, out logMsg, readFile, version);
                    transaction.read(out errMsg, out logMsg, readFile, version);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a wrong header or a file that ends early, becomes this
                // single message, while logMsg keeps the details.
                errMsg = "家計簿ファイル（*.pkb）として読み込めません";
                logMsg = ex.ToString();
                return -1;
            }
            return 0;
        }
    }
}
