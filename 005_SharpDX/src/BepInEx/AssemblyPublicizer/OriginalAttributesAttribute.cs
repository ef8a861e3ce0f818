/*
 * An attribute whose constructors take type, method or field attribute flags; the bodies are
 * empty, so the value lives only in the attribute's metadata arguments.
 */
using System;
using System.Reflection;

namespace BepInEx.AssemblyPublicizer
{
    internal sealed class OriginalAttributesAttribute : Attribute
    {
        /// <summary>
        /// Each overload picks the flag enum that matches the kind of member being marked.
        /// </summary>
        public OriginalAttributesAttribute(TypeAttributes attributes)
        {
        }

        public OriginalAttributesAttribute(MethodAttributes attributes)
        {
        }

        public OriginalAttributesAttribute(FieldAttributes attributes)
        {
        }
    }
}
