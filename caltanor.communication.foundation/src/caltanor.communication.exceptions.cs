using System;

namespace caltanor.communication.foundation
{
    /// <summary>
    /// Raised for a failed connect. Like every exception here, it derives from ApplicationException
    /// and offers the three usual constructors, so an inner exception can carry the underlying
    /// cause.
    /// </summary>
    public class ConnectException : ApplicationException
    {
        public ConnectException()
        {
        }

        public ConnectException(string message)
            : base(message)
        {
        }

        public ConnectException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A separate type from ConnectException, so callers can catch an aborted connect apart from a
    /// failed one.
    /// </summary>
    public class ConnectAbortedException : ApplicationException
    {
        public ConnectAbortedException()
        {
        }

        public ConnectAbortedException(string message)
            : base(message)
        {
        }

        public ConnectAbortedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Uses the same failed versus aborted pairing as the connect exceptions, here for sending a
    /// command.
    /// </summary>
    public class SendCommandException : ApplicationException
    {
        public SendCommandException()
        {
        }

        public SendCommandException(string message)
            : base(message)
        {
        }

        public SendCommandException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class SendCommandAbortedException : ApplicationException
    {
        public SendCommandAbortedException()
        {
        }

        public SendCommandAbortedException(string message)
            : base(message)
        {
        }

        public SendCommandAbortedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Uses the same failed versus aborted pairing, here for sending a response.
    /// </summary>
    public class SendResponseException : ApplicationException
    {
        public SendResponseException()
        {
        }

        public SendResponseException(string message)
            : base(message)
        {
        }

        public SendResponseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class SendResponseAbortedException : ApplicationException
    {
        public SendResponseAbortedException()
        {
        }

        public SendResponseAbortedException(string message)
            : base(message)
        {
        }

        public SendResponseAbortedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

}
