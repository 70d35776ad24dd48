/*
 * Declares the register map of an eight-channel device as a static array of BFM entries. Each
 * entry is built from an address, default, minimum and maximum byte arrays, an access code, a type
 * code and a save flag. The helpers U16 and I16 turn numbers into their two bytes, and D0 is an
 * all-zero value. PCM8LCData creates one PCMParameter per entry and uses the addresses here to
 * pack and unpack its save buffer, so each address it names must appear in this table exactly
 * once. A second class maps an input-type index to a reference value and to limits 1000 below and
 * above it.
 */
using System;
using System.Text;

namespace IXRANEX.PCMData.Device
{
    /// <summary>
    /// The table is built once, on first use of this static class, and every PCM8LCData shares
    /// these BFM objects. Read-only entries: 100–107, 131–132, 170–177 and 190–197 are signed;
    /// 120–127, 130, 180, 200, 499 and 500 are unsigned. Simple writable blocks: 110–117 (0..16)
    /// and 140–147 (full signed range) are saved; 150–157 (saved), 160–167 and 493–495 (unsaved)
    /// allow 0..1; 496–498 are saved unsigned values with defaults 1, 0, 0 and limits 0..254, 0..5,
    /// 0..1. Addresses such as 108–109 and 266–299 have no entry, so GetParameter returns null for
    /// them.
    /// </summary>
    public static class PCM8LCTC
    {
        /// <summary>
        /// Gives the value's two bytes in BitConverter's order, which is low byte first on
        /// little-endian machines. That order matches how PCM8LCData reads Buffer[0] | Buffer[1]
        /// &lt;&lt; 8. Example: U16(254) gives {0xFE, 0x00}.
        /// </summary>
        static byte[] U16(ushort value)
        {
            return BitConverter.GetBytes(value);
        }

        /// <summary>
        /// Same as U16 for signed values, in two's complement. Example: I16(-50) gives {0xCE, 0xFF}
        /// and I16(-32768) gives {0x00, 0x80}, which read back as the ushort words 0xFFCE and
        /// 0x8000.
        /// </summary>
        static byte[] I16(short value)
        {
            return BitConverter.GetBytes(value);
        }
        /// <summary>
        /// Four zero bytes used for zero defaults and limits. Because each BFM copies its input,
        /// the entries don't share this array.
        /// </summary>
        static byte[] D0 = { 0, 0, 0, 0 };
        /// <summary>
        /// The larger blocks repeat with fixed strides. Each group 210+7·j (j = 0..7) holds, in
        /// order: 0..100, full range, ±1000, default 12000 with full range, ±1000, default 12000
        /// with full range, then an unsaved 0..1; so j = 3 spans 231–237. Groups of six from 300
        /// hold default 30 in 1..10000, 240 in 1..3600 and 10 in 0..3600 (these three unsaved),
        /// then saved 10 in 1..100, −50 in ±1000 and a fixed 0. Groups of five from 360 hold 20,
        /// 120, 10, 10 and 0, the last in ±999. Groups of four from 430 hold three full-range
        /// values, then 10 in 0..999.
        /// </summary>
        public static BFM[] BFMs = new BFM[] 
        { 
            new BFM(100, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(101, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(102, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(103, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(104, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(105, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(106, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(107, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),

            new BFM(110,D0,D0,I16(16),BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(111,D0,D0,I16(16),BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(112,D0,D0,I16(16),BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(113,D0,D0,I16(16),BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(114,D0,D0,I16(16),BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(115,D0,D0,I16(16),BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(116,D0,D0,I16(16),BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(117,D0,D0,I16(16),BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(120, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Unsigned16,false),
            new BFM(121, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Unsigned16,false),
            new BFM(122, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Unsigned16,false),
            new BFM(123, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Unsigned16,false),
            new BFM(124, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Unsigned16,false),
            new BFM(125, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Unsigned16,false),
            new BFM(126, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Unsigned16,false),
            new BFM(127, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Unsigned16,false),
            new BFM(130, D0, D0, D0, BFMReadWriteAttribute.Read,BFMDataType.Unsigned16,false),

            new BFM(131, D0, D0, D0, BFMReadWriteAttribute.Read, BFMDataType.Signed16, false),
            new BFM(132, D0, D0, D0, BFMReadWriteAttribute.Read, BFMDataType.Signed16, false),

            new BFM(140,D0,I16(-32768),I16(32767), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(141,D0,I16(-32768),I16(32767), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(142,D0,I16(-32768),I16(32767), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(143,D0,I16(-32768),I16(32767), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(144,D0,I16(-32768),I16(32767), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(145,D0,I16(-32768),I16(32767), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(146,D0,I16(-32768),I16(32767), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(147,D0,I16(-32768),I16(32767), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(150,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(151,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(152,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(153,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(154,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(155,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(156,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(157,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(160,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(161,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(162,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(163,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(164,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(165,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(166,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(167,D0,D0,I16(1),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            
            new BFM(170,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(171,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(172,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(173,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(174,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(175,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(176,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(177,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(180,D0,D0,D0,  BFMReadWriteAttribute.Read, BFMDataType.Unsigned16,false),

            new BFM(190,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(191,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(192,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(193,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(194,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(195,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(196,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(197,D0,D0,D0,  BFMReadWriteAttribute.Read,BFMDataType.Signed16,false),
            new BFM(200,D0,D0,D0,  BFMReadWriteAttribute.Read, BFMDataType.Unsigned16,false),

            new BFM(210,D0,D0,I16(100),   BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(211,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(212,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(213,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(214,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(215,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(216,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),

            new BFM(217,D0,D0,I16(100),   BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(218,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(219,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(220,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(221,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(222,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(223,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),

            new BFM(224,D0,D0,I16(100),   BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(225,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(226,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(227,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(228,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(229,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(230,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),

            new BFM(231,D0,D0,I16(100),   BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(232,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(233,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(234,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(235,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(236,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(237,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),

            new BFM(238,D0,D0,I16(100),   BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(239,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(240,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(241,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(242,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(243,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(244,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),

            new BFM(245,D0,D0,I16(100),   BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(246,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(247,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(248,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(249,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(250,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(251,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),

            new BFM(252,D0,D0,I16(100),   BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(253,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(254,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(255,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(256,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(257,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(258,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),

            new BFM(259,D0,D0,I16(100),   BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(260,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(261,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(262,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(263,D0,I16(-1000),I16(1000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(264,I16(12000),I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(265,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),

            new BFM(300,I16(30),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(301,I16(240),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(302,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(303,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(304,I16(-50),I16(-1000),I16(1000), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(305,D0,D0,D0,                  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(306,I16(30),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(307,I16(240),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(308,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(309,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(310,I16(-50),I16(-1000),I16(1000), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(311,D0,D0,D0,                  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(312,I16(30),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(313,I16(240),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(314,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(315,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(316,I16(-50),I16(-1000),I16(1000), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(317,D0,D0,D0,                  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(318,I16(30),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(319,I16(240),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(320,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(321,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(322,I16(-50),I16(-1000),I16(1000), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(323,D0,D0,D0,                  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(324,I16(30),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(325,I16(240),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(326,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(327,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(328,I16(-50),I16(-1000),I16(1000), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(329,D0,D0,D0,                  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(330,I16(30),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(331,I16(240),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(332,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(333,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(334,I16(-50),I16(-1000),I16(1000), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(335,D0,D0,D0,                  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(336,I16(30),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(337,I16(240),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(338,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(339,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(340,I16(-50),I16(-1000),I16(1000), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(341,D0,D0,D0,                  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(342,I16(30),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(343,I16(240),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(344,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(345,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(346,I16(-50),I16(-1000),I16(1000), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(347,D0,D0,D0,                  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(360,I16(20),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(361,I16(120),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(362,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(363,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(364,D0,I16(-999),I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(365,I16(20),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(366,I16(120),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(367,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(368,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(369,D0,I16(-999),I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(370,I16(20),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(371,I16(120),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(372,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(373,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(374,D0,I16(-999),I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(375,I16(20),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(376,I16(120),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(377,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(378,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(379,D0,I16(-999),I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(380,I16(20),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(381,I16(120),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(382,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(383,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(384,D0,I16(-999),I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(385,I16(20),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(386,I16(120),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(387,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(388,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(389,D0,I16(-999),I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(390,I16(20),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(391,I16(120),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(392,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(393,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(394,D0,I16(-999),I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(395,I16(20),I16(1),I16(10000),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(396,I16(120),I16(1),I16(3600),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(397,I16(10),D0,I16(3600),       BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(398,I16(10),I16(1),I16(100),    BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(399,D0,I16(-999),I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(430,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(431,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(432,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(433,I16(10),D0,I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(434,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(435,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(436,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(437,I16(10),D0,I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(438,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(439,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(440,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(441,I16(10),D0,I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(442,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(443,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(444,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(445,I16(10),D0,I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(446,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(447,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(448,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(449,I16(10),D0,I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(450,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(451,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(452,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(453,I16(10),D0,I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(454,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(455,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(456,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(457,I16(10),D0,I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(458,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(459,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(460,D0,I16(-32768),I16(32767),  BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),
            new BFM(461,I16(10),D0,I16(999), BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,true),

            new BFM(493,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(494,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),
            new BFM(495,D0,D0,I16(1),     BFMReadWriteAttribute.ReadWrite,BFMDataType.Signed16,false),      

            new BFM(496, U16(1), D0, U16(254), BFMReadWriteAttribute.ReadWrite, BFMDataType.Unsigned16, true),
            new BFM(497, D0, D0, U16(5), BFMReadWriteAttribute.ReadWrite, BFMDataType.Unsigned16, true),
            new BFM(498, D0, D0, U16(1), BFMReadWriteAttribute.ReadWrite, BFMDataType.Unsigned16, true),

            new BFM(499, D0, D0, D0, BFMReadWriteAttribute.Read, BFMDataType.Unsigned16, false),

            new BFM(500, U16(2824), U16(2824), U16(2824), BFMReadWriteAttribute.Read, BFMDataType.Unsigned16, false),  
        };
    }

    /// <summary>
    /// Reference table indexed by an input-type number. DefaultA1D1 returns the entry itself;
    /// MinA1D1 and MaxA1D1 return the entry minus and plus 1000. Any type outside 0..16 falls back
    /// to 0, −1000 and 1000, the same results as index 16, whose entry is 0.
    /// </summary>
    public static class PCM8LCTCInputTypeMaxRange
    {
        /// <summary>
        /// Holds 17 entries, indices 0..16. The bounds checks below use Length, so adding entries
        /// widens the range of accepted types.
        /// </summary>
        static short[] maxInputRangeItems = new short[]
        {
	        12000,
	        21920,
	        6000,
	        11120,
	        8500,
	        15620,
	        12000,
	        21920,
	        3500,
	        6620,
	        16000,
	        21920,
	        16000,
	        21920,
	        17000,
	        30920,
	        0
        };

        /// <summary>
        /// Example: type 2 returns 6000; type 17 or −1 returns 0.
        /// </summary>
        public static short DefaultA1D1(short inputType)
        {
            if (inputType < 0 || inputType >= maxInputRangeItems.Length)
            {
                return 0;
            }

            return maxInputRangeItems[inputType];
        }

        /// <summary>
        /// Example: type 15 gives 30920 − 1000 = 29920. The subtraction runs in int and is cast
        /// back to short; since the smallest entry is 0, every result fits.
        /// </summary>
        public static short MinA1D1(short inputType)
        {
            if (inputType < 0 || inputType >= maxInputRangeItems.Length)
            {
                return -1000;
            }
            return (short)(maxInputRangeItems[inputType] - 1000);
        }

        /// <summary>
        /// Example: type 0 gives 13000. The largest entry gives 30920 + 1000 = 31920, still below
        /// short.MaxValue (32767), so the cast keeps the value.
        /// </summary>
        public static short MaxA1D1(short inputType)
        {
            if (inputType < 0 || inputType >= maxInputRangeItems.Length)
            {
                return 1000;
            }
            return (short)(maxInputRangeItems[inputType] + 1000);
        }
    }

}
