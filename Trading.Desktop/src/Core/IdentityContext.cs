/*
 * Holds what a sign-in yields: the user's id, a profile with free-form attributes, and the access
 * token.
 */
using System.Collections.Generic;

namespace Trading.Desktop.Core
{
    /// <summary>
    /// The signed-in trader as the membership service returns it; CurrentUser and UserEntity carry the same id.
    /// </summary>
    public class IdentityContext
    {
        public CurrentUser CurrentUser { get; set; }
        public UserEntity UserEntity { get; set; }
        public UserToken UserToken { get; set; }
    }

    public class CurrentUser
    {
        public string Id { get; set; }
    }

    public class UserEntity
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();

        public string GetAttributeValue(string name)
        {
            // Returns null both when Attributes is null and when the name is absent, so callers
            // can't tell a missing attribute from one stored as null.
            return Attributes != null && Attributes.TryGetValue(name, out var value) ? value : null;
        }
    }

    public class UserToken
    {
        /// <summary>
        /// Kept as a raw string; nothing here checks its expiry.
        /// </summary>
        public string AccessToken { get; set; }
    }
}
