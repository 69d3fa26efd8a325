/*
 * Declares the two attributes that record nullable reference annotations as internal types in the
 * System.Runtime.CompilerServices namespace. Warning 1591, missing XML documentation, is turned
 * off for the file.
 */
#pragma warning disable 1591

namespace System.Runtime.CompilerServices
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Class |
                    global::System.AttributeTargets.Property | global::System.AttributeTargets.Field |
                    global::System.AttributeTargets.Event | global::System.AttributeTargets.Parameter |
                    global::System.AttributeTargets.ReturnValue | global::System.AttributeTargets.GenericParameter,
                    AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : global::System.Attribute
    {
        public readonly byte[] NullableFlags;
        public NullableAttribute(byte flag)
        {
            // The single-byte constructor wraps its flag in a one-element array, so readers of
            // NullableFlags always see an array.
            NullableFlags = new[] { flag };
        }
        public NullableAttribute(byte[] flags)
        {
            // Stores the caller's array reference as given, with no copy, so later changes to that
            // array show here.
            NullableFlags = flags;
        }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Method | 
                    global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate,
                    AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute : global::System.Attribute
    {
        public readonly byte Flag;
        public NullableContextAttribute(byte flag)
        {
            // Flag keeps the byte exactly as passed; no range check is made.
            Flag = flag;
        }
    }
}
