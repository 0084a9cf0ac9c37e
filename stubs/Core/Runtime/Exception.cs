// Stand-in for the host's runtime exception and its status codes.
using System;
using System.Runtime.Serialization;

namespace Solvania.Renvevel.Runtime
{
    public enum ErrorStatus
    {
        OK = 0,
        NotImplementedYet = 3,
        NullObjectPointer = 5,
        InvalidInput = 6,
        NullObjectId = 7,
        UnknownHandle = 8,
    }

    [Serializable]
    public class Exception : System.Exception
    {
        private readonly ErrorStatus m_status;

        public Exception()
        {
        }

        public Exception(ErrorStatus status)
            : base(status.ToString())
        {
            m_status = status;
        }

        public Exception(ErrorStatus status, string message)
            : base(message)
        {
            m_status = status;
        }

        protected Exception(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_status = (ErrorStatus)info.GetInt32("ErrorStatus");
        }

        public ErrorStatus ErrorStatus => m_status;

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorStatus", (int)m_status);
        }
    }
}
