/*
 * Search filter for listing reportee elements: free text, reportee, an optional date window whose
 * nullable ends may be left unset, and two status flags.
 */
using System;
using Syvitia.No.CommonLib;

namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    public class SearchCriteraDto
    {
        public string SearchString { get; set; }
        public string Reportee { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public bool SentAndArchived { get; set; }
        public bool ToBeProcessed { get; set; }
        
        /// <summary>
        /// Renders the criteria as CommonLib-serialized XML in place of the default type name.
        /// </summary>
        public override string ToString()
        {
            return XmlSerializer<SearchCriteraDto>.SerializeToXml(this);
        }
    } 
}
