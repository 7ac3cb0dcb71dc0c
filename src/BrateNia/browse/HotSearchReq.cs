/*
 * Builds the hot search request from the paging fields startIdx, count and total.
 */
using System;

namespace BrateNia.browse
{
	public class HotSearchReq : Req
    {
		public override String toRequestString()
        {
			return String.Format("<r m=\"hotsearch\"><p v=\"{0}\"/><p v=\"{1}\"/><p v=\"{2}\"/></r>",
					startIdx, count, total);
		}
	}
}
