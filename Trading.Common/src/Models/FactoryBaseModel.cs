/*
 * Root model holding a string Id; AuditBaseModel and many models here derive from it.
 */
namespace Trading.Common.Models
{
    public class FactoryBaseModel
    {
        public string Id { get; set; }
    }
}
