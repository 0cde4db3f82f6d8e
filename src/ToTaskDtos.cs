/*
 * Defines to-task data shapes, parallel to the to-read ones but with Result and Opinion added: a
 * create payload, an update payload, a paged filtered list request and an audited output DTO
 * nesting the related InstanceDto.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Todo
{
    public class CreateToTaskDto
    {
        public Guid InstanceId { get; set; }
        public string Code { get; set; }
        public Guid To { get; set; }
        public string Url { get; set; }
        public string H5Url { get; set; }
    }

    /// <summary>
    /// Unlike UpdateToReadDto, an update here sets Result and Opinion alongside Flag.
    /// </summary>
    public class UpdateToTaskDto
    {
        public int Flag { get; set; }
        public int Result { get; set; }
        public string Opinion { get; set; }
    }

    public class ToTaskListDto : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }
        public int? Category { get; set; }
        public int? Flag { get; set; }
        public DateTime? StartOn { get; set; }
        public DateTime? EndOn { get; set; }
        public string Submitter { get; set; }
    }

    public class ToTaskDto : FullAuditedEntityDto<Guid>
    {
        public Guid InstanceId { get; set; }
        /// <summary>
        /// The full InstanceDto sits next to its InstanceId, while create payloads take only the
        /// id.
        /// </summary>
        public InstanceDto Instance { get; set; }
        public string Code { get; set; }
        public string Url { get; set; }
        public string H5Url { get; set; }
        public int Flag { get; set; }
        public int Result { get; set; }
        public string Opinion { get; set; }
        public Guid To { get; set; }
        public string ToUserName { get; set; }
        public string ToName { get; set; }
    }
}
