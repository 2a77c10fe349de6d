// ------------------------------------------------------------------------
//  Stand-in for the data host's data model, written from the calls of the
//  relations plug-in: only the types and members that it uses. Accessors
//  that belong to the host or to other plug-ins are plain RelationAccessor
//  objects that keep their name and arguments; none of their logic is here.
// ------------------------------------------------------------------------

using System;
using System.Collections.Generic;

namespace TorneTec.Hbc.Data
{
    /// <summary>
    /// Names a relation accessor that the class provides.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RelationAccessorAttribute : Attribute
    {
        public RelationAccessorAttribute(string name) { Name = name; }

        public string Name { get; }
    }

    /// <summary>
    /// Marks the static method that builds the relation accessor of the same name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RelationAccessorProviderAttribute : Attribute
    {
        public RelationAccessorProviderAttribute(string name) { Name = name; }

        public string Name { get; }
    }

    public interface IRelationAccessor
    {
    }

    public interface IObjectBase
    {
    }

    /// <summary>
    /// A relation accessor that no loaded plug-in provides, kept as the name and arguments it was asked with.
    /// </summary>
    public sealed class RelationAccessor : IRelationAccessor
    {
        public RelationAccessor(string name, IReadOnlyList<object> arguments)
        {
            Name = name;
            Arguments = arguments;
        }

        public string Name { get; }

        public IReadOnlyList<object> Arguments { get; }

        public override string ToString() => $"{Name}({string.Join(", ", Arguments)})";
    }
}

namespace TorneTec.Hbc.Data.Helpers.Misc
{
    public interface IResult
    {
    }

    public sealed class Result : IResult
    {
        public static readonly IResult Success = new Result();
        public static readonly IResult Error = new Result();

        private Result() { }
    }
}
