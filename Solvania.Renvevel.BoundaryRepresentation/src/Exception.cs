/*
 * Exception type that carries an ErrorStatus beside the usual message and inner exception.
 * Interop.Check raises it for every failing native status. The status survives serialization:
 * GetObjectData writes it as an int under one key, and the serialization constructor reads it back
 * from the same key.
 */
using System;
using System.Runtime.Serialization;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [System.Serializable()]
    public class Exception : System.Exception
    {
        /// <summary>
        /// Defaults to InvalidInput, which is what the parameterless constructor leaves in place.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.ErrorStatus m_es = Solvania.Renvevel.BoundaryRepresentation.ErrorStatus.InvalidInput;

        public Exception()
        {

        }
        /// <summary>
        /// Runs the base deserialization first, then restores the status.
        /// </summary>
        protected Exception(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException("info");
            }
            // The key must match the one written in GetObjectData. A stream without it makes
            // GetInt32 throw.
            this.m_es = (Solvania.Renvevel.BoundaryRepresentation.ErrorStatus)info.GetInt32("DalvivoErrorStatus");
        }

        public Exception(Solvania.Renvevel.BoundaryRepresentation.ErrorStatus es, string message, System.Exception innerException) : base(message, innerException)
        {
            m_es = es;
        }

        public Exception(Solvania.Renvevel.BoundaryRepresentation.ErrorStatus es, string message) : base(message)
        {
            m_es = es;
        }

        /// <summary>
        /// Passes a null message, so System.Exception supplies its default text.
        /// </summary>
        public Exception(Solvania.Renvevel.BoundaryRepresentation.ErrorStatus es) : base((string)null)
        {
            m_es = es;
        }

        /// <summary>
        /// The setter lets a handler change the status after construction, and later serialization
        /// writes the new value.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.ErrorStatus ErrorStatus
        {
            get {
                return this.m_es;
            }
            set {
                m_es = value;
            }
        }
        
        public override void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException("info");
            }
            // Base data is written before the status, mirroring the read order in the
            // serialization constructor.
            base.GetObjectData( info, context);
            info.AddValue("DalvivoErrorStatus", (int)this.m_es);

            return;
        }
    }
}
