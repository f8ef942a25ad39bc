/*
 * Hosts a COM control in Windows Forms by deriving from AxHost. The constructor hands AxHost the
 * class id, AxHost creates the control, and AttachInterfaces casts it to IGqVideo and stores it in
 * ocx. Almost every property and method then forwards to ocx after checking that it is not null,
 * and throws InvalidActiveXStateException when the control was never created or the cast failed;
 * Enabled instead falls back to the base Control. CreateSink connects a sink object to the
 * control's IGqVideoEvents connection point, and the internal Raise methods call the handlers that
 * callers subscribe through the public events. The four small classes at the end carry the data
 * for events whose handlers take more than EventArgs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace AxGq_Video
{
	/// <summary>
	/// The class id in this attribute repeats the string passed to the base constructor, so the two
	/// should change together. DesignTimeVisible(true) lets the designer offer the control in the
	/// toolbox.
	/// </summary>
	[AxHost.Clsid("{82a7d289-0375-459e-8029-db18b849f386}") , DesignTimeVisible(true)]
	public class AxGqVideo : AxHost
	{
		/// <summary>
		/// Typed reference to the running control. It is set only in AttachInterfaces and stays
		/// null before that call or when the cast there throws. Every guarded member below checks
		/// for that null state.
		/// </summary>
		private Gq_Video.IGqVideo ocx;
		/// <summary>
		/// Sink object and connection cookie are created together in CreateSink; DetachSink later
		/// uses cookie to break the connection.
		/// </summary>
		private AxGqVideoEventMulticaster eventMulticaster;
		private AxHost.ConnectionPointCookie cookie;
		/// <summary>
		/// Backing delegates for the public events below. Each holds the combined handler list for
		/// its event and is null while no handler is subscribed.
		/// </summary>
		private EventHandler EventOnActivate;
		private EventHandler EventOnClick;
		private EventHandler EventOnCreate;
		private EventHandler EventOnDblClick;
		private EventHandler EventOnDestroy;
		private EventHandler EventOnDeactivate;
		private IGqVideoEvents_OnKeyPressEventHandler EventOnKeyPress;
		private EventHandler EventOnPaint;
		private IGqVideoEvents_OnInNoEventHandler EventOnInNo;
		private IGqVideoEvents_OnOutNoEventHandler EventOnOutNo;
		private IGqVideoEvents_SerialReadEventHandler EventSerialRead;

		/// <summary>
		/// AxHost uses this class id string to create the COM control. Registering AboutBox makes
		/// it the action AxHost runs when an about box is requested.
		/// </summary>
		public AxGqVideo() : base("82a7d289-0375-459e-8029-db18b849f386")
		{
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}

		/// <summary>
		/// Called CtlVisible rather than Visible so it does not hide the Visible property that
		/// AxHost inherits from Control. It reads and writes the control's own Visible.
		/// Browsable(false) keeps it out of the property grid, and Hidden stops the designer from
		/// writing it into generated form code.
		/// </summary>
		[DispId(201), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CtlVisible
		{
			// Each guarded accessor and method in this class follows this pattern: if ocx is null,
			// it throws InvalidActiveXStateException naming the member and the kind of access;
			// otherwise it forwards the call unchanged.
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Visible;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Visible = value;
			}
		}

		[DispId(202), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoScroll
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AutoScroll;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AutoScroll = value;
			}
		}

		/// <summary>
		/// Prefixed like CtlVisible so it does not hide the AutoSize property inherited from
		/// Control, while still reaching the control's AutoSize.
		/// </summary>
		[DispId(203), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CtlAutoSize
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AutoSize;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AutoSize = value;
			}
		}

		[DispId(204), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Gq_Video.TxActiveFormBorderStyle AxBorderStyle
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AxBorderStyle;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AxBorderStyle = value;
			}
		}

		/// <summary>
		/// Negative DispIds, as here and on Color and Enabled, fall in the range COM reserves for
		/// standard ids rather than ids numbered by this control.
		/// </summary>
		[DispId(-518), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Caption
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Caption;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Caption = value;
			}
		}

		/// <summary>
		/// ComAliasName marks the COM side as a 32-bit OLE color. The getter converts that value to
		/// a Color and the setter converts back, so callers never handle the raw number.
		/// </summary>
		[DispId(-501), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
		public virtual Color Color
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertyGet);
				return AxHost.GetColorFromOleColor(ocx.Color);
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Color = AxHost.GetOleColorFromColor(value);
			}
		}

		[DispId(205), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool KeyPreview
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("KeyPreview", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.KeyPreview;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("KeyPreview", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.KeyPreview = value;
			}
		}

		[DispId(206), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int PixelsPerInch
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.PixelsPerInch;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.PixelsPerInch = value;
			}
		}

		[DispId(207), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Gq_Video.TxPrintScale PrintScale
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("PrintScale", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.PrintScale;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("PrintScale", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.PrintScale = value;
			}
		}

		[DispId(208), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Scaled
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Scaled", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Scaled;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Scaled", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Scaled = value;
			}
		}

		/// <summary>
		/// Read-only: there is no setter, so this value can change only inside the control.
		/// AlignDisabled and VisibleDockClientCount work the same way.
		/// </summary>
		[DispId(209), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Active
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Active;
			}
		}

		[DispId(210), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool DropTarget
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("DropTarget", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.DropTarget;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("DropTarget", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.DropTarget = value;
			}
		}

		[DispId(211), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string HelpFile
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("HelpFile", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.HelpFile;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("HelpFile", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.HelpFile = value;
			}
		}

		[DispId(212), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ScreenSnap
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ScreenSnap", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ScreenSnap;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ScreenSnap", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ScreenSnap = value;
			}
		}

		[DispId(213), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int SnapBuffer
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SnapBuffer", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SnapBuffer;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SnapBuffer", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SnapBuffer = value;
			}
		}

		[DispId(214), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool DoubleBuffered
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.DoubleBuffered;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.DoubleBuffered = value;
			}
		}

		[DispId(215), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AlignDisabled
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AlignDisabled", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AlignDisabled;
			}
		}

		[DispId(216), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int VisibleDockClientCount
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("VisibleDockClientCount", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.VisibleDockClientCount;
			}
		}

		/// <summary>
		/// Unlike the other properties, this one overrides a Control member and never throws. The
		/// getter reads the control only when ocx exists and PropsValid reports that AxHost's
		/// property state can be used. Otherwise it returns the base value.
		/// </summary>
		[DispId(-514), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool Enabled
		{
			get
			{
				if (ocx != null && PropsValid())
				{
					return ocx.Enabled;
				}
				return base.Enabled;
			}
			// The base value is set first, so the Windows Forms side stays in step even while ocx
			// is null. For example, setting false before the control exists leaves base.Enabled
			// false and does not touch the control.
			set
			{
				base.Enabled = value;
				if (ocx != null)
				{
					ocx.Enabled = value;
				}
			}
		}

		/// <summary>
		/// ushort here, and in OpenDelay, SetIoOut, LedDisplay, SendLed and Send485, matches the
		/// control's unsigned 16-bit parameters. Values outside 0 to 65535 therefore cannot be
		/// passed without an explicit cast by the caller.
		/// </summary>
		[DispId(224), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ushort OpenTime
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("OpenTime", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.OpenTime;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("OpenTime", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.OpenTime = value;
			}
		}

		[DispId(234), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool SetEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SetEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SetEnable = value;
			}
		}

		/// <summary>
		/// Synchronized on these accessors locks on this instance, so concurrent subscribe and
		/// unsubscribe calls cannot lose a handler. Delegate.Combine and Remove build a new list
		/// each time. Removing a handler that was never added leaves the list unchanged, and
		/// removing the last handler sets the field back to null.
		/// </summary>
		public event EventHandler OnActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventOnActivate = (EventHandler)Delegate.Combine(EventOnActivate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventOnActivate = (EventHandler)Delegate.Remove(EventOnActivate, value);
			}
		}

		public event EventHandler OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventOnClick = (EventHandler)Delegate.Combine(EventOnClick, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventOnClick = (EventHandler)Delegate.Remove(EventOnClick, value);
			}
		}

		public event EventHandler OnCreate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventOnCreate = (EventHandler)Delegate.Combine(EventOnCreate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventOnCreate = (EventHandler)Delegate.Remove(EventOnCreate, value);
			}
		}

		public event EventHandler OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventOnDblClick = (EventHandler)Delegate.Combine(EventOnDblClick, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventOnDblClick = (EventHandler)Delegate.Remove(EventOnDblClick, value);
			}
		}

		public event EventHandler OnDestroy
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventOnDestroy = (EventHandler)Delegate.Combine(EventOnDestroy, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventOnDestroy = (EventHandler)Delegate.Remove(EventOnDestroy, value);
			}
		}

		public event EventHandler OnDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventOnDeactivate = (EventHandler)Delegate.Combine(EventOnDeactivate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventOnDeactivate = (EventHandler)Delegate.Remove(EventOnDeactivate, value);
			}
		}

		/// <summary>
		/// Uses a dedicated handler type whose argument object carries the key code, unlike the
		/// EventHandler events above.
		/// </summary>
		public event IGqVideoEvents_OnKeyPressEventHandler OnKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventOnKeyPress = (IGqVideoEvents_OnKeyPressEventHandler)Delegate.Combine(EventOnKeyPress, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventOnKeyPress = (IGqVideoEvents_OnKeyPressEventHandler)Delegate.Remove(EventOnKeyPress, value);
			}
		}

		public event EventHandler OnPaint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventOnPaint = (EventHandler)Delegate.Combine(EventOnPaint, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventOnPaint = (EventHandler)Delegate.Remove(EventOnPaint, value);
			}
		}

		/// <summary>
		/// Handlers receive an IGqVideoEvents_OnInNoEvent holding channel, number string, color and
		/// type fields. OnOutNo delivers the same four fields in its own type.
		/// </summary>
		public event IGqVideoEvents_OnInNoEventHandler OnInNo
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventOnInNo = (IGqVideoEvents_OnInNoEventHandler)Delegate.Combine(EventOnInNo, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventOnInNo = (IGqVideoEvents_OnInNoEventHandler)Delegate.Remove(EventOnInNo, value);
			}
		}

		public event IGqVideoEvents_OnOutNoEventHandler OnOutNo
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventOnOutNo = (IGqVideoEvents_OnOutNoEventHandler)Delegate.Combine(EventOnOutNo, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventOnOutNo = (IGqVideoEvents_OnOutNoEventHandler)Delegate.Remove(EventOnOutNo, value);
			}
		}

		/// <summary>
		/// Handlers receive an IGqVideoEvents_SerialReadEvent holding serNo and strCardNo.
		/// </summary>
		public event IGqVideoEvents_SerialReadEventHandler SerialRead
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventSerialRead = (IGqVideoEvents_SerialReadEventHandler)Delegate.Combine(EventSerialRead, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventSerialRead = (IGqVideoEvents_SerialReadEventHandler)Delegate.Remove(EventSerialRead, value);
			}
		}

		/// <summary>
		/// This is also the delegate registered in the constructor. It therefore throws the same
		/// state exception if the about box is requested before the control exists.
		/// </summary>
		public virtual void AboutBox()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}

		/// <summary>
		/// Returns the control's own bool result unchanged. The wrapper adds no check on channel or
		/// pFile.
		/// </summary>
		public virtual bool SavePicture(int channel, string pFile)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SavePicture", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SavePicture(channel, pFile);
		}

		public virtual void LoadPicture(int channel, string pFile)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("LoadPicture", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.LoadPicture(channel, pFile);
		}

		public virtual void ClearPicture(int channel)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ClearPicture", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.ClearPicture(channel);
		}

		public virtual ushort OpenDelay(ushort intDevno)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("OpenDelay", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.OpenDelay(intDevno);
		}

		/// <summary>
		/// The four strings are passed through as given. The int result is whatever the control
		/// returns and is not interpreted here.
		/// </summary>
		public virtual int VideoIni(string strIp1, string strIp2, string strIp3, string strIp4)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("VideoIni", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.VideoIni(strIp1, strIp2, strIp3, strIp4);
		}

		public virtual void VideoDisconn(int channel)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("VideoDisconn", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.VideoDisconn(channel);
		}

		/// <summary>
		/// The strPass string goes to the control unchanged, and the int result comes back as is.
		/// </summary>
		public virtual int SetLockInfo(int intDevice, string strPass)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetLockInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetLockInfo(intDevice, strPass);
		}

		public virtual int SetDateTime(int intDevice)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetDateTime", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetDateTime(intDevice);
		}

		public virtual int ModifyBus(int intDevice, string busNo, string overdule, bool blEnable)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ModifyBus", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ModifyBus(intDevice, busNo, overdule, blEnable);
		}

		public virtual int DeleteAllBus(int intDevice)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("DeleteAllBus", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DeleteAllBus(intDevice);
		}

		public virtual int DeleteOneBus(int intDevice, string busNo)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("DeleteOneBus", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DeleteOneBus(intDevice, busNo);
		}

		public virtual ushort SetIoOut(ushort intDevno, ushort intState)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetIoOut", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetIoOut(intDevno, intState);
		}

		/// <summary>
		/// intCh is a byte, so a caller holding an int channel must narrow it, which limits it to 0
		/// through 255.
		/// </summary>
		public virtual void ClearWait(byte intCh)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ClearWait", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.ClearWait(intCh);
		}

		/// <summary>
		/// Passes the four strings and then the four colors in the order the control declares them.
		/// The ushort result is returned without interpretation.
		/// </summary>
		public virtual ushort LedDisplay(ushort intDevno, string strLed1, string strLed2, string strLed3, string strLed4, ushort intColor1, ushort intColor2, ushort intColor3, ushort intColor4)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("LedDisplay", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.LedDisplay(intDevno, strLed1, strLed2, strLed3, strLed4, intColor1, intColor2, intColor3, intColor4);
		}

		public virtual ushort SendLed(ushort intDevno, ushort intId, string mStr)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SendLed", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SendLed(intDevno, intId, mStr);
		}

		/// <summary>
		/// mLen is passed separately from mData, so this wrapper does not check that it agrees with
		/// the string's length.
		/// </summary>
		public virtual ushort Send485(ushort intDevno, string mData, ushort mLen)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("Send485", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.Send485(intDevno, mData, mLen);
		}

		/// <summary>
		/// AxHost calls this to hook up events once the control exists. It builds the sink around
		/// this control and registers it on the control's IGqVideoEvents connection point. Any
		/// exception is caught and dropped, in which case the public events simply never fire.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxGqVideoEventMulticaster(this);
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(Gq_Video.IGqVideoEvents));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Breaks the connection made in CreateSink when AxHost tears the control down. Exceptions,
		/// including the one raised when cookie was never set, are discarded so teardown carries
		/// on.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// AxHost calls this after creating the COM object. GetOcx returns that object, and the
		/// cast requires it to implement IGqVideo. If the cast throws, ocx stays null and every
		/// later guarded call throws InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (Gq_Video.IGqVideo)GetOcx();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The Raise methods are internal, so only code in this assembly can fire the public
		/// events. Each one calls its backing delegate only when at least one handler is
		/// subscribed, and passes sender and arguments through unchanged.
		/// </summary>
		internal void RaiseOnOnActivate(object sender, EventArgs e)
		{
			if (EventOnActivate != null) EventOnActivate(sender, e);
		}

		internal void RaiseOnOnClick(object sender, EventArgs e)
		{
			if (EventOnClick != null) EventOnClick(sender, e);
		}

		internal void RaiseOnOnCreate(object sender, EventArgs e)
		{
			if (EventOnCreate != null) EventOnCreate(sender, e);
		}

		internal void RaiseOnOnDblClick(object sender, EventArgs e)
		{
			if (EventOnDblClick != null) EventOnDblClick(sender, e);
		}

		internal void RaiseOnOnDestroy(object sender, EventArgs e)
		{
			if (EventOnDestroy != null) EventOnDestroy(sender, e);
		}

		internal void RaiseOnOnDeactivate(object sender, EventArgs e)
		{
			if (EventOnDeactivate != null) EventOnDeactivate(sender, e);
		}

		/// <summary>
		/// The same argument object goes to every subscribed handler in turn, so a handler that
		/// changes key changes it for the handlers called after it.
		/// </summary>
		internal void RaiseOnOnKeyPress(object sender, IGqVideoEvents_OnKeyPressEvent e)
		{
			if (EventOnKeyPress != null) EventOnKeyPress(sender, e);
		}

		internal void RaiseOnOnPaint(object sender, EventArgs e)
		{
			if (EventOnPaint != null) EventOnPaint(sender, e);
		}

		internal void RaiseOnOnInNo(object sender, IGqVideoEvents_OnInNoEvent e)
		{
			if (EventOnInNo != null) EventOnInNo(sender, e);
		}

		internal void RaiseOnOnOutNo(object sender, IGqVideoEvents_OnOutNoEvent e)
		{
			if (EventOnOutNo != null) EventOnOutNo(sender, e);
		}

		internal void RaiseOnSerialRead(object sender, IGqVideoEvents_SerialReadEvent e)
		{
			if (EventSerialRead != null) EventSerialRead(sender, e);
		}
	}

	/// <summary>
	/// Argument object for OnKeyPress. key is a public field, so handlers can read it and overwrite
	/// it.
	/// </summary>
	public class IGqVideoEvents_OnKeyPressEvent
	{
		public short key;

		public IGqVideoEvents_OnKeyPressEvent(short key)
		{
			this.key = key;
		}
	}

	/// <summary>
	/// Argument object for OnInNo. The constructor copies its four parameters into public fields of
	/// the same names.
	/// </summary>
	public class IGqVideoEvents_OnInNoEvent
	{
		public byte uChnId;
		public string strNo;
		public byte nColor;
		public byte nType;

		public IGqVideoEvents_OnInNoEvent(byte uChnId, string strNo, byte nColor, byte nType)
		{
			this.uChnId = uChnId;
			this.strNo = strNo;
			this.nColor = nColor;
			this.nType = nType;
		}
	}

	/// <summary>
	/// Has the same field layout as IGqVideoEvents_OnInNoEvent but is a separate type, so it is
	/// tied to the OnOutNo handler signature.
	/// </summary>
	public class IGqVideoEvents_OnOutNoEvent
	{
		public byte uChnId;
		public string strNo;
		public byte nColor;
		public byte nType;

		public IGqVideoEvents_OnOutNoEvent(byte uChnId, string strNo, byte nColor, byte nType)
		{
			this.uChnId = uChnId;
			this.strNo = strNo;
			this.nColor = nColor;
			this.nType = nType;
		}
	}

	/// <summary>
	/// Argument object for SerialRead. It holds serNo and strCardNo exactly as the constructor
	/// received them.
	/// </summary>
	public class IGqVideoEvents_SerialReadEvent
	{
		public byte serNo;
		public string strCardNo;

		public IGqVideoEvents_SerialReadEvent(byte serNo, string strCardNo)
		{
			this.serNo = serNo;
			this.strCardNo = strCardNo;
		}
	}
}
