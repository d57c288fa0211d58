namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for frequency reference type
    /// </summary>
    public enum FrequencyReferenceType
    {
        /// <summary>
        /// The internal reference is 0 and the default for frequency count.
        /// </summary>
        InternalFrequencyReference,
        ExternalFrequencyReference,
        AutoExternalFrequencyReference
    }
}
