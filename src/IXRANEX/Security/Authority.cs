/*
 * Keeps a 72-byte security configuration and a 17-byte program identifier as byte arrays and edits
 * them in place. Byte 0 counts registered users and byte 1 switches checking on or off. Bytes 2 to
 * 7 hold the administrator password, and eight 8-byte user slots follow from byte 8, each with two
 * permission bytes and then a six-byte password. ApplyAuthorityManagement must switch checking on
 * before AddUser, the Modify and Delete methods, CheckAuthority or GetUserAuthority can succeed,
 * and each change first checks the administrator password through CheckAdminitratorPasswd.
 * CheckAuthority finds a user by password and tests the requested permission bits against that
 * user's stored bits.
 */
using System;

namespace IXRANEX.Security
{
    /// <summary>
    /// 08-27-2011
    /// 权限配置文件的长度为72 bytes，用于安全系统的设置。
    /// PLC程序名称的长度为17 bytes
    /// </summary>
    public class Authority
    {
        #region attribute
        /// <summary>
        /// 最大口令程度
        /// </summary>
        private const UInt16 passwdNumber = 6;

        /// <summary>
        /// 可以注册的用户总数
        /// </summary>
        private const UInt16 userCapicity = 8;

        /// <summary>
        /// 每个用户占用的字节数
        /// </summary>
        private const UInt16 userBytes = 8;

        /// <summary>
        /// 权限设置的最大字节数
        /// </summary>
        private const UInt16 maxAuthorityByteNum = 8 + userCapicity * userBytes;

        /// <summary>
        /// 程序ID字节数的最大值
        /// </summary>
        private const UInt16 maxProgramIDByteNum = 17;
        #endregion

        #region interface
        /// <summary>
        /// 最大口令字节数
        /// </summary>
        public UInt16 PasswdNumber
        {
            // Six bytes: each stored password is zero-padded to this length, and each comparison
            // covers exactly this many bytes.
            get { return passwdNumber; }
        }

        /// <summary>
        /// 可以注册的用户总数
        /// </summary>
        public UInt16 UserCapicity
        {
            get { return userCapicity; }
        }

        /// <summary>
        /// 一个用户占用的字节数
        /// </summary>
        public UInt16 UserBytes
        {
            get { return userBytes; }
        }

        /// <summary>
        /// 权限配置东西允许的最大字节数，包括用户权限和口令等
        /// </summary>
        public UInt16 MaxAuthorityByteNum
        {
            // Evaluates to 8 + 8 * 8 = 72: the eight header bytes plus eight user slots of eight
            // bytes each.
            get { return maxAuthorityByteNum; }
        }

        /// <summary>
        /// 程序ID字节数的最大值
        /// </summary>
        public UInt16 MaxProgramIDByteNum
        {
            get { return maxProgramIDByteNum; }
        }

        /// <summary>
        /// 设置权限设置配置，用于安全系统的设置
        /// </summary>
        /// <param name="setting">72bytes权限设置</param>
        /// <returns></returns>
        public bool SetAuthoritySetting(Byte[] setting)
        {
            // A shorter array is accepted. CopyTo writes only its leading bytes, so a 10-byte
            // array replaces bytes 0 to 9 while bytes 10 to 71 keep their previous values. Null
            // returns false rather than throwing.
            if(setting == null || setting.Length > MaxAuthorityByteNum)
            {
                return false;
            }

            // Copies into the existing buffer instead of replacing it, so an array obtained
            // earlier from GetAuthoritySetting shows the new contents.
            setting.CopyTo(authoritySetting, 0);

            return true;
        }

        /// <summary>
        /// 清除当前权限设置的所有设置
        /// </summary>
        public void ClearAuthoritySetting()
        {
            // Zeroing also sets the user count to 0 and the flag to disableAuthority, so every
            // user operation fails until ApplyAuthorityManagement runs again.
            Array.Clear(authoritySetting, 0, authoritySetting.Length);
        }

        /// <summary>
        /// 得到当前权限设置配置
        /// </summary>
        /// <returns></returns>
        public Byte[] GetAuthoritySetting()
        {
            // Returns the internal buffer itself, not a copy, so anything the caller writes into
            // it changes this object's configuration directly.
            return authoritySetting;
        }

        /// <summary>
        /// 获得程序ID设置
        /// </summary>
        /// <returns></returns>
        public Byte[] GetProgramIDSetting()
        {
            // Returns the internal 17-byte array itself, so caller writes change the stored
            // identifier.
            return programID;
        }

        /// <summary>
        /// 设置程序ID
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool SetProgramIDSetting(Byte[] setting)
        {
            // Same rule as SetAuthoritySetting, with a 17-byte bound: shorter input overwrites
            // only the leading bytes and leaves the rest unchanged.
            if (setting == null || setting.Length > MaxProgramIDByteNum)
            {
                return false;
            }

            setting.CopyTo(programID, 0);

            return true;
        }
        #endregion

        #region 权限设置的结构
        /// <summary>
        /// 权限设置结构定义（72 bytes）：
        ///     0byte - 已注册的用户数量
        ///     1byte - 使用权限设置标志，为0时表示不使用权限设置，为1时表示使用权限
        ///     2~7byte - 管理员口令
        ///     从8byte开始为用户设置，容量为8个用户，每个用户的配置占用8个字节，
        ///     其中2个字节为权限配置，另6个字节为口令配置
        /// </summary>
        private enum AuthoritySpace : uint
        {
            authorityUserCount          = 0,
            authorityFlag               = 1,
            administratorPasswd         = 2,
            user0AuthorityLow           = 9,
            /// <summary>
            /// Slot i's two permission bytes sit at 8 + 8 * i and 9 + 8 * i. The code always copies
            /// them as a pair starting from user0AuthorityHigh.
            /// </summary>
            user0AuthorityHigh          = 8,
            /// <summary>
            /// Slot i's six password bytes start at 10 + 8 * i, so slot 7 ends at byte 71, the last
            /// byte of the 72-byte buffer.
            /// </summary>
            user0Passwd                 = 10,
        }

        /// <summary>
        /// Byte 1 holds one of these values. The user operations refuse only when it equals
        /// disableAuthority (0).
        /// </summary>
        private enum AuthorityFlag : byte
        {
            disableAuthority,
            enableAuthority
        }

        /// <summary>
        /// Starts zeroed, so a new instance has no users and checking is disabled.
        /// </summary>
        private byte[] authoritySetting = new byte[maxAuthorityByteNum];
        #endregion

        #region 程序ID的设置结构
        private enum ProgramIDFlag : byte
        {
            disableProgramID,
            enableProgramID
        }

        /// <summary>
        /// Fixed at 17 bytes. SetProgramIDSetting copies into this array and GetProgramIDSetting
        /// hands out this same array.
        /// </summary>
        private byte[] programID = new byte[maxProgramIDByteNum];
        #endregion

        #region 程序的安全标志
        /// <summary>
        /// 获得口令字节数
        /// </summary>
        /// <returns></returns>
        public UInt16 GetPasswdNumber()
        {
            return passwdNumber;
        }

        /// <summary>
        /// 判断是否使用了用户权限限制操作工程模块的功能
        /// </summary>
        /// <returns></returns>
        public bool GetIfApplyAuthorityManagement()
        {
            // Any byte value other than 0 at offset 1 counts as enabled here.
            if (authoritySetting[(int)AuthoritySpace.authorityFlag] == (byte)AuthorityFlag.disableAuthority)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获得使用权限标志
        /// </summary>
        /// <returns></returns>
        public byte GetAuthorityFlag()
        {
            // Returns the raw byte, which may be any value loaded through SetAuthoritySetting, not
            // only 0 or 1.
            return authoritySetting[(int)AuthoritySpace.authorityFlag];
        }

        /// <summary>
        /// 设置是否使用用户权限限制
        /// </summary>
        /// <param name="passwd">管理员口令（管理员密码）</param>
        /// <returns></returns>
        public bool ApplyAuthorityManagement(Byte[] passwd)
        {
            // Refuses when checking is already enabled. While enabled, the administrator password
            // can be replaced only through ModifyAdministratorPasswd, which requires the old one.
            if (authoritySetting[(int)AuthoritySpace.authorityFlag] == (byte)AuthorityFlag.enableAuthority)
            {
                return false;
            }

            // passwd must not be null, because its Length is read directly and a null array throws
            // NullReferenceException.
            if (passwd.Length > passwdNumber)
            {
                return false;
            }

            authoritySetting[(int)AuthoritySpace.authorityFlag] = (byte)AuthorityFlag.enableAuthority;
            // The password is zero-padded to six bytes before storing: {5, 9} is stored as 5 9 0 0
            // 0 0 in bytes 2 to 7. CheckAdminitratorPasswd pads its input the same way, so the two
            // compare byte for byte.
            Byte[] psw = new Byte[passwdNumber];
            passwd.CopyTo(psw, 0);
            psw.CopyTo(authoritySetting, (int)AuthoritySpace.administratorPasswd);

            return true;
        }

        /// <summary>
        /// 修改管理员口令
        /// </summary>
        /// <param name="passwd">管理员口令（管理员密码）</param>
        /// <param name="newPasswd">新口令</param>
        /// <returns></returns>
        public bool ModifyAdministratorPasswd(Byte[] passwd, Byte[] newPasswd)
        {
            // Fails while checking is disabled. CloseAuthorityManagement leaves bytes 2 to 7 in
            // place, and re-enabling through ApplyAuthorityManagement overwrites them with the
            // password given there.
            if (authoritySetting[(int)AuthoritySpace.authorityFlag] == (byte)AuthorityFlag.disableAuthority)
            {
                return false;
            }

            // Both lengths are checked before verification, so an overlong new password is
            // rejected without touching the stored one.
            if (passwd.Length > passwdNumber || newPasswd.Length > passwdNumber)
            {
                return false;
            }

            if (!CheckAdminitratorPasswd(passwd))
            {
                return false;
            }

            // Padded to six bytes, the same way ApplyAuthorityManagement pads.
            Byte[] psw = new Byte[passwdNumber];
            newPasswd.CopyTo(psw, 0);
            psw.CopyTo(authoritySetting, (int)AuthoritySpace.administratorPasswd);

            return true;
        }

        /// <summary>
        /// 关闭安全系统权限认证
        /// </summary>
        /// <param name="adminPasswd">管理员口令</param>
        /// <returns></returns>
        public bool CloseAuthorityManagement(Byte[] adminPasswd)
        {
            // An already disabled state counts as success without asking for a password.
            if (authoritySetting[(int)AuthoritySpace.authorityFlag] == (byte)AuthorityFlag.disableAuthority)
                return true;

            if (!CheckAdminitratorPasswd(adminPasswd))
            {
                return false;
            }

            // Only the flag changes. The administrator password and the user slots stay in the
            // buffer and are still there if checking is enabled again.
            authoritySetting[(int)AuthoritySpace.authorityFlag] = (byte)AuthorityFlag.disableAuthority;

            return true;
        }
        #endregion

        #region 基本操作 - 用户管理
        /// <summary>
        /// 获取当前已结配置的用户数量
        /// </summary>
        /// <returns></returns>
        public UInt16 GetCurrentUserCount()
        {
            // This is the raw byte 0, so it reflects whatever SetAuthoritySetting loaded as well
            // as the changes made by AddUser and DeleteUser.
            return authoritySetting[(int)AuthoritySpace.authorityUserCount];
        }

        /// <summary>
        /// 获取能够支持的最大用户数量
        /// </summary>
        /// <returns></returns>
        public UInt16 GetUserCapacity()
        {
            return userCapicity;
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="adminPasswd">管理者口令</param>
        /// <param name="passwd">新用户口令</param>
        /// <param name="authority">新用户权限</param>
        /// <returns></returns>
        public bool AddUser(Byte[] adminPasswd, Byte[] passwd, Byte[] authority)
        {
            if (authoritySetting[(int)AuthoritySpace.authorityFlag] == (byte)AuthorityFlag.disableAuthority)
            {
                return false;
            }

            // authority must be exactly two bytes, matching a slot's two permission bytes.
            if (passwd.Length > passwdNumber || adminPasswd.Length > passwdNumber || authority.Length != 2)
            {
                return false;
            }

            if (!CheckAdminitratorPasswd(adminPasswd))
            {
                return false;
            }

            // New users are appended: the new slot index equals the current count. DeleteUser
            // closes gaps, so slots 0 to count - 1 are the registered ones.
            UInt16 count = authoritySetting[(int)AuthoritySpace.authorityUserCount];
            if (count >= userCapicity)
            {
                return false;
            }

            // With count 3, the permission bytes go to 8 + 8 * 3 = 32 and 33, and the password
            // goes to 10 + 24 = 34 through 39.
            UInt16 userAuthority = (UInt16)((int)AuthoritySpace.user0AuthorityHigh + userBytes * count);

            authority.CopyTo(authoritySetting, userAuthority);

            UInt16 userPasswd = (UInt16)((int)AuthoritySpace.user0Passwd + userBytes * count);
            Byte[] psw = new Byte[passwdNumber];
            passwd.CopyTo(psw, 0);
            psw.CopyTo(authoritySetting, userPasswd);

            // Incremented after both copies, so a slot is fully written before it is counted. The
            // capacity check keeps the byte at 8 or below.
            authoritySetting[(int)AuthoritySpace.authorityUserCount]++;

            return true;
        }

        /// <summary>
        /// 修改用户口令
        /// </summary>
        /// <param name="userID">索引</param>
        /// <param name="adminPasswd">管理者口令</param>
        /// <param name="newPasswd">用户新口令</param>
        /// <returns></returns>
        public bool ModifyUserPasswd(UInt16 userID, Byte[] adminPasswd, Byte[] newPasswd)
        {
            if (authoritySetting[(int)AuthoritySpace.authorityFlag] == (byte)AuthorityFlag.disableAuthority)
            {
                return false;
            }

            if (adminPasswd.Length > passwdNumber || newPasswd.Length > passwdNumber)
            {
                return false;
            }

            if(!CheckAdminitratorPasswd(adminPasswd))
            {
                return false;
            }

            UInt16 count = authoritySetting[(int)AuthoritySpace.authorityUserCount];

            // userID is a zero-based slot index, bounded by the current count rather than by the
            // capacity.
            if (userID >= count)
            {
                return false;
            }

            // userID 1 writes the padded password to bytes 18 through 23; the permission bytes are
            // untouched.
            UInt16 userPasswd = (UInt16)((int)AuthoritySpace.user0Passwd + userBytes * userID);
            Byte[] psw = new Byte[passwdNumber];
            newPasswd.CopyTo(psw, 0);
            psw.CopyTo(authoritySetting, userPasswd);

            return true;
        }

        /// <summary>
        /// 修改用户权限
        /// </summary>
        /// <param name="userID">索引</param>
        /// <param name="adminPasswd">管理者口令</param>
        /// <param name="authority">用户权限</param>
        /// <returns></returns>
        public bool ModifyUserAuthority(UInt16 userID, Byte[] adminPasswd, Byte[] authority)
        {
            if (authoritySetting[(int)AuthoritySpace.authorityFlag] == (byte)AuthorityFlag.disableAuthority)
            {
                return false;
            }

            if (adminPasswd.Length > passwdNumber || authority.Length != 2)
            {
                return false;
            }

            if (!CheckAdminitratorPasswd(adminPasswd))
            {
                return false;
            }

            UInt16 count = authoritySetting[(int)AuthoritySpace.authorityUserCount];
            if (userID >= count)
            {
                return false;
            }

            // Overwrites both permission bytes of the slot; the password is left as it was.
            UInt16 userAuthority = (UInt16)((int)AuthoritySpace.user0AuthorityHigh + userBytes * userID);
            authority.CopyTo(authoritySetting, userAuthority);

            return true;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="userID">索引</param>
        /// <param name="adminPasswd">管理者口令</param>
        /// <returns></returns>
        public bool DeleteUser(UInt16 userID, Byte[] adminPasswd)
        {
            if (authoritySetting[(int)AuthoritySpace.authorityFlag] == (byte)AuthorityFlag.disableAuthority)
            {
                return false;
            }

            if (adminPasswd.Length > passwdNumber)
            {
                return false;
            }

            if (!CheckAdminitratorPasswd(adminPasswd))
            {
                return false;
            }

            UInt16 count = authoritySetting[(int)AuthoritySpace.authorityUserCount];

            if (userID >= count)
            {
                return false;
            }

            // Shifts every later slot down by one to close the gap. Slot i starts at (i + 1) * 8,
            // so the source (userID + 2) * 8 is the slot after the deleted one. With count 4,
            // deleting user 1 copies 16 bytes from offset 24 to offset 16, which moves slots 2 and
            // 3 into slots 1 and 2. Array.Copy handles the overlapping ranges within one array
            // correctly. Callers' indices for later users drop by one.
            if (userID + 1 < count)
            {
                Array.Copy(authoritySetting, (userID + 2) * userBytes, authoritySetting, (userID + 1) * userBytes, (count - userID - 1) * userBytes);
            }
            // Deleting the last registered slot skips the copy and only lowers the count.
            authoritySetting[(int)AuthoritySpace.authorityUserCount]--;

            return true;
        }
        #endregion

        #region 基本操作 - 权限检测
        /// <summary>
        /// 判断用户是否具有权限
        /// </summary>
        /// <param name="passwd"></param>
        /// <param name="authority"></param>
        /// <returns></returns>
        public bool CheckAuthority(Byte[] passwd, Byte[] authority)
        {
            // Returns false both when checking is disabled and when access is refused, so the
            // result alone does not tell these cases apart.
            if (authoritySetting[(int)AuthoritySpace.authorityFlag] == (byte)AuthorityFlag.disableAuthority)
            {
                return false;
            }

            if (passwd.Length > passwdNumber || authority.Length != 2)
            {
                return false;
            }

            UInt16 count = authoritySetting[(int)AuthoritySpace.authorityUserCount];

            // The first slot whose password matches decides the result; later slots with the same
            // password are never examined.
            for (UInt16 i = 0; i < count; i++)
            {
                if (CheckUserPasswd(i, passwd))
                {
                    Byte[] authorityTemp = new Byte[2];
                    UInt16 userAuthority = (UInt16)((int)AuthoritySpace.user0AuthorityHigh + userBytes * i);
                    Array.Copy(authoritySetting, (Int32)userAuthority, authorityTemp, 0, 2);

                    // Access is granted only if every requested bit is also set in the user's
                    // bits, with the first requested byte tested against the first stored byte and
                    // the second against the second. With stored {0x05, 0x00}, a request of {0x04,
                    // 0x00} passes, while {0x02, 0x00} fails on bit 1 of the first byte.
                    for (int j = 0; j < 8; j++)
                    {
                        //低字节的权限设置
                        if (((authorityTemp[0] >> j) & 0x01) == 0)
                        {
                            if (((authority[0] >> j) & 0x01) == 1)
                            {
                                return false;
                            }
                        }

                        //高字节的权限设置
                        if (((authorityTemp[1] >> j) & 0x01) == 0)
                        {
                            if (((authority[1] >> j) & 0x01) == 1)
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
            }

            // No registered password matched.
            return false;
        }

        /// <summary>
        /// 获得用户的权限
        /// </summary>
        /// <param name="userID">索引</param>
        /// <param name="authority">保存用户权限</param>
        /// <returns>
        ///     true - 操作成功
        ///     false - 操作失败，主要原因为索引越界或用户未注册
        /// </returns>
        public bool GetUserAuthority(UInt16 userID, byte[] authority)
        {
            if (authoritySetting[(int)AuthoritySpace.authorityFlag] == (byte)AuthorityFlag.disableAuthority)
            {
                return false;
            }

            UInt16 count = authoritySetting[(int)AuthoritySpace.authorityUserCount];
            // authority is a caller-supplied two-byte buffer that receives the slot's permission
            // bytes in stored order.
            if (userID >= count || authority.Length != 2)
            {
                return false;
            }

            UInt16 userAuthority = (UInt16)((int)AuthoritySpace.user0AuthorityHigh + userBytes * userID);
            Array.Copy(authoritySetting, (Int32)userAuthority, authority, 0, 2);

            return true;
        }
        #endregion

        #region 私有工具类
        #region 工具类
        /// <summary>
        /// 判断管理员口令是否正确
        /// </summary>
        /// <param name="passwd"></param>
        /// <returns></returns>
        private bool CheckAdminitratorPasswd(Byte[] passwd)
        {
            // Repeats the caller's length check, so the method is also correct when called
            // directly.
            if (passwd.Length > passwdNumber)
            {
                return false;
            }

            // Pads the input to six bytes and compares all six, so {7} matches a stored 7 0 0 0 0
            // 0.
            Byte[] temp = new Byte[passwdNumber];
            passwd.CopyTo(temp, 0);

            for (int i = 0; i < passwdNumber; i++)
            {
                if (temp[i] != authoritySetting[(int)AuthoritySpace.administratorPasswd + i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 判断用户口令是否正确
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="passwd"></param>
        /// <returns></returns>
        private bool CheckUserPasswd(UInt16 userID, Byte[] passwd)
        {
            UInt16 count = authoritySetting[(int)AuthoritySpace.authorityUserCount];

            // Indices at or above the count fail, so stale bytes in unused slots never match.
            if (passwd.Length > passwdNumber || userID >= count)
            {
                return false;
            }

            Byte[] temp = new Byte[passwdNumber];
            passwd.CopyTo(temp, 0);

            // Slot userID's password starts at 10 + 8 * userID, the same offset AddUser writes to.
            UInt16 userPasswd = (UInt16)((int)AuthoritySpace.user0Passwd + userBytes * userID);

            for (int i = 0; i < passwdNumber; i++)
            {
                if (temp[i] != authoritySetting[userPasswd + i])
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
        #endregion
    }
}
