/*
 * Returns fixed text entries by number, producing each one on demand. Each static accessor reads
 * its own slot of CachedStrings, and returns it directly when it is not null. Only when the slot
 * is null does it call DecodeAndCache. That call gets the slot number, then a start value and a
 * length. The starts chain along the list: each one equals the previous start plus the previous
 * length, so each entry sits right after the one before it. These accessors never write to
 * CachedStrings themselves; whether a later call skips DecodeAndCache depends on that slot having
 * become non-null.
 */
namespace Resources { using System; internal partial class StringCache {
/// <summary>
/// This is the first accessor in this range, and its start 91934 is the lowest here. The `??`
/// checks CachedStrings[2107] first, so DecodeAndCache runs only on a null slot. When it does run,
/// it receives 2107, 91934 and 73. The next entry's start, 92007, is exactly 91934 + 73.
/// </summary>
public static string CachedString2107 () => CachedStrings [2107] ?? DecodeAndCache (2107, 91934, 73);
/// <summary>
/// The start 92007 continues the chain from entry 2107, which began at 91934 and ran 73 long. This
/// entry's 13 in turn gives the next start: 92007 + 13 = 92020.
/// </summary>
public static string CachedString2108 () => CachedStrings [2108] ?? DecodeAndCache (2108, 92007, 13);
/// <summary>
/// This is one of the shortest lengths in the range, 4, covering positions 92020 through 92023. The
/// next start, 92024, confirms the chain. A non-null slot is returned as it stands, with no length
/// check on the cached value.
/// </summary>
public static string CachedString2109 () => CachedStrings [2109] ?? DecodeAndCache (2109, 92020, 4);
/// <summary>
/// The first argument, 2110, repeats the slot number read on the left of `??`. Keeping the two
/// equal matters when copying a line to add an entry. If they differed, a null slot would be looked
/// up under one number while the call is handed another.
/// </summary>
public static string CachedString2110 () => CachedStrings [2110] ?? DecodeAndCache (2110, 92024, 68);
public static string CachedString2111 () => CachedStrings [2111] ?? DecodeAndCache (2111, 92092, 69);
/// <summary>
/// The chain continues: 92161 + 90 = 92251, which is where entry 2113 begins.
/// </summary>
public static string CachedString2112 () => CachedStrings [2112] ?? DecodeAndCache (2112, 92161, 90);
/// <summary>
/// A long entry: 154 from start 92251 reaches 92405. That value is exactly the start passed by
/// CachedString2114 on the next line, so no positions are skipped or shared between the two.
/// </summary>
public static string CachedString2113 () => CachedStrings [2113] ?? DecodeAndCache (2113, 92251, 154);
/// <summary>
/// The length 11 follows a 154, so nearby entries vary widely in size. Each accessor passes its own
/// length rather than relying on a fixed stride. Here 92405 + 11 = 92416 gives the next start.
/// </summary>
public static string CachedString2114 () => CachedStrings [2114] ?? DecodeAndCache (2114, 92405, 11);
public static string CachedString2115 () => CachedStrings [2115] ?? DecodeAndCache (2115, 92416, 68);
public static string CachedString2116 () => CachedStrings [2116] ?? DecodeAndCache (2116, 92484, 78);
/// <summary>
/// Entry 2117 spans 47 positions from 92562, and the next start is 92562 + 47 = 92609. The accessor
/// takes no arguments, so which entry a caller gets is fixed entirely by which method it names.
/// </summary>
public static string CachedString2117 () => CachedStrings [2117] ?? DecodeAndCache (2117, 92562, 47);
public static string CachedString2118 () => CachedStrings [2118] ?? DecodeAndCache (2118, 92609, 72);
public static string CachedString2119 () => CachedStrings [2119] ?? DecodeAndCache (2119, 92681, 117);
public static string CachedString2120 () => CachedStrings [2120] ?? DecodeAndCache (2120, 92798, 50);
public static string CachedString2121 () => CachedStrings [2121] ?? DecodeAndCache (2121, 92848, 54);
public static string CachedString2122 () => CachedStrings [2122] ?? DecodeAndCache (2122, 92902, 53);
/// <summary>
/// The short 20 from 92955 leads to 92975 for entry 2124. If a length here were changed, every
/// following start would need to move by the same amount to keep the chain unbroken.
/// </summary>
public static string CachedString2123 () => CachedStrings [2123] ?? DecodeAndCache (2123, 92955, 20);
public static string CachedString2124 () => CachedStrings [2124] ?? DecodeAndCache (2124, 92975, 63);
/// <summary>
/// The span of 133 from 93038 ends where entry 2126 starts, at 93171.
/// </summary>
public static string CachedString2125 () => CachedStrings [2125] ?? DecodeAndCache (2125, 93038, 133);
public static string CachedString2126 () => CachedStrings [2126] ?? DecodeAndCache (2126, 93171, 65);
public static string CachedString2127 () => CachedStrings [2127] ?? DecodeAndCache (2127, 93236, 74);
public static string CachedString2128 () => CachedStrings [2128] ?? DecodeAndCache (2128, 93310, 118);
public static string CachedString2129 () => CachedStrings [2129] ?? DecodeAndCache (2129, 93428, 53);
public static string CachedString2130 () => CachedStrings [2130] ?? DecodeAndCache (2130, 93481, 47);
/// <summary>
/// Entry 2131 begins at 93528 and runs 39, so entry 2132 starts at 93567. The method is
/// expression-bodied, so it has no local state; everything it needs sits in the three literals and
/// the slot.
/// </summary>
public static string CachedString2131 () => CachedStrings [2131] ?? DecodeAndCache (2131, 93528, 39);
public static string CachedString2132 () => CachedStrings [2132] ?? DecodeAndCache (2132, 93567, 97);
public static string CachedString2133 () => CachedStrings [2133] ?? DecodeAndCache (2133, 93664, 73);
public static string CachedString2134 () => CachedStrings [2134] ?? DecodeAndCache (2134, 93737, 38);
public static string CachedString2135 () => CachedStrings [2135] ?? DecodeAndCache (2135, 93775, 11);
public static string CachedString2136 () => CachedStrings [2136] ?? DecodeAndCache (2136, 93786, 72);
public static string CachedString2137 () => CachedStrings [2137] ?? DecodeAndCache (2137, 93858, 53);
public static string CachedString2138 () => CachedStrings [2138] ?? DecodeAndCache (2138, 93911, 53);
public static string CachedString2139 () => CachedStrings [2139] ?? DecodeAndCache (2139, 93964, 20);
/// <summary>
/// A 6-long entry: 93984 + 6 = 93990, the start on the next line. Small lengths like this and 4
/// above sit between much longer ones without any padding in the starts.
/// </summary>
public static string CachedString2140 () => CachedStrings [2140] ?? DecodeAndCache (2140, 93984, 6);
public static string CachedString2141 () => CachedStrings [2141] ?? DecodeAndCache (2141, 93990, 84);
public static string CachedString2142 () => CachedStrings [2142] ?? DecodeAndCache (2142, 94074, 59);
public static string CachedString2143 () => CachedStrings [2143] ?? DecodeAndCache (2143, 94133, 73);
/// <summary>
/// The length 102 from 94206 leads to 94308 for entry 2145. A null check is the only test made on
/// the slot, so any non-null value cached there is returned unchanged.
/// </summary>
public static string CachedString2144 () => CachedStrings [2144] ?? DecodeAndCache (2144, 94206, 102);
public static string CachedString2145 () => CachedStrings [2145] ?? DecodeAndCache (2145, 94308, 55);
public static string CachedString2146 () => CachedStrings [2146] ?? DecodeAndCache (2146, 94363, 69);
public static string CachedString2147 () => CachedStrings [2147] ?? DecodeAndCache (2147, 94432, 98);
public static string CachedString2148 () => CachedStrings [2148] ?? DecodeAndCache (2148, 94530, 44);
public static string CachedString2149 () => CachedStrings [2149] ?? DecodeAndCache (2149, 94574, 42);
public static string CachedString2150 () => CachedStrings [2150] ?? DecodeAndCache (2150, 94616, 55);
public static string CachedString2151 () => CachedStrings [2151] ?? DecodeAndCache (2151, 94671, 86);
/// <summary>
/// This 147-long entry starts at 94757 and is followed by entry 2153 at 94904, since 94757 + 147 =
/// 94904.
/// </summary>
public static string CachedString2152 () => CachedStrings [2152] ?? DecodeAndCache (2152, 94757, 147);
public static string CachedString2153 () => CachedStrings [2153] ?? DecodeAndCache (2153, 94904, 103);
public static string CachedString2154 () => CachedStrings [2154] ?? DecodeAndCache (2154, 95007, 77);
public static string CachedString2155 () => CachedStrings [2155] ?? DecodeAndCache (2155, 95084, 45);
public static string CachedString2156 () => CachedStrings [2156] ?? DecodeAndCache (2156, 95129, 61);
public static string CachedString2157 () => CachedStrings [2157] ?? DecodeAndCache (2157, 95190, 26);
public static string CachedString2158 () => CachedStrings [2158] ?? DecodeAndCache (2158, 95216, 39);
public static string CachedString2159 () => CachedStrings [2159] ?? DecodeAndCache (2159, 95255, 45);
/// <summary>
/// Entry 2160 has length 12 from 95300, giving 95312 as the next start.
/// </summary>
public static string CachedString2160 () => CachedStrings [2160] ?? DecodeAndCache (2160, 95300, 12);
public static string CachedString2161 () => CachedStrings [2161] ?? DecodeAndCache (2161, 95312, 72);
public static string CachedString2162 () => CachedStrings [2162] ?? DecodeAndCache (2162, 95384, 106);
public static string CachedString2163 () => CachedStrings [2163] ?? DecodeAndCache (2163, 95490, 56);
public static string CachedString2164 () => CachedStrings [2164] ?? DecodeAndCache (2164, 95546, 53);
public static string CachedString2165 () => CachedStrings [2165] ?? DecodeAndCache (2165, 95599, 53);
/// <summary>
/// The length 11 here, from 95652, gives the next start 95663.
/// </summary>
public static string CachedString2166 () => CachedStrings [2166] ?? DecodeAndCache (2166, 95652, 11);
public static string CachedString2167 () => CachedStrings [2167] ?? DecodeAndCache (2167, 95663, 39);
public static string CachedString2168 () => CachedStrings [2168] ?? DecodeAndCache (2168, 95702, 67);
public static string CachedString2169 () => CachedStrings [2169] ?? DecodeAndCache (2169, 95769, 55);
public static string CachedString2170 () => CachedStrings [2170] ?? DecodeAndCache (2170, 95824, 94);
public static string CachedString2171 () => CachedStrings [2171] ?? DecodeAndCache (2171, 95918, 110);
public static string CachedString2172 () => CachedStrings [2172] ?? DecodeAndCache (2172, 96028, 81);
public static string CachedString2173 () => CachedStrings [2173] ?? DecodeAndCache (2173, 96109, 90);
public static string CachedString2174 () => CachedStrings [2174] ?? DecodeAndCache (2174, 96199, 57);
public static string CachedString2175 () => CachedStrings [2175] ?? DecodeAndCache (2175, 96256, 93);
/// <summary>
/// From here the lengths fall into a repeating run of 126, 110, 126, 110, 126. Each still carries
/// its own start: 96349 + 126 = 96475, then 96475 + 110 = 96585. Equal lengths therefore do not
/// make entries interchangeable, because their starts differ.
/// </summary>
public static string CachedString2176 () => CachedStrings [2176] ?? DecodeAndCache (2176, 96349, 126);
public static string CachedString2177 () => CachedStrings [2177] ?? DecodeAndCache (2177, 96475, 110);
/// <summary>
/// Continuing the alternating run, 96585 + 126 = 96711, which is the start used by entry 2179 on
/// the next line.
/// </summary>
public static string CachedString2178 () => CachedStrings [2178] ?? DecodeAndCache (2178, 96585, 126);
public static string CachedString2179 () => CachedStrings [2179] ?? DecodeAndCache (2179, 96711, 110);
/// <summary>
/// Entry 2180 takes 126 from 96821, ending the first alternating stretch at 96947. Entry 2181
/// begins there with length 113.
/// </summary>
public static string CachedString2180 () => CachedStrings [2180] ?? DecodeAndCache (2180, 96821, 126);
public static string CachedString2181 () => CachedStrings [2181] ?? DecodeAndCache (2181, 96947, 113);
public static string CachedString2182 () => CachedStrings [2182] ?? DecodeAndCache (2182, 97060, 90);
public static string CachedString2183 () => CachedStrings [2183] ?? DecodeAndCache (2183, 97150, 57);
public static string CachedString2184 () => CachedStrings [2184] ?? DecodeAndCache (2184, 97207, 126);
public static string CachedString2185 () => CachedStrings [2185] ?? DecodeAndCache (2185, 97333, 86);
public static string CachedString2186 () => CachedStrings [2186] ?? DecodeAndCache (2186, 97419, 110);
public static string CachedString2187 () => CachedStrings [2187] ?? DecodeAndCache (2187, 97529, 126);
/// <summary>
/// The lengths 126 and 113 recur through this stretch. The start for each line is still the running
/// total, so for example 97529 + 126 = 97655 gives entry 2188.
/// </summary>
public static string CachedString2188 () => CachedStrings [2188] ?? DecodeAndCache (2188, 97655, 113);
public static string CachedString2189 () => CachedStrings [2189] ?? DecodeAndCache (2189, 97768, 126);
public static string CachedString2190 () => CachedStrings [2190] ?? DecodeAndCache (2190, 97894, 94);
public static string CachedString2191 () => CachedStrings [2191] ?? DecodeAndCache (2191, 97988, 113);
public static string CachedString2192 () => CachedStrings [2192] ?? DecodeAndCache (2192, 98101, 126);
/// <summary>
/// Here the length is 123 rather than the 126 or 113 around it, from 98227. The next start is
/// 98350, confirming the sum.
/// </summary>
public static string CachedString2193 () => CachedStrings [2193] ?? DecodeAndCache (2193, 98227, 123);
public static string CachedString2194 () => CachedStrings [2194] ?? DecodeAndCache (2194, 98350, 113);
public static string CachedString2195 () => CachedStrings [2195] ?? DecodeAndCache (2195, 98463, 126);
public static string CachedString2196 () => CachedStrings [2196] ?? DecodeAndCache (2196, 98589, 113);
public static string CachedString2197 () => CachedStrings [2197] ?? DecodeAndCache (2197, 98702, 94);
public static string CachedString2198 () => CachedStrings [2198] ?? DecodeAndCache (2198, 98796, 126);
public static string CachedString2199 () => CachedStrings [2199] ?? DecodeAndCache (2199, 98922, 113);
/// <summary>
/// Entry 2200 starts at 99035 with length 94. The next start is 99129, which equals 99035 + 94.
/// </summary>
public static string CachedString2200 () => CachedStrings [2200] ?? DecodeAndCache (2200, 99035, 94);
public static string CachedString2201 () => CachedStrings [2201] ?? DecodeAndCache (2201, 99129, 126);
public static string CachedString2202 () => CachedStrings [2202] ?? DecodeAndCache (2202, 99255, 113);
public static string CachedString2203 () => CachedStrings [2203] ?? DecodeAndCache (2203, 99368, 93);
public static string CachedString2204 () => CachedStrings [2204] ?? DecodeAndCache (2204, 99461, 126);
public static string CachedString2205 () => CachedStrings [2205] ?? DecodeAndCache (2205, 99587, 113);
public static string CachedString2206 () => CachedStrings [2206] ?? DecodeAndCache (2206, 99700, 126);
public static string CachedString2207 () => CachedStrings [2207] ?? DecodeAndCache (2207, 99826, 116);
/// <summary>
/// This start, 99942, plus its 126 gives 100068, the first start in this range above one hundred
/// thousand. The literals are int constants, so the chain continues past that point with no change
/// of form.
/// </summary>
public static string CachedString2208 () => CachedStrings [2208] ?? DecodeAndCache (2208, 99942, 126);
/// <summary>
/// The length 116 from 100068 brings the next start to 100184.
/// </summary>
public static string CachedString2209 () => CachedStrings [2209] ?? DecodeAndCache (2209, 100068, 116);
public static string CachedString2210 () => CachedStrings [2210] ?? DecodeAndCache (2210, 100184, 90);
public static string CachedString2211 () => CachedStrings [2211] ?? DecodeAndCache (2211, 100274, 57);
public static string CachedString2212 () => CachedStrings [2212] ?? DecodeAndCache (2212, 100331, 83);
/// <summary>
/// Within this block the lengths cycle through values such as 126, 94 and 116. For entry 2213,
/// 100414 + 126 = 100540, which matches the start of entry 2214.
/// </summary>
public static string CachedString2213 () => CachedStrings [2213] ?? DecodeAndCache (2213, 100414, 126);
public static string CachedString2214 () => CachedStrings [2214] ?? DecodeAndCache (2214, 100540, 94);
public static string CachedString2215 () => CachedStrings [2215] ?? DecodeAndCache (2215, 100634, 116);
public static string CachedString2216 () => CachedStrings [2216] ?? DecodeAndCache (2216, 100750, 126);
public static string CachedString2217 () => CachedStrings [2217] ?? DecodeAndCache (2217, 100876, 94);
public static string CachedString2218 () => CachedStrings [2218] ?? DecodeAndCache (2218, 100970, 116);
public static string CachedString2219 () => CachedStrings [2219] ?? DecodeAndCache (2219, 101086, 126);
public static string CachedString2220 () => CachedStrings [2220] ?? DecodeAndCache (2220, 101212, 94);
public static string CachedString2221 () => CachedStrings [2221] ?? DecodeAndCache (2221, 101306, 116);
public static string CachedString2222 () => CachedStrings [2222] ?? DecodeAndCache (2222, 101422, 126);
/// <summary>
/// The length 119 appears among the 126s, from 101548 to 101667.
/// </summary>
public static string CachedString2223 () => CachedStrings [2223] ?? DecodeAndCache (2223, 101548, 119);
public static string CachedString2224 () => CachedStrings [2224] ?? DecodeAndCache (2224, 101667, 126);
public static string CachedString2225 () => CachedStrings [2225] ?? DecodeAndCache (2225, 101793, 119);
public static string CachedString2226 () => CachedStrings [2226] ?? DecodeAndCache (2226, 101912, 126);
public static string CachedString2227 () => CachedStrings [2227] ?? DecodeAndCache (2227, 102038, 116);
/// <summary>
/// After the run of 126s, lengths of 87 and 75 start to appear. For example, 102154 + 87 = 102241,
/// the start of entry 2229.
/// </summary>
public static string CachedString2228 () => CachedStrings [2228] ?? DecodeAndCache (2228, 102154, 87);
public static string CachedString2229 () => CachedStrings [2229] ?? DecodeAndCache (2229, 102241, 75);
public static string CachedString2230 () => CachedStrings [2230] ?? DecodeAndCache (2230, 102316, 123);
public static string CachedString2231 () => CachedStrings [2231] ?? DecodeAndCache (2231, 102439, 115);
public static string CachedString2232 () => CachedStrings [2232] ?? DecodeAndCache (2232, 102554, 116);
public static string CachedString2233 () => CachedStrings [2233] ?? DecodeAndCache (2233, 102670, 87);
public static string CachedString2234 () => CachedStrings [2234] ?? DecodeAndCache (2234, 102757, 104);
public static string CachedString2235 () => CachedStrings [2235] ?? DecodeAndCache (2235, 102861, 123);
public static string CachedString2236 () => CachedStrings [2236] ?? DecodeAndCache (2236, 102984, 116);
public static string CachedString2237 () => CachedStrings [2237] ?? DecodeAndCache (2237, 103100, 87);
/// <summary>
/// The length 127 from 103187 reaches 103314, the start of entry 2239.
/// </summary>
public static string CachedString2238 () => CachedStrings [2238] ?? DecodeAndCache (2238, 103187, 127);
public static string CachedString2239 () => CachedStrings [2239] ?? DecodeAndCache (2239, 103314, 115);
public static string CachedString2240 () => CachedStrings [2240] ?? DecodeAndCache (2240, 103429, 116);
public static string CachedString2241 () => CachedStrings [2241] ?? DecodeAndCache (2241, 103545, 87);
public static string CachedString2242 () => CachedStrings [2242] ?? DecodeAndCache (2242, 103632, 107);
public static string CachedString2243 () => CachedStrings [2243] ?? DecodeAndCache (2243, 103739, 118);
public static string CachedString2244 () => CachedStrings [2244] ?? DecodeAndCache (2244, 103857, 116);
public static string CachedString2245 () => CachedStrings [2245] ?? DecodeAndCache (2245, 103973, 87);
public static string CachedString2246 () => CachedStrings [2246] ?? DecodeAndCache (2246, 104060, 107);
public static string CachedString2247 () => CachedStrings [2247] ?? DecodeAndCache (2247, 104167, 121);
public static string CachedString2248 () => CachedStrings [2248] ?? DecodeAndCache (2248, 104288, 122);
public static string CachedString2249 () => CachedStrings [2249] ?? DecodeAndCache (2249, 104410, 87);
/// <summary>
/// Entry 2250's length, 107, repeats the value seen at entries 2242 and 2246. The start 104497 +
/// 107 = 104604 matches entry 2251.
/// </summary>
public static string CachedString2250 () => CachedStrings [2250] ?? DecodeAndCache (2250, 104497, 107);
public static string CachedString2251 () => CachedStrings [2251] ?? DecodeAndCache (2251, 104604, 118);
public static string CachedString2252 () => CachedStrings [2252] ?? DecodeAndCache (2252, 104722, 116);
public static string CachedString2253 () => CachedStrings [2253] ?? DecodeAndCache (2253, 104838, 118);
public static string CachedString2254 () => CachedStrings [2254] ?? DecodeAndCache (2254, 104956, 122);
/// <summary>
/// A short 62 among the longer neighbours: 105078 + 62 = 105140 for entry 2256.
/// </summary>
public static string CachedString2255 () => CachedStrings [2255] ?? DecodeAndCache (2255, 105078, 62);
public static string CachedString2256 () => CachedStrings [2256] ?? DecodeAndCache (2256, 105140, 127);
public static string CachedString2257 () => CachedStrings [2257] ?? DecodeAndCache (2257, 105267, 110);
public static string CachedString2258 () => CachedStrings [2258] ?? DecodeAndCache (2258, 105377, 119);
public static string CachedString2259 () => CachedStrings [2259] ?? DecodeAndCache (2259, 105496, 116);
/// <summary>
/// After the long run above, lengths shrink sharply, starting with 32 from 105612. The starts still
/// chain through this part: 105644, then 105657, 105680 and 105686.
/// </summary>
public static string CachedString2260 () => CachedStrings [2260] ?? DecodeAndCache (2260, 105612, 32);
public static string CachedString2261 () => CachedStrings [2261] ?? DecodeAndCache (2261, 105644, 13);
public static string CachedString2262 () => CachedStrings [2262] ?? DecodeAndCache (2262, 105657, 23);
/// <summary>
/// The length 6 takes 105680 to 105686, the start of entry 2264.
/// </summary>
public static string CachedString2263 () => CachedStrings [2263] ?? DecodeAndCache (2263, 105680, 6);
public static string CachedString2264 () => CachedStrings [2264] ?? DecodeAndCache (2264, 105686, 30);
public static string CachedString2265 () => CachedStrings [2265] ?? DecodeAndCache (2265, 105716, 9);
public static string CachedString2266 () => CachedStrings [2266] ?? DecodeAndCache (2266, 105725, 23);
/// <summary>
/// Three consecutive entries, 2267 to 2269, each have length 13. Their starts step evenly: 105748,
/// 105761 and 105774.
/// </summary>
public static string CachedString2267 () => CachedStrings [2267] ?? DecodeAndCache (2267, 105748, 13);
public static string CachedString2268 () => CachedStrings [2268] ?? DecodeAndCache (2268, 105761, 13);
public static string CachedString2269 () => CachedStrings [2269] ?? DecodeAndCache (2269, 105774, 13);
public static string CachedString2270 () => CachedStrings [2270] ?? DecodeAndCache (2270, 105787, 22);
public static string CachedString2271 () => CachedStrings [2271] ?? DecodeAndCache (2271, 105809, 26);
public static string CachedString2272 () => CachedStrings [2272] ?? DecodeAndCache (2272, 105835, 14);
public static string CachedString2273 () => CachedStrings [2273] ?? DecodeAndCache (2273, 105849, 22);
public static string CachedString2274 () => CachedStrings [2274] ?? DecodeAndCache (2274, 105871, 20);
public static string CachedString2275 () => CachedStrings [2275] ?? DecodeAndCache (2275, 105891, 26);
public static string CachedString2276 () => CachedStrings [2276] ?? DecodeAndCache (2276, 105917, 13);
public static string CachedString2277 () => CachedStrings [2277] ?? DecodeAndCache (2277, 105930, 10);
public static string CachedString2278 () => CachedStrings [2278] ?? DecodeAndCache (2278, 105940, 7);
public static string CachedString2279 () => CachedStrings [2279] ?? DecodeAndCache (2279, 105947, 15);
/// <summary>
/// A 147-long entry follows a run of short ones: 105962 + 147 = 106109, the start of entry 2281.
/// </summary>
public static string CachedString2280 () => CachedStrings [2280] ?? DecodeAndCache (2280, 105962, 147);
public static string CachedString2281 () => CachedStrings [2281] ?? DecodeAndCache (2281, 106109, 77);
public static string CachedString2282 () => CachedStrings [2282] ?? DecodeAndCache (2282, 106186, 49);
public static string CachedString2283 () => CachedStrings [2283] ?? DecodeAndCache (2283, 106235, 77);
public static string CachedString2284 () => CachedStrings [2284] ?? DecodeAndCache (2284, 106312, 85);
/// <summary>
/// The length 6 from 106397 gives the next start, 106403.
/// </summary>
public static string CachedString2285 () => CachedStrings [2285] ?? DecodeAndCache (2285, 106397, 6);
public static string CachedString2286 () => CachedStrings [2286] ?? DecodeAndCache (2286, 106403, 116);
public static string CachedString2287 () => CachedStrings [2287] ?? DecodeAndCache (2287, 106519, 71);
public static string CachedString2288 () => CachedStrings [2288] ?? DecodeAndCache (2288, 106590, 18);
public static string CachedString2289 () => CachedStrings [2289] ?? DecodeAndCache (2289, 106608, 81);
public static string CachedString2290 () => CachedStrings [2290] ?? DecodeAndCache (2290, 106689, 64);
public static string CachedString2291 () => CachedStrings [2291] ?? DecodeAndCache (2291, 106753, 101);
/// <summary>
/// The two long entries 2292 and 2293 sit back to back. The chain runs 106854 + 140 = 106994, then
/// 106994 + 143 = 107137.
/// </summary>
public static string CachedString2292 () => CachedStrings [2292] ?? DecodeAndCache (2292, 106854, 140);
public static string CachedString2293 () => CachedStrings [2293] ?? DecodeAndCache (2293, 106994, 143);
public static string CachedString2294 () => CachedStrings [2294] ?? DecodeAndCache (2294, 107137, 70);
public static string CachedString2295 () => CachedStrings [2295] ?? DecodeAndCache (2295, 107207, 65);
public static string CachedString2296 () => CachedStrings [2296] ?? DecodeAndCache (2296, 107272, 13);
/// <summary>
/// The length 6 again, from 107285; entry 2298 begins at 107291.
/// </summary>
public static string CachedString2297 () => CachedStrings [2297] ?? DecodeAndCache (2297, 107285, 6);
public static string CachedString2298 () => CachedStrings [2298] ?? DecodeAndCache (2298, 107291, 84);
public static string CachedString2299 () => CachedStrings [2299] ?? DecodeAndCache (2299, 107375, 75);
public static string CachedString2300 () => CachedStrings [2300] ?? DecodeAndCache (2300, 107450, 130);
public static string CachedString2301 () => CachedStrings [2301] ?? DecodeAndCache (2301, 107580, 133);
public static string CachedString2302 () => CachedStrings [2302] ?? DecodeAndCache (2302, 107713, 13);
public static string CachedString2303 () => CachedStrings [2303] ?? DecodeAndCache (2303, 107726, 85);
public static string CachedString2304 () => CachedStrings [2304] ?? DecodeAndCache (2304, 107811, 89);
public static string CachedString2305 () => CachedStrings [2305] ?? DecodeAndCache (2305, 107900, 50);
public static string CachedString2306 () => CachedStrings [2306] ?? DecodeAndCache (2306, 107950, 59);
public static string CachedString2307 () => CachedStrings [2307] ?? DecodeAndCache (2307, 108009, 55);
public static string CachedString2308 () => CachedStrings [2308] ?? DecodeAndCache (2308, 108064, 38);
public static string CachedString2309 () => CachedStrings [2309] ?? DecodeAndCache (2309, 108102, 17);
public static string CachedString2310 () => CachedStrings [2310] ?? DecodeAndCache (2310, 108119, 44);
public static string CachedString2311 () => CachedStrings [2311] ?? DecodeAndCache (2311, 108163, 21);
public static string CachedString2312 () => CachedStrings [2312] ?? DecodeAndCache (2312, 108184, 16);
public static string CachedString2313 () => CachedStrings [2313] ?? DecodeAndCache (2313, 108200, 56);
public static string CachedString2314 () => CachedStrings [2314] ?? DecodeAndCache (2314, 108256, 113);
public static string CachedString2315 () => CachedStrings [2315] ?? DecodeAndCache (2315, 108369, 61);
/// <summary>
/// Entries 2316 and 2317 both have length 64. Their starts, 108430 and 108494, differ by exactly
/// that 64, and entry 2318 begins at 108558.
/// </summary>
public static string CachedString2316 () => CachedStrings [2316] ?? DecodeAndCache (2316, 108430, 64);
public static string CachedString2317 () => CachedStrings [2317] ?? DecodeAndCache (2317, 108494, 64);
public static string CachedString2318 () => CachedStrings [2318] ?? DecodeAndCache (2318, 108558, 50);
public static string CachedString2319 () => CachedStrings [2319] ?? DecodeAndCache (2319, 108608, 58);
public static string CachedString2320 () => CachedStrings [2320] ?? DecodeAndCache (2320, 108666, 77);
public static string CachedString2321 () => CachedStrings [2321] ?? DecodeAndCache (2321, 108743, 13);
public static string CachedString2322 () => CachedStrings [2322] ?? DecodeAndCache (2322, 108756, 111);
/// <summary>
/// The length 136 from 108867 reaches 109003, where entry 2324 begins.
/// </summary>
public static string CachedString2323 () => CachedStrings [2323] ?? DecodeAndCache (2323, 108867, 136);
public static string CachedString2324 () => CachedStrings [2324] ?? DecodeAndCache (2324, 109003, 62);
public static string CachedString2325 () => CachedStrings [2325] ?? DecodeAndCache (2325, 109065, 76);
public static string CachedString2326 () => CachedStrings [2326] ?? DecodeAndCache (2326, 109141, 105);
public static string CachedString2327 () => CachedStrings [2327] ?? DecodeAndCache (2327, 109246, 60);
public static string CachedString2328 () => CachedStrings [2328] ?? DecodeAndCache (2328, 109306, 74);
public static string CachedString2329 () => CachedStrings [2329] ?? DecodeAndCache (2329, 109380, 103);
public static string CachedString2330 () => CachedStrings [2330] ?? DecodeAndCache (2330, 109483, 58);
public static string CachedString2331 () => CachedStrings [2331] ?? DecodeAndCache (2331, 109541, 72);
public static string CachedString2332 () => CachedStrings [2332] ?? DecodeAndCache (2332, 109613, 101);
public static string CachedString2333 () => CachedStrings [2333] ?? DecodeAndCache (2333, 109714, 38);
public static string CachedString2334 () => CachedStrings [2334] ?? DecodeAndCache (2334, 109752, 44);
public static string CachedString2335 () => CachedStrings [2335] ?? DecodeAndCache (2335, 109796, 64);
public static string CachedString2336 () => CachedStrings [2336] ?? DecodeAndCache (2336, 109860, 45);
public static string CachedString2337 () => CachedStrings [2337] ?? DecodeAndCache (2337, 109905, 52);
public static string CachedString2338 () => CachedStrings [2338] ?? DecodeAndCache (2338, 109957, 68);
/// <summary>
/// A 5-long entry: 110025 + 5 = 110030, the next start.
/// </summary>
public static string CachedString2339 () => CachedStrings [2339] ?? DecodeAndCache (2339, 110025, 5);
public static string CachedString2340 () => CachedStrings [2340] ?? DecodeAndCache (2340, 110030, 64);
public static string CachedString2341 () => CachedStrings [2341] ?? DecodeAndCache (2341, 110094, 45);
public static string CachedString2342 () => CachedStrings [2342] ?? DecodeAndCache (2342, 110139, 52);
public static string CachedString2343 () => CachedStrings [2343] ?? DecodeAndCache (2343, 110191, 35);
public static string CachedString2344 () => CachedStrings [2344] ?? DecodeAndCache (2344, 110226, 39);
public static string CachedString2345 () => CachedStrings [2345] ?? DecodeAndCache (2345, 110265, 15);
public static string CachedString2346 () => CachedStrings [2346] ?? DecodeAndCache (2346, 110280, 11);
public static string CachedString2347 () => CachedStrings [2347] ?? DecodeAndCache (2347, 110291, 35);
public static string CachedString2348 () => CachedStrings [2348] ?? DecodeAndCache (2348, 110326, 100);
public static string CachedString2349 () => CachedStrings [2349] ?? DecodeAndCache (2349, 110426, 98);
public static string CachedString2350 () => CachedStrings [2350] ?? DecodeAndCache (2350, 110524, 86);
public static string CachedString2351 () => CachedStrings [2351] ?? DecodeAndCache (2351, 110610, 7);
/// <summary>
/// Entries 2352 and 2353 each have length 10, so their starts are 110617 and 110627. Entry 2354
/// then begins at 110637.
/// </summary>
public static string CachedString2352 () => CachedStrings [2352] ?? DecodeAndCache (2352, 110617, 10);
public static string CachedString2353 () => CachedStrings [2353] ?? DecodeAndCache (2353, 110627, 10);
public static string CachedString2354 () => CachedStrings [2354] ?? DecodeAndCache (2354, 110637, 36);
public static string CachedString2355 () => CachedStrings [2355] ?? DecodeAndCache (2355, 110673, 11);
public static string CachedString2356 () => CachedStrings [2356] ?? DecodeAndCache (2356, 110684, 100);
/// <summary>
/// This is the shortest length in the range, 2, covering 110784 and 110785. Entry 2358 starts at
/// 110786.
/// </summary>
public static string CachedString2357 () => CachedStrings [2357] ?? DecodeAndCache (2357, 110784, 2);
public static string CachedString2358 () => CachedStrings [2358] ?? DecodeAndCache (2358, 110786, 22);
public static string CachedString2359 () => CachedStrings [2359] ?? DecodeAndCache (2359, 110808, 20);
public static string CachedString2360 () => CachedStrings [2360] ?? DecodeAndCache (2360, 110828, 46);
public static string CachedString2361 () => CachedStrings [2361] ?? DecodeAndCache (2361, 110874, 12);
public static string CachedString2362 () => CachedStrings [2362] ?? DecodeAndCache (2362, 110886, 7);
public static string CachedString2363 () => CachedStrings [2363] ?? DecodeAndCache (2363, 110893, 12);
public static string CachedString2364 () => CachedStrings [2364] ?? DecodeAndCache (2364, 110905, 64);
public static string CachedString2365 () => CachedStrings [2365] ?? DecodeAndCache (2365, 110969, 68);
public static string CachedString2366 () => CachedStrings [2366] ?? DecodeAndCache (2366, 111037, 75);
public static string CachedString2367 () => CachedStrings [2367] ?? DecodeAndCache (2367, 111112, 64);
public static string CachedString2368 () => CachedStrings [2368] ?? DecodeAndCache (2368, 111176, 51);
public static string CachedString2369 () => CachedStrings [2369] ?? DecodeAndCache (2369, 111227, 81);
public static string CachedString2370 () => CachedStrings [2370] ?? DecodeAndCache (2370, 111308, 92);
/// <summary>
/// The length 16 here from 111400 gives 111416, the start of entry 2372.
/// </summary>
public static string CachedString2371 () => CachedStrings [2371] ?? DecodeAndCache (2371, 111400, 16);
public static string CachedString2372 () => CachedStrings [2372] ?? DecodeAndCache (2372, 111416, 90);
public static string CachedString2373 () => CachedStrings [2373] ?? DecodeAndCache (2373, 111506, 113);
public static string CachedString2374 () => CachedStrings [2374] ?? DecodeAndCache (2374, 111619, 66);
public static string CachedString2375 () => CachedStrings [2375] ?? DecodeAndCache (2375, 111685, 34);
public static string CachedString2376 () => CachedStrings [2376] ?? DecodeAndCache (2376, 111719, 56);
public static string CachedString2377 () => CachedStrings [2377] ?? DecodeAndCache (2377, 111775, 71);
public static string CachedString2378 () => CachedStrings [2378] ?? DecodeAndCache (2378, 111846, 92);
public static string CachedString2379 () => CachedStrings [2379] ?? DecodeAndCache (2379, 111938, 100);
public static string CachedString2380 () => CachedStrings [2380] ?? DecodeAndCache (2380, 112038, 90);
public static string CachedString2381 () => CachedStrings [2381] ?? DecodeAndCache (2381, 112128, 88);
public static string CachedString2382 () => CachedStrings [2382] ?? DecodeAndCache (2382, 112216, 13);
public static string CachedString2383 () => CachedStrings [2383] ?? DecodeAndCache (2383, 112229, 94);
public static string CachedString2384 () => CachedStrings [2384] ?? DecodeAndCache (2384, 112323, 104);
public static string CachedString2385 () => CachedStrings [2385] ?? DecodeAndCache (2385, 112427, 119);
public static string CachedString2386 () => CachedStrings [2386] ?? DecodeAndCache (2386, 112546, 90);
public static string CachedString2387 () => CachedStrings [2387] ?? DecodeAndCache (2387, 112636, 88);
public static string CachedString2388 () => CachedStrings [2388] ?? DecodeAndCache (2388, 112724, 41);
/// <summary>
/// Four short entries follow one another. Starting at 112765, the lengths 10, 5, 9 and 3 give
/// starts of 112775, 112780 and 112789, and then 112792 for entry 2393.
/// </summary>
public static string CachedString2389 () => CachedStrings [2389] ?? DecodeAndCache (2389, 112765, 10);
public static string CachedString2390 () => CachedStrings [2390] ?? DecodeAndCache (2390, 112775, 5);
public static string CachedString2391 () => CachedStrings [2391] ?? DecodeAndCache (2391, 112780, 9);
/// <summary>
/// The length 3 is the second-shortest in the range. It takes 112789 to 112792, the start used on
/// the next line.
/// </summary>
public static string CachedString2392 () => CachedStrings [2392] ?? DecodeAndCache (2392, 112789, 3);
public static string CachedString2393 () => CachedStrings [2393] ?? DecodeAndCache (2393, 112792, 107);
public static string CachedString2394 () => CachedStrings [2394] ?? DecodeAndCache (2394, 112899, 60);
public static string CachedString2395 () => CachedStrings [2395] ?? DecodeAndCache (2395, 112959, 113);
public static string CachedString2396 () => CachedStrings [2396] ?? DecodeAndCache (2396, 113072, 111);
public static string CachedString2397 () => CachedStrings [2397] ?? DecodeAndCache (2397, 113183, 103);
public static string CachedString2398 () => CachedStrings [2398] ?? DecodeAndCache (2398, 113286, 37);
public static string CachedString2399 () => CachedStrings [2399] ?? DecodeAndCache (2399, 113323, 101);
public static string CachedString2400 () => CachedStrings [2400] ?? DecodeAndCache (2400, 113424, 62);
public static string CachedString2401 () => CachedStrings [2401] ?? DecodeAndCache (2401, 113486, 67);
public static string CachedString2402 () => CachedStrings [2402] ?? DecodeAndCache (2402, 113553, 136);
public static string CachedString2403 () => CachedStrings [2403] ?? DecodeAndCache (2403, 113689, 39);
public static string CachedString2404 () => CachedStrings [2404] ?? DecodeAndCache (2404, 113728, 38);
public static string CachedString2405 () => CachedStrings [2405] ?? DecodeAndCache (2405, 113766, 68);
/// <summary>
/// This is the longest length in the range, 224, from 113834. It ends at 114058, which is the start
/// passed by CachedString2407. The accessor's shape is the same regardless of length, so size makes
/// no difference to how the slot is checked.
/// </summary>
public static string CachedString2406 () => CachedStrings [2406] ?? DecodeAndCache (2406, 113834, 224);
public static string CachedString2407 () => CachedStrings [2407] ?? DecodeAndCache (2407, 114058, 97);
public static string CachedString2408 () => CachedStrings [2408] ?? DecodeAndCache (2408, 114155, 19);
public static string CachedString2409 () => CachedStrings [2409] ?? DecodeAndCache (2409, 114174, 34);
/// <summary>
/// The length 142 from 114208 gives 114350 for entry 2411, whose own length 139 brings the next
/// start to 114489.
/// </summary>
public static string CachedString2410 () => CachedStrings [2410] ?? DecodeAndCache (2410, 114208, 142);
public static string CachedString2411 () => CachedStrings [2411] ?? DecodeAndCache (2411, 114350, 139);
public static string CachedString2412 () => CachedStrings [2412] ?? DecodeAndCache (2412, 114489, 122);
/// <summary>
/// Entry 2413 runs 150 from 114611, and entry 2414 picks up at 114761.
/// </summary>
public static string CachedString2413 () => CachedStrings [2413] ?? DecodeAndCache (2413, 114611, 150);
public static string CachedString2414 () => CachedStrings [2414] ?? DecodeAndCache (2414, 114761, 126);
public static string CachedString2415 () => CachedStrings [2415] ?? DecodeAndCache (2415, 114887, 55);
public static string CachedString2416 () => CachedStrings [2416] ?? DecodeAndCache (2416, 114942, 57);
public static string CachedString2417 () => CachedStrings [2417] ?? DecodeAndCache (2417, 114999, 53);
public static string CachedString2418 () => CachedStrings [2418] ?? DecodeAndCache (2418, 115052, 91);
public static string CachedString2419 () => CachedStrings [2419] ?? DecodeAndCache (2419, 115143, 78);
public static string CachedString2420 () => CachedStrings [2420] ?? DecodeAndCache (2420, 115221, 123);
public static string CachedString2421 () => CachedStrings [2421] ?? DecodeAndCache (2421, 115344, 34);
public static string CachedString2422 () => CachedStrings [2422] ?? DecodeAndCache (2422, 115378, 111);
public static string CachedString2423 () => CachedStrings [2423] ?? DecodeAndCache (2423, 115489, 133);
/// <summary>
/// Another 4-long entry: 115622 + 4 = 115626, the start of entry 2425.
/// </summary>
public static string CachedString2424 () => CachedStrings [2424] ?? DecodeAndCache (2424, 115622, 4);
public static string CachedString2425 () => CachedStrings [2425] ?? DecodeAndCache (2425, 115626, 106);
public static string CachedString2426 () => CachedStrings [2426] ?? DecodeAndCache (2426, 115732, 112);
/// <summary>
/// The length 5 from 115844 reaches 115849, the start on the next line.
/// </summary>
public static string CachedString2427 () => CachedStrings [2427] ?? DecodeAndCache (2427, 115844, 5);
public static string CachedString2428 () => CachedStrings [2428] ?? DecodeAndCache (2428, 115849, 22);
public static string CachedString2429 () => CachedStrings [2429] ?? DecodeAndCache (2429, 115871, 18);
public static string CachedString2430 () => CachedStrings [2430] ?? DecodeAndCache (2430, 115889, 79);
public static string CachedString2431 () => CachedStrings [2431] ?? DecodeAndCache (2431, 115968, 141);
/// <summary>
/// The second-longest length here, 219, from 116109. It ends at 116328, where entry 2433 begins
/// with its own 148.
/// </summary>
public static string CachedString2432 () => CachedStrings [2432] ?? DecodeAndCache (2432, 116109, 219);
public static string CachedString2433 () => CachedStrings [2433] ?? DecodeAndCache (2433, 116328, 148);
public static string CachedString2434 () => CachedStrings [2434] ?? DecodeAndCache (2434, 116476, 19);
public static string CachedString2435 () => CachedStrings [2435] ?? DecodeAndCache (2435, 116495, 16);
public static string CachedString2436 () => CachedStrings [2436] ?? DecodeAndCache (2436, 116511, 5);
public static string CachedString2437 () => CachedStrings [2437] ?? DecodeAndCache (2437, 116516, 17);
/// <summary>
/// The length 6 from 116533 leads to 116539 for entry 2439.
/// </summary>
public static string CachedString2438 () => CachedStrings [2438] ?? DecodeAndCache (2438, 116533, 6);
public static string CachedString2439 () => CachedStrings [2439] ?? DecodeAndCache (2439, 116539, 39);
public static string CachedString2440 () => CachedStrings [2440] ?? DecodeAndCache (2440, 116578, 118);
public static string CachedString2441 () => CachedStrings [2441] ?? DecodeAndCache (2441, 116696, 124);
public static string CachedString2442 () => CachedStrings [2442] ?? DecodeAndCache (2442, 116820, 136);
public static string CachedString2443 () => CachedStrings [2443] ?? DecodeAndCache (2443, 116956, 120);
public static string CachedString2444 () => CachedStrings [2444] ?? DecodeAndCache (2444, 117076, 77);
/// <summary>
/// Entry 2445 runs 157 from 117153 to the next start, 117310. Entry 2446 then adds 150, giving
/// 117460.
/// </summary>
public static string CachedString2445 () => CachedStrings [2445] ?? DecodeAndCache (2445, 117153, 157);
public static string CachedString2446 () => CachedStrings [2446] ?? DecodeAndCache (2446, 117310, 150);
public static string CachedString2447 () => CachedStrings [2447] ?? DecodeAndCache (2447, 117460, 96);
public static string CachedString2448 () => CachedStrings [2448] ?? DecodeAndCache (2448, 117556, 13);
/// <summary>
/// Six nearly equal short entries run from 2449 to 2454, with lengths 20, 23, 21, 22, 24 and 25.
/// The starts step through 117569, 117589, 117612, 117633, 117655 and 117679, and end at 117704 for
/// entry 2455.
/// </summary>
public static string CachedString2449 () => CachedStrings [2449] ?? DecodeAndCache (2449, 117569, 20);
public static string CachedString2450 () => CachedStrings [2450] ?? DecodeAndCache (2450, 117589, 23);
public static string CachedString2451 () => CachedStrings [2451] ?? DecodeAndCache (2451, 117612, 21);
public static string CachedString2452 () => CachedStrings [2452] ?? DecodeAndCache (2452, 117633, 22);
public static string CachedString2453 () => CachedStrings [2453] ?? DecodeAndCache (2453, 117655, 24);
public static string CachedString2454 () => CachedStrings [2454] ?? DecodeAndCache (2454, 117679, 25);
public static string CachedString2455 () => CachedStrings [2455] ?? DecodeAndCache (2455, 117704, 82);
/// <summary>
/// The length 8 from 117786 gives 117794. The entry that follows is much longer, at 134.
/// </summary>
public static string CachedString2456 () => CachedStrings [2456] ?? DecodeAndCache (2456, 117786, 8);
public static string CachedString2457 () => CachedStrings [2457] ?? DecodeAndCache (2457, 117794, 134);
public static string CachedString2458 () => CachedStrings [2458] ?? DecodeAndCache (2458, 117928, 7);
public static string CachedString2459 () => CachedStrings [2459] ?? DecodeAndCache (2459, 117935, 20);
public static string CachedString2460 () => CachedStrings [2460] ?? DecodeAndCache (2460, 117955, 18);
public static string CachedString2461 () => CachedStrings [2461] ?? DecodeAndCache (2461, 117973, 22);
public static string CachedString2462 () => CachedStrings [2462] ?? DecodeAndCache (2462, 117995, 18);
public static string CachedString2463 () => CachedStrings [2463] ?? DecodeAndCache (2463, 118013, 35);
public static string CachedString2464 () => CachedStrings [2464] ?? DecodeAndCache (2464, 118048, 96);
public static string CachedString2465 () => CachedStrings [2465] ?? DecodeAndCache (2465, 118144, 71);
public static string CachedString2466 () => CachedStrings [2466] ?? DecodeAndCache (2466, 118215, 109);
public static string CachedString2467 () => CachedStrings [2467] ?? DecodeAndCache (2467, 118324, 67);
public static string CachedString2468 () => CachedStrings [2468] ?? DecodeAndCache (2468, 118391, 62);
public static string CachedString2469 () => CachedStrings [2469] ?? DecodeAndCache (2469, 118453, 66);
public static string CachedString2470 () => CachedStrings [2470] ?? DecodeAndCache (2470, 118519, 31);
public static string CachedString2471 () => CachedStrings [2471] ?? DecodeAndCache (2471, 118550, 70);
public static string CachedString2472 () => CachedStrings [2472] ?? DecodeAndCache (2472, 118620, 104);
public static string CachedString2473 () => CachedStrings [2473] ?? DecodeAndCache (2473, 118724, 37);
public static string CachedString2474 () => CachedStrings [2474] ?? DecodeAndCache (2474, 118761, 58);
public static string CachedString2475 () => CachedStrings [2475] ?? DecodeAndCache (2475, 118819, 29);
public static string CachedString2476 () => CachedStrings [2476] ?? DecodeAndCache (2476, 118848, 17);
/// <summary>
/// The length 6 from 118865 reaches 118871 for entry 2478.
/// </summary>
public static string CachedString2477 () => CachedStrings [2477] ?? DecodeAndCache (2477, 118865, 6);
public static string CachedString2478 () => CachedStrings [2478] ?? DecodeAndCache (2478, 118871, 14);
public static string CachedString2479 () => CachedStrings [2479] ?? DecodeAndCache (2479, 118885, 18);
public static string CachedString2480 () => CachedStrings [2480] ?? DecodeAndCache (2480, 118903, 44);
public static string CachedString2481 () => CachedStrings [2481] ?? DecodeAndCache (2481, 118947, 20);
public static string CachedString2482 () => CachedStrings [2482] ?? DecodeAndCache (2482, 118967, 29);
public static string CachedString2483 () => CachedStrings [2483] ?? DecodeAndCache (2483, 118996, 30);
public static string CachedString2484 () => CachedStrings [2484] ?? DecodeAndCache (2484, 119026, 7);
/// <summary>
/// The length 2 appears again, the same as entry 2357's. It covers 119033 and 119034, and entry
/// 2486 begins at 119035.
/// </summary>
public static string CachedString2485 () => CachedStrings [2485] ?? DecodeAndCache (2485, 119033, 2);
public static string CachedString2486 () => CachedStrings [2486] ?? DecodeAndCache (2486, 119035, 9);
/// <summary>
/// The length 167 from 119044 lands on 119211, the start of entry 2488.
/// </summary>
public static string CachedString2487 () => CachedStrings [2487] ?? DecodeAndCache (2487, 119044, 167);
public static string CachedString2488 () => CachedStrings [2488] ?? DecodeAndCache (2488, 119211, 95);
public static string CachedString2489 () => CachedStrings [2489] ?? DecodeAndCache (2489, 119306, 43);
/// <summary>
/// The length 175 is the third-longest here, from 119349 to 119524, where entry 2491 starts.
/// </summary>
public static string CachedString2490 () => CachedStrings [2490] ?? DecodeAndCache (2490, 119349, 175);
public static string CachedString2491 () => CachedStrings [2491] ?? DecodeAndCache (2491, 119524, 90);
public static string CachedString2492 () => CachedStrings [2492] ?? DecodeAndCache (2492, 119614, 77);
public static string CachedString2493 () => CachedStrings [2493] ?? DecodeAndCache (2493, 119691, 83);
/// <summary>
/// The length 136 from 119774 gives 119910 for entry 2495.
/// </summary>
public static string CachedString2494 () => CachedStrings [2494] ?? DecodeAndCache (2494, 119774, 136);
public static string CachedString2495 () => CachedStrings [2495] ?? DecodeAndCache (2495, 119910, 44);
public static string CachedString2496 () => CachedStrings [2496] ?? DecodeAndCache (2496, 119954, 55);
public static string CachedString2497 () => CachedStrings [2497] ?? DecodeAndCache (2497, 120009, 16);
public static string CachedString2498 () => CachedStrings [2498] ?? DecodeAndCache (2498, 120025, 59);
/// <summary>
/// The length 10 from 120084 reaches 120094, the start of entry 2500.
/// </summary>
public static string CachedString2499 () => CachedStrings [2499] ?? DecodeAndCache (2499, 120084, 10);
public static string CachedString2500 () => CachedStrings [2500] ?? DecodeAndCache (2500, 120094, 42);
public static string CachedString2501 () => CachedStrings [2501] ?? DecodeAndCache (2501, 120136, 28);
public static string CachedString2502 () => CachedStrings [2502] ?? DecodeAndCache (2502, 120164, 33);
public static string CachedString2503 () => CachedStrings [2503] ?? DecodeAndCache (2503, 120197, 120);
public static string CachedString2504 () => CachedStrings [2504] ?? DecodeAndCache (2504, 120317, 54);
public static string CachedString2505 () => CachedStrings [2505] ?? DecodeAndCache (2505, 120371, 25);
public static string CachedString2506 () => CachedStrings [2506] ?? DecodeAndCache (2506, 120396, 65);
/// <summary>
/// The length 16 from 120461 gives 120477, the start on the next line.
/// </summary>
public static string CachedString2507 () => CachedStrings [2507] ?? DecodeAndCache (2507, 120461, 16);
public static string CachedString2508 () => CachedStrings [2508] ?? DecodeAndCache (2508, 120477, 36);
public static string CachedString2509 () => CachedStrings [2509] ?? DecodeAndCache (2509, 120513, 94);
public static string CachedString2510 () => CachedStrings [2510] ?? DecodeAndCache (2510, 120607, 62);
public static string CachedString2511 () => CachedStrings [2511] ?? DecodeAndCache (2511, 120669, 44);
/// <summary>
/// The length 18 from 120713 gives 120731 for entry 2513.
/// </summary>
public static string CachedString2512 () => CachedStrings [2512] ?? DecodeAndCache (2512, 120713, 18);
public static string CachedString2513 () => CachedStrings [2513] ?? DecodeAndCache (2513, 120731, 69);
public static string CachedString2514 () => CachedStrings [2514] ?? DecodeAndCache (2514, 120800, 22);
/// <summary>
/// This is the last accessor in this range and carries the highest start here, 120822. With length
/// 111, it covers positions up to 120932. As in every accessor above, it passes its own number,
/// 2515, as the first argument, matching the slot it reads.
/// </summary>
public static string CachedString2515 () => CachedStrings [2515] ?? DecodeAndCache (2515, 120822, 111);

} }
