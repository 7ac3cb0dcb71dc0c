using System;

namespace BrateNia.browse
{
	/// <summary>
	/// Base for paged requests; each subclass turns the paging fields into one request string.
	/// </summary>
	public abstract class Req
    {
		/**
		 * 查询结果的起始位置（在 total 个结果集中的起始位置） 对应于SQL 的 start。
		 */
		public int startIdx;
		
		/**
		 * 查询结果需要返回的数量，对应于SQL 语句的 limit 参数，在一次 RPC 中成功返回的最大个数。
		 */
		public int count;
		
		/**
		 * 记录满足条件的个数，对应于SQL 语句的 total 字段。
		 */
		public int total;
		
		/**
		 * 获得请求的字符串
		 * @return
		 */
		public abstract String toRequestString();
	}
}
