namespace ElnoZo
{
    /// <summary>
    /// 課税区分データ
    /// </summary>
    public struct TaxingDistrictData : IRowData
    {
        public uint id;                           // ID
        public string name;                       // 名称
        public string keyword;                    // キーワード（短縮ID）
        public int rate;                          // 税率（％）
        public int roundingOff;                   // 端数計算方法（0:切捨て 1:切上げ 2:四捨五入）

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
            writeFile.Write(CompLib.StrConv.encryptionXor(this.name));
            writeFile.Write(CompLib.StrConv.encryptionXor(this.keyword));
            writeFile.Write(this.rate);
            writeFile.Write(this.roundingOff);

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
            this.name = CompLib.StrConv.encryptionXor(readFile.ReadString());
            this.keyword = CompLib.StrConv.encryptionXor(readFile.ReadString());
            this.rate = readFile.ReadInt32();
            this.roundingOff = readFile.ReadInt32();

            return 0;
        }
    }

    /// <summary>
    /// 課税区分テーブルのデータ管理テーブル
    /// </summary>
    public class TaxingDistrictMgr : DataMgr<TaxingDistrictData>
    {
    }
}
