/*
 * Declares a class of per-user values (id, first, last and user names, avatar URL, modification
 * text and three flags), each behind a public read/write property with a matching private field.
 * The constructor and every get and set accessor throw Runtime.Exception carrying
 * ErrorStatus.NotImplementedYet, so callers must be ready for that exception on any use.
 */
using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal
{
    public class TraceSheet
    {
        #region Constructor
        /// <summary>
        /// Trace Sheet constructor
        /// Constructor is unimplemented!
        /// </summary>
        public TraceSheet()
        {
            // Construction ends in the throw, so `new TraceSheet()` never returns an instance; the
            // exception reaches the caller instead of a null or default object.
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        #endregion


        #region Access Properties
        /// <summary>
        /// Like every property below, both accessors throw the same exception, so reading a value
        /// fails just as writing one does.
        /// </summary>
        public string ModifiedAt
        {
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public bool IsActive
        {
            // UnmanagedType.U1 makes the setter's bool parameter marshal as a single byte holding
            // 0 or 1 when the accessor is called across a native boundary; managed callers still
            // pass an ordinary bool.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            // The getter's bool return is likewise marshalled as one byte; IsPrimary and IsOn
            // below carry the same pair of attributes.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public bool IsPrimary
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public bool IsOn
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public string AvatarUrl
        {
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public string UserName
        {
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public string LastName
        {
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public string FirstName
        {
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        
        /// <summary>
        /// UserId is a plain string, so no format or emptiness rule is applied to it here.
        /// </summary>
        public string UserId
        {
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        #endregion
        #region Member Variables
        /// <summary>
        /// The backing fields map one to one onto the properties by name; the m_s prefix marks the
        /// six string fields and m_b the three bool fields.
        /// </summary>
        private string m_sUserId;
        private string m_sFirstName;
        private string m_sLastName;
        private string m_sUserName;
        private string m_sAvatarUrl;
        private string m_sModifiedAt;
        private bool m_bIsOn;
        private bool m_bIsPrimary;
        private bool m_bIsActive;
        #endregion
    }
}
