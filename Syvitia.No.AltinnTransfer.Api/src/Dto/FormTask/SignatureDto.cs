/*
 * End-user-system signing details: reference, user id, login and signature times, system version
 * and signature log id. Both times are non-nullable DateTime values.
 */
using System;

namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class SignatureDto
    {
        public string EndUserSystemReference { get; set; }
        public string EndUserSystemUserId { get; set; }
        public DateTime EndUserSystemLoginDateTime { get; set; }
        public DateTime EndUserSystemSignatureDateTime { get; set; }
        public string EndUserSystemVersion { get; set; }
        public string EndUserSystemSignatureLogId { get; set; }
    }
}
