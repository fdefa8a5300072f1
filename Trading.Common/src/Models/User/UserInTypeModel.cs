/*
 * One typed entry of a user: user id, relation flags, rank, employee and trader flags, UNC,
 * optional district, region and country ids, and the role code. UserModel keeps these in its Types
 * list.
 */
using SP.Common.Enums.Users;

namespace Trading.Common.Models.User
{
    public class UserInTypeModel : AuditBaseModel
    {
        public string UserId { get; set; }

        public bool IsRelated { get; set; }

        public RankStatus Rank { get; set; }

        public bool EmployeeStatus { get; set; }

        public bool IsTrader { get; set; }

        public string UNC { get; set; }

        public bool DenyRelation { get; set; }

        public int? DistrictId { get; set; }

        public int? RegionId { get; set; }

        public int? CountryId { get; set; }
        
        public RoleCode Code { get; set; }
    }
}
