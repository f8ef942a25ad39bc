/*
 * Bridges the video control's COM connection-point events to .NET delegates. The constructor keeps
 * the control as an IConnectionPointContainer. The first add_ call runs Init, which finds the
 * IGqVideoEvents connection point and creates the sink list. Each add_ method advises a new
 * IGqVideoEvents_SinkHelper that holds that one delegate, then stores it with its cookie. Each
 * remove_ method unadvises the first sink holding an equal delegate, and after the last sink it
 * releases the connection point so a later add starts again through Init. Every add_ and remove_
 * holds the instance lock because all of them share the connection point and the sink list.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Gq_Video
{
  internal sealed partial class IGqVideoEvents_EventProvider : IGqVideoEvents_Event, IDisposable
  {
    /// <summary>
    /// Set once by the constructor and never cleared in this code, so Init can look the connection
    /// point up again after the last handler has been removed.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Sink helpers currently advised, in the order they were added. It is null before the first
    /// add and again after the last sink is removed.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Connection point for IGqVideoEvents. Null means it has not been looked up yet or has been
    /// released, and each add_ checks it to decide whether Init must run first.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Runs under the instance lock, and only from the add_ methods when m_ConnectionPoint is null.
    /// Starting a new empty list here keeps no sinks behind, because the remove_ methods null the
    /// list at the same moment they null the connection point.
    /// </summary>
    private void Init()
    {
      IConnectionPoint ppCP = null;
      Guid guid = typeof(IGqVideoEvents).GUID;
      // The lookup is keyed by the event interface's GUID, so the container must offer a
      // connection point for exactly IGqVideoEvents.
      this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
      this.m_ConnectionPoint = ppCP;
      this.m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Subscribes an activate handler. Each call advises a separate sink, even for a handler that
    /// is already added, so a handler added twice runs twice per event and needs two removes.
    /// </summary>
    public void add_OnActivate(IGqVideoEvents_OnActivateEventHandler handler)
    {
      // The lock is the provider object itself. The same lock guards every add_ and remove_, so
      // Init, the list and the connection point always change together.
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        // Advise comes before the sink is added to the list, so if Advise throws, the list is left
        // as it was. The cookie it returns is what Unadvise needs later.
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        // Only this one delegate field is set, so this sink's other callbacks find null and return
        // without doing anything.
        gqVideoEventsSinkHelper.m_OnActivateDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the first sink whose activate delegate equals handler. Delegate equality compares
    /// target and method, so a new delegate built over the same method of the same object still
    /// matches. A handler that was never added changes nothing.
    /// </summary>
    public void remove_OnActivate(IGqVideoEvents_OnActivateEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        // A null list means nothing has been added since construction or since the last sink was
        // removed.
        if (this.m_aEventSinkHelpers == null)
          return;
        // count is read before any removal, and the loop breaks right after RemoveAt, so the index
        // shift that RemoveAt causes is never seen.
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          // Sinks made for other events hold null in this field and are skipped.
          if (aEventSinkHelper.m_OnActivateDelegate != null && aEventSinkHelper.m_OnActivateDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            // The stored cookie tells the connection point to stop calling exactly this sink,
            // while the other sinks stay advised.
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            // count is the size before removal, so a count of 1 means the list is now empty. For
            // example, with two sinks, removing one sees count 2 and the connection point stays;
            // removing the other later sees count 1 and releases it.
            if (count <= 1)
            {
              // Releasing and nulling both fields sends the next add_ back through Init to get a
              // new connection point.
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same steps as add_OnActivate, but the new sink carries only the click delegate.
    /// </summary>
    public void add_OnClick(IGqVideoEvents_OnClickEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        // This sink answers only click callbacks; all its other delegate fields stay null.
        gqVideoEventsSinkHelper.m_OnClickDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Looks only at m_OnClickDelegate and removes one matching sink per call, oldest first.
    /// </summary>
    public void remove_OnClick(IGqVideoEvents_OnClickEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnClickDelegate != null && aEventSinkHelper.m_OnClickDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            // The sink leaves the list before Unadvise is called; the other sinks keep their own
            // cookies.
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Advises a sink that carries only the create delegate; a new sink is made even if the
    /// connection point already exists.
    /// </summary>
    public void add_OnCreate(IGqVideoEvents_OnCreateEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        gqVideoEventsSinkHelper.m_OnCreateDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the oldest sink whose create delegate equals handler, and releases the connection
    /// point if it was the last sink of any kind.
    /// </summary>
    public void remove_OnCreate(IGqVideoEvents_OnCreateEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnCreateDelegate != null && aEventSinkHelper.m_OnCreateDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            // The cookie identifies this single advise, so handlers for other events are not
            // affected.
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Subscribes a double-click handler through its own advised sink.
    /// </summary>
    public void add_OnDblClick(IGqVideoEvents_OnDblClickEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        gqVideoEventsSinkHelper.m_OnDblClickDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Unsubscribes one double-click handler. The release check counts sinks of every event type,
    /// so the connection point stays while any handler remains.
    /// </summary>
    public void remove_OnDblClick(IGqVideoEvents_OnDblClickEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnDblClickDelegate != null && aEventSinkHelper.m_OnDblClickDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Subscribes a destroy handler through its own advised sink and records the sink for removal.
    /// </summary>
    public void add_OnDestroy(IGqVideoEvents_OnDestroyEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        gqVideoEventsSinkHelper.m_OnDestroyDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes one matching destroy sink. Nothing happens if the list is null or no sink matches.
    /// </summary>
    public void remove_OnDestroy(IGqVideoEvents_OnDestroyEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnDestroyDelegate != null && aEventSinkHelper.m_OnDestroyDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Subscribes a deactivate handler through its own advised sink.
    /// </summary>
    public void add_OnDeactivate(IGqVideoEvents_OnDeactivateEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        gqVideoEventsSinkHelper.m_OnDeactivateDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the oldest deactivate sink whose delegate equals handler.
    /// </summary>
    public void remove_OnDeactivate(IGqVideoEvents_OnDeactivateEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnDeactivateDelegate != null && aEventSinkHelper.m_OnDeactivateDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// The key press delegate receives the key code by reference from the sink's OnKeyPress.
    /// </summary>
    public void add_OnKeyPress(IGqVideoEvents_OnKeyPressEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        gqVideoEventsSinkHelper.m_OnKeyPressDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes one matching key press sink, releasing the connection point if no sinks are left.
    /// </summary>
    public void remove_OnKeyPress(IGqVideoEvents_OnKeyPressEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnKeyPressDelegate != null && aEventSinkHelper.m_OnKeyPressDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Subscribes a paint handler through its own advised sink.
    /// </summary>
    public void add_OnPaint(IGqVideoEvents_OnPaintEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        gqVideoEventsSinkHelper.m_OnPaintDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the oldest paint sink whose delegate equals handler.
    /// </summary>
    public void remove_OnPaint(IGqVideoEvents_OnPaintEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnPaintDelegate != null && aEventSinkHelper.m_OnPaintDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// The stored delegate later receives the four arguments that the sink's OnInNo is called with.
    /// </summary>
    public void add_OnInNo(IGqVideoEvents_OnInNoEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        gqVideoEventsSinkHelper.m_OnInNoDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes one matching OnInNo sink. A handler that was added twice needs a second call.
    /// </summary>
    public void remove_OnInNo(IGqVideoEvents_OnInNoEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnInNoDelegate != null && aEventSinkHelper.m_OnInNoDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// The stored delegate later receives the four arguments that the sink's OnOutNo is called
    /// with.
    /// </summary>
    public void add_OnOutNo(IGqVideoEvents_OnOutNoEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        gqVideoEventsSinkHelper.m_OnOutNoDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the oldest OnOutNo sink whose delegate equals handler.
    /// </summary>
    public void remove_OnOutNo(IGqVideoEvents_OnOutNoEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnOutNoDelegate != null && aEventSinkHelper.m_OnOutNoDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// The stored delegate later receives the two arguments that the sink's SerialRead is called
    /// with.
    /// </summary>
    public void add_SerialRead(IGqVideoEvents_SerialReadEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        IGqVideoEvents_SinkHelper gqVideoEventsSinkHelper = new IGqVideoEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(gqVideoEventsSinkHelper, out pdwCookie);
        gqVideoEventsSinkHelper.m_dwCookie = pdwCookie;
        gqVideoEventsSinkHelper.m_SerialReadDelegate = handler;
        this.m_aEventSinkHelpers.Add(gqVideoEventsSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes one matching SerialRead sink, releasing the connection point when it was the only
    /// sink.
    /// </summary>
    public void remove_SerialRead(IGqVideoEvents_SerialReadEventHandler handler)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          IGqVideoEvents_SinkHelper aEventSinkHelper = (IGqVideoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_SerialReadDelegate != null && aEventSinkHelper.m_SerialReadDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Only stores the container, and no connection point is looked up until the first add_. The
    /// cast throws InvalidCastException when container does not implement
    /// IConnectionPointContainer.
    /// </summary>
    public IGqVideoEvents_EventProvider(object container)
    {
      this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
    }

    /// <summary>
    /// The disposal work is done by Release; Dispose itself only adds the finalization suppression
    /// after it.
    /// </summary>
    public void Dispose()
    {
      this.Release();
      // Comes after Release so the collector does not run the finalizer a second time.
      GC.SuppressFinalize(this);
    }
  }
}
