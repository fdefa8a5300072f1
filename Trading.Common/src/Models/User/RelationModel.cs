/*
 * Relation between a sender and a receiver, each a UserInTypeModel with its own nullable id. It
 * also holds a date, type, status, an order-control flag and an optional offer id.
 */
using SP.Common.Enums.Users;
using System;

namespace Trading.Common.Models.User
{
    public class RelationModel: AuditBaseModel
    {
        public DateTime RelationDate { get; set; }
        public RelationType RelationType { get; set; }
        public RelationStatus Status { get; set; }
        public bool IsOrderControl { get; set; }
        public long? ReceiverId { get; set; }
        public UserInTypeModel Receiver { get; set; }
        public long? SenderId { get; set; }
        public UserInTypeModel Sender { get; set; }
        public long? OfferId { get; set; }
    }
}
