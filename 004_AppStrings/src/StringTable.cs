/*
 * Serves 451 strings that are packed into one UTF-8 byte block, and decodes each one only the
 * first time it is asked for. Each TextN method first checks Cache slot N. When that slot is null,
 * it calls DecodeRange with the slot, a hard-coded byte offset and a byte length, and DecodeRange
 * decodes the slice, stores the result and returns it. The slices sit end to end: each one starts
 * where the previous one ends, from byte 0 up to 12004, which is the length of Utf8Bytes. No call
 * order is required, because any method can be called first. After a slot is filled, that method
 * reads no bytes at all.
 */
using System.Text;

namespace App.Strings;

internal partial class StringTable
{
	/// <summary>
	/// Holds every slice back to back, and its length must equal the end of the last slice. Text450
	/// decodes 4 bytes from offset 12000, and 12000 + 4 = 12004. Growing any slice means shifting
	/// the offset of every later method by the same amount and enlarging this array to match. The
	/// field is not readonly, so the bytes can change, but a slot that has already been decoded
	/// keeps its old string.
	/// </summary>
	internal static byte[] Utf8Bytes = new byte[12004];

	/// <summary>
	/// One slot per TextN method, for N from 0 to 450, so the length 451 must match the method
	/// count. The runtime sets every slot to null, and null means that slice has not been decoded
	/// yet. A caller may write a string into a slot before the matching method runs, and that
	/// method will then return it without reading Utf8Bytes.
	/// </summary>
	internal static string[] Cache = new string[451];

	/// <summary>
	/// Decodes one slice of the byte block, stores it in the cache slot, and returns it. slot is the
	/// cache slot, offset the byte offset and length the byte count. Encoding.UTF8.GetString throws
	/// ArgumentOutOfRangeException if offset or length is negative or if offset + length runs past
	/// the end of Utf8Bytes. So every caller's offset and length must stay inside the array.
	/// </summary>
	private static string DecodeRange(int slot, int offset, int length)
	{
		// length counts bytes, not characters. A character encoded in three bytes adds 3 to length
		// but only 1 to the string's Length. Under Encoding.UTF8's default replacement fallback,
		// bytes that are not valid UTF-8 decode to U+FFFD instead of throwing. This includes a
		// slice boundary that splits a multi-byte sequence, which yields replacement characters at
		// that edge.
		string text = Encoding.UTF8.GetString(Utf8Bytes, offset, length);
		// GetString returns a non-null string, so once this write happens, every later call takes
		// the `??` path and skips decoding. If two threads reach an empty slot together, both
		// decode the same bytes and both write, and the last write stays.
		Cache[slot] = text;
		// Returns the same instance that was just cached, so on a single thread the first caller
		// and every later caller share one string object.
		return text;
	}

	/// <summary>
	/// Starts the table at byte 0 and covers bytes 0 through 32. Its end, 0 + 33 = 33, is the
	/// offset used by Text1.
	/// </summary>
	public static string Text0()
	{
		return Cache[0] ?? DecodeRange(0, 0, 33);
	}

	/// <summary>
	/// Begins at 33, where Text0's 33 bytes stop, and covers 35 bytes, ending at 68, which is
	/// Text2's offset. This shows the pattern every method follows: offset(N) = offset(N-1) +
	/// length(N-1).
	/// </summary>
	public static string Text1()
	{
		return Cache[1] ?? DecodeRange(1, 33, 35);
	}

	/// <summary>
	/// Decodes a single byte, 68 to 69. A one-byte slice only forms a character if that byte is
	/// below 0x80, because any longer UTF-8 sequence needs more than one byte.
	/// </summary>
	public static string Text2()
	{
		return Cache[2] ?? DecodeRange(2, 68, 1);
	}

	public static string Text3()
	{
		return Cache[3] ?? DecodeRange(3, 69, 8);
	}

	public static string Text4()
	{
		return Cache[4] ?? DecodeRange(4, 77, 17);
	}

	/// <summary>
	/// One-byte slice at 94, right after Text4's 17 bytes from 77 (77 + 17 = 94). Text6 then starts
	/// at 95.
	/// </summary>
	public static string Text5()
	{
		return Cache[5] ?? DecodeRange(5, 94, 1);
	}

	public static string Text6()
	{
		return Cache[6] ?? DecodeRange(6, 95, 4);
	}

	public static string Text7()
	{
		return Cache[7] ?? DecodeRange(7, 99, 11);
	}

	public static string Text8()
	{
		return Cache[8] ?? DecodeRange(8, 110, 14);
	}

	/// <summary>
	/// One byte at 124, following Text8's 110 + 14 = 124. Text10 continues at 125.
	/// </summary>
	public static string Text9()
	{
		return Cache[9] ?? DecodeRange(9, 124, 1);
	}

	public static string Text10()
	{
		return Cache[10] ?? DecodeRange(10, 125, 7);
	}

	public static string Text11()
	{
		return Cache[11] ?? DecodeRange(11, 132, 12);
	}

	public static string Text12()
	{
		return Cache[12] ?? DecodeRange(12, 144, 16);
	}

	public static string Text13()
	{
		return Cache[13] ?? DecodeRange(13, 160, 12);
	}

	/// <summary>
	/// Covers 71 bytes, from 172 up to 243. Text15 then takes the next 114 bytes, 243 to 357.
	/// </summary>
	public static string Text14()
	{
		return Cache[14] ?? DecodeRange(14, 172, 71);
	}

	public static string Text15()
	{
		return Cache[15] ?? DecodeRange(15, 243, 114);
	}

	public static string Text16()
	{
		return Cache[16] ?? DecodeRange(16, 357, 5);
	}

	public static string Text17()
	{
		return Cache[17] ?? DecodeRange(17, 362, 100);
	}

	public static string Text18()
	{
		return Cache[18] ?? DecodeRange(18, 462, 57);
	}

	public static string Text19()
	{
		return Cache[19] ?? DecodeRange(19, 519, 13);
	}

	/// <summary>
	/// One of the longer slices: 144 bytes from 532, ending at 532 + 144 = 676, where Text21
	/// begins.
	/// </summary>
	public static string Text20()
	{
		return Cache[20] ?? DecodeRange(20, 532, 144);
	}

	public static string Text21()
	{
		return Cache[21] ?? DecodeRange(21, 676, 15);
	}

	public static string Text22()
	{
		return Cache[22] ?? DecodeRange(22, 691, 76);
	}

	public static string Text23()
	{
		return Cache[23] ?? DecodeRange(23, 767, 19);
	}

	/// <summary>
	/// Covers 147 bytes from 786 to 933, and Text25 picks up at 933.
	/// </summary>
	public static string Text24()
	{
		return Cache[24] ?? DecodeRange(24, 786, 147);
	}

	public static string Text25()
	{
		return Cache[25] ?? DecodeRange(25, 933, 29);
	}

	public static string Text26()
	{
		return Cache[26] ?? DecodeRange(26, 962, 81);
	}

	public static string Text27()
	{
		return Cache[27] ?? DecodeRange(27, 1043, 29);
	}

	public static string Text28()
	{
		return Cache[28] ?? DecodeRange(28, 1072, 110);
	}

	public static string Text29()
	{
		return Cache[29] ?? DecodeRange(29, 1182, 16);
	}

	/// <summary>
	/// Covers 165 bytes from 1198, ending at 1198 + 165 = 1363, which is Text31's offset. A change
	/// to this length shifts every offset from Text31 to Text450.
	/// </summary>
	public static string Text30()
	{
		return Cache[30] ?? DecodeRange(30, 1198, 165);
	}

	public static string Text31()
	{
		return Cache[31] ?? DecodeRange(31, 1363, 45);
	}

	public static string Text32()
	{
		return Cache[32] ?? DecodeRange(32, 1408, 78);
	}

	public static string Text33()
	{
		return Cache[33] ?? DecodeRange(33, 1486, 47);
	}

	public static string Text34()
	{
		return Cache[34] ?? DecodeRange(34, 1533, 109);
	}

	/// <summary>
	/// Covers 38 bytes from 1642 to 1680, and Text36 continues at 1680.
	/// </summary>
	public static string Text35()
	{
		return Cache[35] ?? DecodeRange(35, 1642, 38);
	}

	public static string Text36()
	{
		return Cache[36] ?? DecodeRange(36, 1680, 69);
	}

	public static string Text37()
	{
		return Cache[37] ?? DecodeRange(37, 1749, 23);
	}

	public static string Text38()
	{
		return Cache[38] ?? DecodeRange(38, 1772, 78);
	}

	public static string Text39()
	{
		return Cache[39] ?? DecodeRange(39, 1850, 16);
	}

	public static string Text40()
	{
		return Cache[40] ?? DecodeRange(40, 1866, 39);
	}

	public static string Text41()
	{
		return Cache[41] ?? DecodeRange(41, 1905, 46);
	}

	public static string Text42()
	{
		return Cache[42] ?? DecodeRange(42, 1951, 43);
	}

	public static string Text43()
	{
		return Cache[43] ?? DecodeRange(43, 1994, 9);
	}

	/// <summary>
	/// Covers 10 bytes, 2003 to 2013. Text45 starts exactly at 2013, so no byte between slices goes
	/// unused.
	/// </summary>
	public static string Text44()
	{
		return Cache[44] ?? DecodeRange(44, 2003, 10);
	}

	public static string Text45()
	{
		return Cache[45] ?? DecodeRange(45, 2013, 7);
	}

	public static string Text46()
	{
		return Cache[46] ?? DecodeRange(46, 2020, 18);
	}

	public static string Text47()
	{
		return Cache[47] ?? DecodeRange(47, 2038, 17);
	}

	public static string Text48()
	{
		return Cache[48] ?? DecodeRange(48, 2055, 17);
	}

	public static string Text49()
	{
		return Cache[49] ?? DecodeRange(49, 2072, 21);
	}

	/// <summary>
	/// Covers 95 bytes from 2093, ending at 2188, where Text51 begins.
	/// </summary>
	public static string Text50()
	{
		return Cache[50] ?? DecodeRange(50, 2093, 95);
	}

	public static string Text51()
	{
		return Cache[51] ?? DecodeRange(51, 2188, 19);
	}

	public static string Text52()
	{
		return Cache[52] ?? DecodeRange(52, 2207, 7);
	}

	public static string Text53()
	{
		return Cache[53] ?? DecodeRange(53, 2214, 42);
	}

	public static string Text54()
	{
		return Cache[54] ?? DecodeRange(54, 2256, 10);
	}

	public static string Text55()
	{
		return Cache[55] ?? DecodeRange(55, 2266, 12);
	}

	public static string Text56()
	{
		return Cache[56] ?? DecodeRange(56, 2278, 8);
	}

	public static string Text57()
	{
		return Cache[57] ?? DecodeRange(57, 2286, 11);
	}

	public static string Text58()
	{
		return Cache[58] ?? DecodeRange(58, 2297, 8);
	}

	/// <summary>
	/// Six bytes from 2305 to 2311. Text60's 70 bytes then begin at 2311.
	/// </summary>
	public static string Text59()
	{
		return Cache[59] ?? DecodeRange(59, 2305, 6);
	}

	public static string Text60()
	{
		return Cache[60] ?? DecodeRange(60, 2311, 70);
	}

	public static string Text61()
	{
		return Cache[61] ?? DecodeRange(61, 2381, 11);
	}

	/// <summary>
	/// Covers 126 bytes from 2392 to 2518. Text63 starts at 2518.
	/// </summary>
	public static string Text62()
	{
		return Cache[62] ?? DecodeRange(62, 2392, 126);
	}

	public static string Text63()
	{
		return Cache[63] ?? DecodeRange(63, 2518, 7);
	}

	public static string Text64()
	{
		return Cache[64] ?? DecodeRange(64, 2525, 106);
	}

	/// <summary>
	/// Three bytes at 2631 to 2634, directly followed by Text66's 144 bytes from 2634 to 2778.
	/// </summary>
	public static string Text65()
	{
		return Cache[65] ?? DecodeRange(65, 2631, 3);
	}

	public static string Text66()
	{
		return Cache[66] ?? DecodeRange(66, 2634, 144);
	}

	public static string Text67()
	{
		return Cache[67] ?? DecodeRange(67, 2778, 35);
	}

	public static string Text68()
	{
		return Cache[68] ?? DecodeRange(68, 2813, 46);
	}

	public static string Text69()
	{
		return Cache[69] ?? DecodeRange(69, 2859, 15);
	}

	public static string Text70()
	{
		return Cache[70] ?? DecodeRange(70, 2874, 20);
	}

	public static string Text71()
	{
		return Cache[71] ?? DecodeRange(71, 2894, 97);
	}

	public static string Text72()
	{
		return Cache[72] ?? DecodeRange(72, 2991, 14);
	}

	public static string Text73()
	{
		return Cache[73] ?? DecodeRange(73, 3005, 15);
	}

	public static string Text74()
	{
		return Cache[74] ?? DecodeRange(74, 3020, 118);
	}

	public static string Text75()
	{
		return Cache[75] ?? DecodeRange(75, 3138, 77);
	}

	public static string Text76()
	{
		return Cache[76] ?? DecodeRange(76, 3215, 24);
	}

	public static string Text77()
	{
		return Cache[77] ?? DecodeRange(77, 3239, 62);
	}

	public static string Text78()
	{
		return Cache[78] ?? DecodeRange(78, 3301, 9);
	}

	/// <summary>
	/// One byte at 3310. Text80 begins at 3310 + 1 = 3311.
	/// </summary>
	public static string Text79()
	{
		return Cache[79] ?? DecodeRange(79, 3310, 1);
	}

	public static string Text80()
	{
		return Cache[80] ?? DecodeRange(80, 3311, 32);
	}

	public static string Text81()
	{
		return Cache[81] ?? DecodeRange(81, 3343, 16);
	}

	public static string Text82()
	{
		return Cache[82] ?? DecodeRange(82, 3359, 22);
	}

	public static string Text83()
	{
		return Cache[83] ?? DecodeRange(83, 3381, 10);
	}

	public static string Text84()
	{
		return Cache[84] ?? DecodeRange(84, 3391, 23);
	}

	public static string Text85()
	{
		return Cache[85] ?? DecodeRange(85, 3414, 30);
	}

	public static string Text86()
	{
		return Cache[86] ?? DecodeRange(86, 3444, 29);
	}

	public static string Text87()
	{
		return Cache[87] ?? DecodeRange(87, 3473, 11);
	}

	/// <summary>
	/// Covers 27 bytes from 3484 to 3511, and Text89 starts at 3511.
	/// </summary>
	public static string Text88()
	{
		return Cache[88] ?? DecodeRange(88, 3484, 27);
	}

	public static string Text89()
	{
		return Cache[89] ?? DecodeRange(89, 3511, 28);
	}

	public static string Text90()
	{
		return Cache[90] ?? DecodeRange(90, 3539, 81);
	}

	public static string Text91()
	{
		return Cache[91] ?? DecodeRange(91, 3620, 58);
	}

	public static string Text92()
	{
		return Cache[92] ?? DecodeRange(92, 3678, 13);
	}

	public static string Text93()
	{
		return Cache[93] ?? DecodeRange(93, 3691, 59);
	}

	public static string Text94()
	{
		return Cache[94] ?? DecodeRange(94, 3750, 97);
	}

	public static string Text95()
	{
		return Cache[95] ?? DecodeRange(95, 3847, 13);
	}

	public static string Text96()
	{
		return Cache[96] ?? DecodeRange(96, 3860, 60);
	}

	public static string Text97()
	{
		return Cache[97] ?? DecodeRange(97, 3920, 28);
	}

	public static string Text98()
	{
		return Cache[98] ?? DecodeRange(98, 3948, 50);
	}

	public static string Text99()
	{
		return Cache[99] ?? DecodeRange(99, 3998, 14);
	}

	/// <summary>
	/// Covers 13 bytes from 4012 to 4025, where Text101 begins.
	/// </summary>
	public static string Text100()
	{
		return Cache[100] ?? DecodeRange(100, 4012, 13);
	}

	public static string Text101()
	{
		return Cache[101] ?? DecodeRange(101, 4025, 23);
	}

	public static string Text102()
	{
		return Cache[102] ?? DecodeRange(102, 4048, 26);
	}

	public static string Text103()
	{
		return Cache[103] ?? DecodeRange(103, 4074, 49);
	}

	public static string Text104()
	{
		return Cache[104] ?? DecodeRange(104, 4123, 101);
	}

	public static string Text105()
	{
		return Cache[105] ?? DecodeRange(105, 4224, 59);
	}

	public static string Text106()
	{
		return Cache[106] ?? DecodeRange(106, 4283, 46);
	}

	/// <summary>
	/// Covers 67 bytes from 4329, ending at 4396. Both Text108 and Text109 use that offset.
	/// </summary>
	public static string Text107()
	{
		return Cache[107] ?? DecodeRange(107, 4329, 67);
	}

	/// <summary>
	/// Zero-length slice at 4396. GetString returns an empty, non-null string for a length of 0, so
	/// the slot is still filled and later calls skip decoding. Because it takes no bytes, Text109
	/// starts at the same offset, 4396 + 0 = 4396.
	/// </summary>
	public static string Text108()
	{
		return Cache[108] ?? DecodeRange(108, 4396, 0);
	}

	/// <summary>
	/// Shares offset 4396 with Text108, because that slice is empty. It covers 26 bytes up to 4422,
	/// which is Text110's offset.
	/// </summary>
	public static string Text109()
	{
		return Cache[109] ?? DecodeRange(109, 4396, 26);
	}

	public static string Text110()
	{
		return Cache[110] ?? DecodeRange(110, 4422, 11);
	}

	public static string Text111()
	{
		return Cache[111] ?? DecodeRange(111, 4433, 67);
	}

	public static string Text112()
	{
		return Cache[112] ?? DecodeRange(112, 4500, 11);
	}

	public static string Text113()
	{
		return Cache[113] ?? DecodeRange(113, 4511, 65);
	}

	public static string Text114()
	{
		return Cache[114] ?? DecodeRange(114, 4576, 64);
	}

	public static string Text115()
	{
		return Cache[115] ?? DecodeRange(115, 4640, 69);
	}

	public static string Text116()
	{
		return Cache[116] ?? DecodeRange(116, 4709, 13);
	}

	public static string Text117()
	{
		return Cache[117] ?? DecodeRange(117, 4722, 64);
	}

	public static string Text118()
	{
		return Cache[118] ?? DecodeRange(118, 4786, 19);
	}

	public static string Text119()
	{
		return Cache[119] ?? DecodeRange(119, 4805, 27);
	}

	public static string Text120()
	{
		return Cache[120] ?? DecodeRange(120, 4832, 107);
	}

	public static string Text121()
	{
		return Cache[121] ?? DecodeRange(121, 4939, 57);
	}

	public static string Text122()
	{
		return Cache[122] ?? DecodeRange(122, 4996, 9);
	}

	public static string Text123()
	{
		return Cache[123] ?? DecodeRange(123, 5005, 90);
	}

	public static string Text124()
	{
		return Cache[124] ?? DecodeRange(124, 5095, 95);
	}

	public static string Text125()
	{
		return Cache[125] ?? DecodeRange(125, 5190, 129);
	}

	/// <summary>
	/// Covers 141 bytes from 5319 to 5460, where Text127's 7 bytes start.
	/// </summary>
	public static string Text126()
	{
		return Cache[126] ?? DecodeRange(126, 5319, 141);
	}

	public static string Text127()
	{
		return Cache[127] ?? DecodeRange(127, 5460, 7);
	}

	public static string Text128()
	{
		return Cache[128] ?? DecodeRange(128, 5467, 86);
	}

	public static string Text129()
	{
		return Cache[129] ?? DecodeRange(129, 5553, 111);
	}

	public static string Text130()
	{
		return Cache[130] ?? DecodeRange(130, 5664, 65);
	}

	public static string Text131()
	{
		return Cache[131] ?? DecodeRange(131, 5729, 65);
	}

	public static string Text132()
	{
		return Cache[132] ?? DecodeRange(132, 5794, 24);
	}

	public static string Text133()
	{
		return Cache[133] ?? DecodeRange(133, 5818, 20);
	}

	public static string Text134()
	{
		return Cache[134] ?? DecodeRange(134, 5838, 26);
	}

	public static string Text135()
	{
		return Cache[135] ?? DecodeRange(135, 5864, 45);
	}

	public static string Text136()
	{
		return Cache[136] ?? DecodeRange(136, 5909, 27);
	}

	public static string Text137()
	{
		return Cache[137] ?? DecodeRange(137, 5936, 29);
	}

	public static string Text138()
	{
		return Cache[138] ?? DecodeRange(138, 5965, 60);
	}

	public static string Text139()
	{
		return Cache[139] ?? DecodeRange(139, 6025, 43);
	}

	public static string Text140()
	{
		return Cache[140] ?? DecodeRange(140, 6068, 85);
	}

	public static string Text141()
	{
		return Cache[141] ?? DecodeRange(141, 6153, 92);
	}

	/// <summary>
	/// Four bytes from 6245 to 6249, and Text143 takes the next four, up to 6253.
	/// </summary>
	public static string Text142()
	{
		return Cache[142] ?? DecodeRange(142, 6245, 4);
	}

	public static string Text143()
	{
		return Cache[143] ?? DecodeRange(143, 6249, 4);
	}

	public static string Text144()
	{
		return Cache[144] ?? DecodeRange(144, 6253, 8);
	}

	public static string Text145()
	{
		return Cache[145] ?? DecodeRange(145, 6261, 9);
	}

	public static string Text146()
	{
		return Cache[146] ?? DecodeRange(146, 6270, 8);
	}

	public static string Text147()
	{
		return Cache[147] ?? DecodeRange(147, 6278, 8);
	}

	public static string Text148()
	{
		return Cache[148] ?? DecodeRange(148, 6286, 7);
	}

	public static string Text149()
	{
		return Cache[149] ?? DecodeRange(149, 6293, 17);
	}

	public static string Text150()
	{
		return Cache[150] ?? DecodeRange(150, 6310, 17);
	}

	public static string Text151()
	{
		return Cache[151] ?? DecodeRange(151, 6327, 19);
	}

	public static string Text152()
	{
		return Cache[152] ?? DecodeRange(152, 6346, 17);
	}

	public static string Text153()
	{
		return Cache[153] ?? DecodeRange(153, 6363, 19);
	}

	public static string Text154()
	{
		return Cache[154] ?? DecodeRange(154, 6382, 15);
	}

	public static string Text155()
	{
		return Cache[155] ?? DecodeRange(155, 6397, 15);
	}

	/// <summary>
	/// Covers 17 bytes from 6412 to 6429, where Text157 begins.
	/// </summary>
	public static string Text156()
	{
		return Cache[156] ?? DecodeRange(156, 6412, 17);
	}

	public static string Text157()
	{
		return Cache[157] ?? DecodeRange(157, 6429, 15);
	}

	public static string Text158()
	{
		return Cache[158] ?? DecodeRange(158, 6444, 17);
	}

	public static string Text159()
	{
		return Cache[159] ?? DecodeRange(159, 6461, 16);
	}

	public static string Text160()
	{
		return Cache[160] ?? DecodeRange(160, 6477, 16);
	}

	public static string Text161()
	{
		return Cache[161] ?? DecodeRange(161, 6493, 13);
	}

	public static string Text162()
	{
		return Cache[162] ?? DecodeRange(162, 6506, 12);
	}

	public static string Text163()
	{
		return Cache[163] ?? DecodeRange(163, 6518, 13);
	}

	public static string Text164()
	{
		return Cache[164] ?? DecodeRange(164, 6531, 12);
	}

	public static string Text165()
	{
		return Cache[165] ?? DecodeRange(165, 6543, 15);
	}

	public static string Text166()
	{
		return Cache[166] ?? DecodeRange(166, 6558, 14);
	}

	public static string Text167()
	{
		return Cache[167] ?? DecodeRange(167, 6572, 12);
	}

	public static string Text168()
	{
		return Cache[168] ?? DecodeRange(168, 6584, 11);
	}

	/// <summary>
	/// Three bytes from 6595 to 6598. Text170 takes 6598 to 6601, and Text171 starts at 6601.
	/// </summary>
	public static string Text169()
	{
		return Cache[169] ?? DecodeRange(169, 6595, 3);
	}

	public static string Text170()
	{
		return Cache[170] ?? DecodeRange(170, 6598, 3);
	}

	public static string Text171()
	{
		return Cache[171] ?? DecodeRange(171, 6601, 21);
	}

	public static string Text172()
	{
		return Cache[172] ?? DecodeRange(172, 6622, 7);
	}

	public static string Text173()
	{
		return Cache[173] ?? DecodeRange(173, 6629, 7);
	}

	/// <summary>
	/// One byte at 6636. Text175 follows at 6637.
	/// </summary>
	public static string Text174()
	{
		return Cache[174] ?? DecodeRange(174, 6636, 1);
	}

	public static string Text175()
	{
		return Cache[175] ?? DecodeRange(175, 6637, 10);
	}

	public static string Text176()
	{
		return Cache[176] ?? DecodeRange(176, 6647, 10);
	}

	public static string Text177()
	{
		return Cache[177] ?? DecodeRange(177, 6657, 8);
	}

	public static string Text178()
	{
		return Cache[178] ?? DecodeRange(178, 6665, 5);
	}

	public static string Text179()
	{
		return Cache[179] ?? DecodeRange(179, 6670, 3);
	}

	public static string Text180()
	{
		return Cache[180] ?? DecodeRange(180, 6673, 13);
	}

	/// <summary>
	/// Starts a run of short slices: Text181 to Text186 take 1, 1, 2, 1, 1 and 3 bytes from 6686.
	/// That adds up to 9 bytes, so Text187 starts at 6686 + 9 = 6695.
	/// </summary>
	public static string Text181()
	{
		return Cache[181] ?? DecodeRange(181, 6686, 1);
	}

	public static string Text182()
	{
		return Cache[182] ?? DecodeRange(182, 6687, 1);
	}

	public static string Text183()
	{
		return Cache[183] ?? DecodeRange(183, 6688, 2);
	}

	public static string Text184()
	{
		return Cache[184] ?? DecodeRange(184, 6690, 1);
	}

	public static string Text185()
	{
		return Cache[185] ?? DecodeRange(185, 6691, 1);
	}

	public static string Text186()
	{
		return Cache[186] ?? DecodeRange(186, 6692, 3);
	}

	public static string Text187()
	{
		return Cache[187] ?? DecodeRange(187, 6695, 11);
	}

	public static string Text188()
	{
		return Cache[188] ?? DecodeRange(188, 6706, 7);
	}

	public static string Text189()
	{
		return Cache[189] ?? DecodeRange(189, 6713, 23);
	}

	public static string Text190()
	{
		return Cache[190] ?? DecodeRange(190, 6736, 11);
	}

	public static string Text191()
	{
		return Cache[191] ?? DecodeRange(191, 6747, 34);
	}

	public static string Text192()
	{
		return Cache[192] ?? DecodeRange(192, 6781, 34);
	}

	public static string Text193()
	{
		return Cache[193] ?? DecodeRange(193, 6815, 26);
	}

	public static string Text194()
	{
		return Cache[194] ?? DecodeRange(194, 6841, 11);
	}

	public static string Text195()
	{
		return Cache[195] ?? DecodeRange(195, 6852, 10);
	}

	/// <summary>
	/// Covers 102 bytes from 6862, ending at 6964, where Text197 begins.
	/// </summary>
	public static string Text196()
	{
		return Cache[196] ?? DecodeRange(196, 6862, 102);
	}

	public static string Text197()
	{
		return Cache[197] ?? DecodeRange(197, 6964, 52);
	}

	public static string Text198()
	{
		return Cache[198] ?? DecodeRange(198, 7016, 97);
	}

	/// <summary>
	/// First of four 4-byte slices at 7113, 7117, 7121 and 7125 (Text199 to Text202). Together they
	/// reach 7129, which is Text203's offset.
	/// </summary>
	public static string Text199()
	{
		return Cache[199] ?? DecodeRange(199, 7113, 4);
	}

	public static string Text200()
	{
		return Cache[200] ?? DecodeRange(200, 7117, 4);
	}

	public static string Text201()
	{
		return Cache[201] ?? DecodeRange(201, 7121, 4);
	}

	public static string Text202()
	{
		return Cache[202] ?? DecodeRange(202, 7125, 4);
	}

	public static string Text203()
	{
		return Cache[203] ?? DecodeRange(203, 7129, 10);
	}

	public static string Text204()
	{
		return Cache[204] ?? DecodeRange(204, 7139, 5);
	}

	public static string Text205()
	{
		return Cache[205] ?? DecodeRange(205, 7144, 6);
	}

	public static string Text206()
	{
		return Cache[206] ?? DecodeRange(206, 7150, 3);
	}

	public static string Text207()
	{
		return Cache[207] ?? DecodeRange(207, 7153, 7);
	}

	public static string Text208()
	{
		return Cache[208] ?? DecodeRange(208, 7160, 4);
	}

	public static string Text209()
	{
		return Cache[209] ?? DecodeRange(209, 7164, 7);
	}

	public static string Text210()
	{
		return Cache[210] ?? DecodeRange(210, 7171, 10);
	}

	public static string Text211()
	{
		return Cache[211] ?? DecodeRange(211, 7181, 7);
	}

	/// <summary>
	/// Covers 150 bytes from 7188 to 7338, and Text213's 161 bytes follow up to 7499.
	/// </summary>
	public static string Text212()
	{
		return Cache[212] ?? DecodeRange(212, 7188, 150);
	}

	public static string Text213()
	{
		return Cache[213] ?? DecodeRange(213, 7338, 161);
	}

	public static string Text214()
	{
		return Cache[214] ?? DecodeRange(214, 7499, 9);
	}

	/// <summary>
	/// Covers 179 bytes from 7508, ending at 7508 + 179 = 7687, where Text216 begins.
	/// </summary>
	public static string Text215()
	{
		return Cache[215] ?? DecodeRange(215, 7508, 179);
	}

	public static string Text216()
	{
		return Cache[216] ?? DecodeRange(216, 7687, 7);
	}

	public static string Text217()
	{
		return Cache[217] ?? DecodeRange(217, 7694, 42);
	}

	public static string Text218()
	{
		return Cache[218] ?? DecodeRange(218, 7736, 5);
	}

	public static string Text219()
	{
		return Cache[219] ?? DecodeRange(219, 7741, 10);
	}

	public static string Text220()
	{
		return Cache[220] ?? DecodeRange(220, 7751, 11);
	}

	public static string Text221()
	{
		return Cache[221] ?? DecodeRange(221, 7762, 15);
	}

	public static string Text222()
	{
		return Cache[222] ?? DecodeRange(222, 7777, 7);
	}

	public static string Text223()
	{
		return Cache[223] ?? DecodeRange(223, 7784, 8);
	}

	public static string Text224()
	{
		return Cache[224] ?? DecodeRange(224, 7792, 12);
	}

	public static string Text225()
	{
		return Cache[225] ?? DecodeRange(225, 7804, 13);
	}

	public static string Text226()
	{
		return Cache[226] ?? DecodeRange(226, 7817, 18);
	}

	public static string Text227()
	{
		return Cache[227] ?? DecodeRange(227, 7835, 19);
	}

	public static string Text228()
	{
		return Cache[228] ?? DecodeRange(228, 7854, 18);
	}

	/// <summary>
	/// Five bytes from 7872 to 7877, where Text230 starts.
	/// </summary>
	public static string Text229()
	{
		return Cache[229] ?? DecodeRange(229, 7872, 5);
	}

	public static string Text230()
	{
		return Cache[230] ?? DecodeRange(230, 7877, 7);
	}

	public static string Text231()
	{
		return Cache[231] ?? DecodeRange(231, 7884, 7);
	}

	public static string Text232()
	{
		return Cache[232] ?? DecodeRange(232, 7891, 9);
	}

	public static string Text233()
	{
		return Cache[233] ?? DecodeRange(233, 7900, 9);
	}

	public static string Text234()
	{
		return Cache[234] ?? DecodeRange(234, 7909, 18);
	}

	public static string Text235()
	{
		return Cache[235] ?? DecodeRange(235, 7927, 10);
	}

	public static string Text236()
	{
		return Cache[236] ?? DecodeRange(236, 7937, 16);
	}

	public static string Text237()
	{
		return Cache[237] ?? DecodeRange(237, 7953, 12);
	}

	public static string Text238()
	{
		return Cache[238] ?? DecodeRange(238, 7965, 15);
	}

	public static string Text239()
	{
		return Cache[239] ?? DecodeRange(239, 7980, 15);
	}

	public static string Text240()
	{
		return Cache[240] ?? DecodeRange(240, 7995, 7);
	}

	/// <summary>
	/// One byte at 8002. Text242's 13 bytes start at 8003.
	/// </summary>
	public static string Text241()
	{
		return Cache[241] ?? DecodeRange(241, 8002, 1);
	}

	public static string Text242()
	{
		return Cache[242] ?? DecodeRange(242, 8003, 13);
	}

	public static string Text243()
	{
		return Cache[243] ?? DecodeRange(243, 8016, 5);
	}

	public static string Text244()
	{
		return Cache[244] ?? DecodeRange(244, 8021, 13);
	}

	public static string Text245()
	{
		return Cache[245] ?? DecodeRange(245, 8034, 13);
	}

	public static string Text246()
	{
		return Cache[246] ?? DecodeRange(246, 8047, 13);
	}

	public static string Text247()
	{
		return Cache[247] ?? DecodeRange(247, 8060, 62);
	}

	public static string Text248()
	{
		return Cache[248] ?? DecodeRange(248, 8122, 8);
	}

	public static string Text249()
	{
		return Cache[249] ?? DecodeRange(249, 8130, 10);
	}

	/// <summary>
	/// Covers 8 bytes from 8140 to 8148, and Text251 continues at 8148.
	/// </summary>
	public static string Text250()
	{
		return Cache[250] ?? DecodeRange(250, 8140, 8);
	}

	public static string Text251()
	{
		return Cache[251] ?? DecodeRange(251, 8148, 19);
	}

	public static string Text252()
	{
		return Cache[252] ?? DecodeRange(252, 8167, 9);
	}

	public static string Text253()
	{
		return Cache[253] ?? DecodeRange(253, 8176, 68);
	}

	public static string Text254()
	{
		return Cache[254] ?? DecodeRange(254, 8244, 9);
	}

	/// <summary>
	/// Two bytes from 8253 to 8255, where Text256 begins.
	/// </summary>
	public static string Text255()
	{
		return Cache[255] ?? DecodeRange(255, 8253, 2);
	}

	public static string Text256()
	{
		return Cache[256] ?? DecodeRange(256, 8255, 20);
	}

	public static string Text257()
	{
		return Cache[257] ?? DecodeRange(257, 8275, 26);
	}

	public static string Text258()
	{
		return Cache[258] ?? DecodeRange(258, 8301, 7);
	}

	public static string Text259()
	{
		return Cache[259] ?? DecodeRange(259, 8308, 45);
	}

	public static string Text260()
	{
		return Cache[260] ?? DecodeRange(260, 8353, 20);
	}

	public static string Text261()
	{
		return Cache[261] ?? DecodeRange(261, 8373, 52);
	}

	public static string Text262()
	{
		return Cache[262] ?? DecodeRange(262, 8425, 36);
	}

	public static string Text263()
	{
		return Cache[263] ?? DecodeRange(263, 8461, 24);
	}

	/// <summary>
	/// Covers 88 bytes from 8485 to 8573, Text265's offset.
	/// </summary>
	public static string Text264()
	{
		return Cache[264] ?? DecodeRange(264, 8485, 88);
	}

	public static string Text265()
	{
		return Cache[265] ?? DecodeRange(265, 8573, 18);
	}

	public static string Text266()
	{
		return Cache[266] ?? DecodeRange(266, 8591, 39);
	}

	public static string Text267()
	{
		return Cache[267] ?? DecodeRange(267, 8630, 105);
	}

	public static string Text268()
	{
		return Cache[268] ?? DecodeRange(268, 8735, 11);
	}

	public static string Text269()
	{
		return Cache[269] ?? DecodeRange(269, 8746, 36);
	}

	public static string Text270()
	{
		return Cache[270] ?? DecodeRange(270, 8782, 44);
	}

	public static string Text271()
	{
		return Cache[271] ?? DecodeRange(271, 8826, 7);
	}

	/// <summary>
	/// Starts a run of 1, 1, 2 and 3 bytes (Text272 to Text275) from 8833. That totals 7 bytes, so
	/// Text276 starts at 8840.
	/// </summary>
	public static string Text272()
	{
		return Cache[272] ?? DecodeRange(272, 8833, 1);
	}

	public static string Text273()
	{
		return Cache[273] ?? DecodeRange(273, 8834, 1);
	}

	public static string Text274()
	{
		return Cache[274] ?? DecodeRange(274, 8835, 2);
	}

	public static string Text275()
	{
		return Cache[275] ?? DecodeRange(275, 8837, 3);
	}

	public static string Text276()
	{
		return Cache[276] ?? DecodeRange(276, 8840, 15);
	}

	public static string Text277()
	{
		return Cache[277] ?? DecodeRange(277, 8855, 8);
	}

	public static string Text278()
	{
		return Cache[278] ?? DecodeRange(278, 8863, 11);
	}

	public static string Text279()
	{
		return Cache[279] ?? DecodeRange(279, 8874, 4);
	}

	public static string Text280()
	{
		return Cache[280] ?? DecodeRange(280, 8878, 12);
	}

	public static string Text281()
	{
		return Cache[281] ?? DecodeRange(281, 8890, 13);
	}

	public static string Text282()
	{
		return Cache[282] ?? DecodeRange(282, 8903, 10);
	}

	public static string Text283()
	{
		return Cache[283] ?? DecodeRange(283, 8913, 17);
	}

	public static string Text284()
	{
		return Cache[284] ?? DecodeRange(284, 8930, 18);
	}

	/// <summary>
	/// Covers 12 bytes from 8948 to 8960, where Text286 begins.
	/// </summary>
	public static string Text285()
	{
		return Cache[285] ?? DecodeRange(285, 8948, 12);
	}

	public static string Text286()
	{
		return Cache[286] ?? DecodeRange(286, 8960, 11);
	}

	public static string Text287()
	{
		return Cache[287] ?? DecodeRange(287, 8971, 7);
	}

	public static string Text288()
	{
		return Cache[288] ?? DecodeRange(288, 8978, 9);
	}

	public static string Text289()
	{
		return Cache[289] ?? DecodeRange(289, 8987, 10);
	}

	public static string Text290()
	{
		return Cache[290] ?? DecodeRange(290, 8997, 15);
	}

	public static string Text291()
	{
		return Cache[291] ?? DecodeRange(291, 9012, 13);
	}

	public static string Text292()
	{
		return Cache[292] ?? DecodeRange(292, 9025, 3);
	}

	public static string Text293()
	{
		return Cache[293] ?? DecodeRange(293, 9028, 15);
	}

	public static string Text294()
	{
		return Cache[294] ?? DecodeRange(294, 9043, 21);
	}

	public static string Text295()
	{
		return Cache[295] ?? DecodeRange(295, 9064, 11);
	}

	public static string Text296()
	{
		return Cache[296] ?? DecodeRange(296, 9075, 36);
	}

	public static string Text297()
	{
		return Cache[297] ?? DecodeRange(297, 9111, 3);
	}

	public static string Text298()
	{
		return Cache[298] ?? DecodeRange(298, 9114, 31);
	}

	public static string Text299()
	{
		return Cache[299] ?? DecodeRange(299, 9145, 7);
	}

	/// <summary>
	/// Covers 86 bytes from 9152 to 9238, and Text301's 6 bytes start there.
	/// </summary>
	public static string Text300()
	{
		return Cache[300] ?? DecodeRange(300, 9152, 86);
	}

	public static string Text301()
	{
		return Cache[301] ?? DecodeRange(301, 9238, 6);
	}

	public static string Text302()
	{
		return Cache[302] ?? DecodeRange(302, 9244, 17);
	}

	public static string Text303()
	{
		return Cache[303] ?? DecodeRange(303, 9261, 3);
	}

	public static string Text304()
	{
		return Cache[304] ?? DecodeRange(304, 9264, 8);
	}

	public static string Text305()
	{
		return Cache[305] ?? DecodeRange(305, 9272, 5);
	}

	public static string Text306()
	{
		return Cache[306] ?? DecodeRange(306, 9277, 3);
	}

	public static string Text307()
	{
		return Cache[307] ?? DecodeRange(307, 9280, 4);
	}

	public static string Text308()
	{
		return Cache[308] ?? DecodeRange(308, 9284, 11);
	}

	public static string Text309()
	{
		return Cache[309] ?? DecodeRange(309, 9295, 11);
	}

	/// <summary>
	/// Covers 101 bytes from 9306, ending at 9407, where Text311 begins.
	/// </summary>
	public static string Text310()
	{
		return Cache[310] ?? DecodeRange(310, 9306, 101);
	}

	public static string Text311()
	{
		return Cache[311] ?? DecodeRange(311, 9407, 44);
	}

	public static string Text312()
	{
		return Cache[312] ?? DecodeRange(312, 9451, 14);
	}

	public static string Text313()
	{
		return Cache[313] ?? DecodeRange(313, 9465, 31);
	}

	public static string Text314()
	{
		return Cache[314] ?? DecodeRange(314, 9496, 4);
	}

	public static string Text315()
	{
		return Cache[315] ?? DecodeRange(315, 9500, 5);
	}

	public static string Text316()
	{
		return Cache[316] ?? DecodeRange(316, 9505, 21);
	}

	public static string Text317()
	{
		return Cache[317] ?? DecodeRange(317, 9526, 23);
	}

	public static string Text318()
	{
		return Cache[318] ?? DecodeRange(318, 9549, 24);
	}

	public static string Text319()
	{
		return Cache[319] ?? DecodeRange(319, 9573, 22);
	}

	/// <summary>
	/// Covers 109 bytes from 9595 to 9704, which is Text321's offset.
	/// </summary>
	public static string Text320()
	{
		return Cache[320] ?? DecodeRange(320, 9595, 109);
	}

	public static string Text321()
	{
		return Cache[321] ?? DecodeRange(321, 9704, 16);
	}

	public static string Text322()
	{
		return Cache[322] ?? DecodeRange(322, 9720, 7);
	}

	public static string Text323()
	{
		return Cache[323] ?? DecodeRange(323, 9727, 10);
	}

	public static string Text324()
	{
		return Cache[324] ?? DecodeRange(324, 9737, 11);
	}

	/// <summary>
	/// Two bytes from 9748 to 9750, where Text326's 33 bytes start.
	/// </summary>
	public static string Text325()
	{
		return Cache[325] ?? DecodeRange(325, 9748, 2);
	}

	public static string Text326()
	{
		return Cache[326] ?? DecodeRange(326, 9750, 33);
	}

	public static string Text327()
	{
		return Cache[327] ?? DecodeRange(327, 9783, 5);
	}

	public static string Text328()
	{
		return Cache[328] ?? DecodeRange(328, 9788, 22);
	}

	public static string Text329()
	{
		return Cache[329] ?? DecodeRange(329, 9810, 7);
	}

	public static string Text330()
	{
		return Cache[330] ?? DecodeRange(330, 9817, 44);
	}

	public static string Text331()
	{
		return Cache[331] ?? DecodeRange(331, 9861, 45);
	}

	public static string Text332()
	{
		return Cache[332] ?? DecodeRange(332, 9906, 13);
	}

	public static string Text333()
	{
		return Cache[333] ?? DecodeRange(333, 9919, 31);
	}

	public static string Text334()
	{
		return Cache[334] ?? DecodeRange(334, 9950, 9);
	}

	public static string Text335()
	{
		return Cache[335] ?? DecodeRange(335, 9959, 2);
	}

	/// <summary>
	/// One byte at 9961. Text337 covers 37 bytes from 9962 to 9999, and Text338 then crosses into
	/// five-digit offsets, ending at 9999 + 48 = 10047.
	/// </summary>
	public static string Text336()
	{
		return Cache[336] ?? DecodeRange(336, 9961, 1);
	}

	public static string Text337()
	{
		return Cache[337] ?? DecodeRange(337, 9962, 37);
	}

	public static string Text338()
	{
		return Cache[338] ?? DecodeRange(338, 9999, 48);
	}

	public static string Text339()
	{
		return Cache[339] ?? DecodeRange(339, 10047, 9);
	}

	public static string Text340()
	{
		return Cache[340] ?? DecodeRange(340, 10056, 13);
	}

	public static string Text341()
	{
		return Cache[341] ?? DecodeRange(341, 10069, 14);
	}

	public static string Text342()
	{
		return Cache[342] ?? DecodeRange(342, 10083, 42);
	}

	public static string Text343()
	{
		return Cache[343] ?? DecodeRange(343, 10125, 18);
	}

	public static string Text344()
	{
		return Cache[344] ?? DecodeRange(344, 10143, 4);
	}

	public static string Text345()
	{
		return Cache[345] ?? DecodeRange(345, 10147, 10);
	}

	public static string Text346()
	{
		return Cache[346] ?? DecodeRange(346, 10157, 24);
	}

	public static string Text347()
	{
		return Cache[347] ?? DecodeRange(347, 10181, 6);
	}

	public static string Text348()
	{
		return Cache[348] ?? DecodeRange(348, 10187, 7);
	}

	public static string Text349()
	{
		return Cache[349] ?? DecodeRange(349, 10194, 5);
	}

	/// <summary>
	/// Covers 6 bytes from 10199 to 10205, where Text351 begins.
	/// </summary>
	public static string Text350()
	{
		return Cache[350] ?? DecodeRange(350, 10199, 6);
	}

	public static string Text351()
	{
		return Cache[351] ?? DecodeRange(351, 10205, 5);
	}

	public static string Text352()
	{
		return Cache[352] ?? DecodeRange(352, 10210, 23);
	}

	/// <summary>
	/// One byte at 10233. Text354 starts at 10234.
	/// </summary>
	public static string Text353()
	{
		return Cache[353] ?? DecodeRange(353, 10233, 1);
	}

	public static string Text354()
	{
		return Cache[354] ?? DecodeRange(354, 10234, 5);
	}

	public static string Text355()
	{
		return Cache[355] ?? DecodeRange(355, 10239, 10);
	}

	public static string Text356()
	{
		return Cache[356] ?? DecodeRange(356, 10249, 6);
	}

	public static string Text357()
	{
		return Cache[357] ?? DecodeRange(357, 10255, 2);
	}

	public static string Text358()
	{
		return Cache[358] ?? DecodeRange(358, 10257, 17);
	}

	public static string Text359()
	{
		return Cache[359] ?? DecodeRange(359, 10274, 2);
	}

	public static string Text360()
	{
		return Cache[360] ?? DecodeRange(360, 10276, 3);
	}

	public static string Text361()
	{
		return Cache[361] ?? DecodeRange(361, 10279, 19);
	}

	public static string Text362()
	{
		return Cache[362] ?? DecodeRange(362, 10298, 3);
	}

	public static string Text363()
	{
		return Cache[363] ?? DecodeRange(363, 10301, 18);
	}

	public static string Text364()
	{
		return Cache[364] ?? DecodeRange(364, 10319, 24);
	}

	/// <summary>
	/// Covers 25 bytes from 10343 to 10368, and Text366 continues there.
	/// </summary>
	public static string Text365()
	{
		return Cache[365] ?? DecodeRange(365, 10343, 25);
	}

	public static string Text366()
	{
		return Cache[366] ?? DecodeRange(366, 10368, 9);
	}

	public static string Text367()
	{
		return Cache[367] ?? DecodeRange(367, 10377, 17);
	}

	public static string Text368()
	{
		return Cache[368] ?? DecodeRange(368, 10394, 5);
	}

	public static string Text369()
	{
		return Cache[369] ?? DecodeRange(369, 10399, 52);
	}

	public static string Text370()
	{
		return Cache[370] ?? DecodeRange(370, 10451, 14);
	}

	public static string Text371()
	{
		return Cache[371] ?? DecodeRange(371, 10465, 6);
	}

	public static string Text372()
	{
		return Cache[372] ?? DecodeRange(372, 10471, 13);
	}

	public static string Text373()
	{
		return Cache[373] ?? DecodeRange(373, 10484, 11);
	}

	public static string Text374()
	{
		return Cache[374] ?? DecodeRange(374, 10495, 14);
	}

	public static string Text375()
	{
		return Cache[375] ?? DecodeRange(375, 10509, 13);
	}

	public static string Text376()
	{
		return Cache[376] ?? DecodeRange(376, 10522, 12);
	}

	public static string Text377()
	{
		return Cache[377] ?? DecodeRange(377, 10534, 4);
	}

	public static string Text378()
	{
		return Cache[378] ?? DecodeRange(378, 10538, 11);
	}

	public static string Text379()
	{
		return Cache[379] ?? DecodeRange(379, 10549, 13);
	}

	/// <summary>
	/// Two bytes from 10562 to 10564, Text381's offset.
	/// </summary>
	public static string Text380()
	{
		return Cache[380] ?? DecodeRange(380, 10562, 2);
	}

	public static string Text381()
	{
		return Cache[381] ?? DecodeRange(381, 10564, 13);
	}

	public static string Text382()
	{
		return Cache[382] ?? DecodeRange(382, 10577, 9);
	}

	public static string Text383()
	{
		return Cache[383] ?? DecodeRange(383, 10586, 11);
	}

	public static string Text384()
	{
		return Cache[384] ?? DecodeRange(384, 10597, 3);
	}

	public static string Text385()
	{
		return Cache[385] ?? DecodeRange(385, 10600, 32);
	}

	public static string Text386()
	{
		return Cache[386] ?? DecodeRange(386, 10632, 8);
	}

	public static string Text387()
	{
		return Cache[387] ?? DecodeRange(387, 10640, 7);
	}

	public static string Text388()
	{
		return Cache[388] ?? DecodeRange(388, 10647, 12);
	}

	public static string Text389()
	{
		return Cache[389] ?? DecodeRange(389, 10659, 21);
	}

	public static string Text390()
	{
		return Cache[390] ?? DecodeRange(390, 10680, 17);
	}

	public static string Text391()
	{
		return Cache[391] ?? DecodeRange(391, 10697, 19);
	}

	public static string Text392()
	{
		return Cache[392] ?? DecodeRange(392, 10716, 12);
	}

	public static string Text393()
	{
		return Cache[393] ?? DecodeRange(393, 10728, 6);
	}

	/// <summary>
	/// Covers 69 bytes from 10734 to 10803, where Text395 begins.
	/// </summary>
	public static string Text394()
	{
		return Cache[394] ?? DecodeRange(394, 10734, 69);
	}

	public static string Text395()
	{
		return Cache[395] ?? DecodeRange(395, 10803, 18);
	}

	public static string Text396()
	{
		return Cache[396] ?? DecodeRange(396, 10821, 25);
	}

	public static string Text397()
	{
		return Cache[397] ?? DecodeRange(397, 10846, 64);
	}

	/// <summary>
	/// One byte at 10910, then Text399 takes two bytes up to 10913, where Text400 starts.
	/// </summary>
	public static string Text398()
	{
		return Cache[398] ?? DecodeRange(398, 10910, 1);
	}

	public static string Text399()
	{
		return Cache[399] ?? DecodeRange(399, 10911, 2);
	}

	/// <summary>
	/// Covers 5 bytes from 10913 to 10918, Text401's offset.
	/// </summary>
	public static string Text400()
	{
		return Cache[400] ?? DecodeRange(400, 10913, 5);
	}

	public static string Text401()
	{
		return Cache[401] ?? DecodeRange(401, 10918, 24);
	}

	public static string Text402()
	{
		return Cache[402] ?? DecodeRange(402, 10942, 49);
	}

	public static string Text403()
	{
		return Cache[403] ?? DecodeRange(403, 10991, 64);
	}

	public static string Text404()
	{
		return Cache[404] ?? DecodeRange(404, 11055, 59);
	}

	public static string Text405()
	{
		return Cache[405] ?? DecodeRange(405, 11114, 54);
	}

	public static string Text406()
	{
		return Cache[406] ?? DecodeRange(406, 11168, 44);
	}

	public static string Text407()
	{
		return Cache[407] ?? DecodeRange(407, 11212, 31);
	}

	public static string Text408()
	{
		return Cache[408] ?? DecodeRange(408, 11243, 9);
	}

	/// <summary>
	/// One byte at 11252. Text410's 62 bytes then run from 11253 to 11315.
	/// </summary>
	public static string Text409()
	{
		return Cache[409] ?? DecodeRange(409, 11252, 1);
	}

	public static string Text410()
	{
		return Cache[410] ?? DecodeRange(410, 11253, 62);
	}

	public static string Text411()
	{
		return Cache[411] ?? DecodeRange(411, 11315, 4);
	}

	public static string Text412()
	{
		return Cache[412] ?? DecodeRange(412, 11319, 4);
	}

	public static string Text413()
	{
		return Cache[413] ?? DecodeRange(413, 11323, 62);
	}

	public static string Text414()
	{
		return Cache[414] ?? DecodeRange(414, 11385, 34);
	}

	/// <summary>
	/// Starts a run of five 2-byte slices (Text415 to Text419) at 11419, 11421, 11423, 11425 and
	/// 11427. They end at 11429, where Text420's 53 bytes begin.
	/// </summary>
	public static string Text415()
	{
		return Cache[415] ?? DecodeRange(415, 11419, 2);
	}

	public static string Text416()
	{
		return Cache[416] ?? DecodeRange(416, 11421, 2);
	}

	public static string Text417()
	{
		return Cache[417] ?? DecodeRange(417, 11423, 2);
	}

	public static string Text418()
	{
		return Cache[418] ?? DecodeRange(418, 11425, 2);
	}

	public static string Text419()
	{
		return Cache[419] ?? DecodeRange(419, 11427, 2);
	}

	public static string Text420()
	{
		return Cache[420] ?? DecodeRange(420, 11429, 53);
	}

	/// <summary>
	/// Two bytes from 11482 to 11484, where Text422 starts. The 11482 comes from 11429 + 53.
	/// </summary>
	public static string Text421()
	{
		return Cache[421] ?? DecodeRange(421, 11482, 2);
	}

	public static string Text422()
	{
		return Cache[422] ?? DecodeRange(422, 11484, 27);
	}

	public static string Text423()
	{
		return Cache[423] ?? DecodeRange(423, 11511, 14);
	}

	public static string Text424()
	{
		return Cache[424] ?? DecodeRange(424, 11525, 26);
	}

	public static string Text425()
	{
		return Cache[425] ?? DecodeRange(425, 11551, 84);
	}

	public static string Text426()
	{
		return Cache[426] ?? DecodeRange(426, 11635, 78);
	}

	public static string Text427()
	{
		return Cache[427] ?? DecodeRange(427, 11713, 53);
	}

	/// <summary>
	/// One byte at 11766, followed by Text429 at 11767.
	/// </summary>
	public static string Text428()
	{
		return Cache[428] ?? DecodeRange(428, 11766, 1);
	}

	public static string Text429()
	{
		return Cache[429] ?? DecodeRange(429, 11767, 8);
	}

	public static string Text430()
	{
		return Cache[430] ?? DecodeRange(430, 11775, 67);
	}

	public static string Text431()
	{
		return Cache[431] ?? DecodeRange(431, 11842, 4);
	}

	public static string Text432()
	{
		return Cache[432] ?? DecodeRange(432, 11846, 6);
	}

	/// <summary>
	/// Starts a run of six 1-byte slices (Text433 to Text438) from 11852 to 11857. Together they
	/// end at 11858, Text439's offset.
	/// </summary>
	public static string Text433()
	{
		return Cache[433] ?? DecodeRange(433, 11852, 1);
	}

	public static string Text434()
	{
		return Cache[434] ?? DecodeRange(434, 11853, 1);
	}

	public static string Text435()
	{
		return Cache[435] ?? DecodeRange(435, 11854, 1);
	}

	public static string Text436()
	{
		return Cache[436] ?? DecodeRange(436, 11855, 1);
	}

	public static string Text437()
	{
		return Cache[437] ?? DecodeRange(437, 11856, 1);
	}

	public static string Text438()
	{
		return Cache[438] ?? DecodeRange(438, 11857, 1);
	}

	public static string Text439()
	{
		return Cache[439] ?? DecodeRange(439, 11858, 21);
	}

	public static string Text440()
	{
		return Cache[440] ?? DecodeRange(440, 11879, 7);
	}

	public static string Text441()
	{
		return Cache[441] ?? DecodeRange(441, 11886, 38);
	}

	public static string Text442()
	{
		return Cache[442] ?? DecodeRange(442, 11924, 2);
	}

	public static string Text443()
	{
		return Cache[443] ?? DecodeRange(443, 11926, 6);
	}

	public static string Text444()
	{
		return Cache[444] ?? DecodeRange(444, 11932, 9);
	}

	/// <summary>
	/// Covers 13 bytes from 11941 to 11954, where Text446 begins.
	/// </summary>
	public static string Text445()
	{
		return Cache[445] ?? DecodeRange(445, 11941, 13);
	}

	public static string Text446()
	{
		return Cache[446] ?? DecodeRange(446, 11954, 10);
	}

	public static string Text447()
	{
		return Cache[447] ?? DecodeRange(447, 11964, 19);
	}

	public static string Text448()
	{
		return Cache[448] ?? DecodeRange(448, 11983, 8);
	}

	/// <summary>
	/// Covers 9 bytes from 11991, ending at 12000. That is the offset of the last slice.
	/// </summary>
	public static string Text449()
	{
		return Cache[449] ?? DecodeRange(449, 11991, 9);
	}

	/// <summary>
	/// The last slice: 4 bytes from 12000, ending at 12004, which is exactly the length of
	/// Utf8Bytes. Appending a string means adding a slot to Cache, growing Utf8Bytes, and starting
	/// the new slice at 12004.
	/// </summary>
	public static string Text450()
	{
		return Cache[450] ?? DecodeRange(450, 12000, 4);
	}
}
