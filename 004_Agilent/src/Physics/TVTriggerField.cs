namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for TV trigger field to sync on - each enumeration is
    /// consistent with the range of values for that parameter at the
    /// IPhysics level.
    /// </summary>
    public enum TVTriggerField
    {
        /// <summary>
        /// Members must track IPhysics; EntireFrame is the default.
        /// </summary>
        EntireFrame,
        FieldOne,
        FieldTwo
    }
}
