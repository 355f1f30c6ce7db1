/*
 * Drives pairs of phones over loopback and checks the exact order of events their handlers write
 * to one shared log. Phone initialises each phone, subscribes a logging handler to every event and
 * records it so Dispose uninitialises it after the test. TakeLog drains the log, so each assertion
 * sees only the events raised since the last drain. The assertions come straight after each call,
 * so the events they expect must already be logged when that call returns.
 */
namespace MiriTra.Tests {
    using System;
    using System.Collections.Generic;
    using MiriTra.Stubs;
    using Xunit;

    /// <summary>
    /// The control's jobs on stand-ins, held as ZalvinorSIPUserAgentOCX so that the event provider
    /// and sink helpers carry every event. The stand-ins share one table, so these stay in one class.
    /// </summary>
    public class ControlEventTests : IDisposable {
        /// <summary>
        /// xUnit builds a new instance for each test, so this starts empty. Each entry is prefixed
        /// with its phone's name, so events from both sides of a call can be checked in one ordered
        /// array.
        /// </summary>
        private readonly List<string> log = new List<string>();

        /// <summary>
        /// Holds every phone a test creates, including ones built without Phone. A phone left out
        /// of this list stays initialised after the test.
        /// </summary>
        private readonly List<ZalvinorSIPUserAgentOCX> phones = new List<ZalvinorSIPUserAgentOCX>();

        /// <summary>
        /// xUnit calls this after each test, and it uninitialises the phones in the order they were
        /// created.
        /// </summary>
        public void Dispose() {
            foreach (ZalvinorSIPUserAgentOCX phone in this.phones) {
                phone.UnInitialize();
            }
        }

        /// <summary>
        /// An initialised phone whose SIPProxy is 127.0.0.1, logging its events as "name: event args".
        /// </summary>
        private ZalvinorSIPUserAgentOCX Phone(string name, int port) {
            // Built as the concrete ZalvinorSIPUserAgentOCXStandIn but used only through
            // ZalvinorSIPUserAgentOCX.
            ZalvinorSIPUserAgentOCX phone = new ZalvinorSIPUserAgentOCXStandIn();
            Assert.True(phone.Initialize("127.0.0.1", port, "127.0.0.1", port + 1000, "sip:" + name + "@127.0.0.1", "", "127.0.0.1:5070", name, "secret"));
            // The phone is only added after Initialize succeeds, because a failed assertion stops
            // the method first.
            this.phones.Add(phone);
            // This local shadows the field and adds the name prefix, so "OnConnecting" becomes
            // "alice: OnConnecting".
            Action<string> log = line => this.log.Add(name + ": " + line);
            // Each handler writes the event name and its arguments separated by single spaces, and
            // the expected strings in the tests depend on this exact format.
            phone.OnDTMFDigit += digit => log("OnDTMFDigit " + digit);
            phone.OnSuccessToConnect += code => log("OnSuccessToConnect " + code);
            phone.OnGeneralFailureResponse += (code, reason) => log("OnGeneralFailureResponse " + code + " " + reason);
            phone.OnRequestFailureResponse += (code, reason) => log("OnRequestFailureResponse " + code + " " + reason);
            phone.OnProvisionalResponse += (code, reason) => log("OnProvisionalResponse " + code + " " + reason);
            phone.OnDisconnectCall += () => log("OnDisconnectCall");
            phone.OnIncomingCallRingingStop += () => log("OnIncomingCallRingingStop");
            phone.OnIncomingCallRingingStart += () => log("OnIncomingCallRingingStart");
            phone.OnIncomingCall += (from, to, ip) => log("OnIncomingCall " + from + " " + to + " " + ip);
            phone.OnConnecting += () => log("OnConnecting");
            phone.OnFailToConnect += () => log("OnFailToConnect");
            phone.OnSuccessToRegister += () => log("OnSuccessToRegister");
            phone.OnFailToRegister += () => log("OnFailToRegister");
            phone.OnSuccessToUnRegister += () => log("OnSuccessToUnRegister");
            phone.OnFailToUnRegister += () => log("OnFailToUnRegister");
            return phone;
        }

        /// <summary>
        /// Returns a copy and then clears the log. Calling it and ignoring the result throws away
        /// setup events, such as those from registering.
        /// </summary>
        private string[] TakeLog() {
            string[] lines = this.log.ToArray();
            this.log.Clear();
            return lines;
        }

        [Fact]
        public void ACallToTheRegisteredUriRingsIsAcceptedCarriesDigitsAndHangsUp() {
            // Each test uses its own port numbers (5160, 5170, 5180, 5190).
            ZalvinorSIPUserAgentOCX bob = this.Phone("bob", 5160);
            ZalvinorSIPUserAgentOCX alice = this.Phone("alice", 5162);
            Assert.True(bob.RegisterToProxy(60));
            this.TakeLog();

            Assert.True(alice.Connect("sip:bob@127.0.0.1", 0, 0));
            // Connect alone raises all four events: alice's OnConnecting, bob's incoming call and
            // ringing, then alice's 180.
            Assert.Equal(new[] { "alice: OnConnecting", "bob: OnIncomingCall sip:alice@127.0.0.1 sip:bob@127.0.0.1 127.0.0.1", "bob: OnIncomingCallRingingStart", "alice: OnProvisionalResponse 180 Ringing" }, this.TakeLog());
            Assert.True(bob.AcceptCall(0, 0));
            // Bob's ringing stops before alice gets the 200.
            Assert.Equal(new[] { "bob: OnIncomingCallRingingStop", "alice: OnSuccessToConnect 200" }, this.TakeLog());
            Assert.True(alice.DigitDTMF("#"));
            // The digit is raised only on bob, and alice logs nothing.
            Assert.Equal(new[] { "bob: OnDTMFDigit #" }, this.TakeLog());
            Assert.True(alice.Disconnect());
            // Hanging up raises OnDisconnectCall only on bob.
            Assert.Equal(new[] { "bob: OnDisconnectCall" }, this.TakeLog());
        }

        [Fact]
        public void FailedCallsGiveTheirResponseAndFailToConnect() {
            ZalvinorSIPUserAgentOCX bob = this.Phone("bob", 5170);
            ZalvinorSIPUserAgentOCX alice = this.Phone("alice", 5172);

            Assert.True(alice.Connect("sip:nobody@127.0.0.1", 0, 0));
            Assert.Equal(new[] { "alice: OnConnecting", "alice: OnRequestFailureResponse 404 Not Found", "alice: OnFailToConnect" }, this.TakeLog());

            // With do-not-disturb on, bob answers 480 even when he is dialled directly by port.
            bob.EnableDonotDisturb();
            Assert.True(alice.Connect("sip:bob@127.0.0.1:5170", 0, 0));
            Assert.Equal(new[] { "alice: OnConnecting", "alice: OnRequestFailureResponse 480 Temporarily Unavailable", "alice: OnFailToConnect" }, this.TakeLog());

            bob.DisableDonotDisturb();
            Assert.True(alice.Connect("sip:bob@127.0.0.1:5170", 0, 0));
            // Drops the connecting and ringing events so only the rejection is checked.
            this.TakeLog();
            Assert.True(bob.RejectCall());
            // A rejection comes back as 603 through OnGeneralFailureResponse, not
            // OnRequestFailureResponse, and still ends in OnFailToConnect.
            Assert.Equal(new[] { "bob: OnIncomingCallRingingStop", "alice: OnGeneralFailureResponse 603 Decline", "alice: OnFailToConnect" }, this.TakeLog());
        }

        [Fact]
        public void RegistrationSucceedsFailsAndUnregistersOnce() {
            ZalvinorSIPUserAgentOCX bob = this.Phone("bob", 5180);

            // Registering with 0 raises OnFailToRegister even though the call returns true. The
            // second unregister fails because the first one already removed the registration.
            Assert.True(bob.RegisterToProxy(0));
            Assert.True(bob.RegisterToProxy(60));
            Assert.True(bob.UnRegisterToProxy());
            Assert.True(bob.UnRegisterToProxy());
            Assert.Equal(new[] { "bob: OnFailToRegister", "bob: OnSuccessToRegister", "bob: OnSuccessToUnRegister", "bob: OnFailToUnRegister" }, this.TakeLog());
        }

        [Fact]
        public void ARemovedHandlerIsUnadvisedAndTheOtherStillCalled() {
            // Kept as the concrete type so AdvisedSinkCount can be read.
            ZalvinorSIPUserAgentOCXStandIn standIn = new ZalvinorSIPUserAgentOCXStandIn();
            ZalvinorSIPUserAgentOCX bob = standIn;
            Assert.True(bob.Initialize("127.0.0.1", 5190, "127.0.0.1", 6190, "sip:bob@127.0.0.1", "", "127.0.0.1:5070", "bob", "secret"));
            // Added by hand so Dispose still uninitialises this phone.
            this.phones.Add(bob);
            int first = 0, second = 0;
            // Stored in a variable so the same delegate instance can be removed later.
            _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler removed = () => first++;
            bob.OnSuccessToRegister += () => second++;
            bob.OnSuccessToRegister += removed;
            // Each += advises one sink, so two handlers give a count of 2.
            Assert.Equal(2, standIn.AdvisedSinkCount);

            // Removal unadvises only the sink of this handler.
            bob.OnSuccessToRegister -= removed;
            Assert.Equal(1, standIn.AdvisedSinkCount);
            Assert.True(bob.RegisterToProxy(60));
            Assert.Equal(0, first);
            Assert.Equal(1, second);
        }
    }
}
