/*
 * Returns WebsiteRepository's list unchanged, so each call queries the database; Unity builds the
 * unregistered concrete WebsiteRepository for the constructor.
 */
using System.Collections.Generic;
using PriceWatch.Data;
using PriceWatch.Data.Repositories;
using PriceWatch.Infrastructure.Interfaces;

namespace PriceWatch.Services
{
    public class WebsiteService : IWebsiteService
    {
        private readonly WebsiteRepository _repository;

        public WebsiteService(WebsiteRepository repository)
        {
            _repository = repository;
        }

        public IList<Website> GetWebsites()
        {
            return _repository.GetWebsites();
        }
    }
}
