using System.Collections;
using System.Threading;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
  /// <summary>
  /// Classe che gestisce una coda di oggetti di tipo generico. Esponendo l'evento
  /// eReceivedItem quando disponibili nuovi dati scaturisce l'evento
  /// </summary>
  /// <remarks>
  /// Dovesse servire pu?? essere ereditata...
  /// </remarks>
  /// <typeparam name="T">Tipo del parametro di classe</typeparam>
  public class IPQueue<T> : System.IDisposable
  {
    #region Fields
    /// <summary>
    /// Subscriber event; subscribing starts the worker thread and unsubscribing stops it.
    /// </summary>
    private IPEvent<IPQueue<T>, T> m_ReceivedItem; // New Item available
    private IPThread m_SendThread;                 // Thead for new send
    private int m_SubscriberCount;                 // Attached handlers
    private string m_LogType = "IPQueue";

    private System.Collections.Generic.Queue<T> m_ListElement;

    /// <summary>
    /// ManualResetEvent. Viene settata quando esiste un nuovo elemento da inserire nella coda
    /// ed allo stesso tempo viene resettata non appena il thread deve estrarre un elemento dalla coda
    /// </summary>
    private ManualResetEvent m_ResetEvent = new ManualResetEvent(false);
    #endregion

    #region Event
    public event IPEvent<IPQueue<T>, T>.IPEventEventHandler eReceivedItem
    {
      add
      {
        m_ReceivedItem.eEvent += value;
        m_SubscriberCount++;
        //
        // Se non avevo mai definito un thread che dequeueing
        //
        if (m_SendThread == null)
        {
          m_SendThread = new IPThread(new ThreadStart(DoDequeueElem));
          m_SendThread.Start();
        }
      }
      remove
      {
        m_ReceivedItem.eEvent -= value;
        if (m_SubscriberCount > 0)
          m_SubscriberCount--;
        // The last removal stops the worker; the next add starts a
        // fresh thread.
        if (m_SubscriberCount == 0 && m_SendThread != null)
        {
          m_SendThread.Stop();
          m_SendThread = null;
        }
      }
    }
    #endregion

    #region Public Property
    /// <summary>
    /// Restituisce la Length with the specified m_ListElement
    /// </summary>
    public int Length
    {
      get
      {
        // -1 only when the internal queue is null; otherwise the current count.
        int iRetCode = -1;

        if (m_ListElement != null)
          lock (m_ListElement)
          {
            iRetCode = m_ListElement.Count;
          }
        return iRetCode;
      }
    }

    /// <summary>
    /// Gets the manual reset event.
    /// </summary>
    /// <value>The manual reset event.</value>
    public ManualResetEvent ManualResetEvent
    {
      get
      {
        return m_ResetEvent;
      }
    }
    #endregion

    #region Constructor
    /// <summary>
    /// Inizializza una nuova istanza della classe <see cref="IPQueue`1"/>.
    /// </summary>
    public IPQueue()
    {
      m_ListElement = new System.Collections.Generic.Queue<T>();
      m_ReceivedItem = new IPEvent<IPQueue<T>, T>(false);
    }
    #endregion

    #region Private Method

    /// <summary>
    /// Entry point per il thread che scatena l'evento non appena c'e' un elemento disponibile
    /// </summary>
    private void DoDequeueElem()
    {
      T t;

      t = default(T);

      try
      {
        while (true)
        {
          try
          {
            t = default(T);

            // MUST BE the FIRST OPERATION
            //
            // Vincolo sul ResetEvent.
            // Appena viene chiamata Enqueue il ManualResetEvent
            // deve essere Set e non appena abbiamo aperto L'ultimo
            // elemento della Queue deve rimanere in Reset...
            m_ResetEvent.WaitOne();
            // Reset before draining, so an Enqueue during the drain sets it again and the next
            // WaitOne returns at once rather than losing that wake-up.
            m_ResetEvent.Reset();

            // Now, extract all element until null is reached
            // sempre a meno che non ci siano delle eccezioni
            while (true)
            {
              if (Length <= 0)
              {
                break;
              }

              t = Dequeue();

              // A null item ends the drain, so a null enqueued for a reference type stops delivery
              // there; later items wait for the next signal. For value types default(T) is never
              // null, so only the empty-queue test above ends the drain.
              if (t == null)
              {
                break;
              }

              m_ReceivedItem.RaiseEvent(this, t);

              // Release object
              t = default(T);
            }//while
          }//try
          catch (ThreadAbortException)
          {
            return;
          }
          catch (System.Exception e)
          {
            // Exceptions from a subscriber are logged and the loop goes on with the next wait; an
            // abort ends the thread.
            LogManager.Instance.AddException(e);
          }
        }//while
      }//try
      catch (ThreadAbortException)
      {
      }
      catch (System.Exception e)
      {
        LogManager.Instance.AddException(e);
      }
    }
    #endregion

    #region Public Method
    public void Enqueue(T _element)
    {
      try
      {
        if (m_ListElement != null)
          lock (m_ListElement)
          {
            m_ListElement.Enqueue(_element);
            // Set inside the lock so the item and the signal appear together to Dequeue.
            m_ResetEvent.Set();
          }
      }
      catch (System.Exception e)
      {
        LogManager.Instance.AddException(e);
      }
    }

    /// <summary>
    /// Returns a T
    /// </summary>
    /// <returns></returns>
    public T Dequeue()
    {
      T _Element;

      _Element = default(T);
      try
      {
        if (m_ListElement != null)
          lock (m_ListElement)
          {
            if (m_ListElement.Count > 0)
              _Element = m_ListElement.Dequeue();
            // Signal stays set while items remain, so the worker keeps being woken.
            if (m_ListElement.Count > 0)
            {
              m_ResetEvent.Set();
            }
          }
      }
      catch (System.Exception e)
      {
        LogManager.Instance.AddException(e);
      }

      // Returns default(T) when the queue is empty or an error was logged.
      return _Element;
    }

    public T Peek()
    {
      T _Element;

      _Element = default(T);
      try
      {
        if (m_ListElement != null)
          lock (m_ListElement)
          {
            if (m_ListElement.Count > 0)
              _Element = m_ListElement.Peek();
          }
      }
      catch (System.Exception e)
      {
        LogManager.Instance.AddException(e);
      }

      return _Element;
    }
    /// <summary>
    /// Rimuove tutti gli elementi dalla queue
    /// </summary>
    public void RemoveAll()
    {
      try
      {
        if (m_ListElement != null)
          lock (m_ListElement)
          {
            // Leaves the signal as it is; the worker then wakes and finds nothing.
            m_ListElement.Clear();
          }
      }
      catch (System.Exception e)
      {
        LogManager.Instance.AddException(e);
      }
    }
    #endregion

    #region IDisposable Members

    public void Dispose()
    {
      try
      {
        // Stop the worker before clearing so it does not keep draining; the reset event is not
        // disposed here.
        if (m_SendThread != null)
        {
          m_SendThread.Stop();
          m_SendThread.Dispose();
          m_SendThread = null;
        }
        if (m_ListElement != null)
          lock (m_ListElement)
          {
            m_ListElement.Clear();
          }
      }
      catch (System.Exception e)
      {
        LogManager.Instance.AddException(e);
      }
    }
    #endregion
  }
}
