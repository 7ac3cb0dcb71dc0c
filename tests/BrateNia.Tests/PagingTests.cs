/*
 * Tests PageHistory paging in pages of 7 items, where an empty page is fetched by a request and a
 * filled one is shown through notifyPageUpdate. It also tests BrowseHistory.goBack.
 */
using System.Collections.Generic;
using BrateNia.browse;
using Xunit;

namespace BrateNia.Tests
{
    public class PagingTests
    {
        /// <summary>
        /// Sizes pageInfos by page count, puts a PageInfo in the current slot, and records every
        /// request sent and every page shown into the caller's lists.
        /// </summary>
        private static PageHistory History(int total, List<Req> sent, List<PageHistory> shown)
        {
            PageHistory history = new PageHistory();
            history.req = new BrowseReq(1, 1);
            history.totalCount = total;
            history.pageInfos = new PageInfo[history.getTotalPageNum()];
            history.setCurrentPage(new PageInfo());
            history.notifySendReq += delegate(Req req) { sent.Add(req); };
            history.notifyPageUpdate += delegate(PageHistory page) { shown.Add(page); };
            return history;
        }

        [Fact]
        public void NextPageFetchesAnEmptyPageAndShowsAFilledOne()
        {
            List<Req> sent = new List<Req>();
            List<PageHistory> shown = new List<PageHistory>();
            PageHistory history = History(15, sent, shown);
            // 15 items in pages of 7 split as 7, 7 and 1, giving 3 pages.
            Assert.Equal(3, history.getTotalPageNum());

            // Page 2 has no PageInfo, so nextPage sends a request from index 7 (page 2 times 7,
            // less 7). The page number moves to 2 although nothing is shown yet.
            history.nextPage();
            Assert.Single(sent);
            Assert.Equal(7, sent[0].startIdx);
            Assert.Equal(2, history.getCurrentPageNum());
            Assert.Empty(shown);

            // This stands for the reply filling page 2. Going back to page 1 is then expected to
            // send a request from index 0.
            history.setCurrentPage(new PageInfo());
            history.prevPage();
            Assert.Equal(2, sent.Count);
            Assert.Equal(0, sent[1].startIdx);
            Assert.Equal(1, history.getCurrentPageNum());

            // Page 2 is filled now, so nextPage shows it without a request.
            history.nextPage();
            Assert.Equal(2, sent.Count);
            Assert.Same(history, Assert.Single(shown));
            Assert.Equal(2, history.getCurrentPageNum());
        }

        [Fact]
        public void PagingStopsAtBothEnds()
        {
            List<Req> sent = new List<Req>();
            List<PageHistory> shown = new List<PageHistory>();
            // 7 items make a single page, so nextPage and prevPage both stay on page 1.
            PageHistory history = History(7, sent, shown);

            history.nextPage();
            history.prevPage();
            Assert.Equal(1, history.getTotalPageNum());
            Assert.Equal(1, history.getCurrentPageNum());
            Assert.Empty(sent);
            Assert.Empty(shown);
        }

        [Fact]
        public void GoBackShowsThePreviousListAndEmptiesFromTheFirst()
        {
            BrowseHistory browse = new BrowseHistory();
            List<PageHistory> shown = new List<PageHistory>();
            browse.notifyPageUpdate += delegate(PageHistory page) { shown.Add(page); };
            PageHistory first = new PageHistory();
            browse.pageHistories.Add(first);
            browse.pageHistories.Add(new PageHistory());

            // Going back from two histories shows the first. Going back from the last leaves none,
            // and the listener is notified with null.
            browse.goBack();
            Assert.Same(first, shown[0]);
            Assert.Same(first, browse.getCurrent());

            browse.goBack();
            Assert.Null(shown[1]);
            Assert.Null(browse.getCurrent());
        }
    }
}
