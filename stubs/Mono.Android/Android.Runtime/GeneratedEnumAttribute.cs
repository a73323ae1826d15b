// Stand-in for Android.Runtime.GeneratedEnumAttribute (marks an int parameter bound as an enum).
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed partial class GeneratedEnumAttribute : Attribute
    {
    }
}
