namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// This is not a genuine attribute. Roslyn looks for this attribute on any types you define,
    /// and doesn't put those types into the target assembly if they're defined in a referenced assembly.
    /// </summary>
    internal sealed class EmbeddedAttribute : global::System.Attribute { }
}
