/*
 * Validates input strings by format: eight-digit dates that actually exist, and optionally signed
 * amounts written either ungrouped or with correct thousands grouping.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CompLib
{
    /// <summary>
    /// 文字列チェック
    /// </summary>
    public static class StrCheck
    {
        /// <summary>
        /// 実在する日付か（半角８桁 yyyymmdd）
        /// </summary>
        /// <param name="str">日付の文字列</param>
        /// <returns>日付なら true</returns>
        public static bool isDate(string str)
        {
            DateTime date;

            // The regex fixes the shape, and TryParseExact then rejects days that do not exist:
            // 20230229 fails while 20240229 passes.
            if (str == null || !Regex.IsMatch(str, "^[0-9]{8}$"))
            {
                return false;
            }
            return DateTime.TryParseExact(str, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        /// <summary>
        /// 金額か（半角数字１桁以上、先頭に－可、３桁カンマ区切り可）
        /// </summary>
        /// <param name="str">金額の文字列</param>
        /// <returns>金額なら true</returns>
        public static bool isMoney(string str)
        {
            // The grouped form needs every comma group to be exactly three digits, so 1,234 passes
            // and 12,34 fails.
            return str != null && Regex.IsMatch(str, "^-?([0-9]+|[0-9]{1,3}(,[0-9]{3})+)$");
        }
    }
}
