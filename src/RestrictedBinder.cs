/*
 * Limits which types BinaryFormatter may build when the saved settings, history and licence files
 * are loaded. Each named type is resolved and accepted only if it was passed to the constructor,
 * is a primitive, string or DateTime, or is an array or List<> of accepted types. Anything else
 * stops deserialization with a SerializationException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Amazon_Bulk_Phones_Validator
{
    sealed class RestrictedBinder : SerializationBinder
    {
        private readonly HashSet<Type> allowedTypes;

        public RestrictedBinder(params Type[] types)
        {
            allowedTypes = new HashSet<Type>(types);
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            // An unresolvable name gives null instead of throwing, and fails the same way.
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type == null || !IsAllowed(type))
            {
                throw new SerializationException("Unexpected type in saved data: " + typeName);
            }
            return type;
        }

        private bool IsAllowed(Type type)
        {
            if (type.IsArray)
            {
                return IsAllowed(type.GetElementType());
            }
            if (type.IsPrimitive || type == typeof(string) || type == typeof(DateTime))
            {
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                // List<History> passes because History was listed; a Dictionary or any other
                // generic type is refused.
                return IsAllowed(type.GetGenericArguments()[0]);
            }
            return allowedTypes.Contains(type);
        }
    }
}
