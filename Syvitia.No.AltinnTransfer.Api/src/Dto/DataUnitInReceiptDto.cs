/*
 * Receipt for one data unit: sender, submission, workflow and archive references, status, time
 * received, form number and version, participant, and completeness and lock flags.
 */
using System;

namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    public class DataUnitInReceiptDto
    {
        public string SendersReference { get; set; }
        public string SubmissionReference { get; set; }
        public string WorkflowReference { get; set; }
        public string ArchiveReference { get; set; }
        public string Status { get; set; }
        public DateTime TimeReceived { get; set; }
        public string OrNumber { get; set; }
        public string OrVersion { get; set; }
        public string ParticipantId { get; set; }
        public bool IsComplete { get; set; }
        public bool IsLocked { get; set; }
        /// <summary>
        /// Raw XML of the message entries, held beside the parsed DataUnitMessageEntryDtos array;
        /// nothing in this class keeps the two in step.
        /// </summary>
        public string DataUnitMessageEntryXml { get; set; }
        public DataUnitMessageEntryDto[] DataUnitMessageEntryDtos { get; set; }
    }
}
