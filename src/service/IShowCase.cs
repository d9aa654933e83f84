/*
 * Declares the single WCF operation, which returns the whole showcase list in one call.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Web;
using MsShowCase.Web.model;

namespace MsShowCase.Web.service
{
    [ServiceContract]
    public interface IShowCase
    {
        [OperationContract]
        List<ShowcaseItem> GetShowcaseItems();
    }
}
