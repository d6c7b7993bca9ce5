/*
 * A ListView that shows a thumbnail and name for each image file given to AddFile, loading them
 * off the UI thread. Each AddFile call queues its array and starts a background thread.
 * thumbnailrun clears the list, decodes each existing file, scales it to 80x100 and marshals every
 * list change onto the UI thread with Invoke. It reports through the listResize, listProgress and
 * listLoadComplete events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using Process.Imaging;
using Process.Imaging.Filters;

namespace BookDriveEditorPro.ListFile
{
    public class ListViewThumb : ListView
    {
        private const Int32 WM_PAINT = 0xF;

        private int _LineBefore = -1;
        private int _LineAfter = -1;

        private ListResize this_listResize;
        private ListProgress this_listProgress;
        private ListLoadComplete this_listLoadComplete;
        private readonly object loadLock = new object();
        /// <summary>
        /// The queue, not the thread argument, decides which set each loader thread handles.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentQueue<String[]> loadQueue = new System.Collections.Concurrent.ConcurrentQueue<String[]>();

        public ListViewThumb()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Add File Methot

        private IContainer components;
        private ImageList imageListThumb;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderSize;
        private ColumnHeader columnHeaderFull;
        public ListViewThumb(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }
        public void AddFile(String file)
        {

        }
        public void AddFile(String[] files)
        {
            ParameterizedThreadStart tst = new ParameterizedThreadStart(thumbnailrun);
            Thread tr = new Thread(tst);
            tr.IsBackground = true;
            // Enqueued before Start, so the array is waiting when the thread reaches TryDequeue.
            // The loader's Control.Invoke needs the control's handle to exist.
            loadQueue.Enqueue(files);
            tr.Start(files);
        }
        #endregion

        #region Thumbnail Background
        private void thumbnailrun(object ofiles)
        {
            // One load at a time: pages opened again while a load runs wait for it, then replace
            // its pages whole. Whichever thread gets the lock takes the oldest waiting set, so the
            // sets are loaded in the order they were opened.
            lock (loadLock)
            {
                // config image
                String[] files;
                loadQueue.TryDequeue(out files);

                // config list: the list, its image list and the events are changed on the UI thread
                // only; this thread decodes the pages and makes their thumbnails. The image list is
                // emptied, so item i shows the thumbnail of this call's page i.
                int count_old = 0;
                Invoke((MethodInvoker)delegate
                {
                    imageListThumb.Images.Clear();
                    this.LargeImageList = imageListThumb;
                    this.SmallImageList = imageListThumb;
                    this.StateImageList = imageListThumb;
                    this.Items.Clear();
                    // Read after Clear, so count_old is 0 and Items[count_old + i] below is the
                    // item just added.
                    count_old = this.Items.Count;
                });

                // capact thumb
                int i = 0;
                int count_new = files.Length;
                foreach (string file in files)
                {
                    // Skipped entries do not advance i, so i stays the index of the next image in
                    // imageListThumb.
                    if (file == null)
                    {
                        continue;
                    }

                    FileInfo fl = new FileInfo(file);
                    if (!fl.Exists)
                    {
                        continue;
                    }
                    IFilter cp = new ThumbGenarate(80, 100, InterpolationMethod.NearestNeighbor);
                    Bitmap bmOld = new Bitmap(fl.FullName);
                    Bitmap thumb = cp.Apply(bmOld);
                    // Invoke blocks until the UI thread runs this, so i is read before the
                    // increment below.
                    Invoke((MethodInvoker)delegate
                    {
                        imageListThumb.Images.Add(thumb);

                        // add to list
                        this.Items.Add(
                            fl.Name, i);
                        this.Items[count_old + i].SubItems.Add(fl.FullName);

                        // Resize
                        this_listResize.Invoke(this, null);
                        this.Refresh();
                    });
                    // Disposing the source bitmap also releases its file, which GDI+ keeps open
                    // for a Bitmap loaded from a path.
                    bmOld.Dispose();

                    i++;
                    // Counts skipped entries too: with 4 files, one of them missing, the last
                    // report is 75.
                    int percent = (int)(((float)i / (float)count_new) * 100);
                    ProgressChangedEventArgs thisEvent = new ProgressChangedEventArgs(percent, this);
                    Invoke(this_listProgress, this, thisEvent);
                }

                // Raised once per set, after its last page.
                Invoke(this_listLoadComplete, this, null);
            }
        }
        #endregion

        #region Mouse Drag And Drop Moved Files
        public int LineBefore
        {
            get { return _LineBefore; }
            set { _LineBefore = value; }
        }

        public int LineAfter
        {
            get { return _LineAfter; }
            set { _LineAfter = value; }
        }
        /// <summary>
        /// Draws straight on the control, so the next repaint erases the line. For X1 = 0 and X2 =
        /// 100 it runs from x 2 to 93.
        /// </summary>
        private void DrawInsertionLine(int X1, int X2, int Y)
        {
            using (Graphics g = this.CreateGraphics())
            {
                g.DrawLine(Pens.Gray, X1 + 2, Y, X2 - 5 - 2, Y);
            }
        }
        #endregion

        #region Resize Event
        public delegate void ListResize(object sender, EventArgs e);
        /// <summary>
        /// The add and remove accessors combine into a private field, which the loader thread
        /// hands to the UI thread to invoke.
        /// </summary>
        public event ListResize listResize
        {
            add
            {
                this_listResize = (ListResize)Delegate.Combine(this_listResize, value);
            }
            remove
            {
                this_listResize = (ListResize)Delegate.Remove(this_listResize, value);
            }
        }

        public delegate void ListProgress(object sender, ProgressChangedEventArgs e);
        /// <summary>
        /// Raised once per added page, with the percent done and this list as UserState.
        /// </summary>
        public event ListProgress listProgress
        {
            add
            {
                this_listProgress = (ListProgress)Delegate.Combine(this_listProgress, value);
            }
            remove
            {
                this_listProgress = (ListProgress)Delegate.Remove(this_listProgress, value);
            }
        }

        public delegate void ListLoadComplete(object sender, EventArgs e);
        public event ListLoadComplete listLoadComplete
        {
            add
            {
                this_listLoadComplete = (ListLoadComplete)Delegate.Combine(this_listLoadComplete, value);
            }
            remove
            {
                this_listLoadComplete = (ListLoadComplete)Delegate.Remove(this_listLoadComplete, value);
            }
        }
        #endregion
        /// <summary>
        /// imageListThumb is owned by components, so Dispose frees it. Its 80x100 size matches the
        /// thumbnails made in thumbnailrun.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageListThumb = new System.Windows.Forms.ImageList(this.components);
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFull = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // imageListThumb
            // 
            this.imageListThumb.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListThumb.ImageSize = new System.Drawing.Size(80, 100);
            this.imageListThumb.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ListViewThumb
            // 
            this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName, this.columnHeaderSize, this.columnHeaderFull });
            this.ResumeLayout(false);

        }
    }
}
