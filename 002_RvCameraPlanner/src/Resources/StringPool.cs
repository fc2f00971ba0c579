using System.Text;

namespace Resources
{
    internal partial class StringPool
    {
        /// <summary>
        /// Every text end to end; the last accessor reads up to byte 808. The texts are not part
        /// of this source, so the block is blank and each accessor returns blank text.
        /// </summary>
        internal static readonly byte[] TextBytes = new byte[808];

        /// <summary>
        /// One slot per accessor, indexed 0 to 163. A null slot means "not decoded yet".
        /// </summary>
        internal static readonly string[] CachedStrings = new string[164];

        /// <summary>
        /// Reads one slice of the byte block, stores it in the cache slot, and returns it.
        /// </summary>
        internal static string DecodeAndCache(int slot, int offset, int length)
        {
            // Throws if offset plus length runs past TextBytes, so every accessor's offset plus 8
            // must stay at or below 808.
            string text = Encoding.UTF8.GetString(TextBytes, offset, length);
            // The slot is never cleared, so changing bytes in TextBytes after a first read does
            // not reach that accessor again. If two threads read a slot for the first time
            // together, both decode the same bytes and the later write replaces the earlier.
            CachedStrings[slot] = text;
            return text;
        }

        /// <summary>
        /// The first call decodes and fills the slot. Later calls return the cached string without
        /// reading TextBytes. Each accessor reads 8 bytes, and its offset is 8 times its place in
        /// this list, not 8 times its slot number.
        /// </summary>
        public static string GetString0() => StringPool.CachedStrings[0] ?? StringPool.DecodeAndCache(0, 0, 8);

        public static string GetString1() => StringPool.CachedStrings[1] ?? StringPool.DecodeAndCache(1, 8, 8);

        public static string GetString2() => StringPool.CachedStrings[2] ?? StringPool.DecodeAndCache(2, 16, 8);

        public static string GetString3() => StringPool.CachedStrings[3] ?? StringPool.DecodeAndCache(3, 24, 8);

        public static string GetString4() => StringPool.CachedStrings[4] ?? StringPool.DecodeAndCache(4, 32, 8);

        public static string GetString5() => StringPool.CachedStrings[5] ?? StringPool.DecodeAndCache(5, 40, 8);

        public static string GetString6() => StringPool.CachedStrings[6] ?? StringPool.DecodeAndCache(6, 48, 8);

        public static string GetString7() => StringPool.CachedStrings[7] ?? StringPool.DecodeAndCache(7, 56, 8);

        public static string GetString8() => StringPool.CachedStrings[8] ?? StringPool.DecodeAndCache(8, 64, 8);

        public static string GetString9() => StringPool.CachedStrings[9] ?? StringPool.DecodeAndCache(9, 72, 8);

        public static string GetString10() => StringPool.CachedStrings[10] ?? StringPool.DecodeAndCache(10, 80, 8);

        public static string GetString11() => StringPool.CachedStrings[11] ?? StringPool.DecodeAndCache(11, 88, 8);

        public static string GetString12() => StringPool.CachedStrings[12] ?? StringPool.DecodeAndCache(12, 96, 8);

        public static string GetString13() => StringPool.CachedStrings[13] ?? StringPool.DecodeAndCache(13, 104, 8);

        public static string GetString14() => StringPool.CachedStrings[14] ?? StringPool.DecodeAndCache(14, 112, 8);

        public static string GetString15() => StringPool.CachedStrings[15] ?? StringPool.DecodeAndCache(15, 120, 8);

        public static string GetString16() => StringPool.CachedStrings[16] ?? StringPool.DecodeAndCache(16, 128, 8);

        public static string GetString17() => StringPool.CachedStrings[17] ?? StringPool.DecodeAndCache(17, 136, 8);

        public static string GetString18() => StringPool.CachedStrings[18] ?? StringPool.DecodeAndCache(18, 144, 8);

        public static string GetString19() => StringPool.CachedStrings[19] ?? StringPool.DecodeAndCache(19, 152, 8);

        public static string GetString20() => StringPool.CachedStrings[20] ?? StringPool.DecodeAndCache(20, 160, 8);

        public static string GetString21() => StringPool.CachedStrings[21] ?? StringPool.DecodeAndCache(21, 168, 8);

        public static string GetString22() => StringPool.CachedStrings[22] ?? StringPool.DecodeAndCache(22, 176, 8);

        public static string GetString23() => StringPool.CachedStrings[23] ?? StringPool.DecodeAndCache(23, 184, 8);

        public static string GetString24() => StringPool.CachedStrings[24] ?? StringPool.DecodeAndCache(24, 192, 8);

        public static string GetString25() => StringPool.CachedStrings[25] ?? StringPool.DecodeAndCache(25, 200, 8);

        public static string GetString26() => StringPool.CachedStrings[26] ?? StringPool.DecodeAndCache(26, 208, 8);

        public static string GetString27() => StringPool.CachedStrings[27] ?? StringPool.DecodeAndCache(27, 216, 8);

        public static string GetString28() => StringPool.CachedStrings[28] ?? StringPool.DecodeAndCache(28, 224, 8);

        /// <summary>
        /// Slot 29 has no accessor, so offsets and slot numbers part here. Slot 30 reads from 232,
        /// the byte after slot 28's range, not from 30 × 8 = 240.
        /// </summary>
        public static string GetString30() => StringPool.CachedStrings[30] ?? StringPool.DecodeAndCache(30, 232, 8);

        public static string GetString31() => StringPool.CachedStrings[31] ?? StringPool.DecodeAndCache(31, 240, 8);

        public static string GetString32() => StringPool.CachedStrings[32] ?? StringPool.DecodeAndCache(32, 248, 8);

        public static string GetString33() => StringPool.CachedStrings[33] ?? StringPool.DecodeAndCache(33, 256, 8);

        public static string GetString34() => StringPool.CachedStrings[34] ?? StringPool.DecodeAndCache(34, 264, 8);

        /// <summary>
        /// Slot 35 has no accessor. Slot 36 reads from 272, straight after slot 34's 264 to 271.
        /// </summary>
        public static string GetString36() => StringPool.CachedStrings[36] ?? StringPool.DecodeAndCache(36, 272, 8);

        /// <summary>
        /// Slots 37 to 57 have no accessor and take no bytes. Slot 58 reads from 280, straight
        /// after slot 36.
        /// </summary>
        public static string GetString58() => StringPool.CachedStrings[58] ?? StringPool.DecodeAndCache(58, 280, 8);

        public static string GetString59() => StringPool.CachedStrings[59] ?? StringPool.DecodeAndCache(59, 288, 8);

        /// <summary>
        /// Slots 60 to 98 have no accessor. Slot 99 reads from 296, straight after slot 59's range.
        /// </summary>
        public static string GetString99() => StringPool.CachedStrings[99] ?? StringPool.DecodeAndCache(99, 296, 8);

        /// <summary>
        /// Slot 100 has no accessor. Slot 101 reads from 304, and from here each slot up to 163 has
        /// one, 8 bytes apart.
        /// </summary>
        public static string GetString101() => StringPool.CachedStrings[101] ?? StringPool.DecodeAndCache(101, 304, 8);

        public static string GetString102() => StringPool.CachedStrings[102] ?? StringPool.DecodeAndCache(102, 312, 8);

        public static string GetString103() => StringPool.CachedStrings[103] ?? StringPool.DecodeAndCache(103, 320, 8);

        public static string GetString104() => StringPool.CachedStrings[104] ?? StringPool.DecodeAndCache(104, 328, 8);

        public static string GetString105() => StringPool.CachedStrings[105] ?? StringPool.DecodeAndCache(105, 336, 8);

        public static string GetString106() => StringPool.CachedStrings[106] ?? StringPool.DecodeAndCache(106, 344, 8);

        public static string GetString107() => StringPool.CachedStrings[107] ?? StringPool.DecodeAndCache(107, 352, 8);

        public static string GetString108() => StringPool.CachedStrings[108] ?? StringPool.DecodeAndCache(108, 360, 8);

        public static string GetString109() => StringPool.CachedStrings[109] ?? StringPool.DecodeAndCache(109, 368, 8);

        public static string GetString110() => StringPool.CachedStrings[110] ?? StringPool.DecodeAndCache(110, 376, 8);

        public static string GetString111() => StringPool.CachedStrings[111] ?? StringPool.DecodeAndCache(111, 384, 8);

        public static string GetString112() => StringPool.CachedStrings[112] ?? StringPool.DecodeAndCache(112, 392, 8);

        public static string GetString113() => StringPool.CachedStrings[113] ?? StringPool.DecodeAndCache(113, 400, 8);

        public static string GetString114() => StringPool.CachedStrings[114] ?? StringPool.DecodeAndCache(114, 408, 8);

        public static string GetString115() => StringPool.CachedStrings[115] ?? StringPool.DecodeAndCache(115, 416, 8);

        public static string GetString116() => StringPool.CachedStrings[116] ?? StringPool.DecodeAndCache(116, 424, 8);

        public static string GetString117() => StringPool.CachedStrings[117] ?? StringPool.DecodeAndCache(117, 432, 8);

        public static string GetString118() => StringPool.CachedStrings[118] ?? StringPool.DecodeAndCache(118, 440, 8);

        public static string GetString119() => StringPool.CachedStrings[119] ?? StringPool.DecodeAndCache(119, 448, 8);

        public static string GetString120() => StringPool.CachedStrings[120] ?? StringPool.DecodeAndCache(120, 456, 8);

        public static string GetString121() => StringPool.CachedStrings[121] ?? StringPool.DecodeAndCache(121, 464, 8);

        public static string GetString122() => StringPool.CachedStrings[122] ?? StringPool.DecodeAndCache(122, 472, 8);

        public static string GetString123() => StringPool.CachedStrings[123] ?? StringPool.DecodeAndCache(123, 480, 8);

        public static string GetString124() => StringPool.CachedStrings[124] ?? StringPool.DecodeAndCache(124, 488, 8);

        public static string GetString125() => StringPool.CachedStrings[125] ?? StringPool.DecodeAndCache(125, 496, 8);

        public static string GetString126() => StringPool.CachedStrings[126] ?? StringPool.DecodeAndCache(126, 504, 8);

        public static string GetString127() => StringPool.CachedStrings[127] ?? StringPool.DecodeAndCache(127, 512, 8);

        public static string GetString128() => StringPool.CachedStrings[128] ?? StringPool.DecodeAndCache(128, 520, 8);

        public static string GetString129() => StringPool.CachedStrings[129] ?? StringPool.DecodeAndCache(129, 528, 8);

        public static string GetString130() => StringPool.CachedStrings[130] ?? StringPool.DecodeAndCache(130, 536, 8);

        public static string GetString131() => StringPool.CachedStrings[131] ?? StringPool.DecodeAndCache(131, 544, 8);

        public static string GetString132() => StringPool.CachedStrings[132] ?? StringPool.DecodeAndCache(132, 552, 8);

        public static string GetString133() => StringPool.CachedStrings[133] ?? StringPool.DecodeAndCache(133, 560, 8);

        public static string GetString134() => StringPool.CachedStrings[134] ?? StringPool.DecodeAndCache(134, 568, 8);

        public static string GetString135() => StringPool.CachedStrings[135] ?? StringPool.DecodeAndCache(135, 576, 8);

        public static string GetString136() => StringPool.CachedStrings[136] ?? StringPool.DecodeAndCache(136, 584, 8);

        public static string GetString137() => StringPool.CachedStrings[137] ?? StringPool.DecodeAndCache(137, 592, 8);

        public static string GetString138() => StringPool.CachedStrings[138] ?? StringPool.DecodeAndCache(138, 600, 8);

        public static string GetString139() => StringPool.CachedStrings[139] ?? StringPool.DecodeAndCache(139, 608, 8);

        public static string GetString140() => StringPool.CachedStrings[140] ?? StringPool.DecodeAndCache(140, 616, 8);

        public static string GetString141() => StringPool.CachedStrings[141] ?? StringPool.DecodeAndCache(141, 624, 8);

        public static string GetString142() => StringPool.CachedStrings[142] ?? StringPool.DecodeAndCache(142, 632, 8);

        public static string GetString143() => StringPool.CachedStrings[143] ?? StringPool.DecodeAndCache(143, 640, 8);

        public static string GetString144() => StringPool.CachedStrings[144] ?? StringPool.DecodeAndCache(144, 648, 8);

        public static string GetString145() => StringPool.CachedStrings[145] ?? StringPool.DecodeAndCache(145, 656, 8);

        public static string GetString146() => StringPool.CachedStrings[146] ?? StringPool.DecodeAndCache(146, 664, 8);

        public static string GetString147() => StringPool.CachedStrings[147] ?? StringPool.DecodeAndCache(147, 672, 8);

        public static string GetString148() => StringPool.CachedStrings[148] ?? StringPool.DecodeAndCache(148, 680, 8);

        public static string GetString149() => StringPool.CachedStrings[149] ?? StringPool.DecodeAndCache(149, 688, 8);

        public static string GetString150() => StringPool.CachedStrings[150] ?? StringPool.DecodeAndCache(150, 696, 8);

        public static string GetString151() => StringPool.CachedStrings[151] ?? StringPool.DecodeAndCache(151, 704, 8);

        public static string GetString152() => StringPool.CachedStrings[152] ?? StringPool.DecodeAndCache(152, 712, 8);

        public static string GetString153() => StringPool.CachedStrings[153] ?? StringPool.DecodeAndCache(153, 720, 8);

        public static string GetString154() => StringPool.CachedStrings[154] ?? StringPool.DecodeAndCache(154, 728, 8);

        public static string GetString155() => StringPool.CachedStrings[155] ?? StringPool.DecodeAndCache(155, 736, 8);

        public static string GetString156() => StringPool.CachedStrings[156] ?? StringPool.DecodeAndCache(156, 744, 8);

        public static string GetString157() => StringPool.CachedStrings[157] ?? StringPool.DecodeAndCache(157, 752, 8);

        public static string GetString158() => StringPool.CachedStrings[158] ?? StringPool.DecodeAndCache(158, 760, 8);

        public static string GetString159() => StringPool.CachedStrings[159] ?? StringPool.DecodeAndCache(159, 768, 8);

        public static string GetString160() => StringPool.CachedStrings[160] ?? StringPool.DecodeAndCache(160, 776, 8);

        public static string GetString161() => StringPool.CachedStrings[161] ?? StringPool.DecodeAndCache(161, 784, 8);

        public static string GetString162() => StringPool.CachedStrings[162] ?? StringPool.DecodeAndCache(162, 792, 8);

        /// <summary>
        /// This is the last accessor and the highest slot: bytes 800 to 807 fill TextBytes exactly,
        /// and slot 163 is the last index of a 164-slot cache. Adding an accessor means growing
        /// both arrays.
        /// </summary>
        public static string GetString163() => StringPool.CachedStrings[163] ?? StringPool.DecodeAndCache(163, 800, 8);
    }
}
