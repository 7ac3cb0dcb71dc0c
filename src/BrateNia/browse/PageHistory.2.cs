namespace BrateNia.browse
{
    /// <summary>
    /// Callbacks: one reports that the page history changed, the other hands over a request to
    /// send.
    /// </summary>
    public delegate void DelegateNotifyPageUpdate(PageHistory pageHistory);
    public delegate void DelegateNotifySendReq(Req req);
}
