/*
 * Turns managed event subscriptions on the control into COM connection-point sinks. Every add
 * makes a new _DZalvinorSIPUserAgentOCXEvents_SinkHelper holding that one handler, advises it to
 * the connection point found on the control, and lists it. Every remove finds the first listed
 * sink holding that handler, unadvises it and drops it. The connection point is fetched on the
 * first add and released when the list empties or on Dispose, and one lock on the sink list guards
 * both the list and the point.
 */
namespace MiriTra
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Connects the control's events to managed handlers. Each handler added gets a sink helper
    /// of its own, advised to the control's connection point for _DZalvinorSIPUserAgentOCXEvents;
    /// removing the handler unadvises that sink.
    /// </summary>
    internal sealed class _DZalvinorSIPUserAgentOCXEvents_EventProvider : _DZalvinorSIPUserAgentOCXEvents_Event, IDisposable
    {
        /// <summary>
        /// The control object. It is cast to IConnectionPointContainer only in Advise, so an object
        /// that is not one fails with InvalidCastException on the first handler added, not here.
        /// </summary>
        private readonly object m_ConnectionPointContainer;

        /// <summary>
        /// Holds one entry per handler currently added, in add order. It is also the lock object
        /// for every member, including m_ConnectionPoint.
        /// </summary>
        private readonly List<_DZalvinorSIPUserAgentOCXEvents_SinkHelper> m_aEventSinkHelpers = new List<_DZalvinorSIPUserAgentOCXEvents_SinkHelper>();

        /// <summary>
        /// Null before the first add and again after the last remove or after Dispose.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        public _DZalvinorSIPUserAgentOCXEvents_EventProvider(object pointContainer)
        {
            this.m_ConnectionPointContainer = pointContainer;
        }

        /// <summary>
        /// Makes a sink, advises it and lets attach set its one handler. The connection point is
        /// looked up on the first call, or again after the last sink was removed.
        /// </summary>
        private void Advise(Action<_DZalvinorSIPUserAgentOCXEvents_SinkHelper> attach)
        {
            lock (this.m_aEventSinkHelpers)
            {
                // A null point means none is held, so it is looked up again. This lets a handler
                // be added after Dispose or after the last removal.
                if (this.m_ConnectionPoint == null)
                {
                    Guid eventsGuid = typeof(_DZalvinorSIPUserAgentOCXEvents).GUID;
                    ((IConnectionPointContainer)this.m_ConnectionPointContainer).FindConnectionPoint(ref eventsGuid, out this.m_ConnectionPoint);
                }
                _DZalvinorSIPUserAgentOCXEvents_SinkHelper sink = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
                // The sink is advised before it is listed, so if Advise throws, nothing is added
                // to the list and the exception reaches the code adding the handler. The cookie it
                // returns is what Unadvise and Dispose later hand back.
                this.m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
                attach(sink);
                // Adding the same handler twice makes two sinks, so it runs twice per event and
                // takes two removals. The example's Watch plus one more handler leaves 18 sinks on
                // each phone.
                this.m_aEventSinkHelpers.Add(sink);
            }
        }

        /// <summary>
        /// Unadvises the first sink that holds the handler; a handler that was never added is
        /// ignored. The connection point is let go with the last sink.
        /// </summary>
        private void Unadvise(Predicate<_DZalvinorSIPUserAgentOCXEvents_SinkHelper> holds)
        {
            lock (this.m_aEventSinkHelpers)
            {
                // The accessor's predicate tests only the one delegate field its event sets, using
                // delegate equality. Removal therefore needs a delegate equal to the one added.
                _DZalvinorSIPUserAgentOCXEvents_SinkHelper sink = this.m_aEventSinkHelpers.Find(holds);
                if (sink == null)
                {
                    return;
                }
                // The point is unadvised before the sink leaves the list, so if Unadvise throws,
                // the sink stays listed.
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                this.m_aEventSinkHelpers.Remove(sink);
                // When the last handler goes, the point is released, and the next add looks it up
                // again.
                if (this.m_aEventSinkHelpers.Count == 0)
                {
                    this.ReleaseConnectionPoint();
                }
            }
        }

        private void ReleaseConnectionPoint()
        {
            // Only a runtime-callable wrapper is released. ZalvinorSIPUserAgentOCXStandIn hands
            // back itself, a managed object, so for it the field is just cleared.
            if (Marshal.IsComObject(this.m_ConnectionPoint))
            {
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
            }
            this.m_ConnectionPoint = null;
        }

        public void Dispose()
        {
            lock (this.m_aEventSinkHelpers)
            {
                // Nothing held means nothing is advised, so a second Dispose returns here.
                if (this.m_ConnectionPoint == null)
                {
                    return;
                }
                // Every listed sink shares the one point, so each cookie is unadvised on it before
                // the list is cleared and the point released.
                foreach (_DZalvinorSIPUserAgentOCXEvents_SinkHelper sink in this.m_aEventSinkHelpers)
                {
                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                }
                this.m_aEventSinkHelpers.Clear();
                this.ReleaseConnectionPoint();
            }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnDTMFDigitEventHandler OnDTMFDigit
        {
            // Each add lambda sets one delegate field on the fresh sink, so a sink carries exactly
            // one handler. The matching remove lambda tests that same field, and every accessor
            // below repeats this pattern.
            add { this.Advise(sink => sink.m_OnDTMFDigitDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnDTMFDigitDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler OnSuccessToConnect
        {
            add { this.Advise(sink => sink.m_OnSuccessToConnectDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnSuccessToConnectDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler OnGeneralFailureResponse
        {
            add { this.Advise(sink => sink.m_OnGeneralFailureResponseDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnGeneralFailureResponseDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler OnServerFailureResponse
        {
            add { this.Advise(sink => sink.m_OnServerFailureResponseDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnServerFailureResponseDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler OnRequestFailureResponse
        {
            add { this.Advise(sink => sink.m_OnRequestFailureResponseDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnRequestFailureResponseDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler OnRedirectionResponse
        {
            add { this.Advise(sink => sink.m_OnRedirectionResponseDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnRedirectionResponseDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler OnProvisionalResponse
        {
            add { this.Advise(sink => sink.m_OnProvisionalResponseDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnProvisionalResponseDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler OnDisconnectCall
        {
            add { this.Advise(sink => sink.m_OnDisconnectCallDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnDisconnectCallDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler OnIncomingCallRingingStop
        {
            add { this.Advise(sink => sink.m_OnIncomingCallRingingStopDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnIncomingCallRingingStopDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler OnIncomingCallRingingStart
        {
            add { this.Advise(sink => sink.m_OnIncomingCallRingingStartDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnIncomingCallRingingStartDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler OnIncomingCall
        {
            add { this.Advise(sink => sink.m_OnIncomingCallDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnIncomingCallDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler OnConnecting
        {
            add { this.Advise(sink => sink.m_OnConnectingDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnConnectingDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler OnFailToConnect
        {
            add { this.Advise(sink => sink.m_OnFailToConnectDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnFailToConnectDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler OnSuccessToRegister
        {
            add { this.Advise(sink => sink.m_OnSuccessToRegisterDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnSuccessToRegisterDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler OnFailToRegister
        {
            add { this.Advise(sink => sink.m_OnFailToRegisterDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnFailToRegisterDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler OnSuccessToUnRegister
        {
            add { this.Advise(sink => sink.m_OnSuccessToUnRegisterDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnSuccessToUnRegisterDelegate == value); }
        }

        public event _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler OnFailToUnRegister
        {
            add { this.Advise(sink => sink.m_OnFailToUnRegisterDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnFailToUnRegisterDelegate == value); }
        }
    }
}
