/*
 * Shows the downloads that are still running in a list inside a small window, and hands that list
 * back to the parent form when the window closes. The Return menu hides this window and shows the
 * parent's main panel again rather than closing it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using filedownload;
using BrateNia.browse;
using BrateNia;

namespace BrateNia.form
{
	public class DownLoadForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu DownMenu;
        private System.Windows.Forms.MenuItem DownRetMenu;
        private System.Windows.Forms.MenuItem DChooseMenu;
       
		private System.Windows.Forms.PictureBox pictureBox1;
        private ListView listView1;
        private Label label1;
        private ColumnHeader columnHeader1;
        private String url;
        private String fname;
        private int percent;
        FileDownloader fileDown;
        FileDownloadList fileDownloadList;
        private HxzForm parentForm;
        IAsyncResult ar;

		/// <summary>
		/// Disposes the designer-created components along with the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if( components != null )
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Initialize
		/// <summary>
		/// Lays out a 240-wide screen: a header picture, a title label and a single-column list in
		/// List view, gold on black.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownLoadForm));
            this.DownMenu = new System.Windows.Forms.MainMenu();
            this.DownRetMenu = new System.Windows.Forms.MenuItem();
            this.DChooseMenu = new System.Windows.Forms.MenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DownMenu
            // 
            this.DownMenu.MenuItems.Add(this.DownRetMenu);
            this.DownMenu.MenuItems.Add(this.DChooseMenu);
            // 
            // DownRetMenu
            // 
            this.DownRetMenu.Text = "返回";
            this.DownRetMenu.Click += new System.EventHandler(this.DownRetMenu_Click);
            // 
            // DChooseMenu
            // 
            this.DChooseMenu.Text = "选项";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 50);
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.Black;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ColumnHeader";
            this.columnHeader1.Width = 240;
            this.listView1.Columns.Add(this.columnHeader1);
            this.listView1.ForeColor = System.Drawing.Color.Gold;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 72);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(233, 181);
            this.listView1.TabIndex = 1;
            this.listView1.View = System.Windows.Forms.View.List;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", ((float)(11)), System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(68, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "在线下载";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DownLoadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 266);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.pictureBox1);
            this.Menu = this.DownMenu;
            this.Name = "DownLoadForm";
            this.Text = "在线下载";
            this.ResumeLayout(false);
        
        }
       
        
 #endregion

		public DownLoadForm(HxzForm parentForm)
		{                                    
            this.parentForm = parentForm;
			// InitializeComponent must run first, since it creates listView1, which
			// FileDownloadList is built on.
			InitializeComponent();
            fileDownloadList = new FileDownloadList(this.listView1);
		}

        /// <summary>
        /// Only downloads below 100 percent are listed; finished ones are skipped.
        /// </summary>
        public void AddItems(List<FileDownloader> fdlist)
		{
            foreach (FileDownloader fd in fdlist)
            {
                if (fd.DPercent < 100)
                {
                    fileDownloadList.AddItem(fd);
                }
            }
		}
        private void DownloadForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
           

        }

        private void CancelDownMenu_Click(object sender, System.EventArgs e)
        {
            fileDown = new FileDownloader(url, fname);
            fileDown.Stop();
        }

        private void DownLoadForm_Load(object sender, System.EventArgs e)
        {

        }

        private void DownLoadForm_Closed(object sender, System.EventArgs e)
        {
            if (parentForm != null)
            {
                // Invoke runs ClearDownloadList on the thread that owns the parent form, passing
                // this form's list.
                parentForm.Invoke(new DelegateClearDownloadList(parentForm.ClearDownloadList), fileDownloadList);
            }
        }

        private void DownRetMenu_Click(object sender, EventArgs e)
        {
            this.Hide();
            parentForm.mainPanel.Visible = true;
        }

        private void CancelDown_Click(object sender, EventArgs e)
        {

        }

    }

	
}
