/*
 * Declares a view model type with no members, so it carries no data.
 */
namespace Alnovio.Web.ViewModels
{
    public class UserPostViewModel
    {
    }
}
