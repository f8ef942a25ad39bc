/*
 * Receives IGqVideoEvents callbacks from the COM connection point and passes each one to its
 * matching delegate field. The event provider creates one instance per subscribed handler, fills
 * in one delegate field and m_dwCookie, and advises it. A callback whose field is null returns
 * without effect, so each sink reacts to only its one event. ClassInterfaceType.None exposes only
 * the implemented IGqVideoEvents to COM.
 */
using System.Runtime.InteropServices;

namespace Gq_Video
{
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class IGqVideoEvents_SinkHelper : IGqVideoEvents
  {
    public IGqVideoEvents_OnActivateEventHandler m_OnActivateDelegate;
    public IGqVideoEvents_OnClickEventHandler m_OnClickDelegate;
    public IGqVideoEvents_OnCreateEventHandler m_OnCreateDelegate;
    public IGqVideoEvents_OnDblClickEventHandler m_OnDblClickDelegate;
    public IGqVideoEvents_OnDestroyEventHandler m_OnDestroyDelegate;
    public IGqVideoEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
    public IGqVideoEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
    public IGqVideoEvents_OnPaintEventHandler m_OnPaintDelegate;
    public IGqVideoEvents_OnInNoEventHandler m_OnInNoDelegate;
    public IGqVideoEvents_OnOutNoEventHandler m_OnOutNoDelegate;
    public IGqVideoEvents_SerialReadEventHandler m_SerialReadDelegate;
    /// <summary>
    /// Cookie returned by Advise. The provider passes it to Unadvise when it removes this sink.
    /// </summary>
    public int m_dwCookie;

    public void OnActivate()
    {
      if (this.m_OnActivateDelegate == null)
        return;
      this.m_OnActivateDelegate();
    }

    public void OnClick()
    {
      if (this.m_OnClickDelegate == null)
        return;
      this.m_OnClickDelegate();
    }

    public void OnCreate()
    {
      if (this.m_OnCreateDelegate == null)
        return;
      this.m_OnCreateDelegate();
    }

    public void OnDblClick()
    {
      if (this.m_OnDblClickDelegate == null)
        return;
      this.m_OnDblClickDelegate();
    }

    public void OnDestroy()
    {
      if (this.m_OnDestroyDelegate == null)
        return;
      this.m_OnDestroyDelegate();
    }

    public void OnDeactivate()
    {
      if (this.m_OnDeactivateDelegate == null)
        return;
      this.m_OnDeactivateDelegate();
    }

    /// <summary>
    /// keyCode is passed to the delegate by reference, so a change the handler makes is seen by the
    /// caller of OnKeyPress.
    /// </summary>
    public void OnKeyPress(ref short keyCode)
    {
      if (this.m_OnKeyPressDelegate == null)
        return;
      this.m_OnKeyPressDelegate(ref keyCode);
    }

    public void OnPaint()
    {
      if (this.m_OnPaintDelegate == null)
        return;
      this.m_OnPaintDelegate();
    }

    /// <summary>
    /// The arguments are passed on unchanged and in the same order.
    /// </summary>
    public void OnInNo(byte uChnId, string strNo, byte nColor, byte nType)
    {
      if (this.m_OnInNoDelegate == null)
        return;
      this.m_OnInNoDelegate(uChnId, strNo, nColor, nType);
    }

    public void OnOutNo(byte uChnId, string strNo, byte nColor, byte nType)
    {
      if (this.m_OnOutNoDelegate == null)
        return;
      this.m_OnOutNoDelegate(uChnId, strNo, nColor, nType);
    }

    public void SerialRead(byte serNo, string strCardNo)
    {
      if (this.m_SerialReadDelegate == null)
        return;
      this.m_SerialReadDelegate(serNo, strCardNo);
    }

    /// <summary>
    /// Internal, so only code in this assembly, such as the event provider, creates sinks. The
    /// fields start at zero and null until the provider fills them in.
    /// </summary>
    internal IGqVideoEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_OnActivateDelegate = null;
      this.m_OnClickDelegate = null;
      this.m_OnCreateDelegate = null;
      this.m_OnDblClickDelegate = null;
      this.m_OnDestroyDelegate = null;
      this.m_OnDeactivateDelegate = null;
      this.m_OnKeyPressDelegate = null;
      this.m_OnPaintDelegate = null;
      this.m_OnInNoDelegate = null;
      this.m_OnOutNoDelegate = null;
      this.m_SerialReadDelegate = null;
    }
  }
}
