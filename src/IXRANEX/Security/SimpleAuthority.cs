/*
 * Models a simpler access scheme with one administrator and two operators, each a UserAuthority
 * holding a password, an enable flag and nine permission flags. GetUserType maps a password to a
 * user type, SetUserType stores that type as the current user, and each GetCurrentUser...Access
 * method answers one permission for that current user. When EnableAuthority is false, every access
 * method returns true. Otherwise the administrator always passes, USER_NULL always fails, and the
 * two operators answer from their own flags. Display names for the user types are taken from
 * LanguageManager when the object is constructed.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IXRANEX.Security
{
    /// <summary>
    /// USER_NULL is what GetUserType returns when no enabled user matches, and every access method
    /// denies it while checking is on.
    /// </summary>
    public enum USER_TYPE
    {
        USER_NULL = 0,
        USER_ADMIN = 1,
        USER_USER1 = 2,
        USER_USER2 = 3,
    };

    /// <summary>
    /// simple authority setting strategy
    /// </summary>
    public class SimpleAuthority
    {
        /// <summary>
        /// 维持各个用户的名称
        /// </summary>
        private Dictionary<USER_TYPE, string> userNameDictionary;

        /// <summary>
        /// 是否启用用户认证
        /// </summary>
        private bool enableAuthority;
        public bool EnableAuthority
        {
            get { return enableAuthority; }
            set { enableAuthority = value; }
        }

        /// <summary>
        /// 禁止上传工程代码及所有其他权限
        /// </summary>
        private bool uploadForbidden;
        public bool UploadForbidden
        {
            get { return uploadForbidden; }
            set { uploadForbidden = value; }
        }
        #region 用户权限设置
        /// <summary>
        /// 管理员用户
        /// </summary>
        public UserAuthority AdminAuthority = new UserAuthority();

        /// <summary>
        /// 操作员A
        /// </summary>
        public UserAuthority User1Authority = new UserAuthority();

        /// <summary>
        /// 操作员B
        /// </summary>
        public UserAuthority User2Authority = new UserAuthority();
        #endregion

        /// <summary>
        /// 当前用户类型
        /// </summary>
        private USER_TYPE currentUser;
        /// <summary>
        /// The setter accepts any value, including an operator whose EnableUser is false, which
        /// SetUserType would never produce.
        /// </summary>
        public USER_TYPE CurrentUser
        {
            get { return currentUser; }
            set { currentUser = value; }
        }

        public SimpleAuthority()
        {
            // Sets each user's type and default flags. Only the administrator starts enabled, with
            // every permission granted.
            AdminAuthority.InitializeUserSetting(USER_TYPE.USER_ADMIN);
            User1Authority.InitializeUserSetting(USER_TYPE.USER_USER1);
            User2Authority.InitializeUserSetting(USER_TYPE.USER_USER2);

            // Names are read once, in the language active at construction, so a later
            // LanguageManager.SetLanguage does not change them. USER_NULL gets the fixed text
            // "NULL" instead of a resource string.
            userNameDictionary = new Dictionary<USER_TYPE, string>();
            string text = "NULL";
            userNameDictionary.Add(USER_TYPE.USER_NULL, text);
            text = GetText("Security_Admin");
            userNameDictionary.Add(USER_TYPE.USER_ADMIN, text);
            text = GetText("Security_User1");
            userNameDictionary.Add(USER_TYPE.USER_USER1, text);
            text = GetText("Security_User2");
            userNameDictionary.Add(USER_TYPE.USER_USER2, text);
        }

        public object DeepCopy()
        {
            // A fresh object rebuilds its name dictionary in the current language. currentUser is
            // not copied, so it stays at USER_NULL, the enum's default.
            SimpleAuthority authority = new SimpleAuthority();
            authority.enableAuthority = this.enableAuthority;
            authority.uploadForbidden = this.uploadForbidden;
            // The constructor's default authorities are replaced by independent copies of this
            // object's three users.
            authority.AdminAuthority = (UserAuthority)AdminAuthority.DeepCopy();
            authority.User1Authority = (UserAuthority)User1Authority.DeepCopy();
            authority.User2Authority = (UserAuthority)User2Authority.DeepCopy();
            return authority;
        }

        public object ShallowCopy()
        {
            // The copy shares the name dictionary and the three UserAuthority objects with the
            // original, so a permission changed through either one shows in both. currentUser is
            // copied.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 根据口令获得用户类型
        /// </summary>
        /// <param name="passwd"></param>
        /// <returns></returns>
        public USER_TYPE GetUserType(string passwd)
        {
            // Users are checked in the order admin, user 1, user 2, so if two enabled users share
            // a password the earlier one wins, and disabled users never match. String.Equals is
            // ordinal and case-sensitive. A null passwd matches no one, since the stored passwords
            // are strings that the setters never set to null.
            if (this.AdminAuthority.EnableUser && String.Equals(AdminAuthority.Passwd, passwd))
            {
                return USER_TYPE.USER_ADMIN;
            }
            if (this.User1Authority.EnableUser && String.Equals(User1Authority.Passwd, passwd))
            {
                return USER_TYPE.USER_USER1;
            }
            if (this.User2Authority.EnableUser && String.Equals(User2Authority.Passwd, passwd))
            {
                return USER_TYPE.USER_USER2;
            }
            return USER_TYPE.USER_NULL;
        }

        public void SetUserType(string passwd)
        {
            // A password with no match sets CurrentUser to USER_NULL, which replaces whoever was
            // current before.
            USER_TYPE type = GetUserType(passwd);
            CurrentUser = type;
        }

        public string GetUserName(USER_TYPE type)
        {
            // Throws KeyNotFoundException for a USER_TYPE value outside the four the constructor
            // added.
            return userNameDictionary[type];
        }

        #region functions
        public bool GetCurrentUserModifyPLCAuthorityAccess()
        {
            // With checking off, this and every other access method grants access whatever
            // currentUser is.
            if (!EnableAuthority)
                return true;
            switch (currentUser)
            {
                case USER_TYPE.USER_NULL:
                    return false;
                case USER_TYPE.USER_ADMIN:
                    // The administrator passes without consulting AdminAuthority's own flags.
                    return true;
                case USER_TYPE.USER_USER1:
                    // Operator flags are read without checking EnableUser, so a CurrentUser
                    // assigned directly to a disabled operator still gets that operator's flags.
                    return User1Authority.ModifyPLCAuthority;
                case USER_TYPE.USER_USER2:
                    return User2Authority.ModifyPLCAuthority;
                default:
                    // Reached only by a USER_TYPE value cast from an undefined integer.
                    return false;
            }
        }

        public bool GetCurrentUserOpenProjectAccess()
        {
            // Same pattern as the method above, answering from OpenProjectAccess.
            if (!EnableAuthority)
                return true;
            switch (currentUser)
            {
                case USER_TYPE.USER_NULL:
                    return false;
                case USER_TYPE.USER_ADMIN:
                    return true;
                case USER_TYPE.USER_USER1:
                    return User1Authority.OpenProjectAccess;
                case USER_TYPE.USER_USER2:
                    return User2Authority.OpenProjectAccess;
                default:
                    return false;
            }
        }

        public bool GetCurrentUserUploadAccess()
        {
            // Same pattern, answering from UploadAccess.
            if (!EnableAuthority)
                return true;
            switch (currentUser)
            {
                case USER_TYPE.USER_NULL:
                    return false;
                case USER_TYPE.USER_ADMIN:
                    return true;
                case USER_TYPE.USER_USER1:
                    return User1Authority.UploadAccess;
                case USER_TYPE.USER_USER2:
                    return User2Authority.UploadAccess;
                default:
                    return false;
            }
        }

        public bool GetCurrentUserDownloadAccess()
        {
            // Same pattern, answering from DownloadAccess.
            if (!EnableAuthority)
                return true;
            switch (currentUser)
            {
                case USER_TYPE.USER_NULL:
                    return false;
                case USER_TYPE.USER_ADMIN:
                    return true;
                case USER_TYPE.USER_USER1:
                    return User1Authority.DownloadAccess;
                case USER_TYPE.USER_USER2:
                    return User2Authority.DownloadAccess;
                default:
                    return false;
            }
        }

        public bool GetCurrentUserProgramReadAccess()
        {
            // Same pattern, answering from ProgramReadAccess.
            if (!EnableAuthority)
                return true;
            switch (currentUser)
            {
                case USER_TYPE.USER_NULL:
                    return false;
                case USER_TYPE.USER_ADMIN:
                    return true;
                case USER_TYPE.USER_USER1:
                    return User1Authority.ProgramReadAccess;
                case USER_TYPE.USER_USER2:
                    return User2Authority.ProgramReadAccess;
                default:
                    return false;
            }
        }

        public bool GetCurrentUserProgramWriteAccess()
        {
            // Same pattern, answering from ProgramWriteAccess.
            if (!EnableAuthority)
                return true;
            switch (currentUser)
            {
                case USER_TYPE.USER_NULL:
                    return false;
                case USER_TYPE.USER_ADMIN:
                    return true;
                case USER_TYPE.USER_USER1:
                    return User1Authority.ProgramWriteAccess;
                case USER_TYPE.USER_USER2:
                    return User2Authority.ProgramWriteAccess;
                default:
                    return false;
            }
        }

        public bool GetCurrentUserElemReadAccess()
        {
            // Same pattern, answering from ElemReadAccess.
            if (!EnableAuthority)
                return true;
            switch (currentUser)
            {
                case USER_TYPE.USER_NULL:
                    return false;
                case USER_TYPE.USER_ADMIN:
                    return true;
                case USER_TYPE.USER_USER1:
                    return User1Authority.ElemReadAccess;
                case USER_TYPE.USER_USER2:
                    return User2Authority.ElemReadAccess;
                default:
                    return false;
            }
        }

        public bool GetCurrentUserElemWriteAccess()
        {
            // Same pattern, answering from ElemWriteAccess.
            if (!EnableAuthority)
                return true;
            switch (currentUser)
            {
                case USER_TYPE.USER_NULL:
                    return false;
                case USER_TYPE.USER_ADMIN:
                    return true;
                case USER_TYPE.USER_USER1:
                    return User1Authority.ElemWriteAccess;
                case USER_TYPE.USER_USER2:
                    return User2Authority.ElemWriteAccess;
                default:
                    return false;
            }
        }

        public bool GetCurrentUserModifySysTimeAccess()
        {
            // Same pattern, answering from ModifySysTimeAccess.
            if (!EnableAuthority)
                return true;
            switch (currentUser)
            {
                case USER_TYPE.USER_NULL:
                    return false;
                case USER_TYPE.USER_ADMIN:
                    return true;
                case USER_TYPE.USER_USER1:
                    return User1Authority.ModifySysTimeAccess;
                case USER_TYPE.USER_USER2:
                    return User2Authority.ModifySysTimeAccess;
                default:
                    return false;
            }
        }
        #endregion

        private string GetText(string name)
        {
            // Resolves through whichever language LanguageManager has selected at the time of the
            // call.
            return Language.LanguageManager.GetString(name);
        }

    }

    /// <summary>
    /// 单个用户的权限设置
    /// </summary>
    public class UserAuthority
    {
        /// <summary>
        /// A maximum, not a fixed length: Passwd and ConfirmPasswd accept any string of up to 8
        /// characters, including the empty string.
        /// </summary>
        public const int passwdLength = 8;

        /// <summary>
        /// 用户类型
        /// </summary>
        private USER_TYPE userType;
        public USER_TYPE UserType
        {
            get { return userType; }
            set { userType = value; }
        }

        /// <summary>
        /// 使能用户
        /// </summary>
        private bool enableUser;
        public bool EnableUser
        {
            get { return enableUser; }
            set { enableUser = value; }
        }

        /// <summary>
        /// 口令
        /// </summary>
        private string passwd = "";
        public string Passwd
        {
            get { return passwd; }
            set { 
                // A longer value is dropped without error and the old password stays. A null value
                // throws NullReferenceException when its Length is read.
                if (value.Length <= passwdLength) 
                    passwd = value; 
            }
        }

        /// <summary>
        /// 确认口令
        /// </summary>
        private string confirmPasswd = "";
        public string ConfirmPasswd
        {
            get { return confirmPasswd; }
            set 
            {
                // Same limit as Passwd. GetUserType matches on Passwd alone.
                if (value.Length <= passwdLength) 
                    confirmPasswd = value; 
            }
        }

        private bool modifyPLCAuthority;
        public bool ModifyPLCAuthority
        {
            get { return modifyPLCAuthority; }
            set { modifyPLCAuthority = value; }
        }

        private bool openProjectAccess;
        public bool OpenProjectAccess
        {
            get { return openProjectAccess; }
            set { openProjectAccess = value; }
        }

        private bool uploadAccess;
        public bool UploadAccess
        {
            get { return uploadAccess; }
            set { uploadAccess = value; }
        }

        private bool downloadAccess;
        public bool DownloadAccess
        {
            get { return downloadAccess; }
            set { downloadAccess = value; }
        }

        private bool modifySysTimeAccess;
        public bool ModifySysTimeAccess
        {
            get { return modifySysTimeAccess; }
            set { modifySysTimeAccess = value; }
        }

        private bool programReadAccess;
        public bool ProgramReadAccess
        {
            get { return programReadAccess; }
            set { programReadAccess = value; }
        }

        private bool programWriteAccess;
        public bool ProgramWriteAccess
        {
            get { return programWriteAccess; }
            set { programWriteAccess = value; }
        }

        private bool elemReadAccess;
        public bool ElemReadAccess
        {
            get { return elemReadAccess; }
            set { elemReadAccess = value; }
        }

        private bool elemWriteAccess;
        public bool ElemWriteAccess
        {
            get { return elemWriteAccess; }
            set { elemWriteAccess = value; }
        }

        public void InitializeUserSetting(USER_TYPE user) 
        {
            userType = user;
            // Sets every permission to the same value: all true and enabled for USER_ADMIN, all
            // false and disabled for any other type. Passwords are left as they are.
            if( user == USER_TYPE.USER_ADMIN )
            {
                this.EnableUser = true;
                modifyPLCAuthority = true;
                openProjectAccess = true;
                downloadAccess = true;
                uploadAccess = true;
                elemReadAccess = true;
                elemWriteAccess = true;
                modifySysTimeAccess = true;
                programReadAccess = true;
                programWriteAccess = true;
            }
            else
            {
                this.EnableUser = false;
                modifyPLCAuthority = false;
                openProjectAccess = false;
                downloadAccess = false;
                uploadAccess = false;
                elemReadAccess = false;
                elemWriteAccess = false;
                modifySysTimeAccess = false;
                programReadAccess = false;
                programWriteAccess = false;
            }
        }

        public object DeepCopy()
        {
            // Copies each field into a new instance. Strings are immutable, so sharing passwd and
            // confirmPasswd still leaves the copy independent. Assigning the fields directly also
            // skips the length checks in the setters.
            UserAuthority user = new UserAuthority();
            user.openProjectAccess = this.openProjectAccess;
            user.modifyPLCAuthority = this.modifyPLCAuthority;
            user.downloadAccess = this.downloadAccess;
            user.elemReadAccess = this.elemReadAccess;
            user.elemWriteAccess = this.elemWriteAccess;
            user.EnableUser = this.EnableUser;
            user.modifySysTimeAccess = this.modifySysTimeAccess;
            user.passwd = this.passwd;
            user.confirmPasswd = this.confirmPasswd;
            user.programReadAccess = this.programReadAccess;
            user.programWriteAccess = this.programWriteAccess;
            user.uploadAccess = this.uploadAccess;
            user.userType = this.userType;
            return user;
        }

        public object ShallowCopy()
        {
            // Every field is a bool, an enum or a string, so this memberwise copy is as
            // independent of the original as DeepCopy.
            return this.MemberwiseClone();
        }
    }

}
