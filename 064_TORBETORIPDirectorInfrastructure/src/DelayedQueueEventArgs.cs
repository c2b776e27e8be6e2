/*
 * Carries one batch, already filtered, to eItemsAdded subscribers.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
  public class DelayedQueueEventArgs<T> : EventArgs
  {
    public IEnumerable<T> Items { get; set; }
  }
}
