/*
 * A WinForms control that shows one transfer task as a row with an icon, a title, a progress bar,
 * a status message, open/pause/continue links and a clear button. SetTaskInfo stores a TaskWork in
 * OldData and passes its fields to the setters. Each public setter runs its change through Invoke
 * when called off the UI thread. Status decides which link shows and what the message says. The
 * links and the clear button call back into the stored TaskWork, and clearing also asks the
 * enclosing UC_TransferTaskView to remove the task.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Enmu;

namespace Com.prinenor.BririLin
{
    public class UC_TransferTaskPanel : UserControl
    {
        public string UserData;

        /// <summary>
        /// Holds the clear button's normal image so MouseLeave can put it back after MouseEnter has
        /// removed it.
        /// </summary>
        private Image storedBtn_Clear;

        public string TaskKey;

        /// <summary>
        /// Set by SetTaskInfo. SetStatus's IsGoning case and every click handler dereference it, so
        /// SetTaskInfo must run before either happens.
        /// </summary>
        public TaskWork OldData;

        private IContainer components;

        private Label lb_tittle;

        protected PictureBox btn_clearTask;

        private ImageList imageList1;

        private Label lb_msg;

        private Com.prinenor.WinForms.UserControls.PanelEx panel_msgBack;

        private LinkLabel llb_open;

        private LinkLabel llb_continue;

        private Com.prinenor.WinForms.UserControls.PanelEx panel_bottomLine;

        private LinkLabel llb_pause;

        private Com.prinenor.WinForms.UserControls.PanelEx panel_btn_clearBack;

        protected Label lb_icon;

        private ProgressODoom.PlainProgressPainter plainProgressPainter1;

        private ProgressODoom.ProgressBarEx progressBarEx1;

        private ProgressODoom.PlainBorderPainter plainBorderPainter1;

        private ProgressODoom.GradientGlossPainter gradientGlossPainter1;

        private ProgressODoom.GradientBackgroundPainter gradientBackgroundPainter1;

        public event EventHandler upCompletEvent;

        public UC_TransferTaskPanel()
        {
            this.InitializeComponent();
            // Double buffering reduces flicker while progress and message updates repaint the row.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Read only after InitializeComponent, because that is where btn_clearTask.Image is
            // first assigned.
            this.storedBtn_Clear = this.btn_clearTask.Image;
        }

        /// <summary>
        /// 设置传输任务类型
        /// </summary>
        public void SetTaskType(int type)
        {
            // Invoke is synchronous, so a background caller waits until the UI thread has applied
            // the value. The type indexes imageList1, which holds the five images 0 to 4 loaded in
            // InitializeComponent.
            if (base.InvokeRequired)
            {
                EventHandler eventHandler = delegate
                {
                    this.lb_icon.ImageIndex = type;
                };
                this.Invoke(eventHandler);
            }
            else
            {
                this.lb_icon.ImageIndex = type;
            }
        }

        /// <summary>
        /// 设置传输任务标题
        /// </summary>
        public void SetTaskTitle(string title)
        {
            if (base.InvokeRequired)
            {
                EventHandler eventHandler = delegate
                {
                    this.lb_tittle.Text = title;
                };
                this.Invoke(eventHandler);
            }
            else
            {
                this.lb_tittle.Text = title;
            }
        }

        /// <summary>
        /// 设置传输信息
        /// </summary>
        public void SetTaskMsg(string msg)
        {
            if (base.InvokeRequired)
            {
                EventHandler eventHandler = delegate
                {
                    this.lb_msg.Text = msg;
                };
                this.Invoke(eventHandler);
            }
            else
            {
                this.lb_msg.Text = msg;
            }
        }

        /// <summary>
        /// 设置传输状态
        /// </summary>
        public void SetTaskStatus(EnumTransferTaskStatus status)
        {
            if (base.InvokeRequired)
            {
                EventHandler eventHandler = delegate
                {
                    this.SetStatus(status);
                };
                this.Invoke(eventHandler);
            }
            else
            {
                this.SetStatus(status);
            }
        }

        /// <summary>
        /// Always runs on the UI thread. Succeed and IsFailed keep whatever message is already
        /// shown, while IsWait, Pause and IsGoning write their own text. A status not listed here
        /// changes only the colour.
        /// </summary>
        private void SetStatus(EnumTransferTaskStatus status)
        {
            // Resetting the colour first stops the red from an earlier IsFailed from carrying over
            // to a later status.
            this.lb_msg.ForeColor = SystemColors.AppWorkspace;
            switch (status)
            {
                case EnumTransferTaskStatus.IsWait:
                    this.llb_continue.Visible = false;
                    this.llb_pause.Visible = false;
                    this.llb_open.Visible = false;
                    // This call is already on the UI thread, so SetTaskMsg takes its direct
                    // branch.
                    this.SetTaskMsg("等待开始......");
                    break;
                case EnumTransferTaskStatus.Succeed:
                    this.llb_continue.Visible = false;
                    this.llb_pause.Visible = false;
                    this.llb_open.Visible = true;
                    break;
                case EnumTransferTaskStatus.Pause:
                    this.SetTaskMsg("任务暂停，请继续");
                    this.llb_pause.Visible = false;
                    this.llb_open.Visible = false;
                    this.llb_continue.Visible = true;
                    break;
                case EnumTransferTaskStatus.IsGoning:
                    this.SetTaskMsg("正在进行......");
                    this.llb_continue.Visible = false;
                    this.llb_open.Visible = false;
                    // The pause link appears only when the task allows clearing. This matches
                    // SetClearVisible, which hides pause whenever the clear button is hidden.
                    this.llb_pause.Visible = this.OldData.ClearVisible;
                    break;
                case EnumTransferTaskStatus.IsFailed:
                    this.llb_pause.Visible = false;
                    this.llb_open.Visible = false;
                    this.llb_continue.Visible = false;
                    this.lb_msg.ForeColor = Color.Red;
                    break;
            }
        }

        /// <summary>
        /// 设置进度条进度
        /// </summary>
        public void SetProgress(int progress)
        {
            // Clamps to the bar's Minimum of 0 and Maximum of 100 before Value is set. For
            // example, 130 becomes 100 and -5 becomes 0.
            if (progress > 100)
            {
                progress = 100;
            }
            if (progress < 0)
            {
                progress = 0;
            }
            if (base.InvokeRequired)
            {
                EventHandler eventHandler = delegate
                {
                    this.progressBarEx1.Value = progress;
                };
                this.Invoke(eventHandler);
            }
            else
            {
                this.progressBarEx1.Value = progress;
            }
        }

        /// <summary>
        /// 设置清除按钮是否可见
        /// </summary>
        public void SetClearVisible(bool isVisible)
        {
            if (base.InvokeRequired)
            {
                EventHandler eventHandler = delegate
                {
                    // Hiding the clear button also hides pause. Showing it does not bring pause
                    // back, which is left to SetStatus.
                    if (!isVisible)
                    {
                        this.llb_pause.Visible = false;
                    }
                    this.btn_clearTask.Visible = isVisible;
                };
                this.Invoke(eventHandler);
            }
            else
            {
                if (!isVisible)
                {
                    this.llb_pause.Visible = false;
                }
                this.btn_clearTask.Visible = isVisible;
            }
        }

        private void btn_clearTask_MouseEnter(object sender, EventArgs e)
        {
            // With the foreground image gone, the BackgroundImage set in InitializeComponent shows
            // through as the hover look.
            this.btn_clearTask.Image = null;
        }

        private void btn_clearTask_MouseLeave(object sender, EventArgs e)
        {
            this.btn_clearTask.Image = this.storedBtn_Clear;
        }

        private void btn_clearTask_Click(object sender, EventArgs e)
        {
            // The cast assumes the panel's grandparent is a UC_TransferTaskView and throws
            // InvalidCastException if it is not. The task is stopped before it is removed from
            // that view.
            UC_TransferTaskView uC_TransferTaskView = (UC_TransferTaskView)this.Parent.Parent;
            this.OldData.Stop();
            uC_TransferTaskView.RemoveTask(this.OldData);
        }

        /// <summary>
        /// 设置传输任务信息
        /// </summary>
        public void SetTaskInfo(TaskWork task)
        {
            // Assigned first because SetTaskStatus with IsGoning reads OldData.ClearVisible.
            this.OldData = task;
            this.SetTaskType(task.TaskType);
            this.SetTaskTitle(task.TaskTitle);
            this.SetTaskStatus(task.TaskStatus);
            // Status is applied before this, so a non-empty TaskMsg replaces the default text
            // SetStatus wrote. An empty or null message keeps the status text.
            if (!string.IsNullOrEmpty(task.TaskMsg))
            {
                this.SetTaskMsg(task.TaskMsg);
            }
            this.SetProgress(task.Progress);
            this.UserData = task.UserData;
            this.TaskKey = task.TaskKey;
            // Runs last so that, when clearing is off, it hides a pause link SetStatus may have
            // just shown.
            this.SetClearVisible(task.ClearVisible);
        }

        private void llb_open_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OldData.Open();
        }

        private void llb_pause_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OldData.Pause();
        }

        private void llb_continue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OldData.Continue();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The three links start hidden and are docked left in panel_msgBack
        /// beside lb_msg, which auto-sizes up to 194 pixels wide. The progress bar range of 0 to
        /// 100 is the range SetProgress clamps to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UC_TransferTaskPanel));
            this.lb_tittle = new Label();
            this.imageList1 = new ImageList(this.components);
            this.lb_msg = new Label();
            this.panel_msgBack = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.llb_pause = new LinkLabel();
            this.llb_continue = new LinkLabel();
            this.llb_open = new LinkLabel();
            this.lb_icon = new Label();
            this.btn_clearTask = new PictureBox();
            this.panel_bottomLine = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_btn_clearBack = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.plainProgressPainter1 = new ProgressODoom.PlainProgressPainter();
            this.gradientGlossPainter1 = new ProgressODoom.GradientGlossPainter();
            this.progressBarEx1 = new ProgressODoom.ProgressBarEx();
            this.gradientBackgroundPainter1 = new ProgressODoom.GradientBackgroundPainter();
            this.plainBorderPainter1 = new ProgressODoom.PlainBorderPainter();
            this.panel_msgBack.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.btn_clearTask).BeginInit();
            this.panel_btn_clearBack.SuspendLayout();
            this.SuspendLayout();
            this.lb_tittle.AutoEllipsis = true;
            this.lb_tittle.BackColor = Color.Transparent;
            this.lb_tittle.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lb_tittle.Location = new Point(50, 3);
            this.lb_tittle.Margin = new Padding(0);
            this.lb_tittle.Name = "lb_tittle";
            this.lb_tittle.Size = new Size(223, 19);
            this.lb_tittle.TabIndex = 2;
            this.lb_tittle.Text = "应用程序";
            this.lb_tittle.TextAlign = ContentAlignment.MiddleLeft;
            this.imageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icon_app.png");
            this.imageList1.Images.SetKeyName(1, "icon_video.png");
            this.imageList1.Images.SetKeyName(2, "icon_book.png");
            this.imageList1.Images.SetKeyName(3, "icon_photo.png");
            this.imageList1.Images.SetKeyName(4, "ico_music.png");
            this.lb_msg.AutoEllipsis = true;
            this.lb_msg.AutoSize = true;
            this.lb_msg.Dock = DockStyle.Left;
            this.lb_msg.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lb_msg.ForeColor = SystemColors.AppWorkspace;
            this.lb_msg.Location = new Point(0, 0);
            this.lb_msg.MaximumSize = new Size(194, 22);
            this.lb_msg.Name = "lb_msg";
            this.lb_msg.Size = new Size(65, 17);
            this.lb_msg.TabIndex = 5;
            this.lb_msg.Text = "等待开始...";
            this.lb_msg.TextAlign = ContentAlignment.MiddleCenter;
            this.panel_msgBack.BackColor = Color.Transparent;
            this.panel_msgBack.Controls.Add(this.llb_pause);
            this.panel_msgBack.Controls.Add(this.llb_continue);
            this.panel_msgBack.Controls.Add(this.llb_open);
            this.panel_msgBack.Controls.Add(this.lb_msg);
            this.panel_msgBack.Location = new Point(50, 39);
            this.panel_msgBack.Margin = new Padding(0);
            this.panel_msgBack.Name = "panel_msgBack";
            this.panel_msgBack.Size = new Size(209, 22);
            this.panel_msgBack.TabIndex = 6;
            this.llb_pause.ActiveLinkColor = Color.FromArgb(90, 157, 217);
            this.llb_pause.BackColor = Color.Transparent;
            this.llb_pause.Dock = DockStyle.Left;
            this.llb_pause.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.llb_pause.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llb_pause.LinkColor = Color.FromArgb(90, 157, 217);
            this.llb_pause.Location = new Point(141, 0);
            this.llb_pause.Name = "llb_pause";
            this.llb_pause.Size = new Size(38, 22);
            this.llb_pause.TabIndex = 8;
            this.llb_pause.TabStop = true;
            this.llb_pause.Text = "暂停";
            this.llb_pause.Visible = false;
            this.llb_pause.VisitedLinkColor = Color.FromArgb(90, 157, 217);
            this.llb_pause.LinkClicked += new LinkLabelLinkClickedEventHandler(llb_pause_LinkClicked);
            this.llb_continue.ActiveLinkColor = Color.FromArgb(90, 157, 217);
            this.llb_continue.BackColor = Color.Transparent;
            this.llb_continue.Dock = DockStyle.Left;
            this.llb_continue.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.llb_continue.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llb_continue.LinkColor = Color.FromArgb(90, 157, 217);
            this.llb_continue.Location = new Point(103, 0);
            this.llb_continue.Name = "llb_continue";
            this.llb_continue.Size = new Size(38, 22);
            this.llb_continue.TabIndex = 7;
            this.llb_continue.TabStop = true;
            this.llb_continue.Text = "继续";
            this.llb_continue.Visible = false;
            this.llb_continue.VisitedLinkColor = Color.FromArgb(90, 157, 217);
            this.llb_continue.LinkClicked += new LinkLabelLinkClickedEventHandler(llb_continue_LinkClicked);
            this.llb_open.ActiveLinkColor = Color.FromArgb(90, 157, 217);
            this.llb_open.BackColor = Color.Transparent;
            this.llb_open.Dock = DockStyle.Left;
            this.llb_open.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.llb_open.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llb_open.LinkColor = Color.FromArgb(90, 157, 217);
            this.llb_open.Location = new Point(65, 0);
            this.llb_open.Name = "llb_open";
            this.llb_open.Size = new Size(38, 22);
            this.llb_open.TabIndex = 6;
            this.llb_open.TabStop = true;
            this.llb_open.Text = "打开";
            this.llb_open.Visible = false;
            this.llb_open.VisitedLinkColor = Color.FromArgb(90, 157, 217);
            this.llb_open.LinkClicked += new LinkLabelLinkClickedEventHandler(llb_open_LinkClicked);
            this.lb_icon.BackColor = Color.Transparent;
            this.lb_icon.ImageKey = "icon_app.png";
            this.lb_icon.ImageList = this.imageList1;
            this.lb_icon.Location = new Point(12, 16);
            this.lb_icon.Margin = new Padding(0);
            this.lb_icon.Name = "lb_icon";
            this.lb_icon.Size = new Size(32, 32);
            this.lb_icon.TabIndex = 4;
            this.btn_clearTask.BackColor = Color.Transparent;
            this.btn_clearTask.BackgroundImage = (global::Com.prinenor.BririLin.Properties.Resources.btn_cancel_task_focus);
            this.btn_clearTask.Cursor = Cursors.Hand;
            this.btn_clearTask.Image = Com.prinenor.BririLin.Properties.Resources.btn_cancel_task_on;
            this.btn_clearTask.Location = new Point(1, 24);
            this.btn_clearTask.Margin = new Padding(0);
            this.btn_clearTask.Name = "btn_clearTask";
            this.btn_clearTask.Size = new Size(16, 16);
            this.btn_clearTask.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btn_clearTask.TabIndex = 3;
            this.btn_clearTask.TabStop = false;
            this.btn_clearTask.MouseLeave += new EventHandler(btn_clearTask_MouseLeave);
            this.btn_clearTask.Click += new EventHandler(btn_clearTask_Click);
            this.btn_clearTask.MouseEnter += new EventHandler(btn_clearTask_MouseEnter);
            this.panel_bottomLine.BackColor = Color.FromArgb(204, 204, 204);
            this.panel_bottomLine.Dock = DockStyle.Bottom;
            this.panel_bottomLine.Location = new Point(0, 63);
            this.panel_bottomLine.Name = "panel_bottomLine";
            this.panel_bottomLine.Size = new Size(298, 1);
            this.panel_bottomLine.TabIndex = 7;
            this.panel_btn_clearBack.Controls.Add(this.btn_clearTask);
            this.panel_btn_clearBack.Dock = DockStyle.Right;
            this.panel_btn_clearBack.Location = new Point(276, 0);
            this.panel_btn_clearBack.Name = "panel_btn_clearBack";
            this.panel_btn_clearBack.Size = new Size(22, 63);
            this.panel_btn_clearBack.TabIndex = 8;
            this.plainProgressPainter1.Color = Color.FromArgb(0, 192, 0);
            this.plainProgressPainter1.GlossPainter = this.gradientGlossPainter1;
            this.plainProgressPainter1.LeadingEdge = Color.FromArgb(188, 203, 173);
            this.plainProgressPainter1.ProgressBorderPainter = null;
            this.gradientGlossPainter1.AlphaHigh = 240;
            this.gradientGlossPainter1.AlphaLow = 64;
            this.gradientGlossPainter1.Angle = 90f;
            this.gradientGlossPainter1.Color = Color.White;
            this.gradientGlossPainter1.PercentageCovered = 45;
            this.gradientGlossPainter1.Style = ProgressODoom.GlossStyle.Top;
            this.gradientGlossPainter1.Successor = null;
            this.progressBarEx1.BackgroundPainter = this.gradientBackgroundPainter1;
            this.progressBarEx1.BorderPainter = this.plainBorderPainter1;
            this.progressBarEx1.Location = new Point(52, 23);
            this.progressBarEx1.MarqueePercentage = 25;
            this.progressBarEx1.MarqueeSpeed = 30;
            this.progressBarEx1.MarqueeStep = 1;
            this.progressBarEx1.Maximum = 100;
            this.progressBarEx1.Minimum = 0;
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.ProgressPadding = 0;
            this.progressBarEx1.ProgressPainter = this.plainProgressPainter1;
            this.progressBarEx1.ProgressType = ProgressODoom.ProgressType.Smooth;
            this.progressBarEx1.ShowPercentage = true;
            this.progressBarEx1.Size = new Size(207, 13);
            this.progressBarEx1.TabIndex = 9;
            this.progressBarEx1.Value = 0;
            this.gradientBackgroundPainter1.BottomColor = Color.FromArgb(211, 220, 226);
            this.gradientBackgroundPainter1.GlossPainter = null;
            this.gradientBackgroundPainter1.TopColor = Color.FromArgb(253, 253, 253);
            this.plainBorderPainter1.Color = Color.FromArgb(165, 178, 152);
            this.plainBorderPainter1.RoundedCorners = true;
            this.plainBorderPainter1.Style = ProgressODoom.PlainBorderPainter.PlainBorderStyle.Flat;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.progressBarEx1);
            base.Controls.Add(this.panel_btn_clearBack);
            base.Controls.Add(this.panel_bottomLine);
            base.Controls.Add(this.panel_msgBack);
            base.Controls.Add(this.lb_icon);
            base.Controls.Add(this.lb_tittle);
            base.Margin = new Padding(0);
            base.Name = "UC_TransferTaskPanel";
            base.Size = new Size(298, 64);
            this.panel_msgBack.ResumeLayout(false);
            this.panel_msgBack.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.btn_clearTask).EndInit();
            this.panel_btn_clearBack.ResumeLayout(false);
            this.panel_btn_clearBack.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
