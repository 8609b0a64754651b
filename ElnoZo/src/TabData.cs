/*
 * Holds one book's settings as a value-type row of eight fields, which write and read move through
 * a BinaryWriter or BinaryReader in one fixed order. TabMgr keeps these rows through the generic
 * DataMgr.
 */
namespace ElnoZo
{
    /// <summary>
    /// 帳簿設定データ
    /// </summary>
    public struct TabData : IRowData
    {
        public uint id;                           // ID
        public int kind;                          // 帳簿種類
        public string name;                       // 帳簿の名称
        public decimal initialBalance;            // 初期残高
        public string memo;                       // 帳簿名

        public int cutoffDate;                    // 締日
        public int payMonth;                      // 支払月
        public int payDate;                       // 支払日

        /// <summary>
        /// An alias of id: setting dataId writes the same field that id holds, so the two never
        /// differ.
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

            // The field order here is the file layout and must match read exactly. Reordering,
            // adding or removing a field shifts every later byte and makes previously written
            // files misread.
            writeFile.Write(this.id);
            writeFile.Write(this.kind);
            // Both string fields go through CompLib.StrConv.encryptionXor before BinaryWriter
            // writes them with its length prefix.
            writeFile.Write(CompLib.StrConv.encryptionXor(this.name));
            writeFile.Write(this.initialBalance);
            writeFile.Write(CompLib.StrConv.encryptionXor(this.memo));

            writeFile.Write(this.cutoffDate);
            writeFile.Write(this.payMonth);
            writeFile.Write(this.payDate);
            // Always returns 0 and leaves both messages empty. A stream failure surfaces as an
            // exception from the writer, not as a return code.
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

            // Reads the fields in the same order write uses. BinaryReader throws
            // EndOfStreamException if the stream ends partway through a record.
            this.id = readFile.ReadUInt32();
            this.kind = readFile.ReadInt32();
            // The same encryptionXor call used by write is applied on the way in, so text
            // round-trips only if that call undoes itself.
            this.name = CompLib.StrConv.encryptionXor(readFile.ReadString());
            this.initialBalance = readFile.ReadDecimal();
            this.memo = CompLib.StrConv.encryptionXor(readFile.ReadString());

            this.cutoffDate = readFile.ReadInt32();
            this.payMonth = readFile.ReadInt32();
            this.payDate = readFile.ReadInt32();

            return 0;
        }
    }

    /// <summary>
    /// 帳簿設定テーブルのデータ管理テーブル
    /// </summary>
    public class TabMgr : DataMgr<TabData>
    {
    }
}
