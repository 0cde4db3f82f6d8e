/*
 * Defines urge shapes: a shared create/update payload with a reason and to-task id, a list request
 * adding nothing to paging and sorting, and an output DTO.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Todo
{
    public class CreateOrUpdateToUrgeDto
    {
        public string Reason { get; set; }
        public Guid ToTaskId { get; set; }
    }

    public class ToUrgeListDto : PagedAndSortedResultRequestDto
    {

    }

    public class ToUrgeDto : FullAuditedEntityDto<Guid>
    {
        public Guid ToTaskId { get; set; }
        public string Reason { get; set; }
        public ToTaskDto ToTask { get; set; }
    }
}
