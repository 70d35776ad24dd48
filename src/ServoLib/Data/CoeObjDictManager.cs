/*
 * Maps a 16-bit PN parameter address to an object dictionary index and a subindex. Addresses below
 * 32768 go to the write table. Addresses from 32768 up are first reduced by 32768 and go to the
 * read table, so the top bit picks the direction. The static constructor fills both tables once
 * through Load, keyed by the first address of each group: groups of 200 below 1000 and groups of
 * 100 from 1000 on. ObjIndex and ObjSubIndex use the same grouping, so together they give a
 * group's index and the one-based position inside it.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.Data
{
    /// <summary>
    /// COE对象字典管理(PN地址 <-> 对象字典) 公共类
    /// </summary>
    public static class CoeObjDictManager
    {
        /// <summary>
        /// The dictionaries must exist before Load adds to them. The null field initializers run
        /// before this body, so they do not undo these assignments.
        /// </summary>
        static CoeObjDictManager() 
        {
            thePnIndexDict = new Dictionary<UInt16, UInt16>();
            thePnIndexDict2 = new Dictionary<UInt16, UInt16>();

            Load();
        }

        /// <summary>
        /// Write table, keyed by the first PN address of each group. It holds only the starts from
        /// 0 to 1600.
        /// </summary>
        static private Dictionary<UInt16, UInt16> thePnIndexDict = null;
        /// <summary>
        /// Read table, with the same group-start keys as the write table, for addresses already
        /// reduced by 32768.
        /// </summary>
        static private Dictionary<UInt16, UInt16> thePnIndexDict2 = null;

        /// <summary>
        /// 根据PN地址计算相应的COE对象字典中的索引
        /// </summary>
        /// <param name="pnAddr"></param>
        /// <returns></returns>
        static public UInt16 ObjIndex(UInt16 pnAddr)
        {
            // Stays 0 only when no branch assigns it, and 0 is also the key of the first group.
            UInt16 inIndexAddr = 0;

            //写参数时的映射计算方法
            if (pnAddr >= 0 && pnAddr < 32768)
            {
                //起步地址为0， 0 ~ 999范围的PN参数，每200个为一个对象索引
                if (pnAddr >= 0 && pnAddr < 1000)
                {
                    // Integer division rounds down to the group start. For example, 450 / 200 *
                    // 200 gives 400.
                    inIndexAddr = (UInt16)(pnAddr / 200 * 200);
                }
                //1000起步进入另外一个对象组，100个PN参数为一组
                else if (pnAddr >= 1000 && pnAddr < 32768)
                {
                    // For example, 1234 / 100 * 100 gives 1200, which looks up PARAM_WRITE_P7.
                    inIndexAddr = (UInt16)(pnAddr / 100 * 100);
                }

                //得到对象索引
                if (thePnIndexDict.ContainsKey(inIndexAddr))
                {
                    // A group start with no entry, such as 1700 or anything above it, falls to the
                    // else branch and returns 0.
                    return thePnIndexDict[inIndexAddr];
                }
                else
                { return 0; }
            }
            //读参数计算方法
            else
            {
                // The subtraction below makes read addresses reuse the same group keys as writes.
                // For example, 33000 becomes 232, which rounds to 200 and gives PARAM_READ_P1.
                if (pnAddr >= 32768 && pnAddr < 33768)
                {
                    // This changes only the local copy of the parameter, not the caller's value.
                    pnAddr -= 32768;
                    inIndexAddr = (UInt16)(pnAddr / 200 * 200);
                }
                //1000起步进入另外一个对象组，100个PN参数为一组
                else if (pnAddr >= 33768 && pnAddr <= 65535)
                {
                    pnAddr -= 32768;
                    // Because the upper limit 65535 is the full UInt16 range, every remaining
                    // address lands in this branch.
                    inIndexAddr = (UInt16)(pnAddr / 100 * 100);
                }

                //得到对象索引
                if (thePnIndexDict2.ContainsKey(inIndexAddr))
                {
                    return thePnIndexDict2[inIndexAddr];
                }
                else
                { return 0; }
            }
        }

        /// <summary>
        /// 根据PN地址计算在COE对象字典中的子索引
        /// </summary>
        /// <param name="pnAddr"></param>
        /// <returns></returns>
        static public byte ObjSubIndex(UInt16 pnAddr)
        {
            // The read and write ranges share one offset rule, so a read address and its write
            // counterpart get the same subindex.
            byte outIndex = 0;

            if (pnAddr >= 0 && pnAddr < 1000)
            {
                // Gives offsets from 0 to 199. For example, 450 gives 50.
                outIndex = (byte)(pnAddr % 200);
            }
            else if (pnAddr >= 1000 && pnAddr < 32768)
            {
                outIndex = (byte)(pnAddr % 100);
            }
            else if (pnAddr >= 32768 && pnAddr < 33768)
            {
                outIndex = (byte)((pnAddr - 32768) % 200);
            }
            else if (pnAddr >= 33768 && pnAddr <= 65535)
            {
                outIndex = (byte)((pnAddr - 32768) % 100);
            }

            // Subindexes are one-based, so the result runs from 1 to 200 and fits in a byte. For
            // example, 1234 gives 34 + 1 = 35.
            return (byte)(outIndex + 1);
        }

        /// <summary>
        /// 初始化对象字典
        /// </summary>
        private static void Load()
        {
            #region 写参数
            // Dictionary.Add throws on a duplicate key. A repeated group start would make the
            // static constructor fail, and the class would be unusable.
            thePnIndexDict.Add((UInt16)0, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P0);
            thePnIndexDict.Add((UInt16)200, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P1);
            thePnIndexDict.Add((UInt16)400, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P2);
            thePnIndexDict.Add((UInt16)600, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P3);
            thePnIndexDict.Add((UInt16)800, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P4);
            thePnIndexDict.Add((UInt16)1000, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P5);
            thePnIndexDict.Add((UInt16)1100, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P6);
            thePnIndexDict.Add((UInt16)1200, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P7);
            thePnIndexDict.Add((UInt16)1300, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P8);
            thePnIndexDict.Add((UInt16)1400, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P9);//第9组参数
            thePnIndexDict.Add((UInt16)1500, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P10);//第10组参数
            thePnIndexDict.Add((UInt16)1600, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_WRITE_P11);
            #endregion

            #region 读参数
            // Each read key must match a write key so that a read and write pair resolve to
            // corresponding groups.
            thePnIndexDict2.Add((UInt16)0, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P0);
            thePnIndexDict2.Add((UInt16)200, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P1);
            thePnIndexDict2.Add((UInt16)400, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P2);
            thePnIndexDict2.Add((UInt16)600, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P3);
            thePnIndexDict2.Add((UInt16)800, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P4);
            thePnIndexDict2.Add((UInt16)1000, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P5);
            thePnIndexDict2.Add((UInt16)1100, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P6);
            thePnIndexDict2.Add((UInt16)1200, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P7);
            thePnIndexDict2.Add((UInt16)1300, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P8);
            thePnIndexDict2.Add((UInt16)1400, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P9);//第9组参数
            thePnIndexDict2.Add((UInt16)1500, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P10);//第10组参数
            thePnIndexDict2.Add((UInt16)1600, (UInt16)ProductInfo.ObjectDict.Index_COEObjectDictionary.PARAM_READ_P11);
            #endregion
        }
    }
}
