/*
 * Checks that each request class writes one line of XML: an r element whose m names the method,
 * then one p element per parameter in a fixed order.
 */
using BrateNia.browse;
using Xunit;

namespace BrateNia.Tests
{
    public class RequestTests
    {
        [Fact]
        public void ListRequestsCarryTheirParametersInOrder()
        {
            BrowseReq browse = new BrowseReq(119, 1);
            browse.startIdx = 7;
            // The browse parameters are the id 119, start 7, a count of 7, then 0 and 1.
            Assert.Equal("<r m=\"browse\"><p v=\"119\"/><p v=\"7\"/><p v=\"7\"/><p v=\"0\"/><p v=\"1\"/></r>", browse.toRequestString());

            CommendReq commend = new CommendReq(CommendReq.TYPE_RANK);
            commend.startIdx = 14;
            commend.count = 3;
            Assert.Equal("<r m=\"commend\"><p v=\"rank\"/><p v=\"14\"/><p v=\"7\"/><p v=\"0\"/></r>", commend.toRequestString());

            RecentReq recent = new RecentReq();
            recent.startIdx = 21;
            Assert.Equal("<r m=\"recent\"><p v=\"21\"/><p v=\"7\"/></r>", recent.toRequestString());

            HotSearchReq hot = new HotSearchReq();
            hot.count = 5;
            // The hot-search count appears second, between two zeros.
            Assert.Equal("<r m=\"hotsearch\"><p v=\"0\"/><p v=\"5\"/><p v=\"0\"/></r>", hot.toRequestString());
        }

        [Fact]
        public void SearchWordsComeFirstAndAreEscaped()
        {
            SearchReq search = new SearchReq();
            search.startIdx = 7;
            search.count = 7;
            search.words = "a&b <\"c\">";
            // The search words are the first parameter and are escaped as an XML attribute value.
            // Null words give an empty value.
            Assert.Equal("<r m=\"search\"><p v=\"a&amp;b &lt;&quot;c&quot;&gt;\"/><p v=\"7\"/><p v=\"7\"/><p v=\"0\"/></r>", search.toRequestString());

            search.words = null;
            Assert.StartsWith("<r m=\"search\"><p v=\"\"/>", search.toRequestString());
        }
    }
}
