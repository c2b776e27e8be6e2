using System;
using System.Threading;


namespace RenlaNix
{

    /// <summary>
    /// Base class for a periodic timer; subclasses put their work in DoWork, which runs on a thread
    /// pool thread.
    /// </summary>
    [Serializable()]
    public class CTimer
    {
        public AutoResetEvent m_SignalEndWork;//signal d'attente de finition du travail du callback quand on a demandé un arret du travail
        //le reset se fait par le callback quand il a fini
        public AutoResetEvent m_SignalEndDestroy;//signal d'attente de finition du travail du callback quand on a demandé une destruction du timer
        //le reset se fait par .net quand le timer est totalement détruit

        private Timer m_Timer;
        private TimerCallback m_TimerCallback;
        private long m_lngPeriode;

        public CTimer(long lngTime)
        {
            m_TimerCallback = new TimerCallback(this.DoWork);
            m_lngPeriode = lngTime;
            m_SignalEndWork = new AutoResetEvent(false);
            m_SignalEndDestroy = new AutoResetEvent(false);
            // Due time -1 creates the timer stopped; StartTimer arms it.
            m_Timer = new Timer(m_TimerCallback, null, -1, m_lngPeriode);
        }

        public virtual int StartTimer()//lance le timer
        {
            // Due time 0 fires the first tick at once, then every period.
            m_Timer.Change(0, m_lngPeriode);
            return 0;
        }

        public virtual void StopTimer()//demande d'arret du timer
        {
            // Due time -1 stops further ticks, but a callback already running is not interrupted.
            m_Timer.Change(-1, m_lngPeriode);
        }

        public void DestroyTimer()//destruction du timer
        {
            // m_SignalEndDestroy is set once the timer is fully disposed, so callers can wait on
            // it before releasing resources used by DoWork.
            m_Timer.Dispose(m_SignalEndDestroy);
        }
        //-----------------------------------------------------------------------
        // methodes appelée dans le TimerCallback
        //-----------------------------------------------------------------------

        public virtual void DoWork(object stateInfo)
        {

        }
    }
}
