/*
 * Throttles a parameterless callback. The first Update runs it at once and starts a Windows Forms
 * timer, and any Update during that block only marks a pending request. When the timer ticks, it
 * is stopped and dropped, and the callback runs once if a request was pending or
 * UpdateOnLimitRelease is set. The Tick event needs a running message loop on the thread that
 * created the timer.
 */
using System;
using SupportLibrary.Delegates;

namespace SupportLibrary.UpdateLimiter
{
    public class cUpdateLimiter
    {
        private int m_update_limiter_duration = 100;      // Duration (ms) during which new update requests will be ignored. Limits effective update rate.
        /// <summary>
        /// When true, the callback also fires at the end of every block, even if no request arrived
        /// during it.
        /// </summary>
        private bool m_update_on_limit_release = false;

        public event dVoidMethod UpdateCallback
        {
            add
            {
                OnUpdate += value;
            }
            remove
            {
                OnUpdate -= value;
            }
        }

        private dVoidMethod OnUpdate;
        private System.Windows.Forms.Timer m_update_limiter_timer; // The actual limiting timer. Limits the effective update rate
        /// <summary>
        /// Set by an Update that arrives while blocked; cleared when a block ends with a callback
        /// or a new block starts.
        /// </summary>
        private bool m_update_request_pending = false;

        public int UpdateLimiterDuration
        {
            get
            {
                return m_update_limiter_duration;
            }
            set
            {
                // Negative values clamp to 0. Any value of 0 or less, including one passed to a
                // constructor, starts no timer, so each Update runs the callback immediately.
                if (value < 0)
                {
                    value = 0;
                }
                m_update_limiter_duration = value;
            }
        }
        public bool UpdateOnLimitRelease
        {
            get
            {
                return m_update_on_limit_release;
            }
            set
            {
                m_update_on_limit_release = value;
            }
        }

        public cUpdateLimiter(int limiter_duration, bool update_on_limit_release)
        {
            m_update_limiter_duration = limiter_duration;
            m_update_on_limit_release = update_on_limit_release;
            OnUpdate = null;
        }

        public cUpdateLimiter(int limiter_duration, bool update_on_limit_release, dVoidMethod update_callback)
        {
            m_update_limiter_duration = limiter_duration;
            m_update_on_limit_release = update_on_limit_release;
            OnUpdate = update_callback;
        }

        /// <summary>
        /// Stopping and nulling the timer before the callback ends the block, so an Update issued
        /// from the callback starts a new one.
        /// </summary>
        private void UpdateLimiterCheck(Object sender, EventArgs e)
        {
            if (m_update_limiter_timer != null)
            {
                m_update_limiter_timer.Stop();
                m_update_limiter_timer = null;
                if (m_update_request_pending || m_update_on_limit_release)
                {
                    m_update_request_pending = false;
                    //Callback:
                    if (OnUpdate != null)
                        OnUpdate();
                }
            }
        }

        /// <summary>
        /// ignore_block skips all blocking logic; ignore_update suppresses only the callback.
        /// </summary>
        private void Update(bool ignore_block, bool ignore_update)
        {
            if (!ignore_block)
            {
                if (m_update_limiter_timer != null)
                {
                    // Update Blocked. Save request in m_update_request_pending
                    m_update_request_pending = true;
                    return;
                }

                // Just to be sure:
                m_update_request_pending = false;

                // Start timer to block all calls to Update() during the next m_update_limiter_duration ms.
                if (m_update_limiter_duration > 0)
                {
                    // With 100 ms: Update at t=0 runs the callback, Updates at 30 and 60 set
                    // pending, and the tick near 100 runs it once.
                    m_update_limiter_timer = new System.Windows.Forms.Timer();
                    m_update_limiter_timer.Interval = m_update_limiter_duration;
                    m_update_limiter_timer.Tick += new EventHandler(UpdateLimiterCheck);
                    m_update_limiter_timer.Start();
                }
            }

            // Update:
            if (OnUpdate != null && !ignore_update)
            {
                OnUpdate();
            }
        }
        public void Update()
        {
            Update(false, false);
        }
        public void ForceUpdate()
        {
            Update(true, false);
        }
        /// <summary>
        /// If a block is already running, this only sets pending, so the callback still fires when
        /// that block ends.
        /// </summary>
        public void ForceBlock()
        {
            Update(false, true);
        }
    }
}
