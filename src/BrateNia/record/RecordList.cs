/*
 * Keeps a most-recent-first list of items and mirrors it in a UTF-8 text file, one line per item
 * as id$name$type$url followed by CRLF. The constructor loads the file, and every change rewrites
 * the whole file through Flush, so the list and the file match after each public call. A nonzero
 * limit caps how many items are kept; ToPageHistory splits the list into pages of
 * Constants.NUM_PER_PAGE for display.
 */
using System;

using BrateNia.browse;
using System.IO;
using System.Collections.Generic;
using System.Text;
namespace BrateNia.record
{
    public class RecordList
    {
        List<ItemInfo> list;
        String fname;
        /// <summary>
        /// Zero means no cap.
        /// </summary>
        Int32 limit;

        private const char COLUMN_DELIMITOR = '$';
        private const string LINE_DELIMITOR = "\r\n";
        private const int BUF_SIZE = 1024;
        private byte[] buf = new byte[BUF_SIZE];

        public RecordList(String fname, Int32 limit)
        {
            this.fname = fname;
            this.limit = limit;
            // Both branches of ReadFromFile set list, which every other method relies on.
            ReadFromFile(fname);
        }

        public void AddItem(ItemInfo item)
        {
            for (int i = 0; i < list.Count; i++)
            {
                ItemInfo it = list[i];
                // An item already present is not added again but moved to the front; the file is
                // rewritten only if its position changed.
                if (it.id == item.id)
                {
                    if (list[0] != it)
                    {
                        list.RemoveAt(i);
                        list.Insert(0, it);
                        Flush();
                    }
                    return;
                }
            }

            // At the cap the oldest, last item is dropped first: with limit 3 and items C, B, A,
            // adding D leaves D, C, B.
            if (limit != 0)
            {
                if (list.Count == limit)
                {
                    list.RemoveAt(list.Count - 1);
                }
            }
            list.Insert(0, item);
            Flush();
        }

        public void RemoveItem(int id)
        {
            // Stops at the first match, since removing during foreach would make the next step
            // throw; the file is rewritten even when nothing matched.
            foreach (ItemInfo item in list)
            {
                if (item.id == id)
                {
                    list.Remove(item);
                    break;
                }
            }
            Flush();
        }

        /// <summary>
        /// Returns null for an empty list; otherwise every page is filled in, so nextPage moves
        /// through cached pages without sending a request.
        /// </summary>
        public PageHistory ToPageHistory()
        {
            if (list.Count == 0)
            {
                return null;
            }
            PageHistory page = new PageHistory();
            page.totalCount = list.Count;
            // 15 items give 3 pages holding items 0-6, 7-13 and 14, with startIdx 0, 7 and 14.
            page.pageInfos = new PageInfo[(int)Math.Ceiling(list.Count * 1.0 / Constants.NUM_PER_PAGE)];
            for (int startIdx = 0, i = 0; startIdx < list.Count; startIdx += Constants.NUM_PER_PAGE, i++)
            {
                PageInfo pageInfo = new PageInfo();
                int endIdx = Math.Min(startIdx + Constants.NUM_PER_PAGE, list.Count);

                page.pageInfos[i] = pageInfo;              
                pageInfo.total = page.totalCount;
                pageInfo.startIdx = startIdx;

                pageInfo.items = new ItemInfo[endIdx - startIdx];

                for (int j = startIdx; j < endIdx; j++)
                {
                    pageInfo.items[j - startIdx] = list[j];
                }
            }
            return page;            
        }

        private void ReadFromFile(String fname)
        {
            // A missing file starts an empty list; the file is created at the first Flush.
            if (!File.Exists(fname))
            {
                list = new List<ItemInfo>();
                return;
            }

           
            FileStream fstream = File.Open(fname, FileMode.Open);
            int l = (int)fstream.Length;
            int total = 0;
            byte[] bytes = new byte[fstream.Length];
            // Read may return fewer bytes than asked, so the loop continues until the whole length
            // is in.
            while (total < l)
            {
                total += fstream.Read(bytes, total, Math.Min(BUF_SIZE, bytes.Length - total));
            }
            String text = System.Text.Encoding.UTF8.GetString(bytes, 0, (int)fstream.Length);
            fstream.Close();
            list = ToRecordList(text);

           
        }

        private static List<ItemInfo> ToRecordList(String str)
        {
           
            // Each line still ends with the carriage return of CRLF, which Substring strips; the
            // empty piece after the last newline is skipped.
            String[] lines = str.Split('\n');
            List<ItemInfo> items = new List<ItemInfo>();
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i] != null && lines[i].Length != 0)
                {
                    String chars = lines[i].Substring(0, lines[i].Length - 1);
                    String[] fields = chars.Split(COLUMN_DELIMITOR);
                    ItemInfo item = new ItemInfo();
                    // A line with fewer than four fields or a non-numeric id or type throws, and
                    // the exception leaves the constructor.
                    item.id = Int32.Parse(fields[0]);
                    item.name = fields[1];
                    item.type = Byte.Parse(fields[2]);
                    item.url = fields[3];
                    items.Add(item);
                }
            }
            return items;
        }

        private static String ToRecordString(List<ItemInfo> list)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ItemInfo item in list)
            {              
                sb.Append(item.id);
                sb.Append(COLUMN_DELIMITOR);
                sb.Append(item.name);
                sb.Append(COLUMN_DELIMITOR);
                sb.Append(item.type);
                sb.Append(COLUMN_DELIMITOR);
                sb.Append(item.url);
                sb.Append(LINE_DELIMITOR);
            }
          
            return sb.ToString();
           
        }
        public void Clean()
        {
            // Leaves an empty file rather than deleting it.
            list.Clear();
            Flush();
        }

        /// <summary>
        /// FileMode.Create truncates any existing file, so the file holds exactly the current list.
        /// </summary>
        private void Flush()
        {
            FileStream fstream = File.Open(fname, System.IO.FileMode.Create);

            String temp = ToRecordString(list);
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(temp);
            fstream.Write(bytes, 0, bytes.Length);
            fstream.Flush();
            fstream.Close();
        }
    }
}
