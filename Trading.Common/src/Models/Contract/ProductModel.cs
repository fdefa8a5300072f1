/*
 * Product with a name, a code and nullable group and category ids, but no nested group or category
 * models.
 */
namespace Trading.Common.Models.Contract
{
    public class ProductModel : AuditBaseModel
    {
        public string Name { get; set; }

        public string ProductCode { get; set; }

        public long? GroupId { get; set; }

        public long? CategoryId { get; set; }
    }
}
