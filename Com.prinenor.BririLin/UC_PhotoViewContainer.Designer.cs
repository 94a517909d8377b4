using System.Windows.Forms;
namespace Com.prinenor.BririLin
{
    partial class UC_PhotoViewContainer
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
            this.SuspendLayout();
            // 
            // UC_PhotoViewContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "UC_PhotoViewContainer";
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.UC_PhotoViewContainer_PreviewKeyDown);
            this.Click += new System.EventHandler(this.UC_PhotoViewContainer_Click);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.UC_PhotoViewContainer_Scroll);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
