/*
 * Shows a lecture library one level at a time in a grid, starting from the folder in m_ParentID.
 * Folder levels are fetched fresh through GetDataSet.GetFolderChildren. A file level ("tree edge")
 * is fetched once through a modal GetDataSet dialog, cached in m_DS, and then filtered. m_Rows
 * always lines up index for index with the grid rows, and the click, formatting and mouse handlers
 * all depend on that. DrillDown pushes the current folder onto the stacks and extends the
 * breadcrumb; GoBack pops the stacks and trims the breadcrumb, and it closes the form once it is
 * back at the start folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace BrimeFen
{
	public class FolderBrowser : Form
	{
		#region Private Members
		
		/// <summary>
		/// Internal variables
		/// </summary>

		private System.Windows.Forms.LinkLabel c_Navigation;
		private Button c_Video;
		private ImageList imageList1;
		private Button c_Back;
		private DataGridView c_Grid;
		/// <summary>
		/// Id of the folder whose children are listed. Load copies it to m_StartFolderID, and
		/// GoBack closes the form when it reaches that id again.
		/// </summary>
		public string m_ParentID = "0";
		/// <summary>
		/// Set from the chosen row's Path in DrillDown and cut back to the parent's in GoBack. It is
		/// sent as FolderPath when files are fetched and passed to SaveBookmark.
		/// </summary>
		public string m_Path = "";
		public string m_StartTitle = "";
		/// <summary>
		/// When set, FillDataGrid selects and scrolls to the file row whose FileName matches it.
		/// </summary>
		public string m_StartFileName;
		private string m_StartFolderID;
		/// <summary>
		/// Depth below the start folder, raised by DrillDown and lowered by GoBack. In folder view
		/// the bookmark image appears only when it is above 1.
		/// </summary>
		private int m_Level;
		public bool m_VideoOnly;
		/// <summary>
		/// True when the rows are files rather than folders. File rows hold Video as a bool, while
		/// folder rows hold TreeEdge and Video as the string "1".
		/// </summary>
		public bool m_TreeEdge;
		private DataRow[] m_Rows;
		/// <summary>
		/// These three stacks are pushed together in DrillDown and popped together in GoBack, so
		/// they always have the same depth.
		/// </summary>
		private Stack<ParentInfo> m_ParentsStack = new Stack<ParentInfo>();
        private Stack<string> m_PathDescHebrew = new Stack<string>();
        private Stack<string> m_PathDescEnglish = new Stack<string>();
        private Label c_RavName;
		/// <summary>
		/// Row the video-type menu was opened for; the menu item handlers read it because a menu
		/// click carries no row.
		/// </summary>
		private int CurrentRowIndex;
		private ContextMenuStrip c_VideoTypeMenu;
		private ToolStripMenuItem m_VideoNormal;
		private ToolStripMenuItem m_VideoHD;
		private ToolStripMenuItem m_VideoMarker;
		/// <summary>
		/// Cached file data for the current file folder. GoBack clears it so another folder fetches
		/// again, while toggling video-only reuses it.
		/// </summary>
		private DataSet m_DS;

		private Image m_FolderImage;
		private Image m_FolderAndMp3Image;
		private Image m_Mp3Image;
		private Image m_VideoImage;
		private Image m_DownloadImage;
		private Image m_DownloadVideoImage;
		private Image m_DownloadVideoImageHD;
		private Image m_BookmarkImage;
		private Image m_PlayImage;
		private Image m_EmptyImage;
		/// <summary>
		/// Width kept back from the description column: five 25-pixel image columns take 125,
		/// leaving 20 of margin.
		/// </summary>
		private const int LineLength = 145;
		private Color BookmarkColor = Color.FromArgb(0xff, 0XFF, 0XFF, 0X96);
		private Color RecentColor = Color.FromArgb(0xff, 0XDC, 0XC8, 0XFF);
		private Color DownloadColor = Color.FromArgb(0xff, 0X96, 0XFF, 0X96);
		/// <summary>
		/// Set while the grid is cleared and m_Rows reloaded, so CellFormatting does not index rows
		/// that no longer match the grid.
		/// </summary>
		private bool m_ReadingData;
		private IContainer components;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public FolderBrowser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_FolderImage = Properties.Resources.folder_back;
			m_FolderAndMp3Image = Properties.Resources.FolderAndMp3_back;
			m_Mp3Image = Properties.Resources.mp3_back;
			m_VideoImage = Properties.Resources.VideoAndAudio_back;
			m_DownloadImage = Properties.Resources.download_back;
			m_DownloadVideoImage = Properties.Resources.Download_Video_back;
			m_DownloadVideoImageHD = Properties.Resources.Download_Video_HD;
			m_BookmarkImage = Properties.Resources.Bookmark_back;
			m_PlayImage = Properties.Resources.play_back;
			m_EmptyImage = Properties.Resources.Empty;

			// Points the global at this window; FormClosing clears it.
			Globals.CurrentFolderBrowser = this;
		}

		#endregion

		#region Event Handlers

		private void FolderBrowser_Load(object sender, EventArgs e)
		{
			//
			// Language related
			//
			if (Globals.UseHebrew)
			{
				RightToLeft = RightToLeft.Yes;
				RightToLeftLayout = true;
				// Index 3 is the back_rtl image in imageList1.
				c_Back.ImageIndex = 3; // Point the back sign to the right
			}

			//
			// Start title
			//
			if (String.IsNullOrEmpty(m_StartTitle))
				Text = Globals.UseHebrew ? "ספריית שיעורים" : "Lecture Library";
			else
				Text = m_StartTitle;

			// The columns must exist before RefreshData adds rows, because column generation is
			// off and Rows.Add fills cells by position.
			CreateGridColumns();
			RefreshData();

			// Recorded after the first load, while no drill-down has happened yet.
			m_StartFolderID = m_ParentID;
			c_Navigation.Text = this.Text;
			// The starting title carries no link; each DrillDown adds a link over the title it
			// leaves.
			c_Navigation.Links.Clear();

			// GetRowSet sets TopMost after a fetch dialog closes, so clearing it leaves the form
			// raised but not pinned on top.
			if (this.TopMost)
					TopMost = false;
		}
		
		private void FolderBrowser_ResizeEnd(object sender, EventArgs e)
		{
			// For example, a 778-pixel grid gives a 633-pixel description column.
			c_Grid.Columns[1].Width = c_Grid.Width - LineLength;
		}

		private void FolderBrowser_FormClosing(object sender, FormClosingEventArgs e)
		{
			Globals.CurrentFolderBrowser = null;
		}

		private void c_Back_Click(object sender, EventArgs e)
		{
			GoBack();
		}
		
		private void c_Video_Click(object sender, EventArgs e)
		{
			// Image 0 is Video.png and image 1 is VideoAndAudio.png. At file level the refresh
			// filters the cached set without calling the service again.
			m_VideoOnly ^= true;
			c_Video.ImageIndex = m_VideoOnly ? 0 : 1;
			RefreshData();
		}

		private void c_Grid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Column order comes from CreateGridColumns: 0 icon and 1 text drill down, 2 play, 3
			// audio download, 4 video download, 5 bookmark.
			switch (e.ColumnIndex)
			{
				case 0:
				case 1:
					DrillDown(e.RowIndex);
					break;
					
				case 2:
					// Playback runs on its own STA thread so the grid stays responsive. The row
					// index is boxed because the thread start takes an object.
					Thread thrPlayMedia = new Thread(PlayMediaFunc);
					thrPlayMedia.SetApartmentState(ApartmentState.STA);
					thrPlayMedia.Start(e.RowIndex);
					break;
					
				case 3:
					DownloadOperation(e.RowIndex, "Audio");
					break;

				case 4:
					DownloadOperation(e.RowIndex, "Video");
					break;
					
				case 5:
					SaveBookmark(e.RowIndex);
					break;
			}
		}
		
		private void m_VideoNormal_Click(object sender, EventArgs e)
		{
			Utils.DownloadOperation(m_Rows[CurrentRowIndex], "Video", m_TreeEdge, FileRecordType.FilePaths);
			c_Grid.Rows[CurrentRowIndex].DefaultCellStyle.BackColor = DownloadColor;
		}

		private void m_VideoHD_Click(object sender, EventArgs e)
		{
			// Same as the normal download but with the first extra flag set, matching the HD menu
			// item.
			Utils.DownloadOperation(m_Rows[CurrentRowIndex], "Video", m_TreeEdge, FileRecordType.FilePaths, true, false);
			c_Grid.Rows[CurrentRowIndex].DefaultCellStyle.BackColor = DownloadColor;
		}

		private void m_VideoMarker_Click(object sender, EventArgs e)
		{
			// Here the second extra flag is set instead, matching the marked-page menu item.
			Utils.DownloadOperation(m_Rows[CurrentRowIndex], "Video", m_TreeEdge, FileRecordType.FilePaths, false, true);
			c_Grid.Rows[CurrentRowIndex].DefaultCellStyle.BackColor = DownloadColor;
		}

		private void c_Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// While data is loading, cells keep their column default images.
			if (m_ReadingData)
				return;

			DataRow row = m_Rows[e.RowIndex];

			if (m_TreeEdge)
			{
				switch (e.ColumnIndex)
				{
					case 0:		// Image
						// File rows hold Video as a bool.
						e.Value = ((bool)row["Video"]) ? m_VideoImage : m_Mp3Image;
						break;

					case 1:		// Description
						break;
						
					case 2:		// Play
						e.Value = m_PlayImage;
						break;
						
					case 3:		// Download
						e.Value = m_DownloadImage;
						break;

					case 4:		// Video Download
						// The HD image is shown only when the HdVideo column is there and true; a
						// row without video gets the empty image.
						e.Value = ((bool)row["Video"]) ? ( (row.Table.Columns.Contains("HdVideo") && !row.IsNull("HdVideo") && (bool)row["HdVideo"]) ? m_DownloadVideoImageHD : m_DownloadVideoImage ) : m_EmptyImage;
						break;

					case 5:		// Bookmark
						e.Value = m_BookmarkImage;
						break;
				}
			}
			else
			{
				switch (e.ColumnIndex)
				{
					case 0:		// Image
						// Only folders whose children are files get a different icon; other folder
						// rows keep the column default folder image.
						if ( (string)row["TreeEdge"] == "1" )
							e.Value = m_FolderAndMp3Image;
						break;
						
					case 1:		// Description
						break;
						
					case 2:		// Play
						if (m_TreeEdge)	// show only when its a file
							e.Value = m_PlayImage;
						break;
						
					case 3:		// Download
						if ((string)row["TreeEdge"] == "1")
							e.Value = m_DownloadImage;
						break;
						
					case 4:		// Video Download
						if ((string)row["TreeEdge"] == "1" && (string)row["Video"] == "1")
							e.Value = m_DownloadVideoImage;
						break;
						
					case 5:		// Bookmark
						// Bookmark image is offered only from the second level down.
						if (m_Level > 1)
							e.Value = m_BookmarkImage;
						break;
				}
            }
        }
        
        private void c_Grid_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The hand cursor marks cells where a click does something at this level.
			switch (e.ColumnIndex)
			{
				case 0:		// Image
				case 1:		// Description
					if (m_TreeEdge)
						c_Grid.Cursor = Cursors.Default;
					else
						c_Grid.Cursor = Cursors.Hand;
					break;
					
				case 2:		// Play
					if (!m_TreeEdge)
						c_Grid.Cursor = Cursors.Default;
					else
						c_Grid.Cursor = Cursors.Hand;
					break;
					
				case 3:		// Download
					DataRow row = m_Rows[e.RowIndex];
					if (m_TreeEdge || (string)row["TreeEdge"] == "1")
						c_Grid.Cursor = Cursors.Hand;
					else
						c_Grid.Cursor = Cursors.Default;
					break;
					
				case 5:		// Bookmark
					if (m_Level > 1)
						c_Grid.Cursor = Cursors.Hand;
					else
						c_Grid.Cursor = Cursors.Default;
					break;
			}
        }
        
        private void c_Navigation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each link's data is the id of the folder whose title it covers. Popping continues
			// until that folder is current, and only one refresh follows. For example, with
			// Start(0) -> A(7) -> B, clicking "A" pops once and stops at 7.
			do
			{
				GoBack(false);
			} while (m_ParentID != (string)e.Link.LinkData);

            RefreshData();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Produces six columns matching the indexes used in the click, formatting and cursor
		/// handlers.
		/// </summary>
		private void CreateGridColumns()
		{
			//
			// Clear the grid for changes
			//
			c_Grid.AutoGenerateColumns = false;
			
			AddImageColumn(m_FolderImage);

			// 
			// Description
			//
			DataGridViewTextBoxColumn textCol = new DataGridViewTextBoxColumn();
			textCol.Width = c_Grid.Width - LineLength;
			c_Grid.Columns.Add(textCol);

			// The last four columns default to an empty image, so CellFormatting only has to set
			// an image where an action applies.
			AddImageColumn(m_EmptyImage);
			AddImageColumn(m_EmptyImage);
			AddImageColumn(m_EmptyImage);
			AddImageColumn(m_EmptyImage);
		}

		private void FillDataGrid()
		{
			int rowIndex = 0;
			int alertIndex = -1;

			foreach (DataRow row in m_Rows)
			{
				if (m_TreeEdge)	// this is file 
				{
					// Rows are numbered from 1 in the order of m_Rows.
					StringBuilder builder = new StringBuilder((1 + rowIndex).ToString() + ". " + (string)row["Title"]);

					builder.Append(", ");
					builder.Append(((int)row["FileLength"]).ToString());
					builder.Append(Globals.UseHebrew ? " דקות, " : "Minutes, ");

					// FileSize is a decimal count of bytes, and integer division turns it into
					// whole megabytes: 5,500,000 gives 5 MB.
					int length = (int)(decimal)row["FileSize"];
					builder.Append((length / 1024 / 1024).ToString());
					builder.Append(" MB" );
					
					if ((bool)row["Video"])
					{
						length = (int)(decimal)row["FileSizeVideo"];
						builder.Append(", (");
						builder.Append(Globals.UseHebrew ? "וידאו " : "video ");
						builder.Append((length / 1024 / 1024).ToString());
						builder.Append(" MB)");
					}

					// The null leaves the icon cell to its column default and to CellFormatting.
					c_Grid.Rows.Add(null, builder.ToString());
					if (Globals.Bookmarks.ContainsKey((string)row["FileName"]))
						c_Grid.Rows[rowIndex].DefaultCellStyle.BackColor = BookmarkColor;
					// Checked after bookmarks, so a file that is both bookmarked and recent shows
					// the recent color.
					if (Globals.RecentFiles.ContainsKey((string)row["FileName"]))
						c_Grid.Rows[rowIndex].DefaultCellStyle.BackColor = RecentColor;
					// If several rows match, the last one is selected.
					if (m_StartFileName != null && m_StartFileName == (string)row["FileName"])
						alertIndex = rowIndex;
				}
				else
				{
					c_Grid.Rows.Add(null, Utils.GetPromptDesc(row));
					// Folder bookmarks are keyed by Path, while file bookmarks and recent files
					// are keyed by FileName.
					if (Globals.Bookmarks.ContainsKey((string)row["Path"]))
						c_Grid.Rows[rowIndex].DefaultCellStyle.BackColor = BookmarkColor;
				}

				rowIndex++;
			}

			//
			// SetStartPosition to selected file
			//
			if (alertIndex >= 0)
			{
				c_Grid.Rows[alertIndex].Selected = true;
				c_Grid.FirstDisplayedScrollingRowIndex = alertIndex;
			} 
        }
        
        private void AddImageColumn(Image ColumnImage)
		{
			DataGridViewImageColumn imageCol = new DataGridViewImageColumn(false);
			imageCol.Image = ColumnImage;
			imageCol.ImageLayout = DataGridViewImageCellLayout.Stretch;
			imageCol.Width = 25;
			c_Grid.Columns.Add(imageCol);
		}

		/// <summary>
		/// Any exception from fetching or filling shows a "not found" message and is not passed on.
		/// If GetRowSet throws, m_ReadingData stays true, so formatting is skipped until a later
		/// refresh succeeds.
		/// </summary>
		private void RefreshData()
		{
			m_ReadingData = true;
            try
            {
                c_Grid.Rows.Clear();
                GetRowSet();
                // Cleared before FillDataGrid so formatting during the fill sees the new m_Rows.
                m_ReadingData = false;
                FillDataGrid();
            }
            catch (System.Exception)
            {
                MessageBox.Show(Globals.UseHebrew ? "לא נמצאו שיעורים" : "No Shiurim were found", Globals.UseHebrew ? "שגיאה" : "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

			if (this.TopMost)
					TopMost = false;
        }
        
        private void GetRowSet()
		{
			// At file level the service is called once per folder through a modal dialog, and a
			// missing result throws DataException.
			if (m_TreeEdge)
			{
				if (m_DS == null)
				{
					// call the web service
					GetDataSet dlg = new GetDataSet();
					dlg.WebSrvMethod = WevSrvType.GetFilesForPath; 
					dlg.FolderPath = m_Path;
					dlg.ShowDialog();
					if (dlg.ResultDS == null)
					{
						throw new DataException("No Data");
					}

					m_DS = dlg.ResultDS;
					TopMost = true;
				}
				
				// Filters the cached table to video rows when video-only is on. An empty result
				// makes m_Rows[0] throw, which RefreshData reports as no lectures found.
				m_Rows = m_VideoOnly ? m_DS.Tables[0].Select("Video=True") : m_DS.Tables[0].Select();
				c_RavName.Text = Utils.GetRavName(m_Rows[0], FileRecordType.FilePaths);
			}
			else
			{
				// Folder levels are always queried fresh, with the video-only flag passed to the
				// query.
				GetDataSet ds = new GetDataSet();
				m_Rows = ds.GetFolderChildren(m_ParentID, m_VideoOnly);
			}
        }
        
        private void GoBack()
		{
			GoBack(true);
        }
        
        private void GoBack(bool bRefreshData)
		{
			// At the start folder, Back closes the window instead of moving up.
			if (m_ParentID == m_StartFolderID)
			{
				Close();
				return;
			}

            // clear navigation links
            c_Navigation.Text = c_Navigation.Text.Substring(0, c_Navigation.Text.Length - Text.Length - 4);
            // Trims " -> " (4 characters) plus the current title, so this must run before Text is
            // replaced. For example, "Library -> A" with Text "A" gives 12 - 1 - 4 = 7, which
            // leaves "Library". The last link, over the parent title, is then removed.
            c_Navigation.Links.RemoveAt(c_Navigation.Links.Count - 1);

            // pop information of last parent to restore data
			ParentInfo parentInfo = m_ParentsStack.Pop();
            m_PathDescEnglish.Pop();
            m_PathDescHebrew.Pop();
            m_ParentID = parentInfo.ParentID;
			// A child's Path is its parent's with one '|' segment more.
			m_Path = m_Path.Substring(0, Math.Max(0, m_Path.LastIndexOf('|')));
			// Going back always lands on a folder level, so the file flag and the cached file data
			// are reset.
			m_TreeEdge = false;
			m_DS = null;
            Text = parentInfo.ParentDesc;
            
            if (bRefreshData)
				RefreshData();
			m_Level--;
			c_RavName.Text = "";
        }
        
        private void DrillDown(int RowIndex)
		{
			if (m_TreeEdge)
				return; // end of the road

			// save link data for later use
			c_Navigation.Links.Add(c_Navigation.Text.Length - Text.Length, Text.Length, m_ParentID);

			// save current parent to make a recursive back 
			m_ParentsStack.Push(new ParentInfo(m_ParentID, Text));

            // get values from selected row
			m_ParentID = (string)m_Rows[RowIndex]["TreeID"];
			// "1" marks a folder whose children are files.
			m_TreeEdge = ((string)m_Rows[RowIndex]["TreeEdge"] == "1");
			m_Path = (string)m_Rows[RowIndex]["Path"];
            Text = Utils.GetPromptDesc(m_Rows[RowIndex]);
            m_PathDescHebrew.Push(Utils.GetPromptDesc(m_Rows[RowIndex], true));
            m_PathDescEnglish.Push(Utils.GetPromptDesc(m_Rows[RowIndex], false));                            
			m_Level++;
                       
            c_Navigation.Text += " -> " + Text;
            try
			{
				RefreshData();
			}
			catch (DataException ex)
			{
                Console.WriteLine(ex.Message);

                GoBack();
			}

        }
        
        /// <summary>
        /// Runs on the playback thread, and failures are swallowed so an exception there does not
        /// end the process.
        /// </summary>
        private void PlayMediaFunc(object RowIndex)
		{
			try
			{
				Utils.PlayMediaFunc(m_Rows[(int)RowIndex], FileRecordType.FilePaths);
				// The grid is changed on its own thread.
				c_Grid.Invoke((MethodInvoker)delegate { c_Grid.Rows[(int)RowIndex].DefaultCellStyle.BackColor = RecentColor; });
			}
			catch
			{}
        }

        private void SaveBookmark(int RowIndex)
		{
			Utils.SaveBookmark(m_Rows[RowIndex], m_Path, m_TreeEdge);
			c_Grid.Rows[RowIndex].DefaultCellStyle.BackColor = BookmarkColor;
        }

        private void DownloadOperation(int RowIndex, string FileType)
		{
			// HdVideo and Marker are optional columns; a missing column, a null or false all count
			// as no option.
			bool hdOption = m_Rows[RowIndex].Table.Columns.Contains("HdVideo") && !m_Rows[RowIndex].IsNull("HdVideo") && (bool)m_Rows[RowIndex]["HdVideo"];
			bool markerOption = m_Rows[RowIndex].Table.Columns.Contains("Marker") && !m_Rows[RowIndex].IsNull("Marker") && (bool)m_Rows[RowIndex]["Marker"];

			// The menu appears only when there is a choice; the normal item is always visible, and
			// the row is remembered for the menu handlers.
			if (FileType == "Video" && (hdOption || markerOption))
			{
				m_VideoHD.Visible = hdOption;
				m_VideoMarker.Visible = markerOption;
				c_VideoTypeMenu.Show(MousePosition);
				CurrentRowIndex = RowIndex;
			}
			else
			{
				Utils.DownloadOperation(m_Rows[RowIndex], FileType, m_TreeEdge, FileRecordType.FilePaths);
				c_Grid.Rows[RowIndex].DefaultCellStyle.BackColor = DownloadColor;
            }
        }
        #endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderBrowser));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.c_Navigation = new System.Windows.Forms.LinkLabel();
            this.c_Video = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.c_Back = new System.Windows.Forms.Button();
            this.c_Grid = new System.Windows.Forms.DataGridView();
            this.c_RavName = new System.Windows.Forms.Label();
            this.c_VideoTypeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_VideoNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_VideoHD = new System.Windows.Forms.ToolStripMenuItem();
            this.m_VideoMarker = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.c_Grid)).BeginInit();
            this.c_VideoTypeMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_Navigation
            // 
            this.c_Navigation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Navigation.Location = new System.Drawing.Point(78, 12);
            this.c_Navigation.Name = "c_Navigation";
            this.c_Navigation.Size = new System.Drawing.Size(628, 29);
            this.c_Navigation.TabIndex = 2;
            this.c_Navigation.TabStop = true;
            this.c_Navigation.Text = "linkLabel1";
            this.c_Navigation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.c_Navigation_LinkClicked);
            // 
            // c_Video
            // 
            this.c_Video.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Video.ImageIndex = 1;
            this.c_Video.ImageList = this.imageList1;
            this.c_Video.Location = new System.Drawing.Point(712, 12);
            this.c_Video.Name = "c_Video";
            this.c_Video.Size = new System.Drawing.Size(60, 40);
            this.c_Video.TabIndex = 1;
            this.c_Video.UseVisualStyleBackColor = true;
            this.c_Video.Click += new System.EventHandler(this.c_Video_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Video.png");
            this.imageList1.Images.SetKeyName(1, "VideoAndAudio.png");
            this.imageList1.Images.SetKeyName(2, "back.png");
            this.imageList1.Images.SetKeyName(3, "back_rtl.png");
            // 
            // c_Back
            // 
            this.c_Back.ImageIndex = 2;
            this.c_Back.ImageList = this.imageList1;
            this.c_Back.Location = new System.Drawing.Point(12, 12);
            this.c_Back.Name = "c_Back";
            this.c_Back.Size = new System.Drawing.Size(60, 40);
            this.c_Back.TabIndex = 0;
            this.c_Back.UseVisualStyleBackColor = true;
            this.c_Back.Click += new System.EventHandler(this.c_Back_Click);
            // 
            // c_Grid
            // 
            this.c_Grid.AllowUserToAddRows = false;
            this.c_Grid.AllowUserToDeleteRows = false;
            this.c_Grid.AllowUserToResizeColumns = false;
            this.c_Grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.c_Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.c_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Grid.BackgroundColor = System.Drawing.Color.White;
            this.c_Grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.c_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.c_Grid.ColumnHeadersVisible = false;
            this.c_Grid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_Grid.Location = new System.Drawing.Point(3, 83);
            this.c_Grid.MultiSelect = false;
            this.c_Grid.Name = "c_Grid";
            this.c_Grid.ReadOnly = true;
            this.c_Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.c_Grid.RowHeadersVisible = false;
            this.c_Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.c_Grid.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.c_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.c_Grid.Size = new System.Drawing.Size(778, 481);
            this.c_Grid.TabIndex = 1;
            this.c_Grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.c_Grid_CellClick);
            this.c_Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.c_Grid_CellFormatting);
            this.c_Grid.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.c_Grid_CellMouseMove);
            // 
            // c_RavName
            // 
            this.c_RavName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_RavName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_RavName.Location = new System.Drawing.Point(81, 41);
            this.c_RavName.Name = "c_RavName";
            this.c_RavName.Size = new System.Drawing.Size(625, 26);
            this.c_RavName.TabIndex = 3;
            this.c_RavName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // c_VideoTypeMenu
            // 
            this.c_VideoTypeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_VideoNormal,
            this.m_VideoHD,
            this.m_VideoMarker});
            this.c_VideoTypeMenu.Name = "c_VideoTypeMenu";
            this.c_VideoTypeMenu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.c_VideoTypeMenu.Size = new System.Drawing.Size(169, 70);
            // 
            // m_VideoNormal
            // 
            this.m_VideoNormal.Name = "m_VideoNormal";
            this.m_VideoNormal.Size = new System.Drawing.Size(168, 22);
            this.m_VideoNormal.Text = "וידאו רגיל";
            this.m_VideoNormal.Click += new System.EventHandler(this.m_VideoNormal_Click);
            // 
            // m_VideoHD
            // 
            this.m_VideoHD.Name = "m_VideoHD";
            this.m_VideoHD.Size = new System.Drawing.Size(168, 22);
            this.m_VideoHD.Text = "וידאו באיכות HD";
            this.m_VideoHD.Click += new System.EventHandler(this.m_VideoHD_Click);
            // 
            // m_VideoMarker
            // 
            this.m_VideoMarker.Name = "m_VideoMarker";
            this.m_VideoMarker.Size = new System.Drawing.Size(168, 22);
            this.m_VideoMarker.Text = "וידאו עם צורת הדף";
            this.m_VideoMarker.Click += new System.EventHandler(this.m_VideoMarker_Click);
            // 
            // FolderBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 565);
            this.Controls.Add(this.c_RavName);
            this.Controls.Add(this.c_Video);
            this.Controls.Add(this.c_Navigation);
            this.Controls.Add(this.c_Grid);
            this.Controls.Add(this.c_Back);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FolderBrowser";
            this.Text = "FolderBrowser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FolderBrowser_FormClosing);
            this.Load += new System.EventHandler(this.FolderBrowser_Load);
            this.ResizeEnd += new System.EventHandler(this.FolderBrowser_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.c_Grid)).EndInit();
            this.c_VideoTypeMenu.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// One breadcrumb step: the id of the folder that was left and its window title, which GoBack
	/// restores.
	/// </summary>
	public class ParentInfo // an inner class used to store crumbs from parent to parents
	{
		public string ParentID;
		public string ParentDesc;

		public ParentInfo(string id, string desc)
		{
			ParentID = id;
			ParentDesc = desc;
		}
	}
}
