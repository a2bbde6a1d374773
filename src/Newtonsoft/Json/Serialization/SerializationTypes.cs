/*
 * Serialization contracts: resolving a type to its contract, getting and setting a member value on
 * a target object, and a delegate that builds an object from arguments.
 */
using System;

namespace Newtonsoft.Json.Serialization
{
    public interface IContractResolver
    {
        JsonContract ResolveContract(Type type);
    }

    internal interface IMetadataTypeAttribute
    {
        Type MetadataClassType { get; }
    }

    public interface IValueProvider
    {
        void SetValue(object target, object value);

        object GetValue(object target);
    }

    public delegate object ObjectConstructor<T>(params object[] args);
}
