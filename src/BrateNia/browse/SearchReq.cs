/*
 * Serializes a search request as a small XML element with escaped words.
 */
using System;

namespace BrateNia.browse
{
    /// <summary>
    /// 搜索数据请求
    /// </summary>
    public class SearchReq : Req
    {
        public string words;

        public override string toRequestString()
        {
            // Words go first through index {3}, then startIdx, count and total from Req.
            return string.Format("<r m=\"search\"><p v=\"{3}\"/><p v=\"{0}\"/><p v=\"{1}\"/><p v=\"{2}\"/></r>", this.startIdx, this.count, this.total, escape(words));
        }

        private static string escape(string value)
        {
            if (value == null)
            {
                return "";
            }
            // Ampersand is replaced first so the ampersands of the added entities are not escaped
            // again.
            return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }
    }
}
