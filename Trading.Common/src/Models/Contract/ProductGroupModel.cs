/*
 * Named product group with a description, identified by the inherited ids.
 */
namespace Trading.Common.Models.Contract
{
    public class ProductGroupModel : AuditBaseModel
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
