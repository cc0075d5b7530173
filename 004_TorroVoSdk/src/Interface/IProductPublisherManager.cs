/*
 * Declares ProductPublisher lookup by id, listing, and one combined create-or-update write.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IProductPublisherManager
    {
        ProductPublisher Get(Guid id);

        void CreateOrUpdate(ProductPublisher record);

        List<ProductPublisher> GetAll();
    }
}
