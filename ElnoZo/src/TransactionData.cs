namespace ElnoZo
{
    /// <summary>
    /// 取引データ
    /// </summary>
    public struct TransactionData : IRowData
    {
        public uint id;                           // ID（相手帳簿の取引は同じID）
        public int date;                          // 日付（yyyymmdd）
        public string memo;                       // 摘要
        public string freeMemo;                   // 自由項目
        public uint idTab;                        // 帳簿ID
        public uint idAccountTitle;               // 費目ID
        public uint idTaxingDistrict;             // 課税区分ID
        public decimal debtor;                    // 借方金額
        public decimal creditor;                  // 貸方金額
        public int updateDate;                    // 変更日付（yyyymmdd）
        public uint idCompanionTab;               // 相手帳簿ID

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
            writeFile.Write(this.date);
            writeFile.Write(CompLib.StrConv.encryptionXor(this.memo));
            writeFile.Write(CompLib.StrConv.encryptionXor(this.freeMemo));
            writeFile.Write(this.idTab);
            writeFile.Write(this.idAccountTitle);
            writeFile.Write(this.idTaxingDistrict);
            writeFile.Write(this.debtor);
            writeFile.Write(this.creditor);
            writeFile.Write(this.updateDate);
            writeFile.Write(this.idCompanionTab);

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
            this.date = readFile.ReadInt32();
            this.memo = CompLib.StrConv.encryptionXor(readFile.ReadString());
            this.freeMemo = CompLib.StrConv.encryptionXor(readFile.ReadString());
            this.idTab = readFile.ReadUInt32();
            this.idAccountTitle = readFile.ReadUInt32();
            this.idTaxingDistrict = readFile.ReadUInt32();
            this.debtor = readFile.ReadDecimal();
            this.creditor = readFile.ReadDecimal();
            this.updateDate = readFile.ReadInt32();
            this.idCompanionTab = readFile.ReadUInt32();

            return 0;
        }
    }

    /// <summary>
    /// 取引テーブルのデータ管理テーブル
    /// </summary>
    public class TransactionDataMgr : DataMgr<TransactionData>
    {
        /// <summary>
        /// 取引を追加（相手帳簿指定なら相手帳簿にも同じIDで記帳）
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="date">日付（yyyymmdd）</param>
        /// <param name="memo">摘要</param>
        /// <param name="freeMemo">自由項目</param>
        /// <param name="idTab">帳簿ID</param>
        /// <param name="idAccountTitle">費目ID</param>
        /// <param name="idTaxingDistrict">課税区分ID</param>
        /// <param name="debtor">借方金額</param>
        /// <param name="creditor">貸方金額</param>
        /// <param name="updateDate">変更日付（yyyymmdd）</param>
        /// <param name="intendTab">相手帳簿指定</param>
        /// <param name="idAccountTitleCounterpart">相手帳簿側の費目ID</param>
        /// <param name="idCompanionTab">相手帳簿ID</param>
        /// <param name="tabKind">帳簿種別</param>
        /// <param name="tabKindCounterpart">相手帳簿種別</param>
        /// <returns></returns>
        public int add(out string errMsg, out string logMsg, int date, string memo, string freeMemo, uint idTab, uint idAccountTitle, uint idTaxingDistrict, decimal debtor, decimal creditor, int updateDate, bool intendTab, uint idAccountTitleCounterpart, uint idCompanionTab, int tabKind, int tabKindCounterpart)
        {
            errMsg = "";
            logMsg = "";

            TransactionData data = make(newId(), date, memo, freeMemo, idTab, idAccountTitle, idTaxingDistrict, debtor, creditor, updateDate, idCompanionTab);
            this.dataList.Add(data);
            if (intendTab)
            {
                this.dataList.Add(counterpart(data, idAccountTitleCounterpart, tabKind, tabKindCounterpart));
            }

            Change = true;

            return 0;
        }

        /// <summary>
        /// 取引を変更（相手帳簿の取引は削除し、相手帳簿指定なら作り直す）
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="id">取引ID（以降の引数は add と同じ）</param>
        /// <returns>0:正常 -1:該当なし</returns>
        public int change(out string errMsg, out string logMsg, uint id, int date, string memo, string freeMemo, uint idTab, uint idAccountTitle, uint idTaxingDistrict, decimal debtor, decimal creditor, int updateDate, bool intendTab, uint idAccountTitleCounterpart, uint idCompanionTab, int tabKind, int tabKindCounterpart)
        {
            errMsg = "";
            logMsg = "";

            int index = this.dataList.FindIndex(item => item.id == id && item.idTab == idTab);
            if (index < 0)
            {
                errMsg = "データがありません";
                return -1;
            }
            TransactionData data = make(id, date, memo, freeMemo, idTab, idAccountTitle, idTaxingDistrict, debtor, creditor, updateDate, idCompanionTab);
            this.dataList[index] = data;
            this.dataList.RemoveAll(item => item.id == id && item.idTab != idTab);
            if (intendTab)
            {
                this.dataList.Add(counterpart(data, idAccountTitleCounterpart, tabKind, tabKindCounterpart));
            }

            Change = true;

            return 0;
        }

        /// <summary>
        /// IDと帳簿で取引を取得（相手帳簿の取引は同じIDのため帳簿も指定）
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="data">取引データ</param>
        /// <param name="id">取引ID</param>
        /// <param name="idTab">帳簿ID</param>
        /// <returns>0:正常 -1:該当なし</returns>
        public int getById(out string errMsg, out string logMsg, out TransactionData data, uint id, uint idTab)
        {
            errMsg = "";
            logMsg = "";

            data = this.dataList.Find(item => item.id == id && item.idTab == idTab);
            if (data.id != id)
            {
                errMsg = "データがありません";
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 取引データを作成
        /// </summary>
        private static TransactionData make(uint id, int date, string memo, string freeMemo, uint idTab, uint idAccountTitle, uint idTaxingDistrict, decimal debtor, decimal creditor, int updateDate, uint idCompanionTab)
        {
            TransactionData data = new TransactionData();
            data.id = id;
            data.date = date;
            data.memo = memo;
            data.freeMemo = freeMemo;
            data.idTab = idTab;
            data.idAccountTitle = idAccountTitle;
            data.idTaxingDistrict = idTaxingDistrict;
            data.debtor = debtor;
            data.creditor = creditor;
            data.updateDate = updateDate;
            data.idCompanionTab = idCompanionTab;
            return data;
        }

        /// <summary>
        /// 相手帳簿側の取引を作成
        /// 帳簿から出た金額は相手帳簿に入る（借方貸方を入れ替える）。
        /// ただし一方だけがローン帳簿なら同じ側のまま（ローンの借入は現金の収入、支払は支出）。
        /// </summary>
        private static TransactionData counterpart(TransactionData data, uint idAccountTitleCounterpart, int tabKind, int tabKindCounterpart)
        {
            TransactionData work = data;
            work.idTab = data.idCompanionTab;
            work.idCompanionTab = data.idTab;
            work.idAccountTitle = idAccountTitleCounterpart;
            if ((tabKind == 4) == (tabKindCounterpart == 4))
            {
                work.debtor = data.creditor;
                work.creditor = data.debtor;
            }
            return work;
        }
    }
}
