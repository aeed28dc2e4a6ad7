namespace SAC.Shared.Services.UnitAttributeSystem
{
    /// <summary>
    /// One named contribution to a UnitStatsAttribute, applied as its ValueType says.
    /// </summary>
    public class AttributeModifier
    {
        public float Value { get; private set; }
        public AttributeModifierType ValueType { get; private set; }

        public AttributeModifier(float value, AttributeModifierType valueType)
        {
            Value = value;
            ValueType = valueType;
        }
    }
}
