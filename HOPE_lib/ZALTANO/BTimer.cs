using System;

namespace ZALTANO
{
    /// <summary>
    /// Timer to measure time in milliseconds in .NET
    /// </summary>
    public class BTimer
    {
        /// <summary>
        /// Every read of this property creates a new timer that is already running.
        /// </summary>
        public static BTimer Start
        {
          get 
          {
            BTimer t = new BTimer();
            t.start();
            return t;
          }
        }

        protected long m_startTime = 0;
        protected long m_elapsed = 0;
        protected bool m_running = false;

        /// <summary>
        /// Default constructor
        /// </summary>
        public BTimer() {
            reset();
        }

        public bool running {
          get { return m_running; }
        }

        /// <summary>
        /// reset
        /// </summary>
        public void reset() {
            m_startTime = 0;
            m_elapsed = 0;
            m_running = false;
        }

        protected static long TickCount
        {
          // Ticks are 100 ns, so dividing by 10000 gives milliseconds. This follows the local wall
          // clock, so a clock change during timing shows in the result.
          get { return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond; }
        }

        /// <summary>
        /// Start the timer
        /// </summary>
        public void start() {
            // m_elapsed is kept, so stop then start accumulates time. Only restart zeroes it.
            m_startTime = TickCount;
            m_running = true;
        }

        /// <summary>
        /// Stop the timer
        /// </summary>
        public void stop() {
            m_elapsed = longms();
            m_running = false;
        }

        public void restart() {
            m_elapsed = 0;
            start();
        }

        /// <summary>
        /// Return the timer value in milliseconds
        /// </summary>
        public long longms() {
            if (m_running)
              return m_elapsed + (TickCount - m_startTime);
            return m_elapsed;
        }

        public string ms_string()
        {
            return longms().ToString();
        }

        public void add_time(BTimer t) {
            lock (this)
            {
                // Adds only t's stopped total, not a running interval. The lock covers this object
                // only.
                m_elapsed += t.m_elapsed;
            }
        } // of add_time
    } // Of class 'BTimer'
}
