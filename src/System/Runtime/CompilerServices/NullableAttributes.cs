namespace System.Runtime.CompilerServices
{
    /// <summary>Records the nullability annotations of a type, member or parameter.</summary>
    [global::System.AttributeUsage(
        global::System.AttributeTargets.Class | global::System.AttributeTargets.Event |
        global::System.AttributeTargets.Field | global::System.AttributeTargets.GenericParameter |
        global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Property |
        global::System.AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : global::System.Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>Initializes the attribute with a single nullable flag.</summary>
        public NullableAttribute(byte flag)
        {
            // Wraps the single flag in a one-element array so NullableFlags always holds an array,
            // whichever constructor was used.
            NullableFlags = new[] {flag};
        }

        /// <summary>Initializes the attribute with nullable flags.</summary>
        public NullableAttribute(byte[] flags)
        {
            // Stores the caller's array as given; a later change to that array shows through
            // NullableFlags.
            NullableFlags = flags;
        }
    }

    /// <summary>Indicates that null-related annotations should be applied in a region, type, or member.</summary>
    [global::System.AttributeUsage(
        global::System.AttributeTargets.Class | global::System.AttributeTargets.Delegate |
        global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method |
        global::System.AttributeTargets.Struct,
        AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute : global::System.Attribute
    {
        public readonly byte Flag;

        /// <summary>Initializes the attribute with a nullable flag value.</summary>
        public NullableContextAttribute(byte flag)
        {
            // One byte applies a single nullability setting across the whole annotated class,
            // struct, interface, delegate or method.
            Flag = flag;
        }
    }
}
