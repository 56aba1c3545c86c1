/*
 * Holds the answers to How, Where, When and WhyRegistred together with an Id and a CreationTime,
 * as a plain carrier between controller and view; every property just wraps its private field.
 */
using System;
using System.Web.Mvc;
using System.Data.Entity;
using System.Web.Security;
using System.Linq.Expressions;
using WebMatrix.WebData;
using Alnovio.Models;

namespace Alnovio.Web.Controllers
{
    public class IndexInfoViewModel
    {
        private int _Id;
        private DateTime _creationTime;
        private string _how;
        private string _where;
        private string _when;
        private string _whyRegistred;
        public int Id { get { return _Id; } set { _Id = value; } }
        /// <summary>
        /// CreationTime is a value type, so it holds DateTime.MinValue until assigned rather than
        /// null.
        /// </summary>
        public DateTime CreationTime { get { return _creationTime; } set { _creationTime = value; } }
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
        public string WhyRegistred
        {
            get { return _whyRegistred; }
            set { _whyRegistred = value; }
        }
    }
}
