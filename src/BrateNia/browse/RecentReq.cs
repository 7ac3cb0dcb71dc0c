/*
 * Builds the recent-items request; its page size always comes from Constants.NUM_PER_PAGE.
 */
using System;

namespace BrateNia.browse
{
    public class RecentReq : Req
    {
        public override String toRequestString()
        {
			return String.Format("<r m=\"recent\"><p v=\"{0}\"/><p v=\"{1}\"/></r>",
					startIdx, Constants.NUM_PER_PAGE);
		}
    }
}
