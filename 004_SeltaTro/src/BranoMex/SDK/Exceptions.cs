using System;

namespace BranoMex.SDK {
  /// <summary>
  /// An exception class for problems on the framework-level
  /// </summary>
  public class SuperChannelException : Exception {
	/// <summary>
	/// Constructs a new SuperChannelException with a custom message
	/// </summary>
	public SuperChannelException(string aMsg) : base(aMsg) {
    }
  }


  /// <summary>
  /// An exception class for too large Messages
  /// </summary>
  public class SuperChannelTooLargeException : SuperChannelException {
	/// <summary>
	/// Constructs a new SuperChannelTooLargeException with a custom message
	/// </summary>
	public SuperChannelTooLargeException(string aMsg) : base(aMsg) {
    }
  }
}
