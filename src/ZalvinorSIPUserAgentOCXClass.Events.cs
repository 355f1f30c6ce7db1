/*
 * Declares the seventeen events of ZalvinorSIPUserAgentOCXClass, each with a handler delegate type
 * of its own and the same name as an event of _DZalvinorSIPUserAgentOCXEvents_EventProvider, where
 * every added handler gets its own sink. As virtual members they can be overridden by a derived
 * class.
 */
namespace MiriTra {
    public partial class ZalvinorSIPUserAgentOCXClass {
        /// <summary>
        /// The control's events. Like the methods, they have no managed bodies: the runtime routes
        /// adding and removing a handler to _DZalvinorSIPUserAgentOCXEvents_EventProvider.
        /// </summary>
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnDTMFDigitEventHandler OnDTMFDigit;

        /// <summary>
        /// In ZalvinorSIPUserAgentOCXStandIn the caller gets 200 when the callee accepts.
        /// </summary>
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler OnSuccessToConnect;

        /// <summary>
        /// In ZalvinorSIPUserAgentOCXStandIn the caller gets 603 Decline when the callee rejects,
        /// followed by OnFailToConnect.
        /// </summary>
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler OnGeneralFailureResponse;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler OnServerFailureResponse;

        /// <summary>
        /// In ZalvinorSIPUserAgentOCXStandIn Connect gives 404 for no callee or itself, 486 for a
        /// callee already in a call, 480 for do-not-disturb and 488 for no shared codec, each
        /// followed by OnFailToConnect.
        /// </summary>
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler OnRequestFailureResponse;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler OnRedirectionResponse;

        /// <summary>
        /// In ZalvinorSIPUserAgentOCXStandIn the caller gets 180 Ringing only if the callee is
        /// still ringing after its OnIncomingCall handlers have run.
        /// </summary>
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler OnProvisionalResponse;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler OnDisconnectCall;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler OnIncomingCallRingingStop;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler OnIncomingCallRingingStart;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler OnIncomingCall;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler OnConnecting;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler OnFailToConnect;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler OnSuccessToRegister;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler OnFailToRegister;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler OnSuccessToUnRegister;

        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler OnFailToUnRegister;
    }
}
