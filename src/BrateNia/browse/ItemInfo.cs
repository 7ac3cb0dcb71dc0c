/*
 * Holds one list entry: display name, id, kind code and page address; ToString returns the name,
 * so controls that show objects through ToString display it.
 */
namespace BrateNia.browse
{
    /// <summary>
    /// 列表
    /// </summary>
    public class ItemInfo
    {
        public const int TYPE_NODE = 1;
        public const int TYPE_LEAF = 2;
        public const int TYPE_URL = 3;
        public const int TYPE_SEARCH = 4;

        public string name;

        /// <summary>
        /// 跟子节点区分开，根节点为-1
        /// </summary>
        public int id;

        /// <summary>
        /// 1 为结点;2为叶子
        /// </summary>
        public int type;

        /// <summary>
        /// 栏目页面地址
        /// </summary>
        public string url;

        public override string ToString()
        {
            // Returns null when name was never set.
            return name;
        }
    }
}
