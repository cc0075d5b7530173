/*
 * Declares the contract for data restrictions on records. It checks whether a record type or
 * record may take or drop a restriction, validates user and team restricted access requests, adds
 * and removes restrictions, and covers assignment checks, copying a parent's restriction and
 * overlap checks. Most checks return a response object rather than a bool.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDataRestrictionManager
    {
        bool CanUserRestrictRecordType(string businessObjectName);
        /// <summary>
        /// Takes the record id, its business object name and the restriction to apply, while the
        /// matching remove check takes no restriction id.
        /// </summary>
        AssignDataRestrictionResponse CheckRecordCanBeRestricted(Guid id, string businessObjectName, Guid newRestrictionId);
        AssignDataRestrictionResponse ValidateRemoveDataRestriction(Guid id, string businessObjectName);
        UserTeamDataRestrictionResponse ValidateUserRestrictedDataAccess(UserTeamDataRestrictionRequest request);
        UserTeamDataRestrictionResponse Validate2UserRestrictedDataAccess(UserTeamDataRestrictionRequest request);
        UserTeamDataRestrictionResponse ValidateTeamRestrictedDataAccess(UserTeamDataRestrictionRequest request);
        AssignDataRestrictionResponse Add(Guid id, string businessObjectName, Guid dataRestrictionId, AssignDataRestrictionOptionType option);
        AssignDataRestrictionResponse Remove(Guid id, string businessObjectName, AssignDataRestrictionOptionType option);
        AssignResponse ValidateRestrictionAndAssignTeam(AssignRequest request);
        AssignDataRestrictionResponse CheckOwnerAndInvolvements(Guid dataRestrictionId, Guid recordId, string businessObjectName, AssignDataRestrictionOptionType option);
        void CopyParentRestriction(BusinessData data, BusinessObject businessObject);
        /// <summary>
        /// Accepts a list of any IBusinessData type with a public parameterless constructor and
        /// returns nothing.
        /// </summary>
        void SetRestrictedRecords<T>(List<T> collection) where T : IBusinessData, new();
        string GetDataRestrictionsJson(Guid userId);
        void PreUpdateDataRestriction(DataRestrictionRecord record);
        void CheckTeamRestrictedDataAccessOverlappingRecords(TeamRestrictedDataAccess record);
        void CheckUserRestrictedDataAccessOverlappingRecords(UserRestrictedDataAccess record);
    }
}
