/*
 * Builds a recommendation list request whose type is one of hot, good or rank.
 */
using System;

namespace BrateNia.browse
{
	public class CommendReq : Req
    {
		public const String TYPE_HOT = "hot";
		public const String TYPE_GOOD = "good";
		public const String TYPE_RANK = "rank";

        public String type;
		
		public CommendReq(String type) 
		{
			this.count = Constants.NUM_PER_PAGE;
			this.startIdx = 0;
			this.total = 0;
			this.type = type;
		}

		public override String toRequestString()
        {
			// The page size comes from Constants.NUM_PER_PAGE, so the count field has no effect
			// here.
			return String.Format("<r m=\"commend\"><p v=\"{0}\"/><p v=\"{1}\"/><p v=\"{2}\"/><p v=\"{3}\"/></r>",
					type, startIdx, Constants.NUM_PER_PAGE, total);
		}
	}
}
