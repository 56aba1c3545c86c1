/*
 * Plain data holder that pairs one Massage entry, identified by Id and tied to a FirstUser string,
 * with a sequence of PrivateMassageViewModel items; every property just reads or writes its
 * backing field.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Alnovio.Models;

namespace Alnovio.Web.Controllers
{
    public class FullPrivateMassageViewModel
    {
        private int _Id;
        private string _Massage;
        private string _firstUser;
        /// <summary>
        /// This field stays null until a caller assigns it, so readers must check it before
        /// enumerating.
        /// </summary>
        private IEnumerable<PrivateMassageViewModel> _secondMassage;
        public int Id { get { return _Id; } set { _Id = value; } }
        public string Massage
        {
            get { return _Massage; }
            set { _Massage = value; }
        }
        public string FirstUser
        {
            get { return _firstUser; }
            set { _firstUser = value; }
        }
        public IEnumerable<PrivateMassageViewModel> SecondMassage
        {
            get { return _secondMassage; }
            set { _secondMassage = value; }
        }
    }
}
