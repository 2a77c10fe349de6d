// ------------------------------------------------------------------------
//  Description:
//
//  Service handler providing accessors for relations between objects based 
//  on custom relations.
// ------------------------------------------------------------------------

using System;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Helpers.Misc;
using TorneTec.Hbc.Data.Management;

using System.Collections;

namespace torneTec.EIF.Servicehandler.ACM.Relations
{
    /// <summary>
    /// Class holding relation access providers
    /// </summary>
    [RelationAccessor("torneTec_EIF_Servicehandler_ACM_ProjectSystemBase_Inverted")]
    [RelationAccessor("torneTec_EIF_Servicehandler_Application_SWModule_Inverted")]
    [RelationAccessor("torneTec_EIF_Servicehandler_Application_SWModule_Occurrence_Inverted")]
    [RelationAccessor("torneTec_EIF_Servicehandler_ACM_TSystem_Delete_Inverted")]
    [RelationAccessor("torneTec_EIF_Servicehandler_ACM_SWModuleOccurrence_Delete_Inverted")]
    [RelationAccessor("torneTec_EIF_Servicehandler_ACM_SWModule_Delete_Inverted")]
    [RelationAccessor("torneTec_EIF_Servicehandler_ACM_TSystem_Inverted")]
    [RelationAccessor("torneTec_EIF_Servicehandler_ACM_Application_Delete_Inverted")]
    public class Relations
    {
        #region Inverted Relation Accessors

        /// <summary>
        /// Provides accessor for initializing ProjectSystemBase_Inverted.
        /// </summary>
        /// <param name="initInfo">Initialization info interface.</param>
        /// <param name="args"> System.Collections.IList containing, 
        /// 1. implementer name.</param>
        /// <returns>Relation accessor instance.</returns>
        [RelationAccessorProvider("torneTec_EIF_Servicehandler_ACM_ProjectSystemBase_Inverted")]
        public static IRelationAccessor ProjectSystemBaseInvertedRelation(IInitializationInfo initInfo, IList args)
        {
            // Unlike the other providers, the wrapped ProjectSystemBase accessor is requested
            // without the implementer name, while the outer Inverted accessor still receives
            // args[0]. Every provider in this class reads args[0] without a check, so an empty
            // args list throws ArgumentOutOfRangeException when the accessor is requested.
            return initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Inverted", 
                args[0], 
                initInfo.Access.DataAspect.GetRelationAccessor("ProjectSystemBase"));               
        }

        /// <summary>
        /// Provides accessor for initializing TSystem_Inverted.
        /// </summary>
        /// <param name="initInfo">Initialization info interface.</param>
        /// <param name="args"> System.Collections.IList containing, 
        /// 1. implementer name.</param>
        /// <returns>Relation accessor instance.</returns>
        [RelationAccessorProvider("torneTec_EIF_Servicehandler_ACM_TSystem_Inverted")]
        public static IRelationAccessor TSystemRelation(IInitializationInfo initInfo, IList args)
        {
            // The test-system relation is wrapped twice: the inner Restricted accessor admits a
            // link only when the predicate returns Result.Success, which happens only when parent
            // is null; any object that already has a parent gets Result.Error. The Inverted
            // accessor is applied outermost, so the restriction is checked on the underlying
            // TSystem relation rather than on its inverse. The relation accessor, the existing
            // objects and the follower are passed in but ignored by the predicate.
            return initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Inverted",
                                                                  args[0],
                                                                  initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Restricted",
                args[0],
                initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Datahandler_TSystem", args[0]),
                new Func<IRelationAccessor, System.Collections.Generic.IEnumerable<IObjectBase>, IObjectBase, IObjectBase, IResult>(
                    (relationAccessor, existingObjects, parent, follower) => { return parent == null ? Result.Success : Result.Error; })));               
        }

        /// <summary>
        /// Provides accessor for initializing SWModule_Inverted.
        /// </summary>
        /// <param name="initInfo">Initialization info interface.</param>
        /// <param name="args"> System.Collections.IList containing, 
        /// 1. implementer name.</param>
        /// <returns>Relation accessor instance.</returns>
        [RelationAccessorProvider("torneTec_EIF_Servicehandler_Application_SWModule_Inverted")]
        public static IRelationAccessor SWModuleRelation(IInitializationInfo initInfo, IList args)
        {
            // Each provider name in a RelationAccessorProvider attribute must match one of the
            // RelationAccessor names on the class exactly; a mismatch leaves that relation without
            // a provider.
            return initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Inverted",
                args[0],
                initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_GUIHandler_Application_SWModule", args[0]));                               
        }

        /// <summary>
        /// Provides accessor for initializing SWModuleOccurrence_Inverted.
        /// </summary>
        /// <param name="initInfo">Initialization info interface.</param>
        /// <param name="args"> System.Collections.IList containing, 
        /// 1. implementer name.</param>
        /// <returns>Relation accessor instance.</returns>
        [RelationAccessorProvider("torneTec_EIF_Servicehandler_Application_SWModule_Occurrence_Inverted")]
        public static IRelationAccessor SWModuleOccurrenceRelation(IInitializationInfo initInfo, IList args)
        {
            // The occurrence relation inverts the torneTec_EIF_Invalid accessor, which is
            // requested by name only and without the implementer name.
            return initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Inverted",
                args[0],
                initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Invalid"));               
        }
        #endregion


        #region Custom Relation Accessors

        /// <summary>
        /// Provides accessor for initializing TSystem_Delete.
        /// </summary>
        /// <param name="initInfo">Initialization info interface.</param>
        /// <param name="args"> System.Collections.IList containing, 
        /// 1. implementer name.</param>
        /// <returns>Relation accessor instance.</returns>
        [RelationAccessorProvider("torneTec_EIF_Servicehandler_ACM_TSystem_Delete_Inverted")]
        public static IRelationAccessor TSystemDeleteRelation(IInitializationInfo initInfo, IList args)
        {
            // The delete providers all follow the same pattern: the outer Inverted accessor wraps
            // the data-handler delete relation of the same object type, and both receive args[0]
            // as the implementer name. Only the wrapped relation name differs between them, so
            // adding a delete relation for another type needs one more provider method and a
            // matching RelationAccessor attribute on the class.
            return initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Inverted",
                args[0],
                initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Datahandler_ACM_TSystem_Delete", args[0]));               
        }

        /// <summary>
        /// Provides accessor for initializing Application_Delete.
        /// </summary>
        /// <param name="initInfo">Initialization info interface.</param>
        /// <param name="args"> System.Collections.IList containing, 
        /// 1. implementer name.</param>
        /// <returns>Relation accessor instance.</returns>
        [RelationAccessorProvider("torneTec_EIF_Servicehandler_ACM_Application_Delete_Inverted")]
        public static IRelationAccessor ApplicationDeleteRelation(IInitializationInfo initInfo, IList args)
        {
            // Applications use the data-handler delete relation in the same way, with the
            // implementer name passed to both the inner and the outer accessor.
            return initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Inverted",
                args[0],
                initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Datahandler_ACM_Application_Delete", args[0]));
        }

        /// <summary>
        /// Provides accessor for initializing SWModule_Delete.
        /// </summary>
        /// <param name="initInfo">Initialization info interface.</param>
        /// <param name="args"> System.Collections.IList containing, 
        /// 1. implementer name.</param>
        /// <returns>Relation accessor instance.</returns>
        [RelationAccessorProvider("torneTec_EIF_Servicehandler_ACM_SWModule_Delete_Inverted")]
        public static IRelationAccessor SWModuleDeleteRelation(IInitializationInfo initInfo, IList args)
        {
            return initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Inverted",
                args[0],
                initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Datahandler_ACM_SWModule_Delete", args[0]));               
        }
      
        /// <summary>
        /// Provides accessor for initializing SWModuleOccurrence_Delete.
        /// </summary>
        /// <param name="initInfo">Initialization info interface.</param>
        /// <param name="args"> System.Collections.IList containing, 
        /// 1. implementer name.</param>
        /// <returns>Relation accessor instance.</returns>
        [RelationAccessorProvider("torneTec_EIF_Servicehandler_ACM_SWModuleOccurrence_Delete_Inverted")]
        public static IRelationAccessor SWModuleOccurrenceDeleteRelation(IInitializationInfo initInfo, IList args)
        {
            // Occurrences use their own delete relation, separate from the one for software
            // modules, and follow the same inner and outer pattern.
            return initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Inverted",
                args[0],
                initInfo.Access.DataAspect.GetRelationAccessor("torneTec_EIF_Datahandler_ACM_SWModuleOccurrence_Delete", args[0]));                               
        }
    

        #endregion
    }
}
