    /*
     * Parameter object with no settings of its own. It carries only what its base class holds,
     * compares equal to any other instance of the same type, and serializes by deferring wholly to
     * the base.
     */
    using System;

    namespace Agilent.SAPhysics.HWCapability
    {
        [Serializable]
        public class HWCapabilityParameters : Agilent.Physics.PhysicsParameters, IHWCapabilityParams, System.Runtime.Serialization.ISerializable
        {
            #region == and !=

            /// <summary>
            /// Goes through the static Equals, whose object-typed parameters make its null checks
            /// reference comparisons, so this operator does not call itself.
            /// </summary>
            public static bool operator == (HWCapabilityParameters obj1, HWCapabilityParameters obj2)
            {
                return HWCapabilityParameters.Equals(obj1, obj2);
            }

            public static bool operator != (HWCapabilityParameters obj1, HWCapabilityParameters obj2)
            {
                return (!(obj1 == obj2));
            }
            #endregion

            #region Object Overrides
            /// <summary>
            /// Two nulls are equal, and null against anything else is not. Two instances of this
            /// type use the instance Equals, and any other pair falls back to o.Equals(o2). For
            /// example, Equals(p, null) skips the type branch and ends in p.Equals(null), which
            /// returns false.
            /// </summary>
            public static new bool Equals(object o, object o2)
            {
                if (o == null)
                {
                    return o2 == null;
                }

                if (o is HWCapabilityParameters && o2 is HWCapabilityParameters)
                {
                    return ((HWCapabilityParameters)o).Equals(((HWCapabilityParameters)o2));
                }

                return o.Equals(o2);
            }

            public override bool Equals (Object obj)
            {
                if (obj == null)
                    return false;

                if(!(obj is HWCapabilityParameters))
                    return false;

                return true;
            }

            /// <summary>
            /// A constant hash matches Equals treating every instance as equal.
            /// </summary>
            public override int GetHashCode()
            {
                int retVal=0;

                return retVal;
            }

            public override string ToString()
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                return sb.ToString();
            }

            public HWCapabilityParameters()
            {
            }
            #endregion
            #region ISerializable Members
            public HWCapabilityParameters(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
            {
            }

            public new void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            {
                base.GetObjectData(info, context);
            }
            #endregion
        }
    }
