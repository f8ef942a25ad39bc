/*
 * Declares the managed bindings that let .NET code create a COM ActiveX video control, call its
 * properties and methods, and receive its events. IGqVideo lists the calls that go into the
 * control, and IGqVideoEvents lists the calls the control makes back out. GqVideoClass ties both
 * together as the creatable object, and the runtime forwards each of its members to the native
 * control. Events leave the control as IDispatch calls on IGqVideoEvents, pass through the event
 * provider named on IGqVideoEvents_Event, and arrive at handlers typed by the delegates declared
 * here. Every GUID, DispId and parameter type must match the control's type library, and so must
 * the member order of the dual interface, because the runtime binds by these values and not by
 * names.
 */
namespace Gq_Video
{
	/// <summary>
	/// Outgoing dispinterface that the control invokes; managed code subscribes to the matching
	/// events instead of calling it. Because it is IDispatch-only, each call is matched by its
	/// DispId, so members can sit out of numeric order (201, 202, 205, 206, 203...) without harm.
	/// Changing an ID, though, would send the control's call to a different handler or to none.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("9BE07653-88FF-429B-AC5A-7C46605AFE03")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IGqVideoEvents
	{
		/// <summary>
		/// ID 201 also appears on IGqVideo.Visible without conflict, because an event interface and
		/// an incoming interface each have their own ID space.
		/// </summary>
		[System.Runtime.InteropServices.DispId(201)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnActivate();
		[System.Runtime.InteropServices.DispId(202)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnClick();
		[System.Runtime.InteropServices.DispId(205)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnDestroy();
		[System.Runtime.InteropServices.DispId(206)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnDeactivate();
		[System.Runtime.InteropServices.DispId(203)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnCreate();
		[System.Runtime.InteropServices.DispId(204)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnDblClick();
		[System.Runtime.InteropServices.DispId(208)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnPaint();
		/// <summary>
		/// Carries a byte channel id, a BStr string and two further bytes. Byte limits each numeric
		/// argument to 0 to 255, and the marshaller hands the BStr over as a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(209)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnInNo(byte uChnId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strNo, byte nColor, byte nType);
		/// <summary>
		/// Has the same argument shape as OnInNo but a different ID, 210. The two delegate types
		/// are distinct, yet one method with this signature can be attached to both events, and
		/// from its arguments alone it cannot tell which event fired.
		/// </summary>
		[System.Runtime.InteropServices.DispId(210)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnOutNo(byte uChnId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strNo, byte nColor, byte nType);
		/// <summary>
		/// Delivers the byte serNo and a BStr strCardNo. The IDs jump from 210 to 212, so no method
		/// in this interface uses 211.
		/// </summary>
		[System.Runtime.InteropServices.DispId(212)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SerialRead(byte serNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCardNo);
		/// <summary>
		/// Key is passed by reference, so a value a handler assigns is written back into the
		/// control's argument. It is the only event argument in this interface that flows back to
		/// the control.
		/// </summary>
		[System.Runtime.InteropServices.DispId(207)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OnKeyPress(ref short Key);
	}

	/// <summary>
	/// Values are implicit: mbLeft is 0, mbRight 1 and mbMiddle 2. Only the numbers cross the COM
	/// boundary, so inserting or reordering members shifts them. For example, a new first member
	/// would turn mbRight into 2.
	/// </summary>
	[System.Runtime.InteropServices.Guid("ECC76E3F-AB6C-47D1-AFEB-7062FC6517A5")]
	public enum TxMouseButton
	{
		mbLeft,
		mbRight,
		mbMiddle
	}

	/// <summary>
	/// Numbers are explicit, 0 to 3, and are what AxBorderStyle sends and receives. C# lets a cast
	/// such as (TxActiveFormBorderStyle)7 compile, so the managed side does not enforce this set.
	/// </summary>
	[System.Runtime.InteropServices.Guid("29FE202C-DBAF-4C24-B62F-1981D15414F7")]
	public enum TxActiveFormBorderStyle
	{
		afbNone = 0,
		afbSingle = 1,
		afbSunken = 2,
		afbRaised = 3
	}

	/// <summary>
	/// Implicit values 0, 1 and 2, carried by the PrintScale property. Keep the order, since
	/// reordering changes the number the control receives.
	/// </summary>
	[System.Runtime.InteropServices.Guid("A9064048-0DC1-4A86-BF48-1C5FEDFD8680")]
	public enum TxPrintScale
	{
		poNone,
		poProportional,
		poPrintToFit
	}

	/// <summary>
	/// Managed event view of IGqVideoEvents. The ComEventInterface attribute names the source
	/// interface and a provider type. When a handler is added, the runtime uses that provider to
	/// connect to the control and forward each incoming dispatch call to the corresponding event
	/// here.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterface(typeof(IGqVideoEvents), typeof(IGqVideoEvents_EventProvider))]
	public interface IGqVideoEvents_Event
	{
		event IGqVideoEvents_OnActivateEventHandler OnActivate;
		event IGqVideoEvents_OnClickEventHandler OnClick;
		event IGqVideoEvents_OnCreateEventHandler OnCreate;
		event IGqVideoEvents_OnDblClickEventHandler OnDblClick;
		event IGqVideoEvents_OnDestroyEventHandler OnDestroy;
		event IGqVideoEvents_OnDeactivateEventHandler OnDeactivate;
		event IGqVideoEvents_OnKeyPressEventHandler OnKeyPress;
		event IGqVideoEvents_OnPaintEventHandler OnPaint;
		event IGqVideoEvents_OnInNoEventHandler OnInNo;
		event IGqVideoEvents_OnOutNoEventHandler OnOutNo;
		event IGqVideoEvents_SerialReadEventHandler SerialRead;
	}

	/// <summary>
	/// ComVisible(false) keeps these delegate types off the COM side; they exist only to type
	/// managed handlers. Each signature must match its IGqVideoEvents method, or the forwarded call
	/// cannot be bound to the handler.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_OnActivateEventHandler();

	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_OnClickEventHandler();

	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_OnDestroyEventHandler();

	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_OnDeactivateEventHandler();

	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_OnCreateEventHandler();

	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_OnDblClickEventHandler();

	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_OnPaintEventHandler();

	/// <summary>
	/// Mirrors IGqVideoEvents.OnInNo argument for argument, including the BStr marshaling of strNo,
	/// so a handler receives exactly what the control sent.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_OnInNoEventHandler(
		byte uChnId, 
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strNo, 
		byte nColor, 
		byte nType);

	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_OnOutNoEventHandler(
		byte uChnId, 
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strNo, 
		byte nColor, 
		byte nType);

	/// <summary>
	/// Mirrors SerialRead; handlers receive serNo first, then strCardNo as a managed string.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_SerialReadEventHandler(
		byte serNo, 
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCardNo);

	/// <summary>
	/// Declared with ref so that an assignment a handler makes to Key is seen by the caller once
	/// the delegate returns.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGqVideoEvents_OnKeyPressEventHandler(ref short Key);

	/// <summary>
	/// Coclass interface. The CoClass attribute lets code write new GqVideo(), which the compiler
	/// turns into creating GqVideoClass. It shares IGqVideo's GUID and adds no members, so a cast
	/// between the two asks the COM object for one and the same interface. FHidden keeps it out of
	/// type browsers.
	/// </summary>
	[System.Runtime.InteropServices.Guid("77A7A09C-597E-4A5B-8450-7E47F2E041A6")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.CoClass(typeof(GqVideoClass))]
	public interface GqVideo : IGqVideo
	{
	}

	/// <summary>
	/// Dual interface with no InterfaceType attribute, so the runtime treats it as dual and calls
	/// its members through the vtable. Declaration order therefore fixes each member's slot and
	/// must follow the type library, which is why IDs appear out of sequence (222 before 220). None
	/// of the members uses PreserveSig, so a failed HRESULT comes back as an exception rather than
	/// a return value.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("77A7A09C-597E-4A5B-8450-7E47F2E041A6")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface IGqVideo
	{
		/// <summary>
		/// Each accessor is its own method and takes its own slot. Adding or removing a getter or
		/// setter anywhere in this interface shifts every member after it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(201)]
		bool Visible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(202)]
		bool AutoScroll
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(203)]
		bool AutoSize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Typed by TxActiveFormBorderStyle, so the enum's number, 0 to 3 for the named values, is
		/// what travels in both directions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(204)]
		TxActiveFormBorderStyle AxBorderStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Negative IDs such as -518 are stock dispatch IDs reserved by OLE for standard control
		/// properties. The text travels as a BStr in both directions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-518)]
		string Caption
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Uses another stock ID, -501. The value is a 32-bit unsigned number, so code holding a
		/// signed int must cast it, and a negative int reinterprets its bits: unchecked((uint)-1)
		/// is 4294967295.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-501)]
		uint Color
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(205)]
		bool KeyPreview
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(206)]
		int PixelsPerInch
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(207)]
		TxPrintScale PrintScale
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(208)]
		bool Scaled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Read-only, since only a getter exists, so assigning Active does not compile. The same
		/// holds for AlignDisabled and VisibleDockClientCount below.
		/// </summary>
		[System.Runtime.InteropServices.DispId(209)]
		bool Active
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		[System.Runtime.InteropServices.DispId(210)]
		bool DropTarget
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// A BStr string in both directions, like Caption, so an assigned value reaches the control
		/// with its exact length.
		/// </summary>
		[System.Runtime.InteropServices.DispId(211)]
		string HelpFile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(212)]
		bool ScreenSnap
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(213)]
		int SnapBuffer
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(214)]
		bool DoubleBuffered
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(215)]
		bool AlignDisabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		[System.Runtime.InteropServices.DispId(216)]
		int VisibleDockClientCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Stock ID -514. Like every bool in this interface, it crosses COM as a VARIANT_BOOL,
		/// where true is -1 and false is 0, and the marshaller converts in both directions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-514)]
		bool Enabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// A ushort holds 0 to 65535. ID 224 sits here although 217 to 223 come later, again
		/// because position follows vtable slots, not numbers.
		/// </summary>
		[System.Runtime.InteropServices.DispId(224)]
		ushort OpenTime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Despite the verb-like name, SetEnable is a read-write bool property with ID 234, not a
		/// method, so it is read and assigned like Enabled.
		/// </summary>
		[System.Runtime.InteropServices.DispId(234)]
		bool SetEnable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// -552 is the stock dispatch ID for showing a control's about dialog.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-552)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AboutBox();
		/// <summary>
		/// Reports its outcome as a bool, carried as a VARIANT_BOOL, while a failing HRESULT still
		/// throws. The In attributes mark channel and pFile as input only, so nothing is copied
		/// back to the caller.
		/// </summary>
		[System.Runtime.InteropServices.DispId(217)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool SavePicture([System.Runtime.InteropServices.In] int channel, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFile);
		/// <summary>
		/// Returns void, so the only outcome this signature can report directly is an exception
		/// raised from a failed HRESULT.
		/// </summary>
		[System.Runtime.InteropServices.DispId(218)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void LoadPicture([System.Runtime.InteropServices.In] int channel, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFile);
		[System.Runtime.InteropServices.DispId(219)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ClearPicture([System.Runtime.InteropServices.In] int channel);
		/// <summary>
		/// Takes and returns ushort. A caller holding an int must cast the device number, and
		/// values above 65535 wrap under an unchecked cast: 65536 becomes 0 and 65537 becomes 1.
		/// </summary>
		[System.Runtime.InteropServices.DispId(222)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ushort OpenDelay([System.Runtime.InteropServices.In] ushort intDevno);
		/// <summary>
		/// Takes four strings, each marshaled as its own BStr, and returns an int whose meaning the
		/// control defines. A null argument is passed as a null BStr.
		/// </summary>
		[System.Runtime.InteropServices.DispId(220)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int VideoIni([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIp1, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIp2, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIp3, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIp4);
		/// <summary>
		/// Takes the channel as an int. ClearWait below takes its channel as a byte, so the two
		/// accept different ranges.
		/// </summary>
		[System.Runtime.InteropServices.DispId(221)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void VideoDisconn([System.Runtime.InteropServices.In] int channel);
		/// <summary>
		/// strPass travels as a BStr, which keeps its exact length and any embedded null
		/// characters, unlike the LPStr arguments further down.
		/// </summary>
		[System.Runtime.InteropServices.DispId(225)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int SetLockInfo([System.Runtime.InteropServices.In] int intDevice, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPass);
		[System.Runtime.InteropServices.DispId(226)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int SetDateTime([System.Runtime.InteropServices.In] int intDevice);
		/// <summary>
		/// Passes two BStr strings and a bool, which crosses as a VARIANT_BOOL, and the int result
		/// comes back unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispId(227)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int ModifyBus([System.Runtime.InteropServices.In] int intDevice, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string BusNo, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Overdule, [System.Runtime.InteropServices.In] bool blEnable);
		[System.Runtime.InteropServices.DispId(228)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int DeleteAllBus([System.Runtime.InteropServices.In] int intDevice);
		/// <summary>
		/// Takes BusNo in the same BStr form as ModifyBus, so the same managed string can be used
		/// for both calls.
		/// </summary>
		[System.Runtime.InteropServices.DispId(229)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int DeleteOneBus([System.Runtime.InteropServices.In] int intDevice, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string BusNo);
		/// <summary>
		/// Both arguments are ushort, so int values need a cast and wrap above 65535 as shown for
		/// OpenDelay.
		/// </summary>
		[System.Runtime.InteropServices.DispId(235)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ushort SetIoOut([System.Runtime.InteropServices.In] ushort intDevno, [System.Runtime.InteropServices.In] ushort intState);
		/// <summary>
		/// The channel is a byte, so an int must be cast. Under an unchecked cast, 256 becomes 0
		/// and 300 becomes 44, which addresses a different channel without any error.
		/// </summary>
		[System.Runtime.InteropServices.DispId(239)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ClearWait([System.Runtime.InteropServices.In] byte intCh);
		/// <summary>
		/// The four texts use LPStr, so each is converted to a null-terminated string in the system
		/// ANSI code page. Characters that page cannot represent are not kept as they are, and one
		/// character may take more than one byte. The four ushort colors pair with the four texts
		/// by position.
		/// </summary>
		[System.Runtime.InteropServices.DispId(230)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ushort LedDisplay([System.Runtime.InteropServices.In] ushort intDevno, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string strLed1, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string strLed2, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string strLed3, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string strLed4, [System.Runtime.InteropServices.In] ushort intColor1, [System.Runtime.InteropServices.In] ushort intColor2, [System.Runtime.InteropServices.In] ushort intColor3, [System.Runtime.InteropServices.In] ushort intColor4);
		/// <summary>
		/// mStr goes through the same ANSI conversion as LedDisplay's texts, while intDevno and
		/// intId are ushort values.
		/// </summary>
		[System.Runtime.InteropServices.DispId(223)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ushort SendLed([System.Runtime.InteropServices.In] ushort intDevno, [System.Runtime.InteropServices.In] ushort intId, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string mStr);
		/// <summary>
		/// mLen is a separate ushort argument, and the marshaller does not compute it from mData.
		/// The caller supplies it, and after ANSI conversion the byte count can differ from
		/// mData.Length.
		/// </summary>
		[System.Runtime.InteropServices.DispId(231)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ushort Send485([System.Runtime.InteropServices.In] ushort intDevno, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string mData, [System.Runtime.InteropServices.In] ushort mLen);
	}

	/// <summary>
	/// Creatable COM class that the runtime instantiates for new GqVideo(). ComSourceInterfaces
	/// names IGqVideoEvents as the event source in a null-separated, double-null-terminated string.
	/// ClassInterfaceType.None stops an automatic class interface from being built, so calls reach
	/// the object through the interfaces it lists. The type library flags mark the class as
	/// creatable, licensed and a control.
	/// </summary>
	[System.Runtime.InteropServices.Guid("82A7D289-0375-459E-8029-DB18B849F386")]
	[System.Runtime.InteropServices.ComSourceInterfaces("Gq_Video.IGqVideoEvents\0\0")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
	[System.Runtime.InteropServices.ComImport]
	public class GqVideoClass : IGqVideo, GqVideo, IGqVideoEvents_Event
	{
		/// <summary>
		/// Each member repeats the IGqVideo declaration with the same DispId and marshaling. The
		/// runtime sends calls on the class to the COM object through that interface, so the two
		/// member lists must stay identical.
		/// </summary>
		[System.Runtime.InteropServices.DispId(201)]
		public virtual extern bool Visible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(202)]
		public virtual extern bool AutoScroll
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(203)]
		public virtual extern bool AutoSize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(204)]
		public virtual extern TxActiveFormBorderStyle AxBorderStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(-518)]
		public virtual extern string Caption
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Must keep uint and ID -501 exactly as on IGqVideo; a different type here would no longer
		/// implement that interface member.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-501)]
		public virtual extern uint Color
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(205)]
		public virtual extern bool KeyPreview
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(206)]
		public virtual extern int PixelsPerInch
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(207)]
		public virtual extern TxPrintScale PrintScale
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(208)]
		public virtual extern bool Scaled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(209)]
		public virtual extern bool Active
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		[System.Runtime.InteropServices.DispId(210)]
		public virtual extern bool DropTarget
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(211)]
		public virtual extern string HelpFile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(212)]
		public virtual extern bool ScreenSnap
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(213)]
		public virtual extern int SnapBuffer
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(214)]
		public virtual extern bool DoubleBuffered
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(215)]
		public virtual extern bool AlignDisabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		[System.Runtime.InteropServices.DispId(216)]
		public virtual extern int VisibleDockClientCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		[System.Runtime.InteropServices.DispId(-514)]
		public virtual extern bool Enabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(224)]
		public virtual extern ushort OpenTime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(234)]
		public virtual extern bool SetEnable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// extern with InternalCall means there is no managed body; the runtime supplies the call
		/// into the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-552)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void AboutBox();
		/// <summary>
		/// Same rules as the interface version: the bool comes back as a VARIANT_BOOL, and a failed
		/// HRESULT throws.
		/// </summary>
		[System.Runtime.InteropServices.DispId(217)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool SavePicture([System.Runtime.InteropServices.In] int channel, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFile);
		[System.Runtime.InteropServices.DispId(218)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void LoadPicture([System.Runtime.InteropServices.In] int channel, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFile);
		[System.Runtime.InteropServices.DispId(219)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ClearPicture([System.Runtime.InteropServices.In] int channel);
		[System.Runtime.InteropServices.DispId(222)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ushort OpenDelay([System.Runtime.InteropServices.In] ushort intDevno);
		[System.Runtime.InteropServices.DispId(220)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int VideoIni([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIp1, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIp2, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIp3, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIp4);
		[System.Runtime.InteropServices.DispId(221)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void VideoDisconn([System.Runtime.InteropServices.In] int channel);
		[System.Runtime.InteropServices.DispId(225)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int SetLockInfo([System.Runtime.InteropServices.In] int intDevice, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPass);
		[System.Runtime.InteropServices.DispId(226)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int SetDateTime([System.Runtime.InteropServices.In] int intDevice);
		[System.Runtime.InteropServices.DispId(227)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int ModifyBus([System.Runtime.InteropServices.In] int intDevice, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string BusNo, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Overdule, [System.Runtime.InteropServices.In] bool blEnable);
		[System.Runtime.InteropServices.DispId(228)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int DeleteAllBus([System.Runtime.InteropServices.In] int intDevice);
		[System.Runtime.InteropServices.DispId(229)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int DeleteOneBus([System.Runtime.InteropServices.In] int intDevice, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string BusNo);
		[System.Runtime.InteropServices.DispId(235)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ushort SetIoOut([System.Runtime.InteropServices.In] ushort intDevno, [System.Runtime.InteropServices.In] ushort intState);
		/// <summary>
		/// Keeps the byte channel of the interface version, so the same cast and wrap rule applies
		/// when calling through the class.
		/// </summary>
		[System.Runtime.InteropServices.DispId(239)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ClearWait([System.Runtime.InteropServices.In] byte intCh);
		/// <summary>
		/// Repeats the LPStr marshaling of every text argument, so text passed through the class is
		/// converted to ANSI exactly as through IGqVideo.
		/// </summary>
		[System.Runtime.InteropServices.DispId(230)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ushort LedDisplay([System.Runtime.InteropServices.In] ushort intDevno, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string strLed1, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string strLed2, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string strLed3, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string strLed4, [System.Runtime.InteropServices.In] ushort intColor1, [System.Runtime.InteropServices.In] ushort intColor2, [System.Runtime.InteropServices.In] ushort intColor3, [System.Runtime.InteropServices.In] ushort intColor4);
		[System.Runtime.InteropServices.DispId(223)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ushort SendLed([System.Runtime.InteropServices.In] ushort intDevno, [System.Runtime.InteropServices.In] ushort intId, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string mStr);
		[System.Runtime.InteropServices.DispId(231)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ushort Send485([System.Runtime.InteropServices.In] ushort intDevno, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string mData, [System.Runtime.InteropServices.In] ushort mLen);
		/// <summary>
		/// Events are extern as well. Adding or removing a handler runs runtime code that works
		/// through the provider declared for IGqVideoEvents_Event, not through a managed backing
		/// field.
		/// </summary>
		public virtual extern event IGqVideoEvents_OnActivateEventHandler OnActivate;
		public virtual extern event IGqVideoEvents_OnClickEventHandler OnClick;
		public virtual extern event IGqVideoEvents_OnCreateEventHandler OnCreate;
		public virtual extern event IGqVideoEvents_OnDblClickEventHandler OnDblClick;
		public virtual extern event IGqVideoEvents_OnDestroyEventHandler OnDestroy;
		public virtual extern event IGqVideoEvents_OnDeactivateEventHandler OnDeactivate;
		/// <summary>
		/// Uses the ref-short delegate, so a handler attached here can change the key value that
		/// returns to the control.
		/// </summary>
		public virtual extern event IGqVideoEvents_OnKeyPressEventHandler OnKeyPress;
		public virtual extern event IGqVideoEvents_OnPaintEventHandler OnPaint;
		public virtual extern event IGqVideoEvents_OnInNoEventHandler OnInNo;
		public virtual extern event IGqVideoEvents_OnOutNoEventHandler OnOutNo;
		/// <summary>
		/// This is the last source event. The eleven events of the class correspond one to one with
		/// the eleven methods of IGqVideoEvents.
		/// </summary>
		public virtual extern event IGqVideoEvents_SerialReadEventHandler SerialRead;
	}
}
