/*
 * Defines to-read data shapes: a create payload linking an instance to a recipient Guid, an update
 * payload carrying only Flag, a paged list request with optional filters, and an audited output
 * DTO.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Todo
{
    public class CreateToReadDto
    {
        public Guid InstanceId { get; set; }
        public string Code { get; set; }
        public Guid To { get; set; }
        public string Url { get; set; }
        public string H5Url { get; set; }
    }

    public class UpdateToReadDto
    {
        public int Flag { get; set; }
    }

    public class ToReadListDto : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }
        public int? Category { get; set; }
        public int? Flag { get; set; }
        public DateTime? StartOn { get; set; }
        public DateTime? EndOn { get; set; }
        /// <summary>
        /// Category and Submitter have no matching field on ToReadDto itself; Category appears on
        /// its nested Instance.
        /// </summary>
        public string Submitter { get; set; }
    }

    public class ToReadDto : FullAuditedEntityDto<Guid>
    {
        public Guid InstanceId { get; set; }
        public InstanceDto Instance { get; set; }
        public string Code { get; set; }
        public string Url { get; set; }
        public string H5Url { get; set; }
        public int Flag { get; set; }
        public Guid To { get; set; }
        /// <summary>
        /// ToUserName and ToName are output-only; no payload here sets them.
        /// </summary>
        public string ToUserName { get; set; }
        public string ToName { get; set; }
    }
}
