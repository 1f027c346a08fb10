/*
 * Exception for communication failures that carries a kind. The message-only constructor sets the
 * kind to Unknown. TimedOut is true for both timeout kinds, with or without data.
 */
using System;

namespace SelmeVia.Communication
{
  public class ComException : Exception
  {
    public enum ComExceptionKind {
      Unknown, 
      TimeoutWithoutData, TimeoutWithData, 
      CanNotOpenChannel, UserTerminate, CanNotCloseChannel, 
      UnexpectedAnswer
}
    private ComExceptionKind kind;
    public ComException(string message)
      : base(message)
    {
      kind = ComExceptionKind.Unknown;
    }
    public ComException(string message, ComExceptionKind kind)
      : base(message)
    {
      this.kind=kind;
    }
    public ComExceptionKind Kind { get { return kind; } }
    public bool TimedOut { get { return Kind==ComExceptionKind.TimeoutWithData || Kind==ComExceptionKind.TimeoutWithoutData; } }
  }
}
