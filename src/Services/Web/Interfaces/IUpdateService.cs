/*
 * Defines the WCF contract for updates. GetUpdatableVersion looks up a version by product id and
 * group GUID. GetFileNames and GetSetupFileNames list files by numeric version id. GetFile instead
 * takes the product and the version number as strings and returns the file's raw bytes. Every file
 * call also sends the registered key and the serial number.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using SysaVan.Entity;
using SysaVan.Entity.Update;

namespace SysaVan.Services.Web.Interfaces
{
    [ServiceContract]
    public interface IUpdateService
    {
        [OperationContract]
        SysaVan.Entity.Update.Version GetUpdatableVersion(int productId, Guid productGroupNo);

        [OperationContract]
        byte[] GetFile(string fileName, string product, string versionNo, string registeredKey, string serialNumber);

        [OperationContract]
        List<string> GetFileNames(long versionId, string registeredKey, string serialNumber);

        [OperationContract]
        List<string> GetSetupFileNames(long versionId, string registeredKey, string serialNumber);

    }
}
