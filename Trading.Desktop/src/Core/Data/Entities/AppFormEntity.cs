using System.Collections.Generic;

namespace Trading.Desktop.Core.Data.Entities
{
    /// <summary>
    /// A form by its Name, with its saved sizes and positions; the newest property is the one applied.
    /// </summary>
    public class AppFormEntity : ClientEntity
    {
        public string Name { get; set; }
        public List<FormPropertyEntity> Properties { get; set; } = new List<FormPropertyEntity>();
    }
}
