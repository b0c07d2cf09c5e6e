/*
 * Reads a schema's payroll data as filtered data elements, and lists employee ids.
 */
using System.Collections.Generic;
using Syvitia.No.AltinnTransfer.Api.Dto;

namespace Syvitia.No.AltinnTransfer.Dal.Repository
{
    public interface IPayrollRepository
    {
        IList<DataElemDto> GetPayrollData(string schemaId, FilterDto queryFilter);
        string[] GetEmployeeIds();
    }
}
