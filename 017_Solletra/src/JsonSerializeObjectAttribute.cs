using System;

namespace Solletra
{
    /// <summary>
    /// Marks a class whose instances are stored as JSON objects.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class JsonSerializeObjectAttribute : Attribute
    {
    }
}
