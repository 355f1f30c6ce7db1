/*
 * Declares the managed interop surface for an ActiveX SIP user agent control: a creatable coclass,
 * its dispatch method interface, its source event interface, one delegate per event, a managed
 * event interface and the coclass interface callers hold. Callers create the control through
 * ZalvinorSIPUserAgentOCX, which CoClassAttribute maps to ZalvinorSIPUserAgentOCXClass, and then
 * call methods that the runtime sends to the COM object. Events travel the other way: the control
 * invokes the source interface, and the event provider named in ComEventInterfaceAttribute links
 * those calls to handlers added on the managed events. None of these types holds managed state, so
 * every call and event passes straight between the caller and the COM object.
 */
namespace MiriTra {
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [GuidAttribute("39B816BE-816F-415B-9BFA-D96368FCAF40")]
    [ComSourceInterfacesAttribute("MiriTra._DZalvinorSIPUserAgentOCXEvents\0\0")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public partial class ZalvinorSIPUserAgentOCXClass : _DZalvinorSIPUserAgentOCX, ZalvinorSIPUserAgentOCX, _DZalvinorSIPUserAgentOCXEvents_Event {
        /// <summary>
        /// Each DispId here must match both the same member in _DZalvinorSIPUserAgentOCX and the
        /// control's type library. Calls are sent by DispId, not by name or position. Changing a
        /// number sends the call to a different control method. The InternalCall extern bodies let
        /// the runtime route each call to the COM object, so none of them can be given managed
        /// code.
        /// </summary>
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnInitialize();
        
        /// <summary>
        /// The bool comes back from a COM VARIANT_BOOL. A failing HRESULT from the call is raised
        /// as an exception instead, so a false return and a thrown exception are two separate
        /// outcomes that callers handle apart, here and on every other bool-returning member.
        /// </summary>
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Disconnect();
        
        /// <summary>
        /// Takes no argument naming a call, so which call it affects is decided inside the control;
        /// nothing in this wrapper tracks calls or their state.
        /// </summary>
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RejectCall();
        
        /// <summary>
        /// Expire is passed through as a 32-bit signed int with no managed range check, so zero or
        /// a negative value reaches the control unchanged and any limit is the control's to apply.
        /// </summary>
        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RegisterToProxy(int Expire);
        
        /// <summary>
        /// Takes no arguments, so which registration it ends is decided inside the control rather
        /// than by anything held here.
        /// </summary>
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool UnRegisterToProxy();
        
        /// <summary>
        /// Returns void, unlike DeselectVoiceCodec, so the only failure a caller can see here is an
        /// exception from a failing HRESULT.
        /// </summary>
        [DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeselectAllVoiceCodec();
        
        [DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectAllVoiceCodec();
        
        /// <summary>
        /// The int is returned exactly as the control gives it; the wrapper maps no values to
        /// meanings, so any code table lives with the control.
        /// </summary>
        [DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetZalvinorObjectError();
        
        /// <summary>
        /// The control's BSTR result becomes a managed string and the runtime frees the native
        /// BSTR, so the caller has nothing to release; a null BSTR comes back as a null string.
        /// </summary>
        [DispIdAttribute(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetMyIP();
        
        /// <summary>
        /// Mute crosses as a VARIANT_BOOL, where true is sent as -1 and false as 0; the bool
        /// returned is the call's result, not an echo of the value passed.
        /// </summary>
        [DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool MuteMic(bool Mute);
        
        [DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool MuteSpk(bool Mute);
        
        /// <summary>
        /// Neither this getter nor SetMicVolume clamps or scales the int, so any range check on a
        /// volume happens inside the control.
        /// </summary>
        [DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetMicVolume();
        
        [DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetMicVolume(int Volume);
        
        /// <summary>
        /// Pairs with SetSpkVolume in the same way as the microphone pair: a raw int in both
        /// directions with no managed limits.
        /// </summary>
        [DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetSpkVolume();
        
        [DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetSpkVolume(int Volume);
        
        /// <summary>
        /// EnableMicBoost and DisableMicBoost take no argument, so switching boost needs two
        /// separate calls rather than one call with a flag, as MuteMic uses.
        /// </summary>
        [DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool EnableMicBoost();
        
        [DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DisableMicBoost();
        
        /// <summary>
        /// The answer and the call's result share one bool, so from the signature alone a false
        /// here cannot be told apart from a failed query; only an exception marks a failing
        /// HRESULT.
        /// </summary>
        [DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsMicBoostEnable();
        
        /// <summary>
        /// Like the mic boost pair, enabling and disabling are two argument-free calls, each with
        /// its own bool result.
        /// </summary>
        [DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool EnableEchoNoiseCancellation();
        
        [DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DisableEchoNoiseCancellation();
        
        /// <summary>
        /// The wrapper keeps no recording state, so nothing here checks the order in which
        /// StartRecording, StopRecording, ResetRecording and SaveRecordingToWaveFile are called.
        /// </summary>
        [DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool StartRecording();
        
        [DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool StopRecording();
        
        [DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ResetRecording();
        
        /// <summary>
        /// FileName crosses as a BSTR; InAttribute makes it one-way, so nothing the control writes
        /// returns to the managed string, and a null FileName crosses as a null BSTR rather than an
        /// empty one.
        /// </summary>
        [DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SaveRecordingToWaveFile([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Only this member takes a file name; PlayWaveSkipTo, PlayWaveTotalTime, PlayWavePause,
        /// PlayWaveStart, PlayWaveStop and PlayWavePosition take none, so which file they act on is
        /// decided inside the control.
        /// </summary>
        [DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool PlayWaveOpen([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Seconds is a signed int passed through unchecked, so a negative value or one past the
        /// file's length reaches the control as is.
        /// </summary>
        [DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool PlayWaveSkipTo(int Seconds);
        
        /// <summary>
        /// The int carries no unit in its signature; check that it matches the unit of
        /// PlayWaveSkipTo before using one value with the other.
        /// </summary>
        [DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int PlayWaveTotalTime();
        
        [DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool PlayWavePause();
        
        [DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool PlayWaveStart();
        
        [DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool PlayWaveStop();
        
        /// <summary>
        /// Same unit caution as PlayWaveTotalTime; the wrapper does no conversion between the
        /// position, total time and skip values.
        /// </summary>
        [DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int PlayWavePosition();
        
        /// <summary>
        /// Void, like DisableDonotDisturb, so neither gives a result to check; the mode's current
        /// state cannot be read through this wrapper.
        /// </summary>
        [DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EnableDonotDisturb();
        
        [DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DisableDonotDisturb();
        
        /// <summary>
        /// CodecNo is an opaque int passed through unchanged; the wrapper holds no list of codec
        /// numbers, so valid values come from the control.
        /// </summary>
        [DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DeselectVoiceCodec(int CodecNo);
        
        [DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SelectVoiceCodec(int CodecNo);
        
        /// <summary>
        /// The key crosses as a BSTR with InAttribute, so the control cannot hand anything back
        /// through it; only the bool result or an exception reports the outcome.
        /// </summary>
        [DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetLicenceKey([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string LicenceKey);
        
        /// <summary>
        /// This takes nine positional arguments whose order is fixed by the type library. Swapping
        /// two string parameters of the same type still compiles but sends the wrong values. The
        /// IP, URI and login strings each cross as a BSTR, and the two ports are plain ints. It
        /// returns a bool; when it is false, GetZalvinorObjectError is the only error detail this
        /// wrapper exposes.
        /// </summary>
        [DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Initialize([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string ListenIP, int ListenPort, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string RTPIP, int RTPPort, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string FromURI, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SIPOutBoundProxy, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SIPProxy, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string LoginId, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string LoginPwd);
        
        /// <summary>
        /// Arguments go in declared order: ToURI, then the input device id, then the output device
        /// id. Both ids are ints, so swapping them still compiles and sends each to the other slot.
        /// </summary>
        [DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Connect([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string ToURI, int InputDeviceId, int OutputDeviceId);
        
        /// <summary>
        /// Keeps the same input-then-output device order as Connect and takes no call identifier,
        /// so the call it answers is chosen inside the control.
        /// </summary>
        [DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool AcceptCall(int InputDeviceId, int OutputDeviceId);
        
        /// <summary>
        /// GetTOS and SetTOS carry a raw int; no managed check bounds it, so a value the control
        /// rejects shows up only as a false result or an exception.
        /// </summary>
        [DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetTOS();
        
        /// <summary>
        /// Digit is a string rather than a char, so the marshaler places no limit on its length;
        /// how many characters the control reads from it is up to the control.
        /// </summary>
        [DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DigitDTMF([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Digit);
        
        /// <summary>
        /// Last method of the class; DispIds run from 1 to 42 without gaps here and in
        /// _DZalvinorSIPUserAgentOCX, and a new member needs an unused number agreed with the type
        /// library.
        /// </summary>
        [DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetTOS(int Value);
    }
    
    /// <summary>
    /// Each call through this interface becomes IDispatch::Invoke, with arguments packed into
    /// VARIANTs in declared order: strings as BSTR, ints as 4-byte integers and bools as
    /// VARIANT_BOOL. FHidden keeps it out of type browsers.
    /// </summary>
    [ComImport]
    [GuidAttribute("4A2C16D4-81B6-4FEF-BA8E-23DD2E0377E3")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DZalvinorSIPUserAgentOCX {
        /// <summary>
        /// Each member here has a twin in ZalvinorSIPUserAgentOCXClass with the same DispId and
        /// signature, so a change made to one must be made to the other.
        /// </summary>
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnInitialize();

        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Disconnect();

        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RejectCall();

        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RegisterToProxy(int Expire);

        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool UnRegisterToProxy();

        [DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeselectAllVoiceCodec();

        [DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectAllVoiceCodec();

        [DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetZalvinorObjectError();

        /// <summary>
        /// The return MarshalAs matches the class member's, so the BSTR is handled the same way
        /// whichever of the two types the call goes through.
        /// </summary>
        [DispIdAttribute(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetMyIP();

        [DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool MuteMic(bool Mute);

        [DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool MuteSpk(bool Mute);

        [DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetMicVolume();

        [DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetMicVolume(int Volume);

        [DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetSpkVolume();

        [DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetSpkVolume(int Volume);

        [DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool EnableMicBoost();

        [DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool DisableMicBoost();

        [DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsMicBoostEnable();

        [DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool EnableEchoNoiseCancellation();

        [DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool DisableEchoNoiseCancellation();

        [DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool StartRecording();

        [DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool StopRecording();

        [DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ResetRecording();

        [DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SaveRecordingToWaveFile([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool PlayWaveOpen([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool PlayWaveSkipTo(int Seconds);

        [DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PlayWaveTotalTime();

        [DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool PlayWavePause();

        [DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool PlayWaveStart();

        [DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool PlayWaveStop();

        [DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PlayWavePosition();

        [DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EnableDonotDisturb();

        [DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DisableDonotDisturb();

        [DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool DeselectVoiceCodec(int CodecNo);

        [DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SelectVoiceCodec(int CodecNo);

        [DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetLicenceKey([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string LicenceKey);

        /// <summary>
        /// The interface copy of Initialize; its nine parameters must stay in the class method's
        /// order, since VARIANTs are packed by position before dispatch.
        /// </summary>
        [DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Initialize([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string ListenIP, int ListenPort, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string RTPIP, int RTPPort, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string FromURI, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SIPOutBoundProxy, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SIPProxy, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string LoginId, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string LoginPwd);

        [DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Connect([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string ToURI, int InputDeviceId, int OutputDeviceId);

        [DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool AcceptCall(int InputDeviceId, int OutputDeviceId);

        [DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetTOS();

        [DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool DigitDTMF([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Digit);

        /// <summary>
        /// Closes the method list; this interface and the class both end at DispId 42.
        /// </summary>
        [DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetTOS(int Value);
    }

    /// <summary>
    /// The control's source dispatch interface. The control calls these methods by DispId on
    /// every advised sink; _DZalvinorSIPUserAgentOCXEvents_SinkHelper implements them.
    /// </summary>
    [ComImport]
    [GuidAttribute("4771CE6B-4E4A-4F3D-A999-D7E5A7F3D778")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DZalvinorSIPUserAgentOCXEvents {
        /// <summary>
        /// Every event method returns void, so the control gets no answer back from a handler; a
        /// sink can only receive.
        /// </summary>
        [DispIdAttribute(1)]
        void OnDTMFDigit([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string a);

        /// <summary>
        /// A single int with no unit or meaning given in the signature; handlers receive it as the
        /// control sends it.
        /// </summary>
        [DispIdAttribute(2)]
        void OnSuccessToConnect(int a);

        /// <summary>
        /// OnGeneralFailureResponse, OnServerFailureResponse, OnRequestFailureResponse and
        /// OnProvisionalResponse share one shape, an int then a string, and OnRedirectionResponse
        /// adds a second string; the matching delegates must keep that order.
        /// </summary>
        [DispIdAttribute(3)]
        void OnGeneralFailureResponse(int a, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string b);

        [DispIdAttribute(4)]
        void OnServerFailureResponse(int a, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string b);

        [DispIdAttribute(5)]
        void OnRequestFailureResponse(int a, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string b);

        /// <summary>
        /// The only event with an int followed by two strings; b and c arrive as separate BSTRs and
        /// are turned into managed strings one by one.
        /// </summary>
        [DispIdAttribute(6)]
        void OnRedirectionResponse(int a, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string b, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string c);

        [DispIdAttribute(7)]
        void OnProvisionalResponse(int a, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string b);

        /// <summary>
        /// From here to the end only OnIncomingCall carries arguments; the others pass nothing, so
        /// their handlers learn only that the event happened.
        /// </summary>
        [DispIdAttribute(8)]
        void OnDisconnectCall();

        [DispIdAttribute(9)]
        void OnIncomingCallRingingStop();

        [DispIdAttribute(10)]
        void OnIncomingCallRingingStart();

        /// <summary>
        /// The three strings arrive as BSTRs that the runtime turns into managed strings before any
        /// handler runs; a null BSTR reaches the handler as null.
        /// </summary>
        [DispIdAttribute(11)]
        void OnIncomingCall([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string a, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string b, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string c);

        [DispIdAttribute(12)]
        void OnConnecting();

        [DispIdAttribute(13)]
        void OnFailToConnect();

        [DispIdAttribute(14)]
        void OnSuccessToRegister();

        [DispIdAttribute(15)]
        void OnFailToRegister();

        [DispIdAttribute(16)]
        void OnSuccessToUnRegister();

        /// <summary>
        /// DispIds on this source interface run from 1 to 17 without gaps, one per delegate and per
        /// event below.
        /// </summary>
        [DispIdAttribute(17)]
        void OnFailToUnRegister();
    }

    /// <summary>
    /// Each delegate has exactly the parameter list of the same-named method on
    /// _DZalvinorSIPUserAgentOCXEvents, without marshaling attributes; keeping them aligned is what
    /// lets a handler receive the control's arguments.
    /// </summary>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnDTMFDigitEventHandler(string a);

    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler(int a);

    /// <summary>
    /// Same int-then-string shape as the server, request and provisional response delegates that
    /// follow; the four types are not interchangeable, because each is tied to its own event.
    /// </summary>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler(int a, string b);

    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler(int a, string b);

    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler(int a, string b);

    /// <summary>
    /// Three parameters in the order int, string, string, matching OnRedirectionResponse on the
    /// source interface.
    /// </summary>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler(int a, string b, string c);

    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler(int a, string b);

    /// <summary>
    /// Parameterless like the ringing, connecting and registration delegates after it; each is
    /// still a distinct type, so a handler method fits any of them but an instance of one cannot be
    /// assigned to another.
    /// </summary>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler();

    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler();

    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler();

    /// <summary>
    /// Three strings in the order a, b, c, matching OnIncomingCall; a handler that reorders them
    /// still compiles but reads the wrong values.
    /// </summary>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler(string a, string b, string c);

    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler();

    /// <summary>
    /// Parameterless, so a handler gets no detail with it; any further information must be asked of
    /// the control through its methods.
    /// </summary>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler();

    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler();

    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler();

    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler();

    /// <summary>
    /// Last of the 17 delegates, one for each method on the source interface.
    /// </summary>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler();

    /// <summary>
    /// The managed view of the control's events. The runtime finds the event provider through
    /// ComEventInterfaceAttribute; each handler added there is advised as a sink of its own.
    /// </summary>
    [ComEventInterfaceAttribute(typeof(_DZalvinorSIPUserAgentOCXEvents), typeof(_DZalvinorSIPUserAgentOCXEvents_EventProvider))]
    public interface _DZalvinorSIPUserAgentOCXEvents_Event {
        /// <summary>
        /// A handler added to any of these events goes through the event provider named on this
        /// interface, and it stays attached until it is removed with -=.
        /// </summary>
        event _DZalvinorSIPUserAgentOCXEvents_OnDTMFDigitEventHandler OnDTMFDigit;

        event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler OnSuccessToConnect;

        /// <summary>
        /// Uses the int-then-string delegate that matches DispId 3 on the source interface.
        /// </summary>
        event _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler OnGeneralFailureResponse;

        event _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler OnServerFailureResponse;

        event _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler OnRequestFailureResponse;

        event _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler OnRedirectionResponse;

        event _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler OnProvisionalResponse;

        /// <summary>
        /// The first of the parameterless events; handlers for it take no arguments.
        /// </summary>
        event _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler OnDisconnectCall;

        event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler OnIncomingCallRingingStop;

        event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler OnIncomingCallRingingStart;

        /// <summary>
        /// Carries the three-string delegate, the only event here with more than two string
        /// arguments.
        /// </summary>
        event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler OnIncomingCall;

        event _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler OnConnecting;

        event _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler OnFailToConnect;

        /// <summary>
        /// Parameterless; any detail about the outcome must be read from the control through its
        /// methods.
        /// </summary>
        event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler OnSuccessToRegister;

        event _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler OnFailToRegister;

        event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler OnSuccessToUnRegister;

        /// <summary>
        /// Last of the 17 events. Adding an event means a new DispId on the source interface, a new
        /// delegate, an event here and support in the sink helper, all of which must agree.
        /// </summary>
        event _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler OnFailToUnRegister;
    }

    /// <summary>
    /// The coclass interface callers hold. It carries the GUID of _DZalvinorSIPUserAgentOCX, and
    /// CoClassAttribute makes `new ZalvinorSIPUserAgentOCX()` create ZalvinorSIPUserAgentOCXClass
    /// through COM.
    /// </summary>
    [ComImport]
    [GuidAttribute("4A2C16D4-81B6-4FEF-BA8E-23DD2E0377E3")]
    [CoClassAttribute(typeof(ZalvinorSIPUserAgentOCXClass))]
    public interface ZalvinorSIPUserAgentOCX : _DZalvinorSIPUserAgentOCX, _DZalvinorSIPUserAgentOCXEvents_Event {
    }
}
