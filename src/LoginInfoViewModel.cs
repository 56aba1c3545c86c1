/*
 * Plain data holder for four free-text answers, How, Where, When and WhyRegister, with each
 * property reading or writing its private field; unset answers stay null.
 */
using System.Web.Mvc;
using System.Data.Entity;
using System.Web.Security;
using System.Linq.Expressions;
using WebMatrix.WebData;
using Alnovio.Models;

namespace Alnovio.Web.Controllers
{
    public class LoginInfoViewModel
    {
        private string _how;
        private string _where;
        private string _when;
        private string _whyRegister;
        /// <summary>
        /// No attribute or check limits length or content, so any string, including an empty one,
        /// is kept as given.
        /// </summary>
        public string How
        {
            get { return _how; }
            set { _how = value; }
        }
        public string Where
        {
            get { return _where; }
            set { _where = value; }
        }
        public string When
        {
            get { return _when; }
            set { _when = value; }
        }
        public string WhyRegister
        {
            get { return _whyRegister; }
            set { _whyRegister = value; }
        }
    }
}
