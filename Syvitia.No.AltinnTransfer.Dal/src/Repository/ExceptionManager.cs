/*
 * Marks a return value as failed and stores an error text on it: either an exception's message
 * followed by its stack trace, or a raw Altinn fault string. The object passed in is changed and
 * then returned.
 */
using System;
using Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue;

namespace Syvitia.No.AltinnTransfer.Dal.Repository
{
    public class ExceptionManager<T> where T : ReturnValueBaseDto
    {
        public T SetExceptionInfo(T returnValue, Exception ex)
        {
            returnValue.IsOk = false;
            returnValue.GenericErrorMessage = ex.Message + Environment.NewLine + ex.StackTrace;

            return returnValue;
        }

        public T SetExceptionInfo(T returnValue, string altinnFaultXml)
        {
            returnValue.IsOk = false;
            returnValue.GenericErrorMessage = altinnFaultXml;

            return returnValue;
        }
    }
}
