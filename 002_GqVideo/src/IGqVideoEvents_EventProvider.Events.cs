/*
 * Implements each IGqVideoEvents_Event event by passing every add and remove to the provider's
 * matching add_ and remove_ method, so every subscription goes through one path. When the provider
 * is collected, the finalizer calls Release. Release holds the lock on the provider, unadvises
 * each listed sink by its cookie, and then releases the connection point.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Gq_Video
{
  /// <summary>
  /// The provider's other part: the events of IGqVideoEvents_Event, each kept by the add_ and remove_
  /// methods beside it, and the finalizer that detaches whatever is still advised.
  /// </summary>
  internal sealed partial class IGqVideoEvents_EventProvider
  {
    /// <summary>
    /// Explicit implementation: a handler attached through the IGqVideoEvents_Event interface goes
    /// straight to add_OnActivate, and every event below follows the same pattern with its own add_
    /// and remove_ pair.
    /// </summary>
    event IGqVideoEvents_OnActivateEventHandler IGqVideoEvents_Event.OnActivate
    {
      add { this.add_OnActivate(value); }
      remove { this.remove_OnActivate(value); }
    }

    event IGqVideoEvents_OnClickEventHandler IGqVideoEvents_Event.OnClick
    {
      add { this.add_OnClick(value); }
      remove { this.remove_OnClick(value); }
    }

    event IGqVideoEvents_OnCreateEventHandler IGqVideoEvents_Event.OnCreate
    {
      add { this.add_OnCreate(value); }
      remove { this.remove_OnCreate(value); }
    }

    event IGqVideoEvents_OnDblClickEventHandler IGqVideoEvents_Event.OnDblClick
    {
      add { this.add_OnDblClick(value); }
      remove { this.remove_OnDblClick(value); }
    }

    event IGqVideoEvents_OnDestroyEventHandler IGqVideoEvents_Event.OnDestroy
    {
      add { this.add_OnDestroy(value); }
      remove { this.remove_OnDestroy(value); }
    }

    event IGqVideoEvents_OnDeactivateEventHandler IGqVideoEvents_Event.OnDeactivate
    {
      add { this.add_OnDeactivate(value); }
      remove { this.remove_OnDeactivate(value); }
    }

    event IGqVideoEvents_OnKeyPressEventHandler IGqVideoEvents_Event.OnKeyPress
    {
      add { this.add_OnKeyPress(value); }
      remove { this.remove_OnKeyPress(value); }
    }

    event IGqVideoEvents_OnPaintEventHandler IGqVideoEvents_Event.OnPaint
    {
      add { this.add_OnPaint(value); }
      remove { this.remove_OnPaint(value); }
    }

    event IGqVideoEvents_OnInNoEventHandler IGqVideoEvents_Event.OnInNo
    {
      add { this.add_OnInNo(value); }
      remove { this.remove_OnInNo(value); }
    }

    event IGqVideoEvents_OnOutNoEventHandler IGqVideoEvents_Event.OnOutNo
    {
      add { this.add_OnOutNo(value); }
      remove { this.remove_OnOutNo(value); }
    }

    event IGqVideoEvents_SerialReadEventHandler IGqVideoEvents_Event.SerialRead
    {
      add { this.add_SerialRead(value); }
      remove { this.remove_SerialRead(value); }
    }

    ~IGqVideoEvents_EventProvider()
    {
      this.Release();
    }

    /// <summary>
    /// Unadvises every sink still listed and releases the connection point. Nothing escapes: it also
    /// runs on the finalizer thread.
    /// </summary>
    private void Release()
    {
      // Locks on the provider instance itself, so Release cannot run alongside other code that
      // holds the same lock.
      Monitor.Enter(this);
      try
      {
        // Without a connection point nothing was advised; the return still passes through finally,
        // which releases the lock.
        if (this.m_ConnectionPoint == null)
          return;
        // Each helper's m_dwCookie is what Unadvise is given for that sink; the list itself is
        // left unchanged.
        foreach (IGqVideoEvents_SinkHelper aEventSinkHelper in this.m_aEventSinkHelpers)
          this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
        // Reached only when every Unadvise returned normally; otherwise the empty catch ends
        // Release first.
        Marshal.ReleaseComObject(this.m_ConnectionPoint);
      }
      catch (Exception)
      {
      }
      finally
      {
        Monitor.Exit(this);
      }
    }
  }
}
