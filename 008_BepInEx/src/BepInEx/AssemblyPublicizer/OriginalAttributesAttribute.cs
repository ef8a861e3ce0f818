/*
 * Declares an attribute whose three constructors each take a System.Reflection flags value for a
 * type, method or field.
 */
namespace BepInEx.AssemblyPublicizer
{
    internal sealed class OriginalAttributesAttribute : System.Attribute
    {
        /// <summary>
        /// The constructor bodies keep no fields, so the flags are recorded only as constructor
        /// arguments wherever the attribute is applied.
        /// </summary>
        public OriginalAttributesAttribute(System.Reflection.TypeAttributes attributes)
        {
        }

        public OriginalAttributesAttribute(System.Reflection.MethodAttributes attributes)
        {
        }

        public OriginalAttributesAttribute(System.Reflection.FieldAttributes attributes)
        {
        }
    }
}
