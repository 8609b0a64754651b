using System.Collections.Generic;
using System.IO;
using System.Linq;
using ElnoZo;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        string errMsg, logMsg;

        /// <summary>Every entry in the stored order.</summary>
        public static List<TransactionData> all(TransactionDataMgr mgr)
        {
            List<TransactionData> list = new List<TransactionData>();
            for (uint i = 0; i < mgr.count; i++)
            {
                string errMsg, logMsg;
                TransactionData data;
                mgr.getByOrder(out errMsg, out logMsg, out data, i);
                list.Add(data);
            }
            return list;
        }

        [Fact]
        public void SearchFiltersOnlyWhatItsFlagsSwitchOn()
        {
            ElnoZoDatasetMgr data = new ElnoZoDatasetMgr();
            data.transaction.add(out errMsg, out logMsg, 20240401, "電車代", "出張", 1, 5, 1, 0, 300, 0, false, 0, 0, 0, 0);
            data.transaction.add(out errMsg, out logMsg, 20240430, "バス代", "", 1, 5, 1, 0, 2000, 0, false, 0, 0, 0, 0);
            data.transaction.add(out errMsg, out logMsg, 20240501, "電車代", "出張", 2, 6, 1, 5000, 0, 0, false, 0, 0, 0, 0);
            List<TransactionData> found;
            System.Func<List<TransactionData>, IEnumerable<int>> dates = list => list.Select(item => item.date);

            data.getSearchData(out errMsg, out logMsg, out found, true, 9, true, 9, false, "x", false, "x", false, 0, 0, false, 9, 9);
            Assert.Equal(3, found.Count);
            data.getSearchData(out errMsg, out logMsg, out found, false, 1, true, 0, false, "", false, "", false, 0, 0, false, 0, 0);
            Assert.Equal(new[] { 20240401, 20240430 }, dates(found));
            data.getSearchData(out errMsg, out logMsg, out found, true, 0, false, 6, false, "", false, "", false, 0, 0, false, 0, 0);
            Assert.Equal(new[] { 20240501 }, dates(found));
            data.getSearchData(out errMsg, out logMsg, out found, true, 0, true, 0, true, "電車", false, "", false, 0, 0, false, 0, 0);
            Assert.Equal(new[] { 20240401, 20240501 }, dates(found));
            data.getSearchData(out errMsg, out logMsg, out found, true, 0, true, 0, false, "", true, "出張", false, 0, 0, false, 0, 0);
            Assert.Equal(new[] { 20240401, 20240501 }, dates(found));
            // 期間は両端を含む（月末は31日と書かれる）
            data.getSearchData(out errMsg, out logMsg, out found, true, 0, true, 0, false, "", false, "", true, 20240401, 20240431, false, 0, 0);
            Assert.Equal(new[] { 20240401, 20240430 }, dates(found));
            // 金額は借方か貸方のどちらかが範囲内
            data.getSearchData(out errMsg, out logMsg, out found, true, 0, true, 0, false, "", false, "", false, 0, 0, true, 1000, 5000);
            Assert.Equal(new[] { 20240430, 20240501 }, dates(found));
        }

        [Fact]
        public void TheMirrorChangesSidesUnlessExactlyOneBookIsALoan()
        {
            TransactionDataMgr mgr = new TransactionDataMgr();
            // 現金(帳簿1) → 預金(帳簿2)：入れ替わる
            mgr.add(out errMsg, out logMsg, 20240401, "預入", "", 1, 12, 1, 0, 1000, 0, true, 10, 2, 0, 2);
            // 現金(帳簿1) ← ローン(帳簿3)：一方だけローンなので同じ側
            mgr.add(out errMsg, out logMsg, 20240402, "借入", "", 1, 15, 1, 5000, 0, 0, true, 10, 3, 0, 4);
            // ローン(帳簿3) → ローン(帳簿4)：両方ローンなので入れ替わる
            mgr.add(out errMsg, out logMsg, 20240403, "借換", "", 3, 15, 1, 700, 0, 0, true, 15, 4, 4, 4);

            List<TransactionData> list = all(mgr);
            Assert.Equal(6, list.Count);
            TransactionData mirror;
            mgr.getById(out errMsg, out logMsg, out mirror, 1, 2);
            Assert.Equal(new object[] { 2u, 1u, 10u, 1000m, 0m, "預入", 20240401 }, new object[] { mirror.idTab, mirror.idCompanionTab, mirror.idAccountTitle, mirror.debtor, mirror.creditor, mirror.memo, mirror.date });
            mgr.getById(out errMsg, out logMsg, out mirror, 2, 3);
            Assert.Equal(new object[] { 5000m, 0m }, new object[] { mirror.debtor, mirror.creditor });
            mgr.getById(out errMsg, out logMsg, out mirror, 3, 4);
            Assert.Equal(new object[] { 0m, 700m }, new object[] { mirror.debtor, mirror.creditor });
            Assert.Equal(new uint[] { 1, 1, 2, 2, 3, 3 }, list.Select(item => item.id));
            Assert.Equal(-1, mgr.getById(out errMsg, out logMsg, out mirror, 1, 3));
        }

        [Fact]
        public void ChangeRewritesTheEntryAndMovesOrDropsItsMirror()
        {
            TransactionDataMgr mgr = new TransactionDataMgr();
            mgr.add(out errMsg, out logMsg, 20240401, "預入", "", 1, 12, 1, 0, 1000, 0, true, 10, 2, 0, 2);

            // 相手帳簿を預金(2)から別の預金(5)へ
            mgr.change(out errMsg, out logMsg, 1, 20240402, "預入", "", 1, 12, 1, 0, 1200, 0, true, 10, 5, 0, 2);
            Assert.Equal(new[] { "1:1:0:1200", "1:5:1200:0" }, all(mgr).Select(item => item.id + ":" + item.idTab + ":" + item.debtor + ":" + item.creditor));
            // 相手帳簿のない費目に変えると、相手帳簿の取引はなくなる
            mgr.change(out errMsg, out logMsg, 1, 20240402, "", "", 1, 3, 1, 0, 1200, 0, false, 0, 0, 0, 0);
            TransactionData only = all(mgr).Single();
            Assert.Equal(new object[] { 1u, 3u, 0u }, new object[] { only.idTab, only.idAccountTitle, only.idCompanionTab });
            Assert.Equal(-1, mgr.change(out errMsg, out logMsg, 9, 20240402, "", "", 1, 3, 1, 0, 1, 0, false, 0, 0, 0, 0));
            Assert.True(mgr.isChanged);
        }

        [Fact]
        public void ABrokenFileIsRefusedWithAMessage()
        {
            string path = Path.GetTempFileName();
            ElnoZoDatasetMgr data = new ElnoZoDatasetMgr();
            data.create(out errMsg, out logMsg, "店", 2024, 4, 31, "", 0);
            data.write(out errMsg, out logMsg, path);
            byte[] whole = File.ReadAllBytes(path);
            File.WriteAllBytes(path, whole.Take(whole.Length / 2).ToArray());

            Assert.Equal(-1, new ElnoZoDatasetMgr().read(out errMsg, out logMsg, path));
            Assert.Equal("家計簿ファイル（*.pkb）として読み込めません", errMsg);
            File.Delete(path);
        }
    }
}
