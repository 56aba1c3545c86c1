/*
 * Entity Framework context exposing one queryable, writable set per stored entity. Queries use the
 * property name, not the type name, so Post rows sit under UserPosts and PrivateMassage rows sit
 * under PrivateUserMassage.
 */
using System.Data.Entity;

namespace Alnovio.Models
{
    public class AlnovioDb : DbContext
    {
        /// <summary>
        /// With the name= form, Entity Framework requires a connection string called AlnovioDb in
        /// configuration.
        /// </summary>
        public AlnovioDb() : base("name=AlnovioDb") { }
        public DbSet<UserProfile> UserProfiles { get; set; }
        public DbSet<Post> UserPosts { get; set; }
        public DbSet<UserCreateChat> UserCreateChat { get; set; }
        public DbSet<UserChatPost> UserChatPosts { get; set; }
        public DbSet<LikeChat> ChatLikes { get; set; }
        public DbSet<ForumPost> ForumPosts { get; set; }
        public DbSet<ForumPostVote> ForumPostVotes { get; set; }
        public DbSet<UserInfo> UserInfoes { get; set; }
        public DbSet<UserLike> UserLikes { get; set; }
        public DbSet<PrivateMassage> PrivateUserMassage { get; set; }
        public DbSet<PrivateMassageAnswer> PrivateMassageAnswers { get; set; }
        public DbSet<ArtWork> ArtWorks { get; set; }
        public DbSet<UserImageLike> UserImageLikes { get; set; }
    }
}
