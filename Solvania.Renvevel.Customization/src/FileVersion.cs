using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// File version.
    /// </summary>
    public class FileVersion
    {
        internal FileVersion()
        {}

        internal FileVersion(int major, int minor, int incremental, int user)
        {
            SerializedMajorVersion = major;
            SerializedMinorVersion = minor;
            SerializedUserVersion = user;
            SerializedIncrementalVersion = incremental;
        }

        /// <summary>
        /// Major version
        /// </summary>
        public int MajorVersion
        {
            get { return SerializedMajorVersion; }
        }

        /// <summary>
        /// Major version
        /// </summary>
        [XmlAttribute(AttributeName="MajorVersion")]
        internal int SerializedMajorVersion { get; set; }

        /// <summary>
        /// Minor version
        /// </summary>
        public int MinorVersion
        {
            get { return SerializedMinorVersion; }
        }

        /// <summary>
        /// Minor version
        /// </summary>
        [XmlAttribute(AttributeName="MinorVersion")]
        internal int SerializedMinorVersion { get; set; }

        /// <summary>
        ///  Incremental version
        /// </summary>
        public int IncrementalVersion
        {
            get { return SerializedIncrementalVersion; }
        }

        /// <summary>
        ///  Incremental version
        /// </summary>
        [XmlAttribute(AttributeName="IncrementalVersion")]
        internal int SerializedIncrementalVersion { get; set; }


        /// <summary>
        ///  User version
        /// </summary>
        public int UserVersion
        {
            get { return SerializedUserVersion; }
        }

        /// <summary>
        ///  User version
        /// </summary>
        [XmlAttribute(AttributeName="UserVersion")]
        internal int SerializedUserVersion { get; set; }

        /// <summary>
        /// Returns true if the specified Object is equal to 
        /// the current Object; otherwise, false.
        /// </summary>
        /// <param name="obj">Object to compare with</param>
        /// <returns>true if equal</returns>
        public override bool Equals(object obj)
        {
            if (obj != null && this.GetType() == obj.GetType())
            {
                // using a safe cast here
                // rather than an exception
                FileVersion version = obj as FileVersion;
                if ( version != null )
                {
                    if (this.MajorVersion == version.MajorVersion &&
                        this.MinorVersion == version.MinorVersion &&
                        this.UserVersion == version.UserVersion)
                        return true;
                }
            }
            return false;
        }

        /// <returns>Returns a hash code for the Object.</returns>
        public override int GetHashCode()
        {
            return (MajorVersion ^ MinorVersion ^ UserVersion);
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="rev1">first subject</param>
        /// <param name="rev2">second subject</param>
        /// <returns>true if rev1 and rev2 are equal</returns>
        public static bool operator == (FileVersion rev1, FileVersion rev2)
        {
            return object.Equals(rev1, rev2);
        }

        /// <summary>
        /// Not equal operator.
        /// </summary>
        /// <param name="rev1">first subject</param>
        /// <param name="rev2">second subject</param>
        /// <returns>true if rev1 not  equals rev2</returns>
        public static bool operator != (FileVersion rev1, FileVersion rev2)
        {
            return !object.Equals(rev1, rev2);
        }

        //Two revision versions v1.0 and v2.0, 
        // v2.0 is greater than v1.0

        /// <summary>
        /// Greater than operator.
        /// </summary>
        /// <param name="rev1">first subject</param>
        /// <param name="rev2">second subject</param>
        /// <returns>true if rev1 is greater than rev2</returns>
        public static bool operator >(FileVersion rev1, FileVersion rev2)
        {
            if (rev1.SerializedMajorVersion > rev2.SerializedMajorVersion)
                return true;
            if (rev1.SerializedMajorVersion < rev2.SerializedMajorVersion)
                return false;
            if (rev1.SerializedMinorVersion > rev2.SerializedMinorVersion)
                return true;
            return false;
        }

        /// <summary>
        /// Less than operator.
        /// </summary>
        /// <param name="rev1">first subject</param>
        /// <param name="rev2">second subject</param>
        /// <returns>true if rev1 less than rev2</returns>
        public static bool operator <(FileVersion rev1, FileVersion rev2)
        {
            return (rev2 > rev1);
        }
    }
}
