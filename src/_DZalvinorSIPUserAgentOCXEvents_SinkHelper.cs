/*
 * Receives event callbacks through the _DZalvinorSIPUserAgentOCXEvents interface and passes each
 * one to a matching delegate field. Every interface method checks its own field and, when a
 * delegate is set, invokes it with the same arguments in the same order. When the field is null,
 * the callback returns without doing anything. Handlers are attached from outside by assigning the
 * public fields, so a callback reaches handler code only after its field is set. The constructor
 * starts every delegate field empty and the cookie at zero.
 */
namespace MiriTra
{
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM callers
    /// reach this object only through the events interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DZalvinorSIPUserAgentOCXEvents_SinkHelper : _DZalvinorSIPUserAgentOCXEvents
    {
        /// <summary>
        /// Each delegate field below pairs with the interface method of the same event name, and a
        /// null field means that event is ignored. Because the fields are public, assigning one
        /// replaces any earlier handler, while a combined delegate runs every handler in its
        /// invocation list.
        /// </summary>
        public _DZalvinorSIPUserAgentOCXEvents_OnDTMFDigitEventHandler m_OnDTMFDigitDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler m_OnSuccessToConnectDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler m_OnGeneralFailureResponseDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler m_OnServerFailureResponseDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler m_OnRequestFailureResponseDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler m_OnRedirectionResponseDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler m_OnProvisionalResponseDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler m_OnDisconnectCallDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler m_OnIncomingCallRingingStopDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler m_OnIncomingCallRingingStartDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler m_OnIncomingCallDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler m_OnConnectingDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler m_OnFailToConnectDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler m_OnSuccessToRegisterDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler m_OnFailToRegisterDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler m_OnSuccessToUnRegisterDelegate;

        public _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler m_OnFailToUnRegisterDelegate;

        /// <summary>
        /// The constructor sets this int to zero and no method in this class reads it, so its
        /// meaning rests with the code that assigns it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards the digit string unchanged. The return inside the if only ends the method early
        /// and behaves the same as reaching the end.
        /// </summary>
        public void OnDTMFDigit(string a)
        {
            if (this.m_OnDTMFDigitDelegate != null)
            {
                this.m_OnDTMFDigitDelegate(a);
                return;
            }
        }

        /// <summary>
        /// The int is handed on exactly as received, and this sink neither checks nor converts it.
        /// </summary>
        public void OnSuccessToConnect(int a)
        {
            if (this.m_OnSuccessToConnectDelegate != null)
            {
                this.m_OnSuccessToConnectDelegate(a);
                return;
            }
        }

        /// <summary>
        /// The int and string pass straight through in order, so the handler gets a as its first
        /// parameter and b as its second. The other two-argument response callbacks follow the same
        /// pattern.
        /// </summary>
        public void OnGeneralFailureResponse(int a, string b)
        {
            if (this.m_OnGeneralFailureResponseDelegate != null)
            {
                this.m_OnGeneralFailureResponseDelegate(a, b);
                return;
            }
        }

        public void OnServerFailureResponse(int a, string b)
        {
            if (this.m_OnServerFailureResponseDelegate != null)
            {
                this.m_OnServerFailureResponseDelegate(a, b);
                return;
            }
        }

        public void OnRequestFailureResponse(int a, string b)
        {
            if (this.m_OnRequestFailureResponseDelegate != null)
            {
                this.m_OnRequestFailureResponseDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// All three values are forwarded in the order they arrive: a, then b, then c.
        /// </summary>
        public void OnRedirectionResponse(int a, string b, string c)
        {
            if (this.m_OnRedirectionResponseDelegate != null)
            {
                this.m_OnRedirectionResponseDelegate(a, b, c);
                return;
            }
        }

        public void OnProvisionalResponse(int a, string b)
        {
            if (this.m_OnProvisionalResponseDelegate != null)
            {
                this.m_OnProvisionalResponseDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// Callbacks without parameters only signal that the event happened, and with no handler
        /// assigned they return immediately.
        /// </summary>
        public void OnDisconnectCall()
        {
            if (this.m_OnDisconnectCallDelegate != null)
            {
                this.m_OnDisconnectCallDelegate();
                return;
            }
        }

        public void OnIncomingCallRingingStop()
        {
            if (this.m_OnIncomingCallRingingStopDelegate != null)
            {
                this.m_OnIncomingCallRingingStopDelegate();
                return;
            }
        }

        public void OnIncomingCallRingingStart()
        {
            if (this.m_OnIncomingCallRingingStartDelegate != null)
            {
                this.m_OnIncomingCallRingingStartDelegate();
                return;
            }
        }

        /// <summary>
        /// Nothing here catches exceptions, so an exception thrown by the handler propagates out of
        /// this method to whoever invoked the interface.
        /// </summary>
        public void OnIncomingCall(string a, string b, string c)
        {
            if (this.m_OnIncomingCallDelegate != null)
            {
                this.m_OnIncomingCallDelegate(a, b, c);
                return;
            }
        }

        public void OnConnecting()
        {
            if (this.m_OnConnectingDelegate != null)
            {
                this.m_OnConnectingDelegate();
                return;
            }
        }

        public void OnFailToConnect()
        {
            if (this.m_OnFailToConnectDelegate != null)
            {
                this.m_OnFailToConnectDelegate();
                return;
            }
        }

        public void OnSuccessToRegister()
        {
            if (this.m_OnSuccessToRegisterDelegate != null)
            {
                this.m_OnSuccessToRegisterDelegate();
                return;
            }
        }

        public void OnFailToRegister()
        {
            if (this.m_OnFailToRegisterDelegate != null)
            {
                this.m_OnFailToRegisterDelegate();
                return;
            }
        }

        public void OnSuccessToUnRegister()
        {
            if (this.m_OnSuccessToUnRegisterDelegate != null)
            {
                this.m_OnSuccessToUnRegisterDelegate();
                return;
            }
        }

        public void OnFailToUnRegister()
        {
            if (this.m_OnFailToUnRegisterDelegate != null)
            {
                this.m_OnFailToUnRegisterDelegate();
                return;
            }
        }

        /// <summary>
        /// Being internal, the constructor can be called only from code in this assembly. The
        /// explicit null and zero assignments repeat the defaults the runtime already gives these
        /// fields, so every event stays unhandled until a delegate is assigned.
        /// </summary>
        internal _DZalvinorSIPUserAgentOCXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnDTMFDigitDelegate = null;
            this.m_OnSuccessToConnectDelegate = null;
            this.m_OnGeneralFailureResponseDelegate = null;
            this.m_OnServerFailureResponseDelegate = null;
            this.m_OnRequestFailureResponseDelegate = null;
            this.m_OnRedirectionResponseDelegate = null;
            this.m_OnProvisionalResponseDelegate = null;
            this.m_OnDisconnectCallDelegate = null;
            this.m_OnIncomingCallRingingStopDelegate = null;
            this.m_OnIncomingCallRingingStartDelegate = null;
            this.m_OnIncomingCallDelegate = null;
            this.m_OnConnectingDelegate = null;
            this.m_OnFailToConnectDelegate = null;
            this.m_OnSuccessToRegisterDelegate = null;
            this.m_OnFailToRegisterDelegate = null;
            this.m_OnSuccessToUnRegisterDelegate = null;
            this.m_OnFailToUnRegisterDelegate = null;
        }
    }
}
