/*
 * Adds a numeric EntityId to the string Id inherited from FactoryBaseModel.
 */
namespace Trading.Common.Models
{
    public class AuditBaseModel : FactoryBaseModel
    {
        public long EntityId { get; set; }
    }
}
