/*
 * Stored chat created by a user: name, description, category, creation time and owning profile.
 * Posts and likes reference it.
 */
using System;

namespace Alnovio.Models
{
    public class UserCreateChat
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public DateTime CreationTIme { get; set; }
        public UserProfile UserName { get; set; }
    }
}
