/*
 * Shared settings; NUM_PER_PAGE sets how many items every page holds.
 */
using System;

namespace BrateNia
{
    class Constants
    {
		public const int NUM_PER_PAGE = 7;
		public const String category = "ppc5";
        
        public const String Oldversion = "1.0.0.0";
	}
}
