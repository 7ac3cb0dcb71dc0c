using System.Collections.Generic;

namespace BrateNia.browse
{
    /// <summary>
    /// Stack of page histories; the last entry is the one on screen.
    /// </summary>
    public class BrowseHistory
    {
        public DelegateNotifyPageUpdate notifyPageUpdate;
        public List<PageHistory> pageHisotries = new List<PageHistory>();

        public PageHistory getCurrent()
        {
            if (pageHisotries.Count == 0)
            {
                return null;
            }
            return pageHisotries[pageHisotries.Count - 1];
        }

        /// <summary>
        /// Pops the top page and notifies with the new top. With one entry or none left, the stack
        /// ends empty and the listener gets null.
        /// </summary>
        public void goBack()
        {
            PageHistory pageHistory = null;
            if (pageHisotries.Count == 1)
            {
                pageHisotries.RemoveAt(pageHisotries.Count - 1);
                pageHistory = getCurrent();
            }

            if (pageHisotries.Count > 0)
            {
                pageHisotries.RemoveAt(pageHisotries.Count - 1);
                pageHistory = getCurrent();
            }
            if (notifyPageUpdate != null)
            {
                notifyPageUpdate(pageHistory);
            }
        }

        public void clear()
        {
            pageHisotries.Clear();
        }
    }
}
