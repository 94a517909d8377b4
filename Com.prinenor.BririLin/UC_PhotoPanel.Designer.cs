using System.Drawing;
namespace Com.prinenor.BririLin
{
    partial class UC_PhotoPanel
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
            this.label_name = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoEllipsis = true;
            this.label_name.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_name.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label_name.Location = new System.Drawing.Point(9, 120);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(88, 18);
            this.label_name.TabIndex = 0;
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_name.DoubleClick += new System.EventHandler(this.UC_PhotoPanel_DoubleClick);
            this.label_name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UC_PhotoPanel_MouseDown);
            // 
            // UC_PhotoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label_name);
            this.Name = "UC_PhotoPanel";
            this.Size = new System.Drawing.Size(125, 148);
            this.DoubleClick += new System.EventHandler(this.UC_PhotoPanel_DoubleClick);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.UC_PhotoPanel_PreviewKeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UC_PhotoPanel_MouseDown);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label label_name;
    }
}
