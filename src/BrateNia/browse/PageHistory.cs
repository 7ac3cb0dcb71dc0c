/*
 * Tracks paging through one result set: pageInfos caches each page that has arrived, idx marks the
 * one shown, and req is reused to ask for pages not yet cached. Moving forward shows a cached page
 * through notifyPageUpdate or sends req through notifySendReq; since idx moves before the request
 * is sent, setCurrentPage then stores the reply in the slot just reached.
 */
using System;

namespace BrateNia.browse
{
    public delegate void DelegateNotifyPageUpdate(PageHistory pageHistory);
    public delegate void DelegateNotifySendReq(Req req);

    public class PageHistory
    {
        public DelegateNotifyPageUpdate notifyPageUpdate;
        public DelegateNotifySendReq notifySendReq;
        public int totalCount;
        public PageInfo[] pageInfos;
        public int idx;//current page idx
        public Req req;

        /***************** control method ********************/

        public PageInfo getCurrentPage()
        {
            return pageInfos[idx];
        }
        public void setCurrentPage(PageInfo pageInfo)
        {
            pageInfos[idx] = pageInfo;
        }

        /// <summary>
        /// One-based for display, so idx 0 is page 1.
        /// </summary>
        public int getCurrentPageNum()
        {
            return idx + 1;
        }

        public int getTotalPageNum()
        {
            // Rounds up: 15 items at 7 per page give 3 pages.
            return (int)Math.Ceiling(totalCount * 1.0 / Constants.NUM_PER_PAGE);
        }

        public PageInfo getLastPage()
        {
            return pageInfos[pageInfos.Length - 1];
        }

        /// <summary>
        /// Always asks for the earlier page again through notifySendReq, even when it is cached.
        /// </summary>
        public void prevPage()
        {//需要检测是否可以跳转
            if (idx > 0 && idx - 1 < pageInfos.Length)
            {//可以向前
                req.startIdx = (idx - 1) * Constants.NUM_PER_PAGE;
                req.count = Constants.NUM_PER_PAGE;
                idx--;
                if (notifySendReq != null)
                {
                    notifySendReq(req);
                }
            }
        }

        public void nextPage()
        {//需要检测是否可以跳转
            if (idx >= 0 && idx + 1 < pageInfos.Length)
            {
                if (pageInfos[idx + 1] == null)
                {//发送请求
                    // From idx 0 this asks for items starting at 7.
                    req.startIdx = (idx + 1) * Constants.NUM_PER_PAGE;
                    req.count = Constants.NUM_PER_PAGE;
                    idx++;
                    if (notifySendReq != null)
                    {
                        notifySendReq(req);
                    }
                }
                else
                {
                    idx++;
                    if (notifyPageUpdate != null)
                    {
                        notifyPageUpdate(this);
                    }
                }
            }
        }

    }
}
