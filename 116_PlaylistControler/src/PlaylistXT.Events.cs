namespace PlaylistControler
{
    using CLog = Log.CLog;
    using System;
    using System.Threading;

    public partial class PlaylistXT
    {
        // backing fields of the events below
        private PlaylistMoveToOfflineHandler m_PlaylistMoveToOfflineHandler;
        private PlaylistElemHandler m_PlaylistElemInsertedHandler;
        private PlaylistElemHandler m_PlaylistElemUpdatedHandler;
        private PlaylistElemGroupedEventHandler m_PlaylistElemGroupedHandler;

        private event PlaylistMoveToOfflineHandler ePlaylistMoveToOffline
        {
            add
            {
                // Subscriptions are added without a lock. The list is read once, a new combined
                // delegate is built, and it is stored only if the field still holds the list that
                // was read. Delegates cannot be changed in place, so Delegate.Combine always
                // returns a new list and the old one stays valid for any caller that is raising
                // the event at that moment.
                PlaylistMoveToOfflineHandler ePlaylistMoveToOffline = this.m_PlaylistMoveToOfflineHandler;
                // CompareExchange returns whatever the field held at the moment of the swap. If
                // another thread changed the field after it was read, that newer value seeds the
                // next pass, so neither subscription is lost. The loop only ends once a swap has
                // gone through.
                while (true)
                {
                    PlaylistMoveToOfflineHandler source = ePlaylistMoveToOffline;
                    // When no one is subscribed the field is null, and Combine(null, value) gives
                    // value itself. A null value leaves the list as it was.
                    PlaylistMoveToOfflineHandler combined = (PlaylistMoveToOfflineHandler) Delegate.Combine(source, value);
                    ePlaylistMoveToOffline = Interlocked.CompareExchange<PlaylistMoveToOfflineHandler>(ref this.m_PlaylistMoveToOfflineHandler, combined, source);
                    if (ReferenceEquals(ePlaylistMoveToOffline, source))
                    {
                        break;
                    }
                }
            }
            remove
            {
                // Removal uses the same compare-and-swap retry as add, so concurrent add and
                // remove calls cannot overwrite each other.
                PlaylistMoveToOfflineHandler ePlaylistMoveToOffline = this.m_PlaylistMoveToOfflineHandler;
                while (true)
                {
                    PlaylistMoveToOfflineHandler source = ePlaylistMoveToOffline;
                    // Delegate.Remove takes out the last occurrence of value only. If value is not
                    // in the list, the list comes back unchanged, and removing the last subscriber
                    // leaves the field null.
                    PlaylistMoveToOfflineHandler remaining = (PlaylistMoveToOfflineHandler) Delegate.Remove(source, value);
                    ePlaylistMoveToOffline = Interlocked.CompareExchange<PlaylistMoveToOfflineHandler>(ref this.m_PlaylistMoveToOfflineHandler, remaining, source);
                    if (ReferenceEquals(ePlaylistMoveToOffline, source))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Public face of the offline notification. Failures while subscribing or unsubscribing are
        /// logged through CLog and never reach the caller.
        /// </summary>
        public event PlaylistMoveToOfflineHandler PlaylistMoveToOffline
        {
            add
            {
                try
                {
                    // The add is skipped when value is already in the invocation list, so with
                    // list [A, B], adding A leaves [A, B] and A is never called twice.
                    if (this.m_PlaylistMoveToOfflineHandler == null || Array.IndexOf(this.m_PlaylistMoveToOfflineHandler.GetInvocationList(), value) < 0)
                    {
                        this.ePlaylistMoveToOffline += value;
                    }
                }
                catch (Exception exception)
                {
                    // Logged under this instance's m_LogType and swallowed, so a failed
                    // subscription is visible only in the log.
                    CLog.Log.AddException(this.m_LogType, exception);
                }
            }
            remove
            {
                try
                {
                    // No equality check here. Removing a handler that was never added is harmless
                    // because Delegate.Remove leaves the list as it was.
                    this.ePlaylistMoveToOffline -= value;
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(this.m_LogType, exception);
                }
            }
        }

        /// <summary>
        /// Lock-free add and remove for the inserted notification, backed by the am field.
        /// </summary>
        private event PlaylistElemHandler ePlaylistElemInserted
        {
            add
            {
                PlaylistElemHandler ePlaylistElemInserted = this.m_PlaylistElemInsertedHandler;
                while (true)
                {
                    PlaylistElemHandler source = ePlaylistElemInserted;
                    PlaylistElemHandler combined = (PlaylistElemHandler) Delegate.Combine(source, value);
                    // Retries until am has not changed between the read and the swap.
                    ePlaylistElemInserted = Interlocked.CompareExchange<PlaylistElemHandler>(ref this.m_PlaylistElemInsertedHandler, combined, source);
                    if (ReferenceEquals(ePlaylistElemInserted, source))
                    {
                        break;
                    }
                }
            }
            remove
            {
                PlaylistElemHandler ePlaylistElemInserted = this.m_PlaylistElemInsertedHandler;
                while (true)
                {
                    PlaylistElemHandler source = ePlaylistElemInserted;
                    // Takes out the last occurrence of value; if value is absent, the list is
                    // unchanged.
                    PlaylistElemHandler remaining = (PlaylistElemHandler) Delegate.Remove(source, value);
                    ePlaylistElemInserted = Interlocked.CompareExchange<PlaylistElemHandler>(ref this.m_PlaylistElemInsertedHandler, remaining, source);
                    if (ReferenceEquals(ePlaylistElemInserted, source))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Public face of the inserted notification. Errors are logged, not thrown.
        /// </summary>
        public event PlaylistElemHandler PlaylistElemInserted
        {
            add
            {
                try
                {
                    // The handler is added only when it is not already in am's invocation list.
                    if (this.m_PlaylistElemInsertedHandler == null || Array.IndexOf(this.m_PlaylistElemInsertedHandler.GetInvocationList(), value) < 0)
                    {
                        this.ePlaylistElemInserted += value;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(this.m_LogType, exception);
                }
            }
            remove
            {
                try
                {
                    this.ePlaylistElemInserted -= value;
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(this.m_LogType, exception);
                }
            }
        }

        /// <summary>
        /// Lock-free add and remove for the updated notification, backed by the an field. It shares
        /// PlaylistElemHandler with the inserted notification but keeps its own list.
        /// </summary>
        private event PlaylistElemHandler ePlaylistElemUpdated
        {
            add
            {
                PlaylistElemHandler ePlaylistElemUpdated = this.m_PlaylistElemUpdatedHandler;
                while (true)
                {
                    PlaylistElemHandler source = ePlaylistElemUpdated;
                    PlaylistElemHandler combined = (PlaylistElemHandler) Delegate.Combine(source, value);
                    // Retries until an has not changed between the read and the swap.
                    ePlaylistElemUpdated = Interlocked.CompareExchange<PlaylistElemHandler>(ref this.m_PlaylistElemUpdatedHandler, combined, source);
                    if (ReferenceEquals(ePlaylistElemUpdated, source))
                    {
                        break;
                    }
                }
            }
            remove
            {
                PlaylistElemHandler ePlaylistElemUpdated = this.m_PlaylistElemUpdatedHandler;
                while (true)
                {
                    PlaylistElemHandler source = ePlaylistElemUpdated;
                    PlaylistElemHandler remaining = (PlaylistElemHandler) Delegate.Remove(source, value);
                    ePlaylistElemUpdated = Interlocked.CompareExchange<PlaylistElemHandler>(ref this.m_PlaylistElemUpdatedHandler, remaining, source);
                    if (ReferenceEquals(ePlaylistElemUpdated, source))
                    {
                        break;
                    }
                }
            }
        }

        public event PlaylistElemHandler PlaylistElemUpdated
        {
            add
            {
                try
                {
                    // The handler is added only when it is not already in an's invocation list.
                    if (this.m_PlaylistElemUpdatedHandler == null || Array.IndexOf(this.m_PlaylistElemUpdatedHandler.GetInvocationList(), value) < 0)
                    {
                        this.ePlaylistElemUpdated += value;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(this.m_LogType, exception);
                }
            }
            remove
            {
                try
                {
                    this.ePlaylistElemUpdated -= value;
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(this.m_LogType, exception);
                }
            }
        }

        /// <summary>
        /// Lock-free add and remove for the grouped notification, backed by the aq field.
        /// </summary>
        private event PlaylistElemGroupedEventHandler ePlaylistElemGrouped
        {
            add
            {
                PlaylistElemGroupedEventHandler ePlaylistElemGrouped = this.m_PlaylistElemGroupedHandler;
                while (true)
                {
                    PlaylistElemGroupedEventHandler source = ePlaylistElemGrouped;
                    PlaylistElemGroupedEventHandler combined = (PlaylistElemGroupedEventHandler) Delegate.Combine(source, value);
                    // Retries until aq has not changed between the read and the swap.
                    ePlaylistElemGrouped = Interlocked.CompareExchange<PlaylistElemGroupedEventHandler>(ref this.m_PlaylistElemGroupedHandler, combined, source);
                    if (ReferenceEquals(ePlaylistElemGrouped, source))
                    {
                        break;
                    }
                }
            }
            remove
            {
                PlaylistElemGroupedEventHandler ePlaylistElemGrouped = this.m_PlaylistElemGroupedHandler;
                while (true)
                {
                    PlaylistElemGroupedEventHandler source = ePlaylistElemGrouped;
                    PlaylistElemGroupedEventHandler remaining = (PlaylistElemGroupedEventHandler) Delegate.Remove(source, value);
                    ePlaylistElemGrouped = Interlocked.CompareExchange<PlaylistElemGroupedEventHandler>(ref this.m_PlaylistElemGroupedHandler, remaining, source);
                    if (ReferenceEquals(ePlaylistElemGrouped, source))
                    {
                        break;
                    }
                }
            }
        }

        public event PlaylistElemGroupedEventHandler PlaylistElemGrouped
        {
            add
            {
                try
                {
                    // The handler is added only when it is not already in aq's invocation list.
                    if (this.m_PlaylistElemGroupedHandler == null || Array.IndexOf(this.m_PlaylistElemGroupedHandler.GetInvocationList(), value) < 0)
                    {
                        this.ePlaylistElemGrouped += value;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(this.m_LogType, exception);
                }
            }
            remove
            {
                try
                {
                    this.ePlaylistElemGrouped -= value;
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(this.m_LogType, exception);
                }
            }
        }

    }
}
