/*
 * Wraps the compare group repository for the forms. Each repository exception becomes a logged
 * error and a false result instead of propagating.
 */
using System;
using System.Collections.Generic;
using PriceWatch.Data;
using PriceWatch.Data.Repositories;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;

namespace PriceWatch.Services
{
    public class CompareGroupService : ICompareGroupService
    {
        private readonly ICompareGroupRepository _repository;

        public CompareGroupService(ICompareGroupRepository repository)
        {
            _repository = repository;
        }

        public IList<CompareGroup> GetCompareGroups()
        {
            return _repository.GetCompareGroups();
        }

        public bool AddCompareGroup(CompareGroup compareGroup)
        {
            return Try("增加比较组失败", () => _repository.Save(compareGroup));
        }

        /// <summary>
        /// A product that the group already holds is not added again.
        /// </summary>
        public void AddItem(Guid compareGroupId, Guid productId)
        {
            // Try's result is not returned, so a failure is only logged, and a product already in
            // the group is skipped without error.
            Try("增加比较组商品失败", () =>
            {
                if (!_repository.Exists(compareGroupId, productId))
                    _repository.AddItem(compareGroupId, productId);
            });
        }

        public bool UpdateCompareGroup(CompareGroup compareGroup, List<Guid> productIds)
        {
            return Try("修改比较组失败", () => _repository.UpdateCompareGroup(compareGroup, productIds));
        }

        public bool DeleteCompareGroup(Guid compareGroupId)
        {
            return Try("删除比较组失败", () => _repository.DeleteCompareGroup(compareGroupId));
        }

        /// <summary>
        /// Catches every exception type, so repository and database errors both end here; message
        /// is the text logged together with the exception.
        /// </summary>
        private static bool Try(string message, Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(message, ex);
                return false;
            }
        }
    }
}
