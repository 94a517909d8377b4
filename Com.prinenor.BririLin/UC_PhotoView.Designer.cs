using System.Windows.Forms;
namespace Com.prinenor.BririLin
{
    partial class UC_PhotoView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1_title = new System.Windows.Forms.Label();
            this.layout_main = new System.Windows.Forms.FlowLayoutPanel();
            this.pb_exapand = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_exapand)).BeginInit();
            this.SuspendLayout();
            // 
            // label1_title
            // 
            this.label1_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.label1_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1_title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1_title.Location = new System.Drawing.Point(0, 0);
            this.label1_title.Margin = new System.Windows.Forms.Padding(0);
            this.label1_title.Name = "label1_title";
            this.label1_title.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label1_title.Size = new System.Drawing.Size(312, 23);
            this.label1_title.TabIndex = 0;
            this.label1_title.Text = "label1";
            this.label1_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // layout_main
            // 
            this.layout_main.BackColor = System.Drawing.Color.Transparent;
            this.layout_main.Dock = System.Windows.Forms.DockStyle.Top;
            this.layout_main.Location = new System.Drawing.Point(0, 23);
            this.layout_main.Margin = new System.Windows.Forms.Padding(0);
            this.layout_main.Name = "layout_main";
            this.layout_main.Size = new System.Drawing.Size(312, 239);
            this.layout_main.TabIndex = 1;
            this.layout_main.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.layout_main_PreviewKeyDown);
            this.layout_main.Layout += new System.Windows.Forms.LayoutEventHandler(this.layout_main_Layout);
            this.layout_main.Click += new System.EventHandler(this.layout_main_Click);
            // 
            // pb_exapand
            // 
            this.pb_exapand.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.minusbox;
            this.pb_exapand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_exapand.Image = global::Com.prinenor.BririLin.Properties.Resources.plusbox;
            this.pb_exapand.Location = new System.Drawing.Point(8, 7);
            this.pb_exapand.Name = "pb_exapand";
            this.pb_exapand.Size = new System.Drawing.Size(9, 9);
            this.pb_exapand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_exapand.TabIndex = 2;
            this.pb_exapand.TabStop = false;
            this.pb_exapand.Click += new System.EventHandler(this.pb_exapand_Click);
            // 
            // UC_PhotoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pb_exapand);
            this.Controls.Add(this.layout_main);
            this.Controls.Add(this.label1_title);
            this.Name = "UC_PhotoView";
            this.Size = new System.Drawing.Size(312, 265);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.UC_PhotoView_PreviewKeyDown);
            this.Resize += new System.EventHandler(this.UC_PhotoView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pb_exapand)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label label1_title;
        public System.Windows.Forms.FlowLayoutPanel layout_main;
        private PictureBox pb_exapand;
    }
}
