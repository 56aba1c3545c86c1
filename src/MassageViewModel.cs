/*
 * Holds one row of the conversation list: its Id and a user name.
 */
using Alnovio.Models;
using System.Web;

namespace Alnovio.Web.Controllers
{
    public class MassageViewModel
    {
        public int Id { get; set; }
        public string UserName { get; set; }
    }
}
