/*
 * Chat shape for forms and pages: entered name, description and category, creation time, and posts
 * as UserChatPostViewModel rows.
 */
using System;
using System.Collections.Generic;

namespace Alnovio.Web.ViewModels
{
    public class CreateChatViewModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime CreationTime { get; set; }
        public string Category { get; set; }
        public IEnumerable<UserChatPostViewModel> Post { get; set; }
    }
}
