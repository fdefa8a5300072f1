using System;
using LiteDB;

namespace Trading.Desktop.Core.Data.Entities
{
    /// <summary>
    /// A record stamped with the computer and user that wrote it (see Win32.ClientConfig).
    /// </summary>
    public abstract class ClientEntity
    {
        public ObjectId Id { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Modified { get; set; }
        public string Ip { get; set; }
        public string Domain { get; set; }
        public string Machine { get; set; }
        public string User { get; set; }
        public string Os { get; set; }
    }
}
