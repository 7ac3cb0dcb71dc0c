/*
 * Tests RecordList, a most-recent-first list of items kept in a file. Adding an id already present
 * moves it to the front, the limit drops the oldest, and each change is expected to be in the file
 * when a new RecordList reads it. ToPageHistory splits the list into pages of 7, or gives null
 * when the list is empty.
 */
using System.Collections.Generic;
using System.IO;
using BrateNia.browse;
using BrateNia.record;
using Xunit;

namespace BrateNia.Tests
{
    public class RecordListTests
    {
        private static ItemInfo Item(int id)
        {
            ItemInfo item = new ItemInfo();
            item.id = id;
            item.name = "章节" + id + " 03:20";
            item.type = ItemInfo.TYPE_URL;
            item.url = "http://server1.audiobook.example:9181/media/" + id + ".mp3";
            return item;
        }

        private static int[] Ids(RecordList list)
        {
            PageHistory history = list.ToPageHistory();
            List<int> ids = new List<int>();
            foreach (PageInfo page in history.pageInfos)
            {
                foreach (ItemInfo item in page.items)
                {
                    ids.Add(item.id);
                }
            }
            return ids.ToArray();
        }

        [Fact]
        public void KeepsTheNewestFirstWithinItsLimitInItsFile()
        {
            string fname = Path.GetTempFileName();
            File.Delete(fname);
            RecordList list = new RecordList(fname, 3);
            // The file was deleted, so the list starts empty and gives null rather than an empty
            // history.
            Assert.Null(list.ToPageHistory());

            list.AddItem(Item(1));
            list.AddItem(Item(2));
            list.AddItem(Item(3));
            // Adding 1 again moves it to the front without a second copy: 3, 2, 1 becomes 1, 3, 2.
            list.AddItem(Item(1));
            Assert.Equal(new[] { 1, 3, 2 }, Ids(list));

            // The fourth id exceeds the limit of 3, so the oldest entry, 2, is dropped.
            list.AddItem(Item(4));
            Assert.Equal(new[] { 4, 1, 3 }, Ids(list));

            // A second RecordList reads the same file back with the same order, name, type and
            // url.
            RecordList reread = new RecordList(fname, 3);
            Assert.Equal(new[] { 4, 1, 3 }, Ids(reread));
            ItemInfo first = reread.ToPageHistory().pageInfos[0].items[0];
            Assert.Equal("章节4 03:20", first.name);
            Assert.Equal(ItemInfo.TYPE_URL, first.type);
            Assert.Equal(Item(4).url, first.url);

            reread.RemoveItem(1);
            Assert.Equal(new[] { 4, 3 }, Ids(new RecordList(fname, 3)));

            reread.Clean();
            Assert.Null(new RecordList(fname, 3).ToPageHistory());
            File.Delete(fname);
        }

        [Fact]
        public void ToPageHistorySlicesTheWholeListIntoFilledPages()
        {
            string fname = Path.GetTempFileName();
            File.Delete(fname);
            // With a limit of 0, all ten items are expected to be kept.
            RecordList list = new RecordList(fname, 0);
            for (int id = 1; id <= 10; id++)
            {
                list.AddItem(Item(id));
            }

            PageHistory history = list.ToPageHistory();
            Assert.Equal(10, history.totalCount);
            Assert.Equal(2, history.getTotalPageNum());
            Assert.Equal(7, history.pageInfos[0].items.Length);
            Assert.Equal(7, history.pageInfos[1].startIdx);
            // Newest first, page 1 holds ids 10 to 4, and page 2 starts at index 7 with 3, 2, 1.
            Assert.Equal(new[] { 3, 2, 1 }, System.Array.ConvertAll(history.pageInfos[1].items, i => i.id));
            File.Delete(fname);
        }
    }
}
