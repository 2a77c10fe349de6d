using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Helpers.Misc;
using TorneTec.Hbc.Data.Management;
using Xunit;

namespace torneTec.EIF.Servicehandler.ACM.Relations.Tests
{
    public class RelationsTests
    {
        private sealed class ObjectBase : IObjectBase
        {
        }

        /// <summary>
        /// A new DataAspect per call means no test shares registered providers with another.
        /// </summary>
        private static IRelationAccessor Get(string name, params object[] args)
        {
            var dataAspect = new DataAspect();
            dataAspect.Load(typeof(Relations).Assembly);
            return dataAspect.GetRelationAccessor(name, args);
        }

        [Fact]
        public void ProjectSystemBaseInvertedAsksForTheInnerAccessorWithoutImplementer()
        {
            // The empty parentheses show the inner accessor was asked with no arguments, not even
            // the implementer.
            Assert.Equal("torneTec_EIF_Inverted(impl1, ProjectSystemBase())",
                Get("torneTec_EIF_Servicehandler_ACM_ProjectSystemBase_Inverted", "impl1").ToString());
        }

        [Fact]
        public void TSystemInvertedRestrictsTheTSystemRelationToObjectsWithoutParent()
        {
            var inverted = (RelationAccessor)Get("torneTec_EIF_Servicehandler_ACM_TSystem_Inverted", "impl1");
            Assert.Equal("torneTec_EIF_Inverted", inverted.Name);
            Assert.Equal("impl1", inverted.Arguments[0]);
            // These casts hold only while the inner names have no loaded provider and so fall back
            // to plain accessors.
            var restricted = (RelationAccessor)inverted.Arguments[1];
            Assert.Equal("torneTec_EIF_Restricted", restricted.Name);
            Assert.Equal(3, restricted.Arguments.Count);
            Assert.Equal("impl1", restricted.Arguments[0]);
            Assert.Equal("torneTec_EIF_Datahandler_TSystem(impl1)", restricted.Arguments[1].ToString());

            // The third argument decides the result: for example, null gives Success and any
            // object gives Error, whatever the follower is.
            var predicate = (Func<IRelationAccessor, IEnumerable<IObjectBase>, IObjectBase, IObjectBase, IResult>)restricted.Arguments[2];
            var follower = new ObjectBase();
            Assert.Same(Result.Success, predicate(restricted, new IObjectBase[0], null, follower));
            Assert.Same(Result.Error, predicate(restricted, new IObjectBase[0], new ObjectBase(), follower));
        }

        [Fact]
        public void SWModuleInvertedInvertsTheGUIHandlerRelation()
        {
            Assert.Equal("torneTec_EIF_Inverted(impl1, torneTec_EIF_GUIHandler_Application_SWModule(impl1))",
                Get("torneTec_EIF_Servicehandler_Application_SWModule_Inverted", "impl1").ToString());
        }

        [Fact]
        public void SWModuleOccurrenceInvertedInvertsTheInvalidAccessor()
        {
            Assert.Equal("torneTec_EIF_Inverted(impl1, torneTec_EIF_Invalid())",
                Get("torneTec_EIF_Servicehandler_Application_SWModule_Occurrence_Inverted", "impl1").ToString());
        }

        [Theory]
        [InlineData("TSystem")]
        [InlineData("Application")]
        [InlineData("SWModule")]
        [InlineData("SWModuleOccurrence")]
        public void DeleteInvertedInvertsTheDatahandlerDeleteRelationOfTheSameType(string type)
        {
            Assert.Equal($"torneTec_EIF_Inverted(impl1, torneTec_EIF_Datahandler_ACM_{type}_Delete(impl1))",
                Get($"torneTec_EIF_Servicehandler_ACM_{type}_Delete_Inverted", "impl1").ToString());
        }

        [Fact]
        public void EveryNamedAccessorHasAProviderThatNeedsTheImplementer()
        {
            var names = typeof(Relations)
                .GetCustomAttributes<RelationAccessorAttribute>().Select(a => a.Name).ToList();
            // Eight distinct names; the loop still visits each attribute, so any duplicate is
            // checked again.
            Assert.Equal(8, names.Distinct().Count());
            foreach (var name in names)
            {
                // Called with no arguments, each provider is expected to throw
                // ArgumentOutOfRangeException, as reading the implementer from an empty ArrayList
                // would.
                Assert.Throws<ArgumentOutOfRangeException>(() => Get(name));
            }
        }
    }
}
