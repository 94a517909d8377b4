/*
 * Shows a scrollable list of transfer tasks and runs them on a background thread, at most two at a
 * time. AddTask puts a task into the full list and the waiting queue, then signals an
 * AutoResetEvent. The worker loop in StartTaskEx moves the oldest waiting task into a running
 * dictionary keyed by UserData and starts it; the task's completion event takes it out of that
 * dictionary and signals again. The queue and the running set are each guarded by their own lock
 * object. A fixed number of panel rows, sized to the parent by SetControlSize, show a slice of the
 * full list chosen by the scroll bar, mouse wheel or arrow keys, and Close ends the worker thread.
 */
using Common;
using Common.Enmu;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls;
using TianyiBLL;
using System.Threading;

namespace Com.prinenor.BririLin
{
    public partial class UC_TransferTaskView : UserControl
    {
        #region 变量
        /// <summary>
        /// 任务列表的高度
        /// </summary>
        private const int m_TaskHeight = 61;
        /// <summary>
        /// 底部固定高度
        /// </summary>
        private const int m_BottomHeight = 31;//任务列表底部固定的高度
        #endregion

        #region 事件
        /// <summary>
        /// 任务数量发生变化
        /// </summary>
        public event EventHandler<EventArgs> OnTasksInfoChanged;
        #endregion

        #region 线程同步的共有对象
        /// <summary>
        /// 添加任务与取这任务的同步对象
        /// </summary>
        private Object lockobj;
        /// <summary>
        /// 正在运行的任务的同步对象
        /// </summary>
        private Object runningObj;
        #endregion

        #region 标志
        /// <summary>
        /// 线程控制开关
        /// </summary>
        private bool m_bShow;//控制线程
        #endregion

        #region 线程的同步信号
        /// <summary>
        /// 用于控制线程的走停
        /// </summary>
        AutoResetEvent m_event;
        /// <summary>
        /// 用于自动分配下载任务线程
        /// </summary>
        Thread m_th;
        #endregion

        #region 数据
        /// <summary>
        /// 所有任务
        /// </summary>
        List<TaskWork> m_AllWork;
        /// <summary>
        /// 等待执行任务列表
        /// </summary>
        List<TaskWork> m_TaskList;
        /// <summary>
        /// 正在运行的任务列表
        /// </summary>
        Dictionary<string, TaskWork> m_RunTaskList;
        #endregion

        #region 当前实际有多少任务
        /// <summary>
        /// 获取任务总数
        /// </summary>
        public int TotalTasks
        {
            // Counts every task added and not yet removed, whether waiting, running, finished or
            // failed.
            get
            {
                return m_AllWork.Count;
            }
        }
        /// <summary>
        /// 获取已完成的任务数量
        /// </summary>
        public int CompletedTasks
        {
            // Scans the whole list on each read, so the cost grows with the number of tasks;
            // ErrorTasks works the same way for the Error status.
            get
            {
                int count=0;
                foreach (TaskWork task in m_AllWork)
                {
                    if (task.TaskStatus.Equals(EnumTransferTaskStatus.Completed))
                    {
                        count++;
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// 失败的任务数量
        /// </summary>
        public int ErrorTasks
        {
            get
            {
                int count = 0;
                foreach (TaskWork task in m_AllWork)
                {
                    if (task.TaskStatus.Equals(EnumTransferTaskStatus.Error))
                    {
                        count++;
                    }
                }
                return count;
            }
        }
        #endregion

        #region 执行任务主要方法，用线程执行
        /// <summary>
        /// 执行任务主要方法
        /// </summary>
        void StartTaskEx()
        {
            // Runs on m_th until Close clears m_bShow. Each pass reads the queue length and the
            // running count under their locks, and blocks on m_event when nothing is waiting or
            // two tasks already run. AddTask, a task's completion, RemoveTask, RemoveAllTasks and
            // Close each set the event to wake it for another pass.
            while (m_bShow)
            {

                Monitor.Enter(lockobj);
                int ti = m_TaskList.Count;
                Monitor.Exit(lockobj);
                if (ti <= 0)
                {
                    m_event.WaitOne();
                }
                else
                {
                    Monitor.Enter(runningObj);
                    int run_count = m_RunTaskList.Count;
                    Monitor.Exit(runningObj);
                    // The limit of two concurrent tasks is set here; with two running, the loop
                    // sleeps until a completion frees a slot.
                    if (run_count >= 2)
                    {
                        m_event.WaitOne();
                    }
                    else
                    {
                        Monitor.Enter(lockobj);
                        // First in, first out: the oldest queued task starts next. The queue may
                        // have been emptied since it was counted; the loop then checks again.
                        TaskWork task = m_TaskList.Count > 0 ? m_TaskList[0] : null;
                        Monitor.Exit(lockobj);
                        if (task == null)
                        {
                            continue;
                        }
                        Monitor.Enter(runningObj);
                        // The task enters the running set before it leaves the queue, so IsRunning
                        // finds it in one of the two during the move. Dictionary.Add throws on a
                        // repeated key, and AddTask's IsRunning check keeps UserData values unique
                        // across both collections.
                        m_RunTaskList.Add(task.UserData, task);
                        Monitor.Exit(runningObj);
                        Monitor.Enter(lockobj);
                        m_TaskList.Remove(task);
                        Monitor.Exit(lockobj);

                        // Start is called with no lock held, so other threads can add, remove or
                        // complete tasks while it runs.
                        task.Start();
                    }
                }
            }
        }
        #endregion

        #region 检测是否该任务在运行
        /// <summary>
        /// 检测是否该任务在运行
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        private bool IsRunning(TaskWork task)
        {
            // A task counts as running if its UserData matches a task in the waiting queue or the
            // running set. Finished tasks left in m_AllWork are not checked, so a task with the
            // same UserData can be added again and gets a second entry in the list.
            Monitor.Enter(lockobj);
            bool bRes = false;
            foreach (TaskWork work in m_TaskList)
            {
                if (work.UserData.Equals(task.UserData))
                {
                    bRes = true;
                    break;
                }
            }
            Monitor.Exit(lockobj);
            if (bRes)
            {
                return true;
            }
            return IsRunTask(task.UserData);
        }
        /// <summary>
        /// 检测是否该任务在运行
        /// </summary>
        /// <param name="userData"></param>
        /// <returns></returns>
        private bool IsRunTask(string userData)
        {
            Monitor.Enter(runningObj);
            bool bRes = m_RunTaskList.ContainsKey(userData);
            Monitor.Exit(runningObj);
            return bRes;
        }
        #endregion

        #region 构造
        public UC_TransferTaskView()
        {
            // The locks, lists and event are created before the worker starts, because StartTaskEx
            // reads them at once; the thread begins when the control is constructed, not when it
            // is shown.
            InitializeComponent();
            runningObj = new object();
            lockobj = new object();
            m_AllWork = new List<TaskWork>();
            m_TaskList = new List<TaskWork>(); ;
            m_RunTaskList = new Dictionary<string, TaskWork>();
            m_bShow = true;
            m_HasMaxValue = false;
            m_event = new AutoResetEvent(false);
            m_th = new Thread(StartTaskEx);
            m_th.Name = "执行任务";
            m_th.Start();
        }
        #endregion

        #region 关闭控件时主动结束下载任务的线程
        /// <summary>
        /// 关闭控件时主动结束下载任务的线程
        /// </summary>
        public void Close()
        {
            m_bShow = false;
            // Setting the event wakes a loop blocked in WaitOne, so it sees the cleared flag and
            // ends.
            m_event.Set();

            if (m_th.ThreadState != ThreadState.Unstarted)
            {
                // Blocks the caller until the worker returns, including any task.Start call it is
                // in at the time.
                m_th.Join();
            }
        }
        #endregion

        #region 串并动态计算布局位置
        /// <summary>
        /// 计算布局
        /// </summary>
        public void SetControlSize()
        {
            // Without a parent there is no height to fit, so the rows are left as they are.
            if (this.Parent == null || panel_button == null || panel_main == null)
            {
                return;
            }

            int sizeTotal = 0;
            if (panel_main.Controls.Count == 0)
            {
                sizeTotal = panel_button.Height;
            }
            else
            {
                // Example: 4 rows and a 32-pixel button bar give 4*61+32 = 276.
                sizeTotal = panel_main.Controls.Count * m_TaskHeight + panel_button.Height;
            }
            // Space from this control's top to the parent's bottom, less the fixed 31-pixel bottom
            // margin.
            int parentHeight = Parent.Height - this.Top - m_BottomHeight;

            if (sizeTotal > parentHeight)
            {
                //如果任务数量超出了任务管理的父控件的高度
                while (sizeTotal - m_TaskHeight >= parentHeight && panel_main.Controls.Count > 0)
                {
                    // Drops rows from the end while one row fewer still reaches the available
                    // height, so one row may stay partly clipped. Example: 5 rows (337) with 200
                    // available lose two rows and keep 3 (215).
                    panel_main.Controls.RemoveAt(panel_main.Controls.Count - 1);
                    sizeTotal = sizeTotal - m_TaskHeight;
                }
            }
            else
            {
                //如果任务数量没有超出列表父控件高度则
                while (sizeTotal < parentHeight)
                {
                    // Adds 61-pixel rows until they cover the available height, so the last row
                    // can overhang. Example: with 200 available and a 32-pixel bar, totals go 93,
                    // 154, 215, giving 3 rows.
                    UC_TransferTaskPanel task = new UC_TransferTaskPanel();
                    task.Dock = DockStyle.Top;
                    task.Height = m_TaskHeight;
                    panel_main.Controls.Add(task);
                    sizeTotal += m_TaskHeight;
                }
            }
            // The row count may have changed, so the scroll range and the shown tasks are
            // recomputed.
            RestListDisplay();
        }
        /// <summary>
        /// 从指定位置开始显示任务
        /// </summary>
        /// <param name="value"></param>
        private void SetControlValue(int value)
        {
            // Fills row k with task value+k. Rows past the end of m_AllWork, and rows for a
            // negative index, are hidden. Only rows whose index is below the task count add to the
            // height, so the control shrinks when there are few tasks and is capped at the
            // available height.
            int parentHeight = Parent.Height - this.Top - m_BottomHeight;
            int sizeTotal = panel_button.Height;
            for (int i = value; i < value + panel_main.Controls.Count; i++)
            {
                if (i >= m_AllWork.Count)
                {
                    panel_main.Controls[i - value].Visible = false;
                    continue;
                }
                sizeTotal += m_TaskHeight;
                // A start of -1 comes from RestListDisplay when the last row overhangs and the bar
                // is at its far end; the first row then stays hidden, though its height still
                // counts.
                if (i < 0)
                {
                    panel_main.Controls[i - value].Visible = false;
                    continue;
                }
                panel_main.Controls[i - value].Visible = true;
                TaskWork task = m_AllWork[i];
                UC_TransferTaskPanel taskView = panel_main.Controls[i - value] as UC_TransferTaskPanel;
                if (taskView != null)
                {
                    taskView.SetTaskInfo(task);
                }
            }

            this.Height = sizeTotal > parentHeight ? parentHeight : sizeTotal;
            this.Refresh();
        }
        #endregion

        #region 增删任务
        /// <summary>
        /// 添加一个任务
        /// </summary>
        /// <param name="task"></param>
        public void AddTask(TaskWork task)
        {
            if (task == null)
            {
                return;
            }

            // A task whose UserData is already waiting or running is ignored, and no handlers are
            // attached to it.
            if (IsRunning(task))
            {
                return;
            }

            // The handlers update the row whose TaskKey equals the key the task passes, and the
            // completion handler frees its running slot.
            task.upCompletEvent += new EventHandler(task_upCompletEvent);
            task.SetMsg += new TaskWork.SetTaskMsg(task_SetMsg);
            task.SetProgress += new TaskWork.SetTaskProgress(task_SetProgress);
            task.SetStatus += new TaskWork.SetTaskStatus(task_SetStatus);
            task.SetClearTask += new TaskWork.SetClearTaskVisible(task_SetClearTask);

            //将任务加到任务列表中
            Monitor.Enter(lockobj);
            // The task goes into both the display list and the waiting queue under lockobj; the
            // display itself is not refreshed here.
            m_AllWork.Add(task);
            m_TaskList.Add(task);
            Monitor.Exit(lockobj);

            //通知线程开始分配任务 
            m_event.Set();//通知线程运行分配任务
        }

        void task_SetClearTask(string key, bool visible)
        {
            // Unlike the status, progress and message handlers, this one searches hidden rows too.
            // Only the first row whose TaskKey equals the key is changed; if no row holds the
            // task, nothing happens.
            UC_TransferTaskPanel task;
            foreach (Control control in panel_main.Controls)
            {

                task = control as UC_TransferTaskPanel;
                if (task != null)
                {
                    if (!string.IsNullOrEmpty(task.TaskKey) && task.TaskKey.Equals(key))
                    {
                        task.SetClearVisible(visible);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 当控件的可见性发生变化是 调用
        /// 用于刷新数据
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Rebuilding when the control becomes visible picks up tasks added or finished while
            // it was hidden.
            if (this.Visible)
            {
                //重新刷新显示任务列表
                RestListDisplay();
            }
        }
        /// <summary>
        /// 滚动条是否出现
        /// </summary>
        private bool m_HasMaxValue;
        /// <summary>
        /// 重新刷新显示任务列表，主要用于任务执行完毕后，刷新任务列表
        /// </summary>
        public void RestListDisplay()
        {
            // maxSize is the number of tasks that do not fit in the rows, plus one when the rows
            // overhang the available height, so the clipped last task can be scrolled into full
            // view. m_HasMaxValue records that extra step for the start-index formula.
            int maxSize = m_AllWork.Count - panel_main.Controls.Count;
            int parentHeight = Parent.Height - this.Top - m_BottomHeight;
            m_HasMaxValue = false;
            if (parentHeight < panel_main.Controls.Count * m_TaskHeight + panel_button.Height)
            {
                maxSize += 1;
                m_HasMaxValue = true;
            }

            // Example: 3 tasks in 3 rows with no overhang give maxSize 0, so the bar is hidden and
            // the list shows from index 0.
            if (m_AllWork.Count - panel_main.Controls.Count <= 0 && maxSize <= 0)
            {
                vSBTask.Visible = false;
                SetControlValue(0);
            }
            else
            {
                vSBTask.Visible = true;
                vSBTask.Maximum = maxSize;
                // The bar is reversed: Value 0 shows the end of the list. Example: 10 tasks in 4
                // overhanging rows give Maximum 7; Value 0 starts at 7-0-1 = 6 (tasks 6 to 9), and
                // Value 7 starts at -1 (first row hidden, tasks 0 to 2).
                int value = !m_HasMaxValue ? vSBTask.Maximum - vSBTask.Value : vSBTask.Maximum - vSBTask.Value - 1;
                SetControlValue(value);
            }
            // Raised on every refresh, not only when the number of tasks changes.
            if (OnTasksInfoChanged != null)
            {
                OnTasksInfoChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 设置任务详细信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="status"></param>
        void task_SetStatus(string key, EnumTransferTaskStatus status)
        {
            // Only visible rows are searched, since hidden rows keep whatever task they last
            // showed. An update for a task outside the shown slice is dropped; SetControlValue
            // passes the whole task to the row when it is shown again.
            UC_TransferTaskPanel task;
            foreach (Control control in this.panel_main.Controls)
            {
                if (control.Visible)
                {
                    task = control as UC_TransferTaskPanel;
                    if (task != null)
                    {
                        if (!string.IsNullOrEmpty(task.TaskKey) && task.TaskKey.Equals(key))
                        {
                            task.SetTaskStatus(status);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 设置任务详细信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="p"></param>
        void task_SetProgress(string key, int p)
        {
            // Same lookup as task_SetStatus, applied to progress.
            UC_TransferTaskPanel task;
            foreach (Control control in this.panel_main.Controls)
            {
                if (control.Visible)
                {
                    task = control as UC_TransferTaskPanel;
                    if (task != null)
                    {
                        if (!string.IsNullOrEmpty(task.TaskKey) && task.TaskKey.Equals(key))
                        {
                            task.SetProgress(p);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 设置任务详细信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="msg"></param>
        void task_SetMsg(string key, string msg)
        {
            // Same lookup as task_SetStatus, applied to the message text.
            UC_TransferTaskPanel task;
            foreach (Control control in this.panel_main.Controls)
            {
                if (control.Visible)
                {
                    task = control as UC_TransferTaskPanel;
                    if (task != null)
                    {
                        if (!string.IsNullOrEmpty(task.TaskKey) && task.TaskKey.Equals(key))
                        {
                            task.SetTaskMsg(msg);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 任务完成是，清除任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void task_upCompletEvent(object sender, EventArgs e)
        {
            //将该任务从正在运行的列表中删除
            //此时再让线程分配任务
            UserDataEventArg upDateFile = (UserDataEventArg)e;
            // The event args are cast to UserDataEventArg, whose UserDataEvent is the running-set
            // key. The task stays in m_AllWork with its final status until RemoveCompletedTasks or
            // RemoveTask takes it out.
            Monitor.Enter(runningObj);
            m_RunTaskList.Remove(upDateFile.UserDataEvent);
            Monitor.Exit(runningObj);
            // A slot has been freed, so the worker is woken to start the next queued task.
            m_event.Set();

            if (OnTasksInfoChanged != null)
            {
                OnTasksInfoChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 从任务列表中删除
        /// </summary>
        /// <param name="task"></param>
        public void RemoveTask(TaskWork task)
        {
            // Takes the task out of all three collections but, unlike RemoveAllTasks, does not
            // call Stop on it; if it was running, the worker may start another task in its slot.
            m_AllWork.Remove(task);

            Monitor.Enter(lockobj);
            m_TaskList.Remove(task);
            Monitor.Exit(lockobj);

            Monitor.Enter(runningObj);
            m_RunTaskList.Remove(task.UserData);
            Monitor.Exit(runningObj);
            RestListDisplay();
            m_event.Set();
        }
        /// <summary>
        /// 清理已完成的任务
        /// </summary>
        public void RemoveCompletedTasks()
        {
            // Removes tasks that ended as Completed or Error. Stepping i back after RemoveAt keeps
            // the element that slides into slot i from being skipped: with [Completed, Error,
            // Waiting], both finished entries go.
            for (int i = 0; i < m_AllWork.Count; i++)
            {
                TaskWork tmp = m_AllWork[i];
                if (tmp.TaskStatus.Equals(EnumTransferTaskStatus.Completed)
                    || tmp.TaskStatus.Equals(EnumTransferTaskStatus.Error))
                {
                    m_AllWork.RemoveAt(i);
                    i--;
                }
            }
            RestListDisplay();
        }
        /// <summary>
        /// 清理所有任务
        /// </summary>
        public void RemoveAllTasks()
        {
            // The display is not refreshed here; the event set at the end wakes the worker, which
            // reads the empty queue and waits again.
            Monitor.Enter(lockobj);
            m_AllWork.Clear();
            m_TaskList.Clear();
            Monitor.Exit(lockobj);

            // Running tasks are stopped before the running set is cleared; they are taken under the
            // lock, since a task that ends meanwhile leaves the set.
            Monitor.Enter(runningObj);
            List<TaskWork> running = new List<TaskWork>(m_RunTaskList.Values);
            Monitor.Exit(runningObj);
            foreach (var task in running)
            {
                task.Stop();
            }

            Monitor.Enter(runningObj);
            m_RunTaskList.Clear();
            Monitor.Exit(runningObj);
            m_event.Set();
        }
        #endregion

        #region 清除已完成任务按钮响应事件
        private void btn_removeCompletedTasks_Click(object sender, EventArgs e)
        {
            RemoveCompletedTasks();
        }
        #endregion

        #region 拇指滑动
        /// <summary>
        /// 拇指滑动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vSBTask_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same reversed mapping as RestListDisplay; Value changes made by the wheel
            // and keys below also land here.
            int value = !m_HasMaxValue ? vSBTask.Maximum - vSBTask.Value : vSBTask.Maximum - vSBTask.Value - 1;
            SetControlValue(value);
        }
        #endregion

        #region 滚动鼠标滚轮滚动
        /// <summary>
        /// 滚动鼠标滚轮滚动
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each wheel event moves three rows, clamped to the bar's range. Turning toward the
            // user raises Value, which under the reversed mapping moves toward earlier tasks.
            if (!vSBTask.Visible)
            {
                return;
            }
            if (e.Delta < 0)
            {
                if (vSBTask.Maximum < vSBTask.Value + 3)
                {
                    vSBTask.Value = vSBTask.Maximum;
                }
                else
                {
                    vSBTask.Value += 3;
                }
            }
            else
            {
                if (vSBTask.Value - 3 < vSBTask.Minimum)
                {
                    vSBTask.Value = vSBTask.Minimum;
                }
                else
                {
                    vSBTask.Value -= 3;
                }
            }
        }
        /// <summary>
        /// 方向键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Arrow, Home and End keys are consumed only while the bar is shown, and each change
            // of Value goes through vSBTask_ValueChanged. Because of the reversed mapping, Home
            // shows the end of the list and End shows its start.
            if (vSBTask.Visible)
            {
                switch (keyData)
                {
                    case Keys.Up:
                        if (vSBTask.Value > vSBTask.Minimum)
                            vSBTask.Value -= 1;
                        return true;
                    case Keys.Down:
                        if (vSBTask.Value < vSBTask.Maximum)
                            vSBTask.Value += 1;
                        return true;
                    case Keys.Home:
                        vSBTask.Value = vSBTask.Minimum;
                        return true;
                    case Keys.End:
                        vSBTask.Value = vSBTask.Maximum;
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
