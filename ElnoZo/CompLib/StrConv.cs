/*
 * Converts strings for storage and display: a self-inverse XOR over each UTF-16 char, and
 * reformatting of amounts accepted by StrCheck.isMoney into comma-grouped form.
 */
using System.Globalization;

namespace CompLib
{
    /// <summary>
    /// 文字列変換
    /// </summary>
    public static class StrConv
    {
        /// <summary>
        /// 暗号化キー（0x100未満：日本語やサロゲートペアも正しいUTF-16のまま）
        /// </summary>
        private const char XOR_KEY = (char)0x5A;

        /// <summary>
        /// 文字列の暗号化・復号（同じキーで２回かけると元に戻る）
        /// </summary>
        /// <param name="str">変換する文字列</param>
        /// <returns>変換後の文字列</returns>
        public static string encryptionXor(string str)
        {
            // A null str throws NullReferenceException here.
            char[] work = str.ToCharArray();

            for (int i = 0; i < work.Length; i++)
            {
                work[i] = (char)(work[i] ^ XOR_KEY);
            }
            return new string(work);
        }

        /// <summary>
        /// 金額を３桁カンマ区切りにする（金額でなければそのまま返す）
        /// </summary>
        /// <param name="str">金額の文字列</param>
        /// <returns>カンマ区切りの金額</returns>
        public static string toCommaMoney(string str)
        {
            if (!StrCheck.isMoney(str))
            {
                return str;
            }
            // Parsing and formatting both use the invariant culture, so the comma is the group
            // separator regardless of system settings. Example: -1234567 becomes -1,234,567 and
            // 0012 becomes 12.
            return decimal.Parse(str, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands, CultureInfo.InvariantCulture).ToString("#,0", CultureInfo.InvariantCulture);
        }
    }
}
