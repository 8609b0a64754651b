/*
 * Keeps one table of records in memory as a list in insertion order, assigns IDs, tracks unsaved
 * changes, and streams the table to and from binary files. Rows are value types implementing
 * IRowData. The table creates them with new T(), sets their IDs through dataId, and lets each row
 * write and read its own fields. On file a table is a uint count followed by that many rows, so
 * read must start where write started.
 */
using System.Collections.Generic;

namespace ElnoZo
{
    /// <summary>
    /// テーブルの１行（ファイルに読み書きするデータ）
    /// </summary>
    public interface IRowData
    {
        /// <summary>
        /// データのID
        /// </summary>
        uint dataId { get; set; }

        /// <summary>
        /// Writes the row's fields at the writer's current position. DataMgr.write calls this once
        /// per row.
        /// </summary>
        int write(out string errMsg, out string logMsg, System.IO.BinaryWriter writeFile);

        /// <summary>
        /// Reads the fields back in the same order write used, with version passed through from the
        /// file.
        /// </summary>
        int read(out string errMsg, out string logMsg, System.IO.BinaryReader readFile, uint version);
    }

    /// <summary>
    /// テーブルのデータ管理（行の並び、変更フラグ、ファイル入出力）
    /// </summary>
    /// <typeparam name="T">行のデータ</typeparam>
    public class DataMgr<T> where T : struct, IRowData
    {
        /// <summary>
        /// データ（登録順）
        /// </summary>
        protected List<T> dataList = new List<T>();

        /// <summary>
        /// データ変更フラグ
        /// </summary>
        protected bool Change = false;

        /// <summary>
        /// 変更フラグ
        /// </summary>
        public bool isChanged
        {
            get { return this.Change; }
        }

        /// <summary>
        /// データ数
        /// </summary>
        public uint count
        {
            get { return (uint)this.dataList.Count; }
        }

        /// <summary>
        /// 新しいID（最大ID＋１）
        /// </summary>
        protected uint newId()
        {
            // Starts at 1, so an empty table hands out ID 1; otherwise the result is one past the
            // highest ID. Example: IDs 3 and 7 give 8.
            uint id = 1;
            foreach (T item in this.dataList)
            {
                if (item.dataId >= id) id = item.dataId + 1;
            }
            return id;
        }

        /// <summary>
        /// データを追加
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="data">データ（IDは新しく付ける）</param>
        /// <returns></returns>
        public int add(out string errMsg, out string logMsg, T data)
        {
            errMsg = "";
            logMsg = "";

            // data is a copy of the caller's struct, so the caller's variable keeps its old ID and
            // only the stored copy gets the new one.
            data.dataId = newId();
            this.dataList.Add(data);

            // Marks the table as unsaved until write clears the flag.
            Change = true;

            return 0;
        }

        /// <summary>
        /// IDでデータを取得
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="data">データ</param>
        /// <param name="id">ID</param>
        /// <returns>0:正常 -1:該当なし</returns>
        public int getById(out string errMsg, out string logMsg, out T data, uint id)
        {
            errMsg = "";
            logMsg = "";

            // Searches linearly in insertion order, and the first row with the ID wins.
            foreach (T item in this.dataList)
            {
                if (item.dataId == id)
                {
                    data = item;
                    return 0;
                }
            }
            // On a miss, the out value is a default row and the return value is -1.
            data = new T();
            errMsg = "データがありません";
            return -1;
        }

        /// <summary>
        /// 並び順でデータを取得
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="data">データ</param>
        /// <param name="order">並び順</param>
        /// <returns></returns>
        public int getByOrder(out string errMsg, out string logMsg, out T data, uint order)
        {
            errMsg = "";
            logMsg = "";

            // order is a zero-based index in insertion order. An index of count or more makes the
            // List indexer throw ArgumentOutOfRangeException.
            data = this.dataList[(int)order];

            return 0;
        }

        /// <summary>
        /// ファイル書き込み（件数、各行）
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <param name="logMsg">ログメッセージ</param>
        /// <param name="writeFile">書き込みファイルのインスタンス</param>
        /// <returns></returns>
        public int write(out string errMsg, out string logMsg, System.IO.BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            // The count comes first so read knows how many rows follow.
            writeFile.Write(this.count);
            foreach (T item in this.dataList)
            {
                // Each row overwrites errMsg and logMsg, so only the last row's messages remain.
                item.write(out errMsg, out logMsg, writeFile);
            }

            // Cleared after all rows are written, marking the table as saved.
            this.Change = false;

            return 0;
        }

        /// <summary>
        /// ファイル読み込み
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

            uint readCount = readFile.ReadUInt32();
            // Existing rows are discarded before loading, so the table ends up holding only the
            // file's rows.
            this.dataList.Clear();
            for (uint i = 0; i < readCount; i++)
            {
                // A fresh default row is made for each record, so no field carries over from the
                // previous one.
                T data = new T();
                data.read(out errMsg, out logMsg, readFile, version);
                this.dataList.Add(data);
            }

            return 0;
        }
    }
}
