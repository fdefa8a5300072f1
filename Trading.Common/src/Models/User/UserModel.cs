/*
 * User record with Tin, full and organization names, typed entries and role codes, an optional
 * account type and last activity time, and a status. Types and Codes start empty. AccountType and
 * LastActivity are set to null explicitly, which matches their default anyway.
 */
using SP.Common.Enums;
using SP.Common.Enums.Users;
using System;
using System.Collections.Generic;

namespace Trading.Common.Models.User
{
    public class UserModel : FactoryBaseModel
    {
        public string EntityId { get; set; }

        public string Tin { get; set; }

        public string FullName { get; set; }

        public string OrganizationName { get; set; }

        public List<UserInTypeModel> Types { get; set; } = new List<UserInTypeModel>();

        public AccountType? AccountType { get; set; } = null;

        public List<RoleCode> Codes { get; set; } = new List<RoleCode>();

        public DateTime? LastActivity { get; set; } = null;

        public UserStatus Status { get; set; }
    }
}
