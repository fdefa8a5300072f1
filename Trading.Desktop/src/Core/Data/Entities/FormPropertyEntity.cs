/*
 * One saved location and size of a form, carrying the client stamp of ClientEntity.
 */
namespace Trading.Desktop.Core.Data.Entities
{
    public class FormPropertyEntity : ClientEntity
    {
        public int LocationX { get; set; }
        public int LocationY { get; set; }
        public int SizeH { get; set; }
        public int SizeW { get; set; }
    }
}
