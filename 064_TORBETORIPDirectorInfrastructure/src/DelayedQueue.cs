/*
 * Collects items and hands them to eItemsAdded subscribers in batches after a fixed delay. Enqueue
 * on an idle queue starts a one-shot timer. When the timer fires, the pending items are copied and
 * cleared under the lock, passed through the filters, and raised once if any remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
  public class DelayedQueue<T> : IDisposable
  {
    private Timer m_timer;
    private object m_itemsLock = new object();
    private List<T> m_items = new List<T>();
    private List<Func<IEnumerable<T>, IEnumerable<T>>> m_filters = new List<Func<IEnumerable<T>, IEnumerable<T>>>();

    public DelayedQueue(TimeSpan _delay)
    {
      // With AutoReset false each start gives one flush, and later Enqueue calls don't restart a
      // running timer, so the delay counts from a batch's first item.
      m_timer = new Timer(_delay.TotalMilliseconds)
      {
        AutoReset = false
      };
      m_timer.Elapsed += m_timer_Elapsed;
    }
    public void AddFilter(Func<IEnumerable<T>,IEnumerable<T>> _filter)
    {
      if (_filter == null)
      {
        throw new ArgumentNullException("_filter");
      }
      m_filters.Add(_filter);
    }
    public void Enqueue(T _item)
    {
      Enqueue(new T[] {_item});
    }
    public void Enqueue(IEnumerable<T> _items)
    {
      lock (m_itemsLock)
      {
        // A null sequence adds nothing but still starts the timer. The flush then raises nothing
        // because no items remain.
        m_items.AddRange(_items ?? Enumerable.Empty<T>());
        if (!m_timer.Enabled)
        {
          m_timer.Start();
        }        
      }
    }

    private event EventHandler<DelayedQueueEventArgs<T>> m_EventHandler;
    public event EventHandler<DelayedQueueEventArgs<T>> eItemsAdded
    {
      add { m_EventHandler += value; }
      remove { m_EventHandler -= value; }
    }
    

    private void m_timer_Elapsed(object sender,ElapsedEventArgs e)
    {
      IEnumerable<T> items = null;
      List<Func<IEnumerable<T>, IEnumerable<T>>> filters = null;

      lock (m_itemsLock)
      {
        // Copying and clearing under the lock lets Enqueue continue while filters and handlers run
        // outside it.
        items = new List<T>(m_items);
        m_items.Clear();
        filters = m_filters != null
          ? new List<Func<IEnumerable<T>, IEnumerable<T>>>(m_filters)
          : null;
      }
      // Disposed before this flush began: the batch is not raised without its filters.
      if (filters == null)
      {
        return;
      }
      foreach (var filter in filters)
      {
        // Filters chain in the order they were added, so with filters A then B the handlers see
        // B(A(items)).
        items = filter(items);
      }
      if (items.Any())
      {
        var handler = this.m_EventHandler;
        if (handler != null)
        {
          handler(this, new DelayedQueueEventArgs<T>(){
             Items = items
          });
        }
      }
    }

    public void Dispose()
    {
      Dispose(true);
    }
    protected virtual void Dispose(bool _disposing)
    {
      if (_disposing)
      {
        if (m_timer != null)
        {
          m_timer.Elapsed -= m_timer_Elapsed;
          m_timer.Dispose();
          m_timer = null;
        }
        // Setting the list to null under the items lock makes any later flush return without
        // raising.
        lock (m_itemsLock)
        {
          if (m_filters != null)
          {
            m_filters.Clear();
            m_filters = null;
          }
        }
      }
    }
  }
}
