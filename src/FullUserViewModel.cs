/*
 * Carries one user's name fields, three integer values and three sequences of like, info and post
 * view models in one object, so a single view can show them together. Each property only forwards
 * to its private field, with no validation or derived values.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Data.Entity;
using System.Web.Security;
using System.Linq.Expressions;
using WebMatrix.WebData;
using Alnovio.Models;
using Alnovio.Web.ViewModels;

namespace Alnovio.Web.Controllers
{
    public class FullUserViewModel
    {
        private string _LastName;
        private string _Name;
        private string _UserName;
        /// <summary>
        /// DateYear, ByrthYear and MountYear are plain ints that default to 0 when unset, so 0
        /// cannot be told apart from a real value.
        /// </summary>
        private int _DateYear;
        private int _ByrthYear;
        private int _MountYear;
        /// <summary>
        /// The three collection fields start as null; a caller that fills only some of them leaves
        /// the rest null.
        /// </summary>
        private IEnumerable<UserLikeViewModel> _UserLike;
        private IEnumerable<UserInfoViewModel> _UserInfo;
        private IEnumerable<UserPostViewModel> _UserPost;
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        public int DateYear
        {
            get { return _DateYear; }
            set { _DateYear = value; }
        }
        public int ByrthYear
        {
            get { return _ByrthYear; }
            set { _ByrthYear = value; }
        }
        public int MountYear
        {
            get { return _MountYear; }
            set { _MountYear = value; }
        }   
        public IEnumerable<UserLikeViewModel> UserLike
        {
            get { return _UserLike; }
            set { _UserLike = value; }
        }
        public IEnumerable<UserInfoViewModel> UserInfo
        {
            get { return _UserInfo; }
            set { _UserInfo = value; }
        }
        public IEnumerable<UserPostViewModel> UserPost
        {
            get { return _UserPost; }
            set { _UserPost = value; }
        }
    }
}
