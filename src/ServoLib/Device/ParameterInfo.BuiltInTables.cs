/*
 * Holds three fixed tables of ParameterInfo entries, one for each block of parameter addresses:
 * PLC parameters at 800–999, monitor parameters at 1000–1024 and alarm parameters at 1200–1210.
 * Each class pairs its Items array with hex MinPnAddress and MaxPnAddress constants that equal its
 * first and last listed address (0x320 = 800, 0x3e7 = 999, 0x3e8 = 1000, 0x400 = 1024, 0x4b0 =
 * 1200, 0x4ba = 1210). In every table the entries run in ascending address order with no address
 * repeated, and each entry ends with a scale argument of 1.00f. Nothing here searches the arrays,
 * so callers read Items directly.
 */
using System.Reflection;

namespace ServoLib.Device
{
    /// <summary>
    /// 定义内建PLC参数的静态类
    /// </summary>
    public static class PLCParameters
    {
        /// <summary>
        /// PLC参数最小的地址
        /// </summary>
        public const ushort MinPnAddress = 0x320;

        /// <summary>
        /// PLC参数最大的地址
        /// </summary>
        public const ushort MaxPnAddress = 0x3e7;

        /// <summary>
        /// Entries are listed by address from 800 up to 999 and keep one shared pattern: wherever
        /// the sixth argument is 1 or 3, all three byte arrays are four bytes long and the entry
        /// takes two addresses, so the next address jumps by two (814 is followed by 816, 873 by
        /// 875). Where the sixth argument is 0 or 2, the arrays are two bytes long and the next
        /// entry follows at the next address. The monitor table keeps the same pattern (1000 to
        /// 1002, 1018 to 1020). From 886 to 999, every entry has the same arguments apart from its
        /// address.
        /// </summary>
        public static ParameterInfo[] Items = new ParameterInfo[]{
            new ParameterInfo(800 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x05,0x00 },                1.00f),
            new ParameterInfo(801 , 3, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(802 , 3, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(803 , 2, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(804 , 2, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(805 , 3, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x0f, 0x00},                  1.00f),
            new ParameterInfo(806 , 4, 1, 0, 0, 2, new byte[]{0x00, 0x00}, new byte[]{0x90, 0xe8}, new byte[]{0x70, 0x17},                  1.00f),
            new ParameterInfo(807 , 3, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(808 , 3, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(809 , 4, 1, 0, 0, 0, new byte[]{0xb8, 0x0b}, new byte[]{0x01, 0x00}, new byte[]{0x70, 0x17},                  1.00f),
            new ParameterInfo(810 , 4, 1, 0, 0, 0, new byte[]{0x64, 0x00}, new byte[]{0x01, 0x00}, new byte[]{0xe8, 0x03},                  1.00f),
            new ParameterInfo(811 , 4, 1, 0, 0, 0, new byte[]{0xe8, 0x03}, new byte[]{0x01, 0x00}, new byte[]{0x70, 0x17},                  1.00f),
            new ParameterInfo(812 , 4, 1, 0, 0, 0, new byte[]{0x64, 0x00}, new byte[]{0x01, 0x00}, new byte[]{0xe8, 0x03},                  1.00f),
            new ParameterInfo(813 , 4, 1, 0, 0, 0, new byte[]{0x01, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(814 , 4, 1, 0, 0, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80}, new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(816 , 4, 1, 0, 0, 0, new byte[]{0xc8, 0x00}, new byte[]{0x01, 0x00}, new byte[]{0x88, 0x13},                  1.00f),
            new ParameterInfo(817 , 4, 1, 0, 0, 0, new byte[]{0xc8, 0x00}, new byte[]{0x01, 0x00}, new byte[]{0x88, 0x13},                  1.00f),
            new ParameterInfo(818 , 4, 1, 0, 0, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80}, new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(820 , 4, 1, 0, 0, 0, new byte[]{0xb8, 0x0b}, new byte[]{0x01, 0x00}, new byte[]{0x70, 0x17},                  1.00f),
            new ParameterInfo(821 , 4, 1, 0, 0, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80}, new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(823 , 4, 1, 0, 0, 0, new byte[]{0xb8, 0x0b}, new byte[]{0x01, 0x00}, new byte[]{0x70, 0x17},                  1.00f),
            new ParameterInfo(824 , 4, 1, 0, 0, 0, new byte[]{0x01, 0x00}, new byte[]{0x01, 0x00}, new byte[]{0x70, 0x17},                  1.00f),
            new ParameterInfo(825 , 4, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(826 , 4, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(827 , 4, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(828 , 3, 1, 0, 0, 2, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x80}, new byte[]{0xff, 0x7f},                  1.00f),
            new ParameterInfo(829 , 3, 1, 0, 0, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80}, new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(831 , 3, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(832 , 2, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(833 , 0, 0, 1, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0x70, 0x17},                  1.00f),
            new ParameterInfo(834 , 0, 0, 1, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0x02, 0x00},                  1.00f),
            new ParameterInfo(835 , 0, 0, 0, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x2c, 0x01},                  1.00f),
            new ParameterInfo(836 , 0, 0, 0, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x02, 0x00},                  1.00f),
            new ParameterInfo(837 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(838 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0x03, 0x00},                  1.00f),
            new ParameterInfo(839 , 0, 1, 0, 0, 2, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x80},  new byte[]{0xff, 0x7f},                  1.00f),
            new ParameterInfo(840 , 3, 1, 0, 0, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80},new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(842 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x05, 0x00},                  1.00f),
            new ParameterInfo(843 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(844 , 0, 1, 0, 0, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80},new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(846 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x04, 0x00},                  1.00f),
            new ParameterInfo(847 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(848 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(849 , 0, 1, 0, 0, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80},new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(851 , 0, 1, 0, 0, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80},new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(853 , 3, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xa0, 0x8c},                  1.00f),
            new ParameterInfo(854 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(855 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xa0, 0x8c},                  1.00f),
            new ParameterInfo(856 , 0, 1, 0, 0, 1, new byte[]{0x10, 0x27, 0x00, 0x00}, new byte[]{0x01, 0x00, 0x00, 0x00}, new byte[]{0xff, 0xff, 0xff, 0xff}, 1.00f),
            new ParameterInfo(858 , 0, 1, 0, 0, 0, new byte[]{0x01, 0x00}, new byte[]{0x01, 0x00},  new byte[]{0x04, 0x00},                  1.00f),
            new ParameterInfo(859 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0x03, 0x00},                  1.00f),
            new ParameterInfo(860 , 0, 1, 0, 0, 2, new byte[]{0x64, 0x00}, new byte[]{0x00, 0x80},  new byte[]{0xff, 0x7f},                  1.00f),
            new ParameterInfo(861 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(862 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0xa0, 0x8c},                  1.00f),
            new ParameterInfo(863 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(864 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(865 , 3, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0x03, 0x00},                  1.00f),
            new ParameterInfo(866 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00},  new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(867 , 0, 1, 0, 0, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80},new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(869 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(870 , 3, 1, 0, 0, 2, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x80}, new byte[]{0xff, 0x7f},                  1.00f),
            new ParameterInfo(871 , 3, 1, 0, 0, 2, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x80}, new byte[]{0xff, 0x7f},                  1.00f),
            new ParameterInfo(872 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(873 , 0, 1, 0, 0, 3, new byte[]{0x01, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80},new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(875 , 0, 1, 0, 0, 3, new byte[]{0x01, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80},new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(877 , 0, 1, 0, 0, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80},new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(879 , 0, 1, 0, 0, 1, new byte[]{0x01, 0x00, 0x00, 0x00}, new byte[]{0x01, 0x00, 0x00, 0x00}, new byte[]{0xff, 0xff, 0xff, 0xff}, 1.00f),
            new ParameterInfo(881 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(882 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(883 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xa0, 0x8c},                  1.00f),
            new ParameterInfo(884 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xa0, 0x8c},                  1.00f),
            new ParameterInfo(885 , 0, 1, 0, 0, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x01, 0x00},                  1.00f),
            new ParameterInfo(886 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(887 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(888 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(889 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(890 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(891 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(892 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(893 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(894 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(895 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(896 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(897 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(898 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(899 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(900 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(901 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(902 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(903 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(904 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(905 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(906 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(907 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(908 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(909 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(910 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(911 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(912 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(913 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(914 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(915 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(916 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(917 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(918 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(919 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(920 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(921 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(922 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(923 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(924 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(925 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(926 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(927 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(928 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(929 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(930 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(931 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(932 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(933 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(934 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(935 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(936 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(937 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(938 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(939 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(940 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(941 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(942 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(943 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(944 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(945 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(946 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(947 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(948 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(949 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(950 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(951 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(952 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(953 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(954 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(955 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(956 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(957 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(958 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(959 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(960 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(961 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(962 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(963 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(964 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(965 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(966 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(967 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(968 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(969 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(970 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(971 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(972 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(973 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(974 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(975 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(976 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(977 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(978 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(979 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(980 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(981 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(982 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(983 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(984 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(985 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(986 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(987 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(988 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(989 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(990 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(991 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(992 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(993 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(994 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(995 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(996 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(997 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(998 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
            new ParameterInfo(999 , 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0xff, 0xff},                  1.00f),
        };

    }


    /// <summary>
    /// 定义内建监控参数的静态类
    /// </summary>
    public static class MonitorParameters
    {
        /// <summary>
        /// 监控参数最小的地址
        /// </summary>
        public const ushort MinPnAddress = 0x3e8;

        /// <summary>
        /// 监控参数最大的地址
        /// </summary>
        public const ushort MaxPnAddress = 0x400;

        /// <summary>
        /// 全部监控参数的数组
        /// </summary>
        public static ParameterInfo[] Items = new ParameterInfo[]{
            new ParameterInfo(1000, 3, 1, 1, 1, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80}, new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(1002, 3, 1, 1, 1, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x08, 0xdb, 0xfe, 0xff}, new byte[]{0xf8, 0x24, 0x01, 0x00}, 1.00f),
            new ParameterInfo(1004, 3, 1, 1, 1, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80}, new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(1006, 3, 1, 1, 1, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80}, new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(1008, 3, 1, 1, 1, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0xc0, 0xb4, 0xb3, 0xff}, new byte[]{0x40, 0x4b, 0x4c, 0x00}, 1.00f),
            new ParameterInfo(1010, 3, 1, 1, 1, 2, new byte[]{0x00, 0x00}, new byte[]{0x20, 0xd1}, new byte[]{0xe0, 0x2e},                         1.00f),
            new ParameterInfo(1011, 3, 1, 1, 1, 2, new byte[]{0x00, 0x00}, new byte[]{0x20, 0xd1}, new byte[]{0xe0, 0x2e},                         1.00f),
            new ParameterInfo(1012, 3, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x64, 0x00},                         1.00f),
            new ParameterInfo(1013, 3, 1, 1, 1, 2, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x2c, 0x01},                         1.00f),
            new ParameterInfo(1014, 3, 1, 1, 1, 2, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x90, 0x01},                         1.00f),
            new ParameterInfo(1015, 3, 1, 1, 1, 2, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x90, 0x01},                         1.00f),
            new ParameterInfo(1016, 3, 1, 1, 1, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80}, new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(1018, 3, 1, 1, 1, 3, new byte[]{0x00, 0x00, 0x00, 0x00}, new byte[]{0x00, 0x00, 0x00, 0x80}, new byte[]{0xff, 0xff, 0xff, 0x7f}, 1.00f),
            new ParameterInfo(1020, 3, 1, 1, 1, 2, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x30, 0x75},                         1.00f),
            new ParameterInfo(1021, 3, 1, 1, 1, 2, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x94, 0x11},                         1.00f),
            new ParameterInfo(1022, 3, 1, 1, 1, 2, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x90, 0x01},                         1.00f),
            new ParameterInfo(1023, 3, 1, 1, 1, 2, new byte[]{0x00, 0x00}, new byte[]{0x18, 0xfc}, new byte[]{0xb8, 0x0b},                         1.00f),
            new ParameterInfo(1024, 3, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x02, 0x00},                         1.00f),
        };
    }


    /// <summary>
    /// 定义报警参数的静态类
    /// </summary>
    public static class AlarmParameters
    {
        /// <summary>
        /// 报警参数最小的地址
        /// </summary>
        public const ushort MinPnAddress = 0x4b0;

        /// <summary>
        /// 报警参数最大的地址
        /// </summary>
        public const ushort MaxPnAddress = 0x4ba;

        /// <summary>
        /// 全部报警参数的数组
        /// </summary>
        public static ParameterInfo[] Items = new ParameterInfo[]{
            new ParameterInfo(1200, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, 1.00f),
            new ParameterInfo(1201, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, 1.00f),
            new ParameterInfo(1202, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, 1.00f),
            new ParameterInfo(1203, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, 1.00f),
            new ParameterInfo(1204, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, 1.00f),
            new ParameterInfo(1205, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, 1.00f),
            new ParameterInfo(1206, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, 1.00f),
            new ParameterInfo(1207, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, 1.00f),
            new ParameterInfo(1208, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, 1.00f),
            new ParameterInfo(1209, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, 1.00f),
            new ParameterInfo(1210, 0, 1, 1, 1, 0, new byte[]{0x00, 0x00}, new byte[]{0x00, 0x00}, new byte[]{0x01, 0x00}, 1.00f)
        };
    }
}
