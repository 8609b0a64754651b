/*
 * Defines the stored record for an account title, its per-book settings, and the table that holds
 * these records. Each record writes itself to a BinaryWriter and reads itself back from a
 * BinaryReader field by field in one fixed order. The three text fields pass through
 * StrConv.encryptionXor in both directions, so the same call restores them. The five settings
 * blocks are nested in a fixed order too, so write and read must change together or every
 * following field and record is misread.
 */
namespace ElnoZo
{
    /// <summary>
    /// 帳簿種別ごとの費目設定
    /// </summary>
    public struct AccountTitleCfgData
    {
        public bool use;                          // 使用/不使用
        public int dispBPArea;                    // 借方貸方表示（0:借方のみ 1:貸方のみ 2:両方）

        /// <summary>
        /// ファイル書込み
        /// </summary>
        public void write(System.IO.BinaryWriter writeFile)
        {
            // The layout is one bool byte followed by a 4-byte int, and read expects exactly this
            // order.
            writeFile.Write(this.use);
            writeFile.Write(this.dispBPArea);
        }

        /// <summary>
        /// ファイル読込み
        /// </summary>
        public void read(System.IO.BinaryReader readFile)
        {
            this.use = readFile.ReadBoolean();
            this.dispBPArea = readFile.ReadInt32();
        }
    }

    /// <summary>
    /// 費目データ
    /// </summary>
    public struct AccountTitleData : IRowData
    {
        public uint id;                           // ID
        public string name;                       // 費目名
        public string keyword;                    // キーワード（短縮ID）
        public string memoList;                   // 摘要リスト（改行区切り）
        public bool intendTab;                    // 相手帳簿指定の費目
        public int tabKind;                       // 相手帳簿の種類
        public AccountTitleCfgData CfgCash;       // 現金出納帳の設定
        public AccountTitleCfgData CfgPettyCash;  // 小口現金出納帳の設定
        public AccountTitleCfgData CfgCredit;     // 預金の設定
        public AccountTitleCfgData CfgCreditSales;// 売掛帳の設定
        public AccountTitleCfgData CfgPayable;    // ローンの設定

        /// <summary>
        /// Exposes id to DataMgr, which assigns and compares IDs through IRowData without knowing
        /// this struct.
        /// </summary>
        public uint dataId
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// ファイル書込み
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="writeFile">書き込みファイルのインスタンス</param>
        /// <returns></returns>
        public int write(out string errMsg, out string logMsg, System.IO.BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            writeFile.Write(this.id);
            // BinaryWriter writes strings length-prefixed so ReadString can find each end. A null
            // name, keyword or memoList throws inside encryptionXor.
            writeFile.Write(CompLib.StrConv.encryptionXor(this.name));
            writeFile.Write(CompLib.StrConv.encryptionXor(this.keyword));
            writeFile.Write(CompLib.StrConv.encryptionXor(this.memoList));
            writeFile.Write(this.intendTab);
            writeFile.Write(this.tabKind);
            // The five settings blocks follow in this fixed order, and read must use the same
            // order.
            this.CfgCash.write(writeFile);
            this.CfgPettyCash.write(writeFile);
            this.CfgCredit.write(writeFile);
            this.CfgCreditSales.write(writeFile);
            this.CfgPayable.write(writeFile);

            // Always returns 0 and leaves both messages empty.
            return 0;
        }

        /// <summary>
        /// ファイル読込み
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="readFile">読み込みファイルのインスタンス</param>
        /// <param name="version">テーブルのバージョン</param>
        /// <returns></returns>
        public int read(out string errMsg, out string logMsg, System.IO.BinaryReader readFile, uint version)
        {
            errMsg = "";
            logMsg = "";

            this.id = readFile.ReadUInt32();
            // Fields are read in exactly write's order, and each string is decoded by the same XOR
            // call that encoded it.
            this.name = CompLib.StrConv.encryptionXor(readFile.ReadString());
            this.keyword = CompLib.StrConv.encryptionXor(readFile.ReadString());
            this.memoList = CompLib.StrConv.encryptionXor(readFile.ReadString());
            this.intendTab = readFile.ReadBoolean();
            this.tabKind = readFile.ReadInt32();
            this.CfgCash.read(readFile);
            this.CfgPettyCash.read(readFile);
            this.CfgCredit.read(readFile);
            this.CfgCreditSales.read(readFile);
            this.CfgPayable.read(readFile);

            return 0;
        }
    }

    /// <summary>
    /// 費目テーブルのデータ管理テーブル
    /// </summary>
    public class AccountTitleMgr : DataMgr<AccountTitleData>
    {
        /// <summary>
        /// 並び順で費目を取得
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="data">費目データ</param>
        /// <param name="kind">呼出し側の帳簿種別（並び順は全種別共通）</param>
        /// <param name="order">並び順</param>
        /// <returns></returns>
        public int getByOrder(out string errMsg, out string logMsg, out AccountTitleData data, int kind, uint order)
        {
            // With no kind argument, this call resolves to the inherited four-argument getByOrder,
            // not to this method, so kind has no effect on the result.
            return getByOrder(out errMsg, out logMsg, out data, order);
        }
    }
}
