using System;
using System.Runtime.Serialization;
using IVersion = Agilent.Physics.IVersion;

namespace Agilent.Physics
{
    /// <summary>
    /// Version class to support application requirements.
    /// </summary>
    [Serializable]
    public class Version : IVersion, ISerializable
    {
        // Private/protected members

        private Int32 m_Major = 0; // Version.Major
        private Int32 m_Minor = 0; // Version.Minor
        private Int32 m_Build = 0; // Version.Build
        private Int32 m_Revision = 0; // Version.Revision

        /// <summary>
        /// Used to parse either a plain version string or a fully-qualified
        /// type name string containing the assembly version, 
        /// e.g. 
        /// Agilent.POST.Processing.IFConditioning, IFConnect, Version=1.14.9.10,...;
        /// </summary>
        /// <param name="versionString"></param>
        public Version(string versionString)
        {
            if (versionString.IndexOf("Version=", 0) > 0)
            {
                versionString = versionString.Replace(" ", "").Replace("Version=","");
                // get Version
                InitVersionInformation(versionString.Split(',')[2]);
            }
            else
            {
                InitVersionInformation(versionString);
            }
        }

        /// <summary>
        /// Get Version.Major
        /// </summary>
        public Int32 Major{ get {return m_Major;}}

        /// <summary>
        /// Get Version.Minor
        /// </summary>
        public Int32 Minor{get{return m_Minor;}}

        /// <summary>
        /// Get Version.Build
        /// </summary>
        public Int32 Build{get{return m_Build;}}

        /// <summary>
        /// Get Version.Revision
        /// </summary>
        public Int32 Revision{get{return m_Revision;}}

        /// <summary>
        /// Parses up to four dot-separated numbers of the version string
        /// into Major, Minor, Build and Revision.
        /// </summary>
        private void InitVersionInformation(string versionString)
        {
            // A null string leaves all four parts at 0; an empty string fails the parse of the
            // first part and raises ArgumentException.
            if (versionString != null)
            {
                string[] verStrAry = versionString.Split('.');
                try
                {
                    // Split always returns at least one element, so Major is always parsed;
                    // missing trailing parts stay 0, so "2.5" reads as 2.5.0.0. Parts beyond the
                    // fourth are ignored.
                    if (verStrAry.Length > 0)
                    {
                        m_Major = Int32.Parse(verStrAry[0]);
                        if (verStrAry.Length > 1)
                        {
                            m_Minor = Int32.Parse(verStrAry[1]);
                            if (verStrAry.Length > 2)
                            {
                                m_Build = Int32.Parse(verStrAry[2]);
                                if (verStrAry.Length > 3)
                                {
                                    m_Revision = int.Parse(verStrAry[3]);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any parse failure (non-numeric, empty part, value past Int32) becomes an
                    // ArgumentException. Parts already parsed before the failure keep their
                    // values.
                    throw new ArgumentException("'version' parameter is not a valid version string");
                }
            }
        }

        /// <summary>
        /// constructor that doesn't change any property values. All properties
        /// are set to 0.
        /// </summary>
        public Version() : base(){}

        /// <summary>
        /// serialize constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public Version(SerializationInfo info, StreamingContext context) 
        {
            // Key names must match those written in GetObjectData; renaming either side breaks
            // reading of already serialized data.
            m_Major = info.GetInt32("Version+m_Major");
            m_Minor = info.GetInt32("Version+m_Minor");
            m_Build = info.GetInt32("Version+m_Build");
            m_Revision = info.GetInt32("Version+m_Revision");
        }


        /// <summary>
        /// serialize Version property.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
            info.AddValue("Version+m_Major", m_Major);
            info.AddValue("Version+m_Minor", m_Minor);
            info.AddValue("Version+m_Build", m_Build);
            info.AddValue("Version+m_Revision", m_Revision);
        }

        /// <summary>
        /// Tests if the argument object has the same version numbers as the current instance.
        /// </summary>
        /// <param name="obj">The object to be compared to this instance</param>
        /// <returns>true if the two objects hold the same version numbers</returns>
        public override bool Equals(object obj)
        {
            // Adhere to the C# EqualsOverrideRules 
            // 1. The result is a Boolean value.
            //      - OK (by implementation)
            // 2. x.Equals(x) returns true for all x that are not null.
            //      - OK (assuming our objects all have the same classes)
            // 3. (x == y) == x.Equals(y)(i.e.: unless x and y are both null)
            //      - OK (assuming our objects all have the same classes)
            // 4. (x.Equals(y) == y.Equals(x) (i.e.: unless y is null)
            //      - OK (obviously)
            // 5. (x.Equals(y) && y.Equals(z)) == x.Equals(z) (except if x, y or z
            //    is null)
            //      - OK, obviously
            // 6. Successive retrun of x.Equals(y) return the same value as long as
            //    the objects are not changed -- unless they are User Extended
            //    objects where more sophisticated source code could be written
            //      - OK (by implementation)
            // 7. X.Equals(null) retruns false
            //      - OK (by implementation)
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is Version))
            {
                return false;
            }
            else
            {
                Version obj2 = obj as Version;
                if (obj2.Major == Major &&
                    obj2.Minor == Minor &&
                    obj2.Build == Build &&
                    obj2.Revision == Revision)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Hides object.Equals(object, object) so the == operators compare version numbers rather
        /// than references. Two nulls are equal, and null is never equal to a non-null value.
        /// </summary>
        public static bool Equals(object obj1, object obj2)
        {
            if (obj1 == null)
            {
                return obj2 == null;
            }
            else
            {
                if (obj1 is Version && obj2 is Version)
                {
                    return ((Version)obj1).Equals((Version)obj2);
                }
                else
                {
                    // For non-Version arguments this falls back to the first argument's own
                    // Equals.
                    return obj1.Equals(obj2);
                }
            }
        }

        public static bool operator ==(Version obj1, Version obj2)
        {
            return Version.Equals(obj1, obj2);
        }

        public static bool operator !=(Version obj1, Version obj2)
        {
            return !Version.Equals(obj1, obj2);
        }

        public static bool operator >(Version obj1, Version obj2)
        {
            bool isGreater = false;
            // The cast makes the compiler pick this class's == operator, which is null-aware;
            // comparing to the untyped null would also call it, but the cast keeps the overload
            // choice explicit.
            if (obj1 == (Version)null) // explicit (Version)null required
            {
                // A null left side is never greater, including null > null.
                return false;
            }
            else if (obj2 == (Version)null) // explicit (Version)null required
            {
                return true;
            }
            else
            {
                // Equal versions return false here, so the part-by-part comparison below only
                // handles versions that differ in at least one part.
                if (obj1 == obj2)
                {
                    return false;
                }
                else
                {
                    if (obj1.Major > obj2.Major)
                    {
                        return true;
                    }
                    else if (obj1.Major < obj2.Major)
                    {
                        return false;
                    }
                    else
                    {
                        if (obj1.Minor > obj2.Minor)
                        {
                            return true;
                        }
                        else if (obj1.Minor < obj2.Minor)
                        {
                            return false;
                        }
                        else
                        {
                            if (obj1.Build > obj2.Build)
                            {
                                return true;
                            }
                            else if (obj1.Build < obj2.Build)
                            {
                                return false;
                            }
                            else
                            {
                                if (obj1.Revision > obj2.Revision)
                                {
                                    return true;
                                }
                                else if (obj1.Revision < obj2.Revision)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when all four parts are equal, which the equality check above already
            // excludes.
            return isGreater;
        }

        public static bool operator <(Version obj1, Version obj2)
        {
            // Defined via > with swapped arguments, so null ordering mirrors it: null < v is true
            // and v < null is false for non-null v.
            return obj2 > obj1;
        }

        public static bool operator >=(Version obj1, Version obj2)
        {
            // Equality is checked first so that null >= null is true, which > alone would not
            // give.
            return (obj1 == obj2) || (obj1 > obj2);
        }

        public static bool operator <=(Version obj1, Version obj2)
        {
            return (obj1 == obj2) || (obj1 < obj2);
        }
 
        /// <summary>
        /// Returns the hashcode of this version stamp instance.
        /// </summary>
        /// <returns>Hashcode of version stamp</returns>
        /// <remarks>The hashcode is calculated using an exclusive or
        /// operation on the major, minor, build and revision numbers.</remarks>
        public override int GetHashCode()
        {
            // EqualsOverrideRule: if Equals() is overridden the GetHashCode()
            // must be overridden also
            // Need to xor since that's how the hash codes are typically
            // combined
            int hashcode = 0;
            hashcode ^= this.Major.GetHashCode();
            hashcode ^= this.Minor.GetHashCode();
            hashcode ^= this.Build.GetHashCode();
            hashcode ^= this.Revision.GetHashCode();
            return hashcode;
        }

        public override string ToString()
        {
            return m_Major.ToString() + "." +
                   m_Minor.ToString() + "." +
                   m_Build.ToString() + "." +
                   m_Revision.ToString();
        }
    }
}
