/*
 * Defines the WCF contract for licence checks. Each method is a remote operation. The operations
 * check whether a serial number's key is in use, match a key to customer credentials or to a
 * machine key, register or save a customer, fetch a key by serial number and return the server
 * clock. The int results of Register and SaveToCustomer carry codes that the contract does not
 * define.
 */
using System;
using System.ServiceModel;
using SysaVan.Entity.Update;

namespace SysaVan.Services.Web.Interfaces
{
    [ServiceContract]
    public interface ILicenceService
    {
        [OperationContract]
        bool IsUsedLicenceKey(string serialNumber);

        [OperationContract]
        bool IsRelatedLicenceKeyAndCustomer(string userName, string password, string serialNumber);

        [OperationContract]
        bool IsRelatedLicenceKeyAndMachine(string serialNumber, string licenceKey);

        [OperationContract]
        int Register(string userName, string password, string serialNumber, string licenceKey);

        [OperationContract]
        DateTime GetServerDateTime();

        [OperationContract]
        string GetLicenceKey(string serialNumber);

        [OperationContract]
        int SaveToCustomer(string customerName, string userName, string password, string serialNumber, string licenceKey);
    }
}
