namespace IxvoLio.Abp.Todo
{
    public class Instance : FullAuditedAggregateRoot<Guid>
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public int Category { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string H5Url { get; set; }
        public int Flag { get; set; }
        public int Result { get; set; }
        public Guid From { get; set; }
        public string FromUserName { get; set; }
        public string FromName { get; set; }
    }

    public abstract class TodoItem : FullAuditedAggregateRoot<Guid>
    {
        public Guid InstanceId { get; set; }
        /// <summary>
        /// Include fills it for lists and reference loading fills it after saves, so the DTOs can
        /// nest it.
        /// </summary>
        public Instance Instance { get; set; }
        public string Code { get; set; }
        public string Url { get; set; }
        public string H5Url { get; set; }
        public int Flag { get; set; }
        public Guid To { get; set; }
        public string ToUserName { get; set; }
        public string ToName { get; set; }
    }

    public class ToTask : TodoItem
    {
        public int Result { get; set; }
        public string Opinion { get; set; }
    }

    public class ToRead : TodoItem
    {

    }
}
