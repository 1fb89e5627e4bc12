/*
 * Lists socket connection states, each pinned to an explicit integer value.
 */
namespace LanraBex.Client.Net
{
public enum SocketState
{
    Closed=0,
	Closing=1,
	Connected=2,
	Connecting=3,
	Listening=4
}
}
