/*
 * Defines the data shapes for instances: a create payload, an update payload limited to Flag and
 * Result, a paged and sorted list request with optional filters, and an output DTO that gains the
 * audit fields of FullAuditedEntityDto.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Todo
{
    public class CreateInstanceDto
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public int Category { get; set; }
        public string Name { get; set; }
        public Guid From { get; set; }
        public string Url { get; set; }
        public string H5Url { get; set; }
    }

    public class UpdateInstanceDto
    {
        public int Flag { get; set; }
        public int Result { get; set; }
    }

    public class InstanceListDto : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }
        /// <summary>
        /// These criteria are nullable so a request can leave them out; paging and sorting fields
        /// come from the base class.
        /// </summary>
        public int? Category { get; set; }
        public int? Flag { get; set; }
        public DateTime? StartOn { get; set; }
        public DateTime? EndOn { get; set; }
    }

    public class InstanceDto : FullAuditedEntityDto<Guid>
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public int Category { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string H5Url { get; set; }
        public int Flag { get; set; }
        public int Result { get; set; }
        /// <summary>
        /// ProviderName and ProviderKey exist only on the output DTO; neither the create nor the
        /// update payload sets them.
        /// </summary>
        public string ProviderName { get; set; }
        public string ProviderKey { get; set; }
        public Guid From { get; set; }
        public string FromUserName { get; set; }
        public string FromName { get; set; }
    }
}
