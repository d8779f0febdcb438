/*
 * Compare group operations for the forms; CompareGroupService logs repository failures and returns
 * false from its bool methods instead of throwing.
 */
using System;
using System.Collections.Generic;
using PriceWatch.Data;

namespace PriceWatch.Infrastructure.Interfaces
{
    public interface ICompareGroupService
    {
        IList<CompareGroup> GetCompareGroups();

        bool AddCompareGroup(CompareGroup compareGroup);

        void AddItem(Guid compareGroupId, Guid productId);

        bool UpdateCompareGroup(CompareGroup compareGroup, List<Guid> productIds);

        bool DeleteCompareGroup(Guid compareGroupId);
    }
}
