/*
 * Places a call between two phone objects in one process: bob registers with the proxy and
 * answers, alice dials, sends DTMF digits and hangs up, and bob saves his recording and reopens it
 * for playback. Watch hooks a printing handler onto each event first, so every event the later
 * calls raise shows on the console. The digit, recording and playback steps run only if alice's
 * OnSuccessToConnect handler has set connected by the time Connect returns.
 */
namespace MiriTra.Example {
    using System;
    using System.IO;
    using System.Threading;
    using MiriTra.Stubs;

    /// <summary>
    /// Two phones on this machine: bob registers and answers, alice dials and sends digits.
    /// Usage: dotnet run --project example [-- URI DIGITS]
    /// </summary>
    public static class Program {
        public static void Main(string[] args) {
            string proxy = "127.0.0.1:5070";
            // The two objects reach each other through one table shared by the process. Each needs
            // its own listen port, 5060 and 5062, because Initialize refuses a second phone on the
            // same address.
            ZalvinorSIPUserAgentOCX bob = new ZalvinorSIPUserAgentOCXStandIn();
            ZalvinorSIPUserAgentOCX alice = new ZalvinorSIPUserAgentOCXStandIn();
            Watch("bob", bob);
            Watch("alice", alice);
            // With ZalvinorSIPUserAgentOCXStandIn this handler runs inside alice's Connect.
            // AcceptCall raises alice's OnSuccessToConnect at once, so connected is already true
            // when Connect returns.
            bob.OnIncomingCall += (from, to, ip) => {
                bob.AcceptCall(0, 0);
                bob.StartRecording();
            };
            bool connected = false;
            alice.OnSuccessToConnect += code => connected = true;

            bob.Initialize("127.0.0.1", 5060, "127.0.0.1", 10000, "sip:bob@127.0.0.1", "", proxy, "bob", "secret");
            alice.Initialize("127.0.0.1", 5062, "127.0.0.1", 10002, "sip:alice@127.0.0.1", "", proxy, "alice", "secret");
            bob.RegisterToProxy(3600);

            string uri = args.Length > 0 ? args[0] : "sip:bob@127.0.0.1";
            Console.WriteLine("alice dials " + uri);
            alice.Connect(uri, 0, 0);
            if (connected) {
                foreach (char digit in args.Length > 1 ? args[1] : "123#") {
                    alice.DigitDTMF(digit.ToString());
                }
                // The pause keeps bob's recording clock running. With
                // ZalvinorSIPUserAgentOCXStandIn, about 2 s of it saves about 32000 data bytes at
                // 16000 bytes per second, so PlayWaveTotalTime then reports 2. With no recorded
                // time, the save fails.
                Thread.Sleep(2000);
                bob.StopRecording();
                string file = Path.Combine(Path.GetTempPath(), "miritra-example.wav");
                bob.SaveRecordingToWaveFile(file);
                alice.Disconnect();
                bob.PlayWaveOpen(file);
                Console.WriteLine("bob saved " + file + ", total time " + bob.PlayWaveTotalTime() + " s");
            }
            alice.UnInitialize();
            bob.UnInitialize();
        }

        /// <summary>
        /// Prints every event of the phone with its name.
        /// </summary>
        private static void Watch(string name, ZalvinorSIPUserAgentOCX phone) {
            phone.OnDTMFDigit += digit => Console.WriteLine(name + ": OnDTMFDigit " + digit);
            phone.OnSuccessToConnect += code => Console.WriteLine(name + ": OnSuccessToConnect " + code);
            phone.OnGeneralFailureResponse += (code, reason) => Console.WriteLine(name + ": OnGeneralFailureResponse " + code + " " + reason);
            phone.OnServerFailureResponse += (code, reason) => Console.WriteLine(name + ": OnServerFailureResponse " + code + " " + reason);
            phone.OnRequestFailureResponse += (code, reason) => Console.WriteLine(name + ": OnRequestFailureResponse " + code + " " + reason);
            phone.OnRedirectionResponse += (code, reason, contact) => Console.WriteLine(name + ": OnRedirectionResponse " + code + " " + reason + " " + contact);
            phone.OnProvisionalResponse += (code, reason) => Console.WriteLine(name + ": OnProvisionalResponse " + code + " " + reason);
            phone.OnDisconnectCall += () => Console.WriteLine(name + ": OnDisconnectCall");
            phone.OnIncomingCallRingingStop += () => Console.WriteLine(name + ": OnIncomingCallRingingStop");
            phone.OnIncomingCallRingingStart += () => Console.WriteLine(name + ": OnIncomingCallRingingStart");
            phone.OnIncomingCall += (from, to, ip) => Console.WriteLine(name + ": OnIncomingCall from " + from + " to " + to + " at " + ip);
            phone.OnConnecting += () => Console.WriteLine(name + ": OnConnecting");
            phone.OnFailToConnect += () => Console.WriteLine(name + ": OnFailToConnect");
            phone.OnSuccessToRegister += () => Console.WriteLine(name + ": OnSuccessToRegister");
            phone.OnFailToRegister += () => Console.WriteLine(name + ": OnFailToRegister");
            phone.OnSuccessToUnRegister += () => Console.WriteLine(name + ": OnSuccessToUnRegister");
            phone.OnFailToUnRegister += () => Console.WriteLine(name + ": OnFailToUnRegister");
        }
    }
}
