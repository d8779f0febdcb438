/*
 * Storage for compare groups and the products they hold; CompareGroupService calls Exists before
 * AddItem so a product the group already holds is not added again.
 */
using System;
using System.Collections.Generic;

namespace PriceWatch.Data.Repositories
{
    public interface ICompareGroupRepository
    {
        IList<CompareGroup> GetCompareGroups();

        void DeleteCompareGroup(Guid compareGroupId);

        void UpdateCompareGroup(CompareGroup compareGroup, List<Guid> productIDs);

        void Save(CompareGroup compareGroup);

        bool Exists(Guid compareGroupId, Guid productID);

        void AddItem(Guid compareGroupId, Guid productID);
    }
}
