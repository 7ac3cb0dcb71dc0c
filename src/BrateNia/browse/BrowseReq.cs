/*
 * Builds the browse request for one node, starting at the first page with a page-sized count.
 */
using System;

namespace BrateNia.browse
{
    public class BrowseReq : Req
    {
        public int nodeId;
        public int nodeType;

        public BrowseReq(int nodeId, int nodeType)
        {
            this.count = Constants.NUM_PER_PAGE;
            this.startIdx = 0;
            this.total = 0;
            this.nodeId = nodeId;
            this.nodeType = nodeType;
        }

        /**
         * 获得浏览请求的字符串
         * @return
         */
        public override String toRequestString() {
             // Parameters go in fixed order: nodeId, startIdx, count, total, nodeType; a new
             // request for node 5 sends 5, 0, 7, 0 and the type.
             return String.Format("<r m=\"browse\"><p v=\"{0}\"/><p v=\"{1}\"/><p v=\"{2}\"/><p v=\"{3}\"/><p v=\"{4}\"/></r>",
                    nodeId, startIdx, count, total, nodeType);
        }
    }
}
