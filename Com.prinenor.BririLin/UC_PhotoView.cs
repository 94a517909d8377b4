/*
 * A collapsible titled section that holds photo tiles in a flow panel and resizes itself to fit
 * them. The expand box toggles between the flow panel's full height and the title row alone. It
 * also reports tile counts and selected ids, clears selection, and removes a tile on the UI
 * thread. Clicks and Ctrl+A go to the UC_PhotoViewContainer it sits in as its direct Parent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Com.prinenor.BririLin
{
    public partial class UC_PhotoView : UserControl
    {
        /// <summary>
        /// Holds the plus image shown while collapsed; while expanded the box shows only its minus
        /// background.
        /// </summary>
        private Image old_plus;
        public UC_PhotoView()
        {
            
            InitializeComponent();
            old_plus = pb_exapand.Image;
            pb_exapand.Image = null;
            // DoubleBuffered is protected on FlowLayoutPanel, so it is set through reflection to
            // reduce flicker while tiles repaint.
            PropertyInfo p = layout_main.GetType().GetProperty("DoubleBuffered",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            p.SetValue(layout_main, true, null);
            
            
        }
        public int  TotalPhotos
        {
            get { return this.layout_main.Controls.Count; }
        }

        public void GetSelectedPhoto(List<string> ls)
        {
            // Every child of layout_main must be a UC_PhotoPanel, or the foreach cast throws.
            foreach (UC_PhotoPanel item in this.layout_main.Controls)
            {
                if (item.IsSelected)
                {
                    // Ids already in ls are skipped, so one list can be filled from several
                    // sections without duplicates.
                    if (!ls.Contains(item.Id))
                    {
                        ls.Add(item.Id);
                    }
                }
            }
        }

        public void ClearSelected()
        {
            foreach (UC_PhotoPanel item in layout_main.Controls)
            {
                if (item.IsSelected)
                {
                    // Each reset goes through the IsSelected setter, which removes the tile from
                    // the shared selection and raises OnSelectPhoto.
                    item.IsSelected = false;
                }
            }

        }

        public void RemovePhoto(UC_PhotoPanel uc)
        {
            // Invoke runs the removal on the thread that owns this control's handle, so
            // RemovePhoto can be called from another thread.
            this.Invoke(new DelePhonto(InvokeDelePhonto), uc);
        }

        private void InvokeDelePhonto(UC_PhotoPanel ucpanel)
        {
            // The count is taken before removal, so the section hides itself only when it was
            // already empty at call time.
            if (this.TotalPhotos > 0)
            {
                if (layout_main.Controls.Contains(ucpanel))
                {
                    layout_main.Controls.Remove(ucpanel);
                }
            }
            else
            { 
                this.Hide();
            }
        }


        private void layout_main_Layout(object sender, LayoutEventArgs e)
        {
            if (!IsExpanded)
            {
                this.Height = label1_title.Height;
                return;
            }
            // Height is taken from the lowest child bottom edge; tiles at Top 0 and 148, each 148
            // high, give h = 296 and a section height of 23 + 296 + 1 = 320 with the 23-pixel
            // title.
            int h = 0;
            foreach (Control item in layout_main.Controls)
            {
                if (item.Top + item.Height > h)
                {
                    h = item.Top + item.Height;
                }
            }
            layout_main.Height = h;
            this.Height = layout_main.Top + h + 1;
        }

        private void UC_PhotoView_Resize(object sender, EventArgs e)
        {
            // The layout handler never reads its event args, so passing null is enough to re-fit
            // the height.
            layout_main_Layout(sender, null);
        }

        private void pb_exapand_Click(object sender, EventArgs e)
        {
            // Collapsing shows the plus image and shrinks the section to the title row; expanding
            // restores the height from layout_main.
            IsExpanded = !IsExpanded;
            if (!IsExpanded)
            {
                layout_main.Hide();
                this.Height = label1_title.Height;
                pb_exapand.Image = old_plus;
            }
            else
            {
                layout_main.Show();
                this.Height = label1_title.Height + layout_main.Height;
                pb_exapand.Image = null;
            }
            this.Refresh();
        }

        private void layout_main_Click(object sender, EventArgs e)
        { 
            ((UC_PhotoViewContainer)this.Parent).ClearSelected();
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; }
        }
        private bool _isExpanded = true;
        private delegate void DelePhonto(UC_PhotoPanel ucpanel);

        private void UC_PhotoView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                ((UC_PhotoViewContainer)this.Parent).SelectAll();
            }
        }

        private void layout_main_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                ((UC_PhotoViewContainer)this.Parent).SelectAll();
            }
        }
       
    }
}
