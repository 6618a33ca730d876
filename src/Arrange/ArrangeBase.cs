/*
 * Runs a piece of work on a background thread in three guarded steps and reports progress and
 * completion through the Arranged delegate. Start marks the state and launches Arrange. Arrange
 * calls OnArranging, then the subclass's OnArrange only if that returned true, and then OnArranged
 * whatever happened before. A failure in any step is logged and reported as a message instead of
 * escaping the thread. Dispose detaches the delegate and resets the state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using XFrame.Data;
using XFrame.Util;
namespace XFrame.Win.Arrange
{
    public delegate void ArrangeEventHandle(object sender, ArrangeEventArgs e);

    public enum ArrangeState
    {
        Normal = 0,

        Start = 1,
        Stop = 2
    }

    /// <summary>
    /// 异步
    /// </summary>
    /// <param name="messages"></param>
    public delegate void ArrangeUIInvoke(ArrangeBase arrange, JMessages messages);

    

    public abstract class ArrangeBase : IDisposable
    {
        #region ============================================

        private Dictionary<string, Object> _parameters = new Dictionary<string, object>();
        private ArrangeState _state = ArrangeState.Normal;
        private bool _isCallByService = false;
        /// <summary>
        /// This is a public delegate field rather than an event. It is called on the worker thread
        /// started by Start, so UI handlers must marshal back to the UI thread themselves.
        /// </summary>
        public ArrangeEventHandle Arranged;

        #endregion ============================================

        #region ===================抽象方法===================
	
        protected abstract void OnArrange();

        #endregion ===================抽象方法===================

        #region ===================属性ArrangeBase===================

        public virtual Dictionary<string, object> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public virtual ArrangeState State
        {
            get { return _state; }
            set { _state = value; }
        }

        public virtual bool IsCallByService
        {
            get { return _isCallByService; }
            set { _isCallByService = value; }
        }

        private XFrame.Data.JLogger _logger;

        public XFrame.Data.JLogger Logger
        {
            get
            {
                if (_logger == null)
                {
                    // Created on first use with the runtime type, so a subclass logs under its own
                    // type.
                    _logger = new XFrame.Data.JLogger(this.GetType());
                }
                return _logger;
            }
        }
	
	    #endregion ===================属性定义===================

        #region ===================开始算账===================

        public void Start()
        {
            State = ArrangeState.Start;
            // Each call starts its own thread and returns at once without waiting for the run.
            Thread t = new Thread(new ThreadStart(Arrange));
            t.Start();
        }

        private void Arrange()
        {
            

            bool readyToArrange = true;
            try
            {
                readyToArrange = OnArranging();
            }
            catch (Exception ex)
            {
                WriteErrorMessage(string.Format("计算前异常：{0} ",  ex.Message), ex);
                // An exception in OnArranging counts as a refusal, so OnArrange is skipped.
                readyToArrange = false;
            }

            if (readyToArrange)
            {
                try
                {
                    OnArrange();
                }
                catch (Exception ex)
                {
                    WriteErrorMessage(string.Format("计算时异常：{0} ",  ex.Message), ex);
                }
            }
            // This step runs after a refusal or a failed OnArrange too, so the base OnArranged
            // still resets State and notifies listeners.
            try
            { 
                OnArranged();
            }
            catch (Exception ex)
            {
                WriteErrorMessage(string.Format("计算结束异常：{0} ",  ex.Message), ex);
            }
        }

        /// <summary>
        /// 将要开始算账
        /// </summary>
        /// <returns></returns>
        protected virtual bool OnArranging()
        {
            return true;
        }

        /// <summary>
        /// 算账结束
        /// </summary>
        protected virtual void OnArranged()
        {
            // This class never sets Stop itself. The log line is written only when State was
            // changed to Stop during the run and IsCallByService is true.
            if (State == ArrangeState.Stop && IsCallByService)
            {
                Logger.Info("服务终止");
            }
            State = ArrangeState.Normal;
            if (_v.IsNotNull(Arranged))
            {
                // The completion notice carries an empty Messages list, unlike the one-message
                // arguments from WriteMessage, which lets handlers tell the two apart.
                Arranged(this, new ArrangeEventArgs());
            }
        }

        #endregion ============================================

        #region ===================输出===================

        /// <summary>
        /// 将输出显示在界面上
        /// </summary>
        /// <param name="message"></param>
        public void WriteMessage(string message)
        {
            this.Logger.Info(message);
            if (_v.IsNotNull(Arranged))
            {
                ArrangeEventArgs e = new ArrangeEventArgs(message);
                Arranged(this, e); 
            }
        }

        public void WriteErrorMessage(string message)
        {
            WriteErrorMessage(message, null);
        }

        public void WriteErrorMessage(string message, Exception ex)
        {
            // The message is logged twice: once at info level, and once at error level with the
            // exception, which may be null.
            this.Logger.Info(message);
            Logger.Error(message, ex);
            if (_v.IsNotNull(Arranged))
            {
                ArrangeEventArgs e = new ArrangeEventArgs(message);
                Arranged(this, e);
            }
        }

        #endregion ============================================

        #region ===================释放资源===================

        /// <summary>
        /// Only detaches handlers and resets State; a thread already running keeps going but no
        /// longer reaches any listener.
        /// </summary>
        public void Dispose()
        {
            Arranged = null;
            State = ArrangeState.Normal;
        } 

        #endregion ============================================
    }
}
