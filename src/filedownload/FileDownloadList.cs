/*
 * Mirrors FileDownloader objects in a ListView, one item per downloader, with the downloader kept
 * in the item's Tag. AddItem subscribes to the downloader's DownloadProgress; each event is
 * marshalled to the list's UI thread with Invoke, where the row text is refreshed. Clear and
 * RemoveItem unsubscribe before dropping items, and after Clear the ListView reference is null, so
 * any later call throws.
 */
using System;
using System.Windows.Forms;

namespace filedownload
{
	public delegate void DownloadProgressDelegate(FileDownloader fd,int percent);
	public class FileDownloadList
	{
		private ListView listView;

		public FileDownloadList(ListView listView)
		{
			this.listView = listView;
		}
		public void Clear()
		{
			for(int i=0; i<listView.Items.Count; i++) 
			{
				ListViewItem item = listView.Items[i];
				FileDownloader fd = (FileDownloader) item.Tag;
				fd.DownloadProgress -= new DownloadProgressDelegate(OnDownloadProgress);
			}
			listView = null;
		}
		public void AddItem(FileDownloader downloader)
		{
			ListViewItem item = new ListViewItem(downloader.FileName+"                       ");
			item.Tag = downloader;
            downloader.DownloadProgress += new DownloadProgressDelegate(OnDownloadProgress);
            this.listView.Items.Add(item);
		}
		public void RemoveItem(int idx)
		{
			ListViewItem item = listView.Items[idx];
			FileDownloader fd = (FileDownloader) item.Tag;
			fd.DownloadProgress -= new DownloadProgressDelegate(OnDownloadProgress);
			listView.Items.RemoveAt(idx);
		}

		public void UpdateDownloadProgress(FileDownloader fd,int percent)
		{
			for (int i = 0; i < listView.Items.Count; i++)
			{
				 
				ListViewItem item=listView.Items[i];
				
				if(item.Tag == fd)
				{
					// At 100 or above the row is removed instead of being updated.
					if (percent < 100)
					{
                        // The file's name is the part after the last backslash, e.g. "\a\b\c.mp3"
                        // gives "c.mp3".
                        string[] sArray = fd.fname.Split('\\');
                        item.Text = sArray[sArray.Length - 1] + " " + fd.Status;
					}
					else
					{
						listView.Items.Remove(item);
					}
					break;
				}
			}
		}
		
		public void OnDownloadProgress(FileDownloader fd,int percent)
		{
			// Invoke blocks the calling download thread until the UI thread has run the update.
			listView.Invoke(new DownloadProgressDelegate(UpdateDownloadProgress) ,new  object[]{fd,percent});
		}
	}
}
