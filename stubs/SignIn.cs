// Sign-in stand-in: the configured Users; X-User names the current one.
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace Volo.Abp.Users
{
    public record UserData(Guid Id, string UserName, string Name, string[] Permissions = null);

    public class CurrentUser(IConfiguration configuration, IHttpContextAccessor httpContextAccessor) : IScopedDependency
    {
        public List<UserData> Users { get; } = configuration.GetSection("Users").Get<List<UserData>>();

        public UserData User => Users.Find(u => u.UserName == httpContextAccessor.HttpContext.Request.Headers["X-User"].ToString());

        public Guid? Id => User?.Id;

        /// <summary>
        /// ABP's CurrentUser has no lookup by id; this one searches only the configured Users.
        /// </summary>
        public UserData Find(Guid id) => Users.Find(u => u.Id == id);
    }
}
