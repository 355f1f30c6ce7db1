// Stand-in for the ZalvinorSIPUserAgentOCX ActiveX control, which needs COM and is not rebuilt
// here. Stand-ins of one process reach each other through a static table instead of SIP and RTP,
// and there is no sound device: recording captures silence and playback only keeps the clock.
namespace MiriTra.Stubs {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text;

    public sealed class ZalvinorSIPUserAgentOCXStandIn : ZalvinorSIPUserAgentOCX, IConnectionPointContainer, IConnectionPoint {
        /// <summary>
        /// Initialised stand-ins by ListenIP:ListenPort, and registrations by user@host of the
        /// SIPProxy. Both are guarded by locking Phones.
        /// </summary>
        private static readonly Dictionary<string, ZalvinorSIPUserAgentOCXStandIn> Phones = new Dictionary<string, ZalvinorSIPUserAgentOCXStandIn>();

        private static readonly Dictionary<string, ZalvinorSIPUserAgentOCXStandIn> Registrations = new Dictionary<string, ZalvinorSIPUserAgentOCXStandIn>();

        /// <summary>
        /// RTP payload types of the codecs this stand-in offers: PCMU, GSM, PCMA and G729.
        /// </summary>
        private static readonly int[] Codecs = { 0, 3, 8, 18 };

        /// <summary>
        /// Codes kept for GetZalvinorObjectError.
        /// </summary>
        private const int LicenceRefused = 1, InvalidArgument = 2, WrongState = 3, FileFailed = 4;

        private enum CallState { None, Ringing, Connected }

        private readonly _DZalvinorSIPUserAgentOCXEvents_Event events;

        private readonly Dictionary<int, _DZalvinorSIPUserAgentOCXEvents> sinks = new Dictionary<int, _DZalvinorSIPUserAgentOCXEvents>();

        private readonly HashSet<int> selectedCodecs = new HashSet<int>();

        private int lastCookie, error, micVolume, spkVolume, tos;

        private string address, listenIP, fromURI, sipProxy, loginId, registeredAs;

        private bool doNotDisturb, micMuted, spkMuted, micBoost, echoNoiseCancellation, incoming;

        private CallState state;

        private ZalvinorSIPUserAgentOCXStandIn peer;

        private readonly Stopwatch recordingClock = new Stopwatch(), playClock = new Stopwatch();

        private TimeSpan recorded;

        private int playTotal, playStartedAt;

        private bool playOpen;

        /// <summary>
        /// Does the runtime's part for events: the provider named by the events interface's
        /// ComEventInterfaceAttribute gets this stand-in as its control.
        /// </summary>
        public ZalvinorSIPUserAgentOCXStandIn() {
            ComEventInterfaceAttribute attribute = typeof(_DZalvinorSIPUserAgentOCXEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
            this.events = (_DZalvinorSIPUserAgentOCXEvents_Event)Activator.CreateInstance(attribute.EventProvider, this);
        }

        /// <summary>
        /// The number of sinks advised at this stand-in's connection point.
        /// </summary>
        public int AdvisedSinkCount {
            get { return this.sinks.Count; }
        }

        private bool Fail(int code) {
            this.error = code;
            return false;
        }

        private void Raise(Action<_DZalvinorSIPUserAgentOCXEvents> call) {
            foreach (_DZalvinorSIPUserAgentOCXEvents sink in new List<_DZalvinorSIPUserAgentOCXEvents>(this.sinks.Values)) {
                call(sink);
            }
        }

        /// <summary>
        /// Splits sip:user@host[:port] into the user (empty when there is none) and host[:port].
        /// </summary>
        private static bool TryParseSipUri(string uri, out string user, out string hostPort) {
            user = hostPort = "";
            if (uri == null || !uri.StartsWith("sip:", StringComparison.OrdinalIgnoreCase)) {
                return false;
            }
            string rest = uri.Substring(4);
            int at = rest.IndexOf('@');
            user = at < 0 ? "" : rest.Substring(0, at);
            hostPort = rest.Substring(at + 1);
            return hostPort.Length > 0;
        }

        private static string HostOf(string hostPort) {
            return hostPort.Split(':')[0];
        }

        public bool SetLicenceKey(string LicenceKey) {
            return this.Fail(LicenceRefused);
        }

        public int GetZalvinorObjectError() {
            return this.error;
        }

        public bool Initialize(string ListenIP, int ListenPort, string RTPIP, int RTPPort, string FromURI, string SIPOutBoundProxy, string SIPProxy, string LoginId, string LoginPwd) {
            string user, host;
            if (this.address != null) {
                return this.Fail(WrongState);
            }
            if (!IPAddress.TryParse(ListenIP, out _) || ListenPort < 1 || ListenPort > 65535 || !TryParseSipUri(FromURI, out user, out host) || user.Length == 0) {
                return this.Fail(InvalidArgument);
            }
            string address = ListenIP + ":" + ListenPort;
            lock (Phones) {
                if (!Phones.TryAdd(address, this)) {
                    return this.Fail(WrongState);
                }
            }
            this.address = address;
            this.listenIP = ListenIP;
            this.fromURI = FromURI;
            this.sipProxy = SIPProxy;
            this.loginId = LoginId;
            this.SelectAllVoiceCodec();
            return true;
        }

        public void UnInitialize() {
            if (this.state != CallState.None) {
                this.Disconnect();
            }
            if (this.registeredAs != null) {
                this.UnRegisterToProxy();
            }
            lock (Phones) {
                if (this.address != null) {
                    Phones.Remove(this.address);
                }
            }
            this.address = null;
        }

        public string GetMyIP() {
            return this.listenIP ?? "";
        }

        public bool RegisterToProxy(int Expire) {
            if (this.address == null || string.IsNullOrEmpty(this.sipProxy)) {
                return this.Fail(WrongState);
            }
            if (Expire <= 0 || string.IsNullOrEmpty(this.loginId)) {
                this.Raise(sink => sink.OnFailToRegister());
                return true;
            }
            TryParseSipUri(this.fromURI, out string user, out _);
            string proxy = this.sipProxy.StartsWith("sip:", StringComparison.OrdinalIgnoreCase) ? this.sipProxy.Substring(4) : this.sipProxy;
            this.registeredAs = user + "@" + HostOf(proxy);
            lock (Phones) {
                Registrations[this.registeredAs] = this;
            }
            this.Raise(sink => sink.OnSuccessToRegister());
            return true;
        }

        public bool UnRegisterToProxy() {
            if (this.registeredAs == null) {
                this.Raise(sink => sink.OnFailToUnRegister());
                return true;
            }
            lock (Phones) {
                Registrations.Remove(this.registeredAs);
            }
            this.registeredAs = null;
            this.Raise(sink => sink.OnSuccessToUnRegister());
            return true;
        }

        public bool Connect(string ToURI, int InputDeviceId, int OutputDeviceId) {
            if (this.address == null || this.state != CallState.None) {
                return this.Fail(WrongState);
            }
            if (!TryParseSipUri(ToURI, out string user, out string hostPort)) {
                return this.Fail(InvalidArgument);
            }
            this.Raise(sink => sink.OnConnecting());
            ZalvinorSIPUserAgentOCXStandIn callee;
            lock (Phones) {
                if (!Phones.TryGetValue(hostPort, out callee)) {
                    Registrations.TryGetValue(user + "@" + HostOf(hostPort), out callee);
                }
            }
            if (callee == null || callee == this) {
                return this.FailToConnect(404, "Not Found");
            }
            if (callee.state != CallState.None) {
                return this.FailToConnect(486, "Busy Here");
            }
            if (callee.doNotDisturb) {
                return this.FailToConnect(480, "Temporarily Unavailable");
            }
            if (!callee.selectedCodecs.Overlaps(this.selectedCodecs)) {
                return this.FailToConnect(488, "Not Acceptable Here");
            }
            this.peer = callee;
            callee.peer = this;
            this.state = callee.state = CallState.Ringing;
            this.incoming = false;
            callee.incoming = true;
            callee.Raise(sink => sink.OnIncomingCall(this.fromURI, ToURI, this.listenIP));
            // A handler may already have answered, rejected or hung up.
            if (callee.state == CallState.Ringing && callee.peer == this) {
                callee.Raise(sink => sink.OnIncomingCallRingingStart());
                this.Raise(sink => sink.OnProvisionalResponse(180, "Ringing"));
            }
            return true;
        }

        private bool FailToConnect(int code, string reason) {
            this.Raise(sink => sink.OnRequestFailureResponse(code, reason));
            this.Raise(sink => sink.OnFailToConnect());
            return true;
        }

        public bool AcceptCall(int InputDeviceId, int OutputDeviceId) {
            if (this.state != CallState.Ringing || !this.incoming) {
                return this.Fail(WrongState);
            }
            this.state = this.peer.state = CallState.Connected;
            this.Raise(sink => sink.OnIncomingCallRingingStop());
            this.peer.Raise(sink => sink.OnSuccessToConnect(200));
            return true;
        }

        public bool RejectCall() {
            if (this.state != CallState.Ringing || !this.incoming) {
                return this.Fail(WrongState);
            }
            ZalvinorSIPUserAgentOCXStandIn caller = this.HangUp();
            this.Raise(sink => sink.OnIncomingCallRingingStop());
            caller.Raise(sink => sink.OnGeneralFailureResponse(603, "Decline"));
            caller.Raise(sink => sink.OnFailToConnect());
            return true;
        }

        public bool Disconnect() {
            if (this.state == CallState.None) {
                return this.Fail(WrongState);
            }
            bool otherIsRingingCallee = this.state == CallState.Ringing && !this.incoming;
            ZalvinorSIPUserAgentOCXStandIn other = this.HangUp();
            if (otherIsRingingCallee) {
                other.Raise(sink => sink.OnIncomingCallRingingStop());
            } else {
                other.Raise(sink => sink.OnDisconnectCall());
            }
            return true;
        }

        /// <summary>
        /// Ends the call on both sides and returns the other side.
        /// </summary>
        private ZalvinorSIPUserAgentOCXStandIn HangUp() {
            ZalvinorSIPUserAgentOCXStandIn other = this.peer;
            this.state = other.state = CallState.None;
            this.peer = other.peer = null;
            return other;
        }

        public bool DigitDTMF(string Digit) {
            if (this.state != CallState.Connected) {
                return this.Fail(WrongState);
            }
            if (Digit == null || Digit.Length != 1 || "0123456789*#ABCD".IndexOf(Digit[0]) < 0) {
                return this.Fail(InvalidArgument);
            }
            this.peer.Raise(sink => sink.OnDTMFDigit(Digit));
            return true;
        }

        public void EnableDonotDisturb() {
            this.doNotDisturb = true;
        }

        public void DisableDonotDisturb() {
            this.doNotDisturb = false;
        }

        public void SelectAllVoiceCodec() {
            this.selectedCodecs.UnionWith(Codecs);
        }

        public void DeselectAllVoiceCodec() {
            this.selectedCodecs.Clear();
        }

        public bool SelectVoiceCodec(int CodecNo) {
            if (Array.IndexOf(Codecs, CodecNo) < 0) {
                return this.Fail(InvalidArgument);
            }
            this.selectedCodecs.Add(CodecNo);
            return true;
        }

        public bool DeselectVoiceCodec(int CodecNo) {
            if (Array.IndexOf(Codecs, CodecNo) < 0) {
                return this.Fail(InvalidArgument);
            }
            this.selectedCodecs.Remove(CodecNo);
            return true;
        }

        public bool MuteMic(bool Mute) {
            this.micMuted = Mute;
            return true;
        }

        public bool MuteSpk(bool Mute) {
            this.spkMuted = Mute;
            return true;
        }

        public int GetMicVolume() {
            return this.micVolume;
        }

        public bool SetMicVolume(int Volume) {
            return this.SetInRange(ref this.micVolume, Volume, 100);
        }

        public int GetSpkVolume() {
            return this.spkVolume;
        }

        public bool SetSpkVolume(int Volume) {
            return this.SetInRange(ref this.spkVolume, Volume, 100);
        }

        public int GetTOS() {
            return this.tos;
        }

        public bool SetTOS(int Value) {
            return this.SetInRange(ref this.tos, Value, 255);
        }

        private bool SetInRange(ref int field, int value, int maximum) {
            if (value < 0 || value > maximum) {
                return this.Fail(InvalidArgument);
            }
            field = value;
            return true;
        }

        public bool EnableMicBoost() {
            this.micBoost = true;
            return true;
        }

        public bool DisableMicBoost() {
            this.micBoost = false;
            return true;
        }

        public bool IsMicBoostEnable() {
            return this.micBoost;
        }

        public bool EnableEchoNoiseCancellation() {
            this.echoNoiseCancellation = true;
            return true;
        }

        public bool DisableEchoNoiseCancellation() {
            this.echoNoiseCancellation = false;
            return true;
        }

        public bool StartRecording() {
            if (this.recordingClock.IsRunning) {
                return this.Fail(WrongState);
            }
            this.recordingClock.Restart();
            return true;
        }

        public bool StopRecording() {
            if (!this.recordingClock.IsRunning) {
                return this.Fail(WrongState);
            }
            this.recordingClock.Stop();
            this.recorded += this.recordingClock.Elapsed;
            return true;
        }

        public bool ResetRecording() {
            this.recordingClock.Reset();
            this.recorded = TimeSpan.Zero;
            return true;
        }

        /// <summary>
        /// Writes the recorded silence as 8 kHz, 16-bit, mono PCM.
        /// </summary>
        public bool SaveRecordingToWaveFile(string FileName) {
            int dataBytes = (int)(this.recorded.TotalSeconds * 8000) * 2;
            if (dataBytes == 0) {
                return this.Fail(WrongState);
            }
            try {
                using (BinaryWriter writer = new BinaryWriter(File.Create(FileName))) {
                    writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                    writer.Write(36 + dataBytes);
                    writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                    writer.Write(16);
                    writer.Write((short)1);
                    writer.Write((short)1);
                    writer.Write(8000);
                    writer.Write(16000);
                    writer.Write((short)2);
                    writer.Write((short)16);
                    writer.Write(Encoding.ASCII.GetBytes("data"));
                    writer.Write(dataBytes);
                    writer.Write(new byte[dataBytes]);
                }
                return true;
            } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException) {
                return this.Fail(FileFailed);
            }
        }

        /// <summary>
        /// Reads the byte rate from the fmt chunk and the size of the data chunk.
        /// </summary>
        public bool PlayWaveOpen(string FileName) {
            this.playClock.Reset();
            this.playStartedAt = 0;
            this.playOpen = false;
            int byteRate = 0, dataBytes = -1;
            try {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(FileName))) {
                    if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF" || reader.ReadInt32() < 4 || Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE") {
                        return this.Fail(FileFailed);
                    }
                    while (dataBytes < 0) {
                        string chunk = Encoding.ASCII.GetString(reader.ReadBytes(4));
                        int size = reader.ReadInt32();
                        if (chunk == "fmt " && size >= 12) {
                            reader.ReadBytes(8);
                            byteRate = reader.ReadInt32();
                            size -= 12;
                        } else if (chunk == "data") {
                            dataBytes = size;
                        }
                        reader.BaseStream.Seek(size + (size & 1), SeekOrigin.Current);
                    }
                }
            } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException) {
                return this.Fail(FileFailed);
            }
            if (byteRate <= 0) {
                return this.Fail(FileFailed);
            }
            this.playTotal = dataBytes / byteRate;
            this.playOpen = true;
            return true;
        }

        public int PlayWaveTotalTime() {
            return this.playOpen ? this.playTotal : 0;
        }

        public int PlayWavePosition() {
            return Math.Min(this.playTotal, this.playStartedAt + (int)this.playClock.Elapsed.TotalSeconds);
        }

        public bool PlayWaveStart() {
            if (!this.playOpen) {
                return this.Fail(WrongState);
            }
            this.playClock.Start();
            return true;
        }

        public bool PlayWavePause() {
            if (!this.playClock.IsRunning) {
                return this.Fail(WrongState);
            }
            this.playClock.Stop();
            return true;
        }

        public bool PlayWaveStop() {
            this.playClock.Reset();
            this.playStartedAt = 0;
            return this.playOpen || this.Fail(WrongState);
        }

        public bool PlayWaveSkipTo(int Seconds) {
            if (!this.playOpen || Seconds < 0 || Seconds > this.playTotal) {
                return this.Fail(InvalidArgument);
            }
            this.playStartedAt = Seconds;
            if (this.playClock.IsRunning) {
                this.playClock.Restart();
            } else {
                this.playClock.Reset();
            }
            return true;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            // An unknown interface ID throws ArgumentException here, whereas the COM contract of
            // FindConnectionPoint reports it with the CONNECT_E_NOCONNECTION result.
            if (riid != typeof(_DZalvinorSIPUserAgentOCXEvents).GUID) {
                throw new ArgumentException("This control has no connection point for " + riid, nameof(riid));
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie) {
            // The cast throws InvalidCastException for a sink without the events interface,
            // whereas the COM contract of Advise answers such a sink with CONNECT_E_CANNOTCONNECT.
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, (_DZalvinorSIPUserAgentOCXEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie) {
            // An unknown cookie is silently ignored here, whereas the COM contract of Unadvise
            // returns CONNECT_E_NOCONNECTION for it.
            this.sinks.Remove(dwCookie);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
            // Throws instead of enumerating connection points as
            // IConnectionPointContainer.EnumConnectionPoints does. The provider calls only
            // FindConnectionPoint, Advise and Unadvise.
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID) {
            // Throws instead of giving the events interface ID as
            // IConnectionPoint.GetConnectionInterface does.
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) {
            // Throws instead of returning the container, which for this object is itself.
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum) {
            // Throws instead of enumerating the advised sinks as IConnectionPoint.EnumConnections
            // does.
            throw new NotImplementedException();
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnDTMFDigitEventHandler OnDTMFDigit {
            add { this.events.OnDTMFDigit += value; }
            remove { this.events.OnDTMFDigit -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler OnSuccessToConnect {
            add { this.events.OnSuccessToConnect += value; }
            remove { this.events.OnSuccessToConnect -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler OnGeneralFailureResponse {
            add { this.events.OnGeneralFailureResponse += value; }
            remove { this.events.OnGeneralFailureResponse -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler OnServerFailureResponse {
            add { this.events.OnServerFailureResponse += value; }
            remove { this.events.OnServerFailureResponse -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler OnRequestFailureResponse {
            add { this.events.OnRequestFailureResponse += value; }
            remove { this.events.OnRequestFailureResponse -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler OnRedirectionResponse {
            add { this.events.OnRedirectionResponse += value; }
            remove { this.events.OnRedirectionResponse -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler OnProvisionalResponse {
            add { this.events.OnProvisionalResponse += value; }
            remove { this.events.OnProvisionalResponse -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler OnDisconnectCall {
            add { this.events.OnDisconnectCall += value; }
            remove { this.events.OnDisconnectCall -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler OnIncomingCallRingingStop {
            add { this.events.OnIncomingCallRingingStop += value; }
            remove { this.events.OnIncomingCallRingingStop -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler OnIncomingCallRingingStart {
            add { this.events.OnIncomingCallRingingStart += value; }
            remove { this.events.OnIncomingCallRingingStart -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler OnIncomingCall {
            add { this.events.OnIncomingCall += value; }
            remove { this.events.OnIncomingCall -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler OnConnecting {
            add { this.events.OnConnecting += value; }
            remove { this.events.OnConnecting -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler OnFailToConnect {
            add { this.events.OnFailToConnect += value; }
            remove { this.events.OnFailToConnect -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler OnSuccessToRegister {
            add { this.events.OnSuccessToRegister += value; }
            remove { this.events.OnSuccessToRegister -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler OnFailToRegister {
            add { this.events.OnFailToRegister += value; }
            remove { this.events.OnFailToRegister -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler OnSuccessToUnRegister {
            add { this.events.OnSuccessToUnRegister += value; }
            remove { this.events.OnSuccessToUnRegister -= value; }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler OnFailToUnRegister {
            add { this.events.OnFailToUnRegister += value; }
            remove { this.events.OnFailToUnRegister -= value; }
        }
    }
}
