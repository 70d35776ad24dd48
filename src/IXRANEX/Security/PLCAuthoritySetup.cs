/*
 * Holds PLC security options in memory: an upload-forbidden switch, a password switch, and three
 * PLCUser records for an administrator and two operators. Each PLCUser has an enable flag, an
 * eight-character password and three permission flags. The constructor creates the PLCUser objects
 * once and never replaces them. Copy writes another setup's values into them field by field, so
 * references obtained from GetAdministrator, GetUserA and GetUserB stay valid across a Copy.
 */
using System;

namespace IXRANEX.Security
{
    /// <summary>
    /// PLC Authority Setup
    /// </summary>
    public class PLCAuthoritySetup
    {
        /// <summary>
        /// 禁止上传工程代码及所有其他权限
        /// </summary>
        private bool uploadForbidden;
        public bool UploadForbidden
        {
            get { return uploadForbidden; }
            set { uploadForbidden = value; }
        }

        /// <summary>
        /// 是否激活口令认证
        /// </summary>
        private bool enablePassword;
        public bool EnablePassword
        {
            get { return enablePassword; }
            set { enablePassword = value; }
        }

        /// <summary>
        /// 管理员权力
        /// </summary>
        private PLCUser theAdministrator;
        /// <summary>
        /// Returns the same object on every call, so changes made through it change this setup.
        /// </summary>
        public PLCUser GetAdministrator()
        {
            return theAdministrator;
        }

        /// <summary>
        /// 操作员A权限
        /// </summary>
        private PLCUser theUserA;
        public PLCUser GetUserA()
        {
            return theUserA;
        }

        /// <summary>
        /// 操作员B权力
        /// </summary>
        private PLCUser theUserB;
        public PLCUser GetUserB()
        {
            return theUserB;
        }

        public void Copy(PLCAuthoritySetup setup)
        {
            this.uploadForbidden = setup.uploadForbidden;
            this.enablePassword = setup.enablePassword;
            // Copies into this setup's own users instead of sharing the source's objects, so the
            // two setups stay independent afterwards.
            this.GetAdministrator().Copy(setup.GetAdministrator());
            this.GetUserA().Copy(setup.GetUserA());
            this.GetUserB().Copy(setup.GetUserB());
        }

        public PLCAuthoritySetup()
        {
            uploadForbidden = false;
            enablePassword = false;
            // Only the administrator starts with upload, download and time-change permission.
            // Enable keeps its default false for all three users, and the operators start with
            // every flag false.
            theAdministrator = new PLCUser();
            theAdministrator.UploadPermitted = true;
            theAdministrator.DownloadPermitted = true;
            theAdministrator.ModifyTimePermitted = true;
            theUserA = new PLCUser();
            theUserB = new PLCUser();
        }
    }

    /// <summary>
    /// PLC User
    /// </summary>
    public class PLCUser
    {
        /// <summary>
        /// 使能该用户
        /// </summary>
        private bool enable;

        /// <summary>
        /// 口令长度（固定）
        /// </summary>
        private const int passwordLength = 8;

        /// <summary>
        /// 8字节口令
        /// </summary>
        private char[] password;

        /// <summary>
        /// 允许上传程序
        /// </summary>
        private bool uploadPermitted;

        /// <summary>
        /// 允许下载程序
        /// </summary>
        private bool downloadPermitted;

        /// <summary>
        /// 允许修改时间
        /// </summary>
        private bool modifyTimePermitted;

        /// <summary>
        /// 允许上传程序
        /// </summary>
        public bool UploadPermitted
        {
            get { return uploadPermitted; }
            set { uploadPermitted = value; }
        }

        /// <summary>
        /// 允许下载程序
        /// </summary>
        public bool DownloadPermitted
        {
            get { return downloadPermitted; }
            set { downloadPermitted = value; }
        }

        /// <summary>
        /// 允许修改时间
        /// </summary>
        public bool ModifyTimePermitted
        {
            get { return modifyTimePermitted; }
            set { modifyTimePermitted = value; }
        }

        /// <summary>
        /// 使能该用户
        /// </summary>
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        /// <summary>
        /// 口令长度
        /// </summary>
        public int PasswordLength
        {
            get { return passwordLength; }
        }

        /// <summary>
        /// PLC User构造函数
        /// </summary>
        public PLCUser()
        {
            // The array is allocated once at the fixed length and reused; SetPassword and
            // ClearPassword write into it.
            password = new char[passwordLength];
            ClearPassword();
        }

        /// <summary>
        /// 获取口令
        /// </summary>
        /// <returns>口令</returns>
        public char[] GetPassword()
        {
            // Returns the internal array, so editing it edits the stored password.
            return password;
        }

        /// <summary>
        /// 设置口令
        /// </summary>
        /// <param name="psw">口令</param>
        /// <param name="length">长度</param>
        public void SetPassword(char[] psw, int length)
        {
            // length is capped at 8, but psw must still hold at least length characters or
            // Array.Copy throws. Characters past length keep their old values: after
            // ClearPassword, SetPassword of "abc" with length 3 leaves "abc00000".
            if (length > passwordLength)
                length = passwordLength;
            Array.Copy(psw, password, length);
        }

        /// <summary>
        /// 清除密码
        /// </summary>
        public void ClearPassword()
        {
            for (int i = 0; i < passwordLength; i++)
                password[i] = '0';
        }

        /// <summary>
        /// 拷贝操作
        /// </summary>
        /// <param name="user"></param>
        public void Copy(PLCUser user)
        {
            this.enable = user.enable;
            this.uploadPermitted = user.uploadPermitted;
            this.downloadPermitted = user.downloadPermitted;
            this.modifyTimePermitted = user.modifyTimePermitted;
            // Passing passwordLength copies all eight characters, since every password array has
            // that length.
            this.SetPassword(user.GetPassword(), passwordLength);
        }
    }
}
