// Plain stand-in for ILRuntime, the interpreter that runs the hotfix assembly inside Unity. Here the hotfix
// runs as a plain .NET assembly, so a type is only an ILRuntimeType when code wraps one on purpose.
using System;
using System.Reflection;

namespace ILRuntime.Reflection
{
    public class ILRuntimeType : TypeDelegator
    {
        public ILRuntimeType(Type type) : base(type)
        {
            this.ILType = new ILType(type);
        }

        public ILType ILType { get; }
    }

    public class ILType
    {
        private readonly Type type;

        public ILType(Type type)
        {
            this.type = type;
        }

        public object Instantiate(bool callDefaultConstructor = true)
        {
            return callDefaultConstructor ? Activator.CreateInstance(this.type)
                    : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(this.type);
        }
    }
}
