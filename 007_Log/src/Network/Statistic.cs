/*
 * Tracks the Ethernet link state by polling NetInfo.IsEthConnected every three seconds on a
 * background thread that MakeStats starts. NetworkConnected fires only when the polled value
 * flips. New subscribers also get the current state as soon as they subscribe. Handlers run on the
 * polling thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Network;

namespace Network {
    public class Statistic {
        private readonly List<EventHandler<NetworkConnectedArgs>> netConnectedEvent = new List<EventHandler<NetworkConnectedArgs>>();

        public event EventHandler<NetworkConnectedArgs> NetworkConnected {
            add {
                netConnectedEvent.Add(value);
                // The new handler is called at once with the last polled state, which is false
                // before the first poll.
                value(this, new NetworkConnectedArgs(connected));
            }
            remove { netConnectedEvent.Remove(value); }
        }

        private bool connected;

        public void MakeStats() {
            // IsBackground lets the process exit even though the polling loop never ends.
            var thread = new Thread(StatsThread) {
                Name = "ConnectionStats",
                IsBackground = true,
                Priority = ThreadPriority.Lowest
            };
            thread.Start();
        }

        private void OnConnected(bool status) {
            foreach (var eventHandler in netConnectedEvent) {
                eventHandler.Invoke(this, new NetworkConnectedArgs(status));
            }
        }

        private void StatsThread() {
            while (true) {
                Connected = NetInfo.IsEthConnected;
                Thread.Sleep(3000);
            }
        }

        private bool Connected {
            get { return connected; }
            set {
                if (value != connected) {
                    // Handlers are notified before the field is stored, so during their call the
                    // stored state still holds the old value.
                    OnConnected(value);
                    connected = value;
                }
            }
        }

    }

    public class NetworkConnectedArgs : EventArgs {
        private bool connected;

        public NetworkConnectedArgs(bool connected) {
            this.connected = connected;
        }

        public bool Connected {
            get { return connected; }
        }
    }
}
