/*
 * Keeps a stack of visited pages where the last entry is the page on screen, and tells a listener
 * which page to show after going back.
 */
using System.Collections.Generic;

namespace BrateNia.browse
{
    public class BrowseHistory
    {
        public DelegateNotifyPageUpdate notifyPageUpdate;
        public List<PageHistory> pageHistories = new List<PageHistory>();

        public PageHistory getCurrent()
        {
            if (pageHistories.Count == 0)
            {
                return null;
            }
            return pageHistories[pageHistories.Count - 1];
        }

        /// <summary>
        /// Drops the current page and reports the one below it; with one entry or none the list
        /// ends empty and null is reported.
        /// </summary>
        public void goBack()
        {
            PageHistory pageHistory = null;
            if (pageHistories.Count == 1)
            {
                pageHistories.RemoveAt(pageHistories.Count - 1);
                pageHistory = getCurrent();
            }

            if (pageHistories.Count > 0)
            {
                pageHistories.RemoveAt(pageHistories.Count - 1);
                pageHistory = getCurrent();
            }
            if (notifyPageUpdate != null)
            {
                notifyPageUpdate(pageHistory);
            }
        }

        public void clear()
        {
            pageHistories.Clear();
        }
    }
}
