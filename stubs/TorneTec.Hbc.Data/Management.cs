// ------------------------------------------------------------------------
//  Stand-in for the data host's part in loading a plug-in and resolving
//  relation accessors by name, written from the calls of the relations
//  plug-in: only the types and members that it uses.
// ------------------------------------------------------------------------

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TorneTec.Hbc.Data;

namespace TorneTec.Hbc.Data.Management
{
    public interface IInitializationInfo
    {
        Access Access { get; }
    }

    public sealed class Access
    {
        public Access(DataAspect dataAspect) { DataAspect = dataAspect; }

        public DataAspect DataAspect { get; }
    }

    /// <summary>
    /// Resolves relation accessors by name: through the providers of the loaded plug-ins,
    /// or else as a plain accessor that keeps the name and arguments.
    /// </summary>
    public sealed class DataAspect
    {
        private readonly Dictionary<string, Func<IInitializationInfo, IList, IRelationAccessor>> providers = new();
        private readonly IInitializationInfo initInfo;

        public DataAspect() { initInfo = new InitializationInfo(new Access(this)); }

        /// <summary>
        /// Registers, for each name in a [RelationAccessor] on a class of the assembly, the class's
        /// public static method with the [RelationAccessorProvider] of the same name, if it has one.
        /// </summary>
        public void Load(Assembly plugin)
        {
            foreach (var type in plugin.GetTypes())
            {
                var names = type.GetCustomAttributes<RelationAccessorAttribute>().Select(a => a.Name).ToHashSet();
                foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    var name = method.GetCustomAttribute<RelationAccessorProviderAttribute>()?.Name;
                    if (name != null && names.Contains(name))
                    {
                        providers[name] = method.CreateDelegate<Func<IInitializationInfo, IList, IRelationAccessor>>();
                    }
                }
            }
        }

        public IRelationAccessor GetRelationAccessor(string name, params object[] args)
        {
            return providers.TryGetValue(name, out var provider)
                ? provider(initInfo, new ArrayList(args))
                : new RelationAccessor(name, args);
        }

        private sealed record InitializationInfo(Access Access) : IInitializationInfo;
    }
}
