namespace BrateNia.browse
{
    /// <summary>
    /// 收到的页面数据
    /// </summary>
    public class PageInfo
    {
        /// <summary>
        /// 本页起始索引
        /// </summary>
        public int startIdx;
        

        /// <summary>
        /// 总共数据
        /// </summary>
        public int total=0;

        /// <summary>
        /// 节点列表
        /// </summary>
        public ItemInfo[] items;

        /// <summary>
        /// Returns startIdx plus 7, e.g. 20 gives 27; neither total nor the items length is
        /// consulted.
        /// </summary>
        public int getEnd()
        {
            return startIdx + Constants.NUM_PER_PAGE;
        }
    }
}
