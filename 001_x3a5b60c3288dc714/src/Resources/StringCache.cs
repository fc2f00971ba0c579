/*
 * Hands out strings by slot number from the shared CachedStrings array, filling each slot on first
 * use. Every getter reads CachedStrings at a fixed index, and only when that slot is null does it
 * call DecodeAndCache with the same index plus two more numbers, returning whatever that call
 * gives. The index always equals the first argument, and in the GetString, GetText and
 * GetCachedString getters it also equals the number in the method name. Taken in declaration
 * order, each getter's second argument equals the previous getter's second plus third argument, so
 * the pairs chain end to end from 226256. Getters share state only through CachedStrings and
 * DecodeAndCache.
 */
namespace Resources
{
    internal partial class StringCache
    {
        /// <summary>
        /// The chain starts here: second argument 226256 with third argument 1, so GetString4940
        /// begins at 226256 + 1 = 226257.
        /// </summary>
        public static string GetString4939() => StringCache.CachedStrings[4939] ?? StringCache.DecodeAndCache(4939, 226256, 1);

        /// <summary>
        /// Only a null slot 4940 reaches DecodeAndCache; once the slot is filled, the ?? returns
        /// the array entry and the trailing numbers are not used again.
        /// </summary>
        public static string GetString4940() => StringCache.CachedStrings[4940] ?? StringCache.DecodeAndCache(4940, 226257, 2);

        /// <summary>
        /// 226259 is 226257 + 2, taken from GetString4940; changing either earlier number without
        /// moving this one would open a gap or an overlap in the chain.
        /// </summary>
        public static string GetString4941() => StringCache.CachedStrings[4941] ?? StringCache.DecodeAndCache(4941, 226259, 2);

        /// <summary>
        /// Third argument 5; 226261 + 5 = 226266, the second argument of GetString4943.
        /// </summary>
        public static string GetString4942() => StringCache.CachedStrings[4942] ?? StringCache.DecodeAndCache(4942, 226261, 5);

        /// <summary>
        /// 226266 + 6 = 226272 feeds GetString4944, which then adds its own 4.
        /// </summary>
        public static string GetString4943() => StringCache.CachedStrings[4943] ?? StringCache.DecodeAndCache(4943, 226266, 6);

        /// <summary>
        /// 226272 + 4 = 226276, the second argument of GetString4945.
        /// </summary>
        public static string GetString4944() => StringCache.CachedStrings[4944] ?? StringCache.DecodeAndCache(4944, 226272, 4);

        public static string GetString4945() => StringCache.CachedStrings[4945] ?? StringCache.DecodeAndCache(4945, 226276, 6);

        /// <summary>
        /// Third argument 8, the same width every getter uses from GetText0 on; here 226282 + 8 =
        /// 226290.
        /// </summary>
        public static string GetString4946() => StringCache.CachedStrings[4946] ?? StringCache.DecodeAndCache(4946, 226282, 8);

        /// <summary>
        /// 226290 + 3 = 226293 for GetString4948.
        /// </summary>
        public static string GetString4947() => StringCache.CachedStrings[4947] ?? StringCache.DecodeAndCache(4947, 226290, 3);

        public static string GetString4948() => StringCache.CachedStrings[4948] ?? StringCache.DecodeAndCache(4948, 226293, 7);

        public static string GetString4949() => StringCache.CachedStrings[4949] ?? StringCache.DecodeAndCache(4949, 226300, 5);

        /// <summary>
        /// 226305 + 11 = 226316, where GetString4951 begins.
        /// </summary>
        public static string GetString4950() => StringCache.CachedStrings[4950] ?? StringCache.DecodeAndCache(4950, 226305, 11);

        /// <summary>
        /// Spans 20 units: 226316 + 20 = 226336 for GetString4952.
        /// </summary>
        public static string GetString4951() => StringCache.CachedStrings[4951] ?? StringCache.DecodeAndCache(4951, 226316, 20);

        public static string GetString4952() => StringCache.CachedStrings[4952] ?? StringCache.DecodeAndCache(4952, 226336, 11);

        public static string GetString4953() => StringCache.CachedStrings[4953] ?? StringCache.DecodeAndCache(4953, 226347, 14);

        /// <summary>
        /// 23 is the largest third argument among these getters: 226361 + 23 = 226384 feeds
        /// GetString4955.
        /// </summary>
        public static string GetString4954() => StringCache.CachedStrings[4954] ?? StringCache.DecodeAndCache(4954, 226361, 23);

        public static string GetString4955() => StringCache.CachedStrings[4955] ?? StringCache.DecodeAndCache(4955, 226384, 20);

        /// <summary>
        /// 226404 + 10 = 226414, the second argument of GetString4957.
        /// </summary>
        public static string GetString4956() => StringCache.CachedStrings[4956] ?? StringCache.DecodeAndCache(4956, 226404, 10);

        /// <summary>
        /// 226414 + 19 = 226433 for GetString4958.
        /// </summary>
        public static string GetString4957() => StringCache.CachedStrings[4957] ?? StringCache.DecodeAndCache(4957, 226414, 19);

        public static string GetString4958() => StringCache.CachedStrings[4958] ?? StringCache.DecodeAndCache(4958, 226433, 2);

        public static string GetString4959() => StringCache.CachedStrings[4959] ?? StringCache.DecodeAndCache(4959, 226435, 4);

        /// <summary>
        /// 226439 + 3 = 226442 for GetString4961.
        /// </summary>
        public static string GetString4960() => StringCache.CachedStrings[4960] ?? StringCache.DecodeAndCache(4960, 226439, 3);

        public static string GetString4961() => StringCache.CachedStrings[4961] ?? StringCache.DecodeAndCache(4961, 226442, 2);

        /// <summary>
        /// Third argument 1, as in GetString4939: 226444 + 1 = 226445.
        /// </summary>
        public static string GetString4962() => StringCache.CachedStrings[4962] ?? StringCache.DecodeAndCache(4962, 226444, 1);

        public static string GetString4963() => StringCache.CachedStrings[4963] ?? StringCache.DecodeAndCache(4963, 226445, 3);

        /// <summary>
        /// Third argument 9: 226448 + 9 = 226457 for GetString4965.
        /// </summary>
        public static string GetString4964() => StringCache.CachedStrings[4964] ?? StringCache.DecodeAndCache(4964, 226448, 9);

        public static string GetString4965() => StringCache.CachedStrings[4965] ?? StringCache.DecodeAndCache(4965, 226457, 3);

        /// <summary>
        /// Third argument 12: 226460 + 12 = 226472 for GetString4967.
        /// </summary>
        public static string GetString4966() => StringCache.CachedStrings[4966] ?? StringCache.DecodeAndCache(4966, 226460, 12);

        public static string GetString4967() => StringCache.CachedStrings[4967] ?? StringCache.DecodeAndCache(4967, 226472, 5);

        /// <summary>
        /// Last of the 30 GetString getters (slots 4939 to 4968). Their third arguments sum to 225,
        /// so the chain runs from 226256 to 226256 + 225 = 226481, the second argument of GetText0.
        /// </summary>
        public static string GetString4968() => StringCache.CachedStrings[4968] ?? StringCache.DecodeAndCache(4968, 226477, 4);

        /// <summary>
        /// From here to the end, every getter passes 8 as the third argument, so each second
        /// argument is the previous one plus 8; for GetText0 to GetText13 that gives 226481 + 8 ×
        /// index, e.g. GetText5 is 226481 + 40 = 226521.
        /// </summary>
        public static string GetText0() => StringCache.CachedStrings[0] ?? StringCache.DecodeAndCache(0, 226481, 8);

        public static string GetText1() => StringCache.CachedStrings[1] ?? StringCache.DecodeAndCache(1, 226489, 8);

        public static string GetText2() => StringCache.CachedStrings[2] ?? StringCache.DecodeAndCache(2, 226497, 8);

        public static string GetText3() => StringCache.CachedStrings[3] ?? StringCache.DecodeAndCache(3, 226505, 8);

        public static string GetText4() => StringCache.CachedStrings[4] ?? StringCache.DecodeAndCache(4, 226513, 8);

        public static string GetText5() => StringCache.CachedStrings[5] ?? StringCache.DecodeAndCache(5, 226521, 8);

        public static string GetText6() => StringCache.CachedStrings[6] ?? StringCache.DecodeAndCache(6, 226529, 8);

        public static string GetText7() => StringCache.CachedStrings[7] ?? StringCache.DecodeAndCache(7, 226537, 8);

        /// <summary>
        /// Slot 8: 226481 + 8 × 8 = 226545.
        /// </summary>
        public static string GetText8() => StringCache.CachedStrings[8] ?? StringCache.DecodeAndCache(8, 226545, 8);

        public static string GetText9() => StringCache.CachedStrings[9] ?? StringCache.DecodeAndCache(9, 226553, 8);

        public static string GetText10() => StringCache.CachedStrings[10] ?? StringCache.DecodeAndCache(10, 226561, 8);

        public static string GetText11() => StringCache.CachedStrings[11] ?? StringCache.DecodeAndCache(11, 226569, 8);

        public static string GetText12() => StringCache.CachedStrings[12] ?? StringCache.DecodeAndCache(12, 226577, 8);

        /// <summary>
        /// GetText13: 226481 + 8 × 13 = 226585, the last slot where the index formula holds.
        /// </summary>
        public static string GetText13() => StringCache.CachedStrings[13] ?? StringCache.DecodeAndCache(13, 226585, 8);

        /// <summary>
        /// Slot 14 has no getter, yet the second argument rises only by 8 to 226593 rather than to
        /// 226481 + 8 × 15 = 226601; the chain follows declaration order, not slot index.
        /// </summary>
        public static string GetText15() => StringCache.CachedStrings[15] ?? StringCache.DecodeAndCache(15, 226593, 8);

        public static string GetText16() => StringCache.CachedStrings[16] ?? StringCache.DecodeAndCache(16, 226601, 8);

        public static string GetText17() => StringCache.CachedStrings[17] ?? StringCache.DecodeAndCache(17, 226609, 8);

        /// <summary>
        /// The slot index jumps from 17 to 72 with no jump in the second argument: 226609 + 8 =
        /// 226617.
        /// </summary>
        public static string GetText72() => StringCache.CachedStrings[72] ?? StringCache.DecodeAndCache(72, 226617, 8);

        public static string GetText73() => StringCache.CachedStrings[73] ?? StringCache.DecodeAndCache(73, 226625, 8);

        public static string GetText74() => StringCache.CachedStrings[74] ?? StringCache.DecodeAndCache(74, 226633, 8);

        public static string GetText75() => StringCache.CachedStrings[75] ?? StringCache.DecodeAndCache(75, 226641, 8);

        public static string GetText76() => StringCache.CachedStrings[76] ?? StringCache.DecodeAndCache(76, 226649, 8);

        /// <summary>
        /// Slot 77: 226617 + 8 × (77 − 72) = 226657.
        /// </summary>
        public static string GetText77() => StringCache.CachedStrings[77] ?? StringCache.DecodeAndCache(77, 226657, 8);

        public static string GetText78() => StringCache.CachedStrings[78] ?? StringCache.DecodeAndCache(78, 226665, 8);

        public static string GetText79() => StringCache.CachedStrings[79] ?? StringCache.DecodeAndCache(79, 226673, 8);

        public static string GetText80() => StringCache.CachedStrings[80] ?? StringCache.DecodeAndCache(80, 226681, 8);

        public static string GetText81() => StringCache.CachedStrings[81] ?? StringCache.DecodeAndCache(81, 226689, 8);

        public static string GetText82() => StringCache.CachedStrings[82] ?? StringCache.DecodeAndCache(82, 226697, 8);

        public static string GetText83() => StringCache.CachedStrings[83] ?? StringCache.DecodeAndCache(83, 226705, 8);

        /// <summary>
        /// GetText72 to GetText84 fit 226617 + 8 × (index − 72); for 84 that is 226617 + 96 =
        /// 226713.
        /// </summary>
        public static string GetText84() => StringCache.CachedStrings[84] ?? StringCache.DecodeAndCache(84, 226713, 8);

        /// <summary>
        /// Slot 86 follows 84 directly: the formula above would give 226729, but the chain gives
        /// 226713 + 8 = 226721.
        /// </summary>
        public static string GetText86() => StringCache.CachedStrings[86] ?? StringCache.DecodeAndCache(86, 226721, 8);

        /// <summary>
        /// Slot 100 takes 226729 and slot 108 takes 226737; each getter still advances by 8 however
        /// far the slot index jumps.
        /// </summary>
        public static string GetText100() => StringCache.CachedStrings[100] ?? StringCache.DecodeAndCache(100, 226729, 8);

        public static string GetText108() => StringCache.CachedStrings[108] ?? StringCache.DecodeAndCache(108, 226737, 8);

        /// <summary>
        /// Slots 110 to 118 occupy 226745 through 226809, that is 226745 + 8 × (index − 110).
        /// </summary>
        public static string GetText110() => StringCache.CachedStrings[110] ?? StringCache.DecodeAndCache(110, 226745, 8);

        public static string GetText111() => StringCache.CachedStrings[111] ?? StringCache.DecodeAndCache(111, 226753, 8);

        public static string GetText112() => StringCache.CachedStrings[112] ?? StringCache.DecodeAndCache(112, 226761, 8);

        public static string GetText113() => StringCache.CachedStrings[113] ?? StringCache.DecodeAndCache(113, 226769, 8);

        public static string GetText114() => StringCache.CachedStrings[114] ?? StringCache.DecodeAndCache(114, 226777, 8);

        /// <summary>
        /// Slot 115: 226745 + 8 × 5 = 226785.
        /// </summary>
        public static string GetText115() => StringCache.CachedStrings[115] ?? StringCache.DecodeAndCache(115, 226785, 8);

        public static string GetText116() => StringCache.CachedStrings[116] ?? StringCache.DecodeAndCache(116, 226793, 8);

        public static string GetText117() => StringCache.CachedStrings[117] ?? StringCache.DecodeAndCache(117, 226801, 8);

        public static string GetText118() => StringCache.CachedStrings[118] ?? StringCache.DecodeAndCache(118, 226809, 8);

        /// <summary>
        /// The single slots 171, 179, 217 and 267 take 226817, 226825, 226833 and 226841, one
        /// 8-wide step each.
        /// </summary>
        public static string GetText171() => StringCache.CachedStrings[171] ?? StringCache.DecodeAndCache(171, 226817, 8);

        public static string GetText179() => StringCache.CachedStrings[179] ?? StringCache.DecodeAndCache(179, 226825, 8);

        public static string GetText217() => StringCache.CachedStrings[217] ?? StringCache.DecodeAndCache(217, 226833, 8);

        public static string GetText267() => StringCache.CachedStrings[267] ?? StringCache.DecodeAndCache(267, 226841, 8);

        /// <summary>
        /// Slots 326 and 327 take 226849 and 226857, then slots 356 to 358 take 226865 to 226881.
        /// </summary>
        public static string GetText326() => StringCache.CachedStrings[326] ?? StringCache.DecodeAndCache(326, 226849, 8);

        public static string GetText327() => StringCache.CachedStrings[327] ?? StringCache.DecodeAndCache(327, 226857, 8);

        public static string GetText356() => StringCache.CachedStrings[356] ?? StringCache.DecodeAndCache(356, 226865, 8);

        public static string GetText357() => StringCache.CachedStrings[357] ?? StringCache.DecodeAndCache(357, 226873, 8);

        public static string GetText358() => StringCache.CachedStrings[358] ?? StringCache.DecodeAndCache(358, 226881, 8);

        public static string GetText421() => StringCache.CachedStrings[421] ?? StringCache.DecodeAndCache(421, 226889, 8);

        public static string GetText422() => StringCache.CachedStrings[422] ?? StringCache.DecodeAndCache(422, 226897, 8);

        /// <summary>
        /// Slots 469 to 476 occupy 226905 to 226961, each 8 past the one before.
        /// </summary>
        public static string GetText469() => StringCache.CachedStrings[469] ?? StringCache.DecodeAndCache(469, 226905, 8);

        public static string GetText470() => StringCache.CachedStrings[470] ?? StringCache.DecodeAndCache(470, 226913, 8);

        public static string GetText471() => StringCache.CachedStrings[471] ?? StringCache.DecodeAndCache(471, 226921, 8);

        public static string GetText472() => StringCache.CachedStrings[472] ?? StringCache.DecodeAndCache(472, 226929, 8);

        /// <summary>
        /// Slot 473: 226905 + 8 × 4 = 226937.
        /// </summary>
        public static string GetText473() => StringCache.CachedStrings[473] ?? StringCache.DecodeAndCache(473, 226937, 8);

        public static string GetText474() => StringCache.CachedStrings[474] ?? StringCache.DecodeAndCache(474, 226945, 8);

        public static string GetText475() => StringCache.CachedStrings[475] ?? StringCache.DecodeAndCache(475, 226953, 8);

        public static string GetText476() => StringCache.CachedStrings[476] ?? StringCache.DecodeAndCache(476, 226961, 8);

        public static string GetText557() => StringCache.CachedStrings[557] ?? StringCache.DecodeAndCache(557, 226969, 8);

        public static string GetText610() => StringCache.CachedStrings[610] ?? StringCache.DecodeAndCache(610, 226977, 8);

        public static string GetText679() => StringCache.CachedStrings[679] ?? StringCache.DecodeAndCache(679, 226985, 8);

        public static string GetText681() => StringCache.CachedStrings[681] ?? StringCache.DecodeAndCache(681, 226993, 8);

        /// <summary>
        /// Different name prefix, same shape: slot 1146 with 226993 + 8 = 227001, carried on from
        /// GetText681.
        /// </summary>
        public static string GetCachedString1146() => StringCache.CachedStrings[1146] ?? StringCache.DecodeAndCache(1146, 227001, 8);

        /// <summary>
        /// Slots 4554 to 4558 take 227009 to 227041; ArgNotNull then continues at 227049.
        /// </summary>
        public static string GetText4554() => StringCache.CachedStrings[4554] ?? StringCache.DecodeAndCache(4554, 227009, 8);

        public static string GetText4555() => StringCache.CachedStrings[4555] ?? StringCache.DecodeAndCache(4555, 227017, 8);

        public static string GetText4556() => StringCache.CachedStrings[4556] ?? StringCache.DecodeAndCache(4556, 227025, 8);

        /// <summary>
        /// Slot 4557: 227009 + 8 × 3 = 227033.
        /// </summary>
        public static string GetText4557() => StringCache.CachedStrings[4557] ?? StringCache.DecodeAndCache(4557, 227033, 8);

        public static string GetText4558() => StringCache.CachedStrings[4558] ?? StringCache.DecodeAndCache(4558, 227041, 8);

        /// <summary>
        /// From here to the end, the getters use consecutive slots 4969 to 5085, one per getter in
        /// order, with second argument 227049 + 8 × (slot − 4969). Slot 4969 is the next index
        /// after GetString4968, but its second argument continues from GetText4558 because
        /// declaration order sets the chain.
        /// </summary>
        public static string ArgNotNull() => StringCache.CachedStrings[4969] ?? StringCache.DecodeAndCache(4969, 227049, 8);

        /// <summary>
        /// Slot 4970: 227049 + 8 × 1 = 227057.
        /// </summary>
        public static string ArgNotNullArrow() => StringCache.CachedStrings[4970] ?? StringCache.DecodeAndCache(4970, 227057, 8);

        public static string ArgsNotArc() => StringCache.CachedStrings[4971] ?? StringCache.DecodeAndCache(4971, 227065, 8);

        /// <summary>
        /// Slot 4972: 227049 + 8 × 3 = 227073.
        /// </summary>
        public static string DegenerateArcText() => StringCache.CachedStrings[4972] ?? StringCache.DecodeAndCache(4972, 227073, 8);

        public static string GetArrangedItemFormat() => StringCache.CachedStrings[4973] ?? StringCache.DecodeAndCache(4973, 227081, 8);

        public static string GetAssignedItemText() => StringCache.CachedStrings[4974] ?? StringCache.DecodeAndCache(4974, 227089, 8);

        public static string GetAttachedItemText() => StringCache.CachedStrings[4975] ?? StringCache.DecodeAndCache(4975, 227097, 8);

        public static string GetBasicMeasurementsFormat() => StringCache.CachedStrings[4976] ?? StringCache.DecodeAndCache(4976, 227105, 8);

        /// <summary>
        /// Slot 4977: 227049 + 8 × 8 = 227113.
        /// </summary>
        public static string GetCircleFormat() => StringCache.CachedStrings[4977] ?? StringCache.DecodeAndCache(4977, 227113, 8);

        public static string GetComputeValueText() => StringCache.CachedStrings[4978] ?? StringCache.DecodeAndCache(4978, 227121, 8);

        public static string GetElementEntryFormat() => StringCache.CachedStrings[4979] ?? StringCache.DecodeAndCache(4979, 227129, 8);

        /// <summary>
        /// Slot 4980: 227049 + 8 × 11 = 227137.
        /// </summary>
        public static string GetEllipseFormat() => StringCache.CachedStrings[4980] ?? StringCache.DecodeAndCache(4980, 227137, 8);

        public static string GetExchangeEntryFormat() => StringCache.CachedStrings[4981] ?? StringCache.DecodeAndCache(4981, 227145, 8);

        public static string GetExtendedMeasurementFormat() => StringCache.CachedStrings[4982] ?? StringCache.DecodeAndCache(4982, 227153, 8);

        public static string GetFittedItemText() => StringCache.CachedStrings[4983] ?? StringCache.DecodeAndCache(4983, 227161, 8);

        public static string GetLinkEntryFormat() => StringCache.CachedStrings[4984] ?? StringCache.DecodeAndCache(4984, 227169, 8);

        public static string GetListEntryText() => StringCache.CachedStrings[4985] ?? StringCache.DecodeAndCache(4985, 227177, 8);

        public static string GetListRecordText() => StringCache.CachedStrings[4986] ?? StringCache.DecodeAndCache(4986, 227185, 8);

        public static string GetMeasurementValuesFormat() => StringCache.CachedStrings[4987] ?? StringCache.DecodeAndCache(4987, 227193, 8);

        public static string GetMissingBodyDataText() => StringCache.CachedStrings[4988] ?? StringCache.DecodeAndCache(4988, 227201, 8);

        public static string GetMissingSectionDataText() => StringCache.CachedStrings[4989] ?? StringCache.DecodeAndCache(4989, 227209, 8);

        public static string GetMissingTypeText() => StringCache.CachedStrings[4990] ?? StringCache.DecodeAndCache(4990, 227217, 8);

        public static string GetMissingVertexDataText() => StringCache.CachedStrings[4991] ?? StringCache.DecodeAndCache(4991, 227225, 8);

        public static string GetMoreMeasurementValuesFormat() => StringCache.CachedStrings[4992] ?? StringCache.DecodeAndCache(4992, 227233, 8);

        public static string GetMountedItemText() => StringCache.CachedStrings[4993] ?? StringCache.DecodeAndCache(4993, 227241, 8);

        /// <summary>
        /// Slot 4994: 227049 + 8 × 25 = 227249.
        /// </summary>
        public static string GetNoFlagText() => StringCache.CachedStrings[4994] ?? StringCache.DecodeAndCache(4994, 227249, 8);

        public static string GetNoValuesText() => StringCache.CachedStrings[4995] ?? StringCache.DecodeAndCache(4995, 227257, 8);

        public static string GetNoteText() => StringCache.CachedStrings[4996] ?? StringCache.DecodeAndCache(4996, 227265, 8);

        /// <summary>
        /// Slot 4997: 227049 + 8 × 28 = 227273.
        /// </summary>
        public static string GetNullEntryText() => StringCache.CachedStrings[4997] ?? StringCache.DecodeAndCache(4997, 227273, 8);

        public static string GetNullFieldText() => StringCache.CachedStrings[4998] ?? StringCache.DecodeAndCache(4998, 227281, 8);

        public static string GetNullItemText() => StringCache.CachedStrings[4999] ?? StringCache.DecodeAndCache(4999, 227289, 8);

        public static string GetNullLinkText() => StringCache.CachedStrings[5000] ?? StringCache.DecodeAndCache(5000, 227297, 8);

        public static string GetNullListItemText() => StringCache.CachedStrings[5001] ?? StringCache.DecodeAndCache(5001, 227305, 8);

        /// <summary>
        /// Slot 5002: 227049 + 8 × 33 = 227313.
        /// </summary>
        public static string GetNullMeasurementPairText() => StringCache.CachedStrings[5002] ?? StringCache.DecodeAndCache(5002, 227313, 8);

        public static string GetNullMeasurementsText() => StringCache.CachedStrings[5003] ?? StringCache.DecodeAndCache(5003, 227321, 8);

        public static string GetNullRecordText() => StringCache.CachedStrings[5004] ?? StringCache.DecodeAndCache(5004, 227329, 8);

        public static string GetNullShapeText() => StringCache.CachedStrings[5005] ?? StringCache.DecodeAndCache(5005, 227337, 8);

        public static string GetNullTemplateText() => StringCache.CachedStrings[5006] ?? StringCache.DecodeAndCache(5006, 227345, 8);

        /// <summary>
        /// Slot 5007: 227049 + 8 × 38 = 227353.
        /// </summary>
        public static string GetPairEntryText() => StringCache.CachedStrings[5007] ?? StringCache.DecodeAndCache(5007, 227353, 8);

        public static string GetPairSeparatorText() => StringCache.CachedStrings[5008] ?? StringCache.DecodeAndCache(5008, 227361, 8);

        public static string GetPairValuesFormat() => StringCache.CachedStrings[5009] ?? StringCache.DecodeAndCache(5009, 227369, 8);

        public static string GetPositionedItemFormat() => StringCache.CachedStrings[5010] ?? StringCache.DecodeAndCache(5010, 227377, 8);

        public static string GetPriceOfferFormat() => StringCache.CachedStrings[5011] ?? StringCache.DecodeAndCache(5011, 227385, 8);

        public static string GetPriceQuoteFormat() => StringCache.CachedStrings[5012] ?? StringCache.DecodeAndCache(5012, 227393, 8);

        /// <summary>
        /// Slot 5013: 227049 + 8 × 44 = 227401.
        /// </summary>
        public static string GetPrimaryKeyText() => StringCache.CachedStrings[5013] ?? StringCache.DecodeAndCache(5013, 227401, 8);

        public static string GetProfileAFormat() => StringCache.CachedStrings[5014] ?? StringCache.DecodeAndCache(5014, 227409, 8);

        public static string GetProfileBFormat() => StringCache.CachedStrings[5015] ?? StringCache.DecodeAndCache(5015, 227417, 8);

        public static string GetProfileCFormat() => StringCache.CachedStrings[5016] ?? StringCache.DecodeAndCache(5016, 227425, 8);

        public static string GetProfileDFormat() => StringCache.CachedStrings[5017] ?? StringCache.DecodeAndCache(5017, 227433, 8);

        public static string GetProfileEFormat() => StringCache.CachedStrings[5018] ?? StringCache.DecodeAndCache(5018, 227441, 8);

        /// <summary>
        /// Slot 5019: 227049 + 8 × 50 = 227449.
        /// </summary>
        public static string GetProfileFFormat() => StringCache.CachedStrings[5019] ?? StringCache.DecodeAndCache(5019, 227449, 8);

        public static string GetProfileGFormat() => StringCache.CachedStrings[5020] ?? StringCache.DecodeAndCache(5020, 227457, 8);

        public static string GetProfileHFormat() => StringCache.CachedStrings[5021] ?? StringCache.DecodeAndCache(5021, 227465, 8);

        public static string GetProfileIText() => StringCache.CachedStrings[5022] ?? StringCache.DecodeAndCache(5022, 227473, 8);

        public static string GetProfileJFormat() => StringCache.CachedStrings[5023] ?? StringCache.DecodeAndCache(5023, 227481, 8);

        public static string GetProfileKFormat() => StringCache.CachedStrings[5024] ?? StringCache.DecodeAndCache(5024, 227489, 8);

        /// <summary>
        /// Slot 5025, between GetProfileKFormat (5024) and GetProfileLFormat (5026): 227049 + 8 ×
        /// 56 = 227497.
        /// </summary>
        public static string GetProfileKMiddleFormat() => StringCache.CachedStrings[5025] ?? StringCache.DecodeAndCache(5025, 227497, 8);

        public static string GetProfileLFormat() => StringCache.CachedStrings[5026] ?? StringCache.DecodeAndCache(5026, 227505, 8);

        public static string GetQueueSettingsText() => StringCache.CachedStrings[5027] ?? StringCache.DecodeAndCache(5027, 227513, 8);

        public static string GetRangeEndFormat() => StringCache.CachedStrings[5028] ?? StringCache.DecodeAndCache(5028, 227521, 8);

        public static string GetRangeMiddleFormat() => StringCache.CachedStrings[5029] ?? StringCache.DecodeAndCache(5029, 227529, 8);

        public static string GetRangeStartFormat() => StringCache.CachedStrings[5030] ?? StringCache.DecodeAndCache(5030, 227537, 8);

        /// <summary>
        /// Slot 5031: 227049 + 8 × 62 = 227545.
        /// </summary>
        public static string GetReportEntryText() => StringCache.CachedStrings[5031] ?? StringCache.DecodeAndCache(5031, 227545, 8);

        public static string GetSecondaryKeyText() => StringCache.CachedStrings[5032] ?? StringCache.DecodeAndCache(5032, 227553, 8);

        public static string GetSplitEntryFormat() => StringCache.CachedStrings[5033] ?? StringCache.DecodeAndCache(5033, 227561, 8);

        public static string GetStoredItemText() => StringCache.CachedStrings[5034] ?? StringCache.DecodeAndCache(5034, 227569, 8);

        public static string GetSweptModeText() => StringCache.CachedStrings[5035] ?? StringCache.DecodeAndCache(5035, 227577, 8);

        public static string GetTertiaryKeyText() => StringCache.CachedStrings[5036] ?? StringCache.DecodeAndCache(5036, 227585, 8);

        public static string GetTransferEntryFormat() => StringCache.CachedStrings[5037] ?? StringCache.DecodeAndCache(5037, 227593, 8);

        public static string GetTripleEntryFormat() => StringCache.CachedStrings[5038] ?? StringCache.DecodeAndCache(5038, 227601, 8);

        public static string GetTripleValuesFormat() => StringCache.CachedStrings[5039] ?? StringCache.DecodeAndCache(5039, 227609, 8);

        /// <summary>
        /// Slot 5040: 227049 + 8 × 71 = 227617.
        /// </summary>
        public static string GetValueRecordFormat() => StringCache.CachedStrings[5040] ?? StringCache.DecodeAndCache(5040, 227617, 8);

        public static string NonPlanarRegionText() => StringCache.CachedStrings[5041] ?? StringCache.DecodeAndCache(5041, 227625, 8);

        /// <summary>
        /// Slot 5042 with second argument 227049 + 8 × 73 = 227633, behind the same null check as
        /// every other getter.
        /// </summary>
        public static string Oc() => StringCache.CachedStrings[5042] ?? StringCache.DecodeAndCache(5042, 227633, 8);

        public static string RegionContainsViewpointText() => StringCache.CachedStrings[5043] ?? StringCache.DecodeAndCache(5043, 227641, 8);

        public static string RegionOffPlaneText() => StringCache.CachedStrings[5044] ?? StringCache.DecodeAndCache(5044, 227649, 8);

        public static string RegionTiltedText() => StringCache.CachedStrings[5045] ?? StringCache.DecodeAndCache(5045, 227657, 8);

        /// <summary>
        /// Slot 5046: 227049 + 8 × 77 = 227665.
        /// </summary>
        public static string SweepOutOfRangeText() => StringCache.CachedStrings[5046] ?? StringCache.DecodeAndCache(5046, 227665, 8);

        /// <summary>
        /// Slot 5047: 227049 + 8 × 78 = 227673.
        /// </summary>
        public static string XX() => StringCache.CachedStrings[5047] ?? StringCache.DecodeAndCache(5047, 227673, 8);

        /// <summary>
        /// Slot 5048: 227049 + 8 × 79 = 227681; the following getters keep taking one slot each in
        /// declaration order.
        /// </summary>
        public static string aAM() => StringCache.CachedStrings[5048] ?? StringCache.DecodeAndCache(5048, 227681, 8);

        public static string aAo() => StringCache.CachedStrings[5049] ?? StringCache.DecodeAndCache(5049, 227689, 8);

        public static string aLC() => StringCache.CachedStrings[5050] ?? StringCache.DecodeAndCache(5050, 227697, 8);

        public static string aNO() => StringCache.CachedStrings[5051] ?? StringCache.DecodeAndCache(5051, 227705, 8);

        public static string aNX() => StringCache.CachedStrings[5052] ?? StringCache.DecodeAndCache(5052, 227713, 8);

        /// <summary>
        /// Slot 5053: 227049 + 8 × 84 = 227721.
        /// </summary>
        public static string aOA() => StringCache.CachedStrings[5053] ?? StringCache.DecodeAndCache(5053, 227721, 8);

        public static string aOB() => StringCache.CachedStrings[5054] ?? StringCache.DecodeAndCache(5054, 227729, 8);

        public static string aOC() => StringCache.CachedStrings[5055] ?? StringCache.DecodeAndCache(5055, 227737, 8);

        public static string aOD() => StringCache.CachedStrings[5056] ?? StringCache.DecodeAndCache(5056, 227745, 8);

        public static string aOE() => StringCache.CachedStrings[5057] ?? StringCache.DecodeAndCache(5057, 227753, 8);

        /// <summary>
        /// Slot 5058: 227049 + 8 × 89 = 227761, just before aOa at 227769.
        /// </summary>
        public static string aOF() => StringCache.CachedStrings[5058] ?? StringCache.DecodeAndCache(5058, 227761, 8);

        public static string aOa() => StringCache.CachedStrings[5059] ?? StringCache.DecodeAndCache(5059, 227769, 8);

        public static string aOb() => StringCache.CachedStrings[5060] ?? StringCache.DecodeAndCache(5060, 227777, 8);

        public static string aOc() => StringCache.CachedStrings[5061] ?? StringCache.DecodeAndCache(5061, 227785, 8);

        public static string aOd() => StringCache.CachedStrings[5062] ?? StringCache.DecodeAndCache(5062, 227793, 8);

        public static string aOe() => StringCache.CachedStrings[5063] ?? StringCache.DecodeAndCache(5063, 227801, 8);

        public static string aOf() => StringCache.CachedStrings[5064] ?? StringCache.DecodeAndCache(5064, 227809, 8);

        /// <summary>
        /// Slot 5065: 227049 + 8 × 96 = 227817.
        /// </summary>
        public static string anB() => StringCache.CachedStrings[5065] ?? StringCache.DecodeAndCache(5065, 227817, 8);

        public static string anN() => StringCache.CachedStrings[5066] ?? StringCache.DecodeAndCache(5066, 227825, 8);

        public static string anR() => StringCache.CachedStrings[5067] ?? StringCache.DecodeAndCache(5067, 227833, 8);

        public static string anS() => StringCache.CachedStrings[5068] ?? StringCache.DecodeAndCache(5068, 227841, 8);

        public static string anT() => StringCache.CachedStrings[5069] ?? StringCache.DecodeAndCache(5069, 227849, 8);

        /// <summary>
        /// Slot 5070: 227049 + 8 × 101 = 227857.
        /// </summary>
        public static string anU() => StringCache.CachedStrings[5070] ?? StringCache.DecodeAndCache(5070, 227857, 8);

        public static string anV() => StringCache.CachedStrings[5071] ?? StringCache.DecodeAndCache(5071, 227865, 8);

        public static string anW() => StringCache.CachedStrings[5072] ?? StringCache.DecodeAndCache(5072, 227873, 8);

        public static string anX() => StringCache.CachedStrings[5073] ?? StringCache.DecodeAndCache(5073, 227881, 8);

        public static string anY() => StringCache.CachedStrings[5074] ?? StringCache.DecodeAndCache(5074, 227889, 8);

        public static string anZ() => StringCache.CachedStrings[5075] ?? StringCache.DecodeAndCache(5075, 227897, 8);

        /// <summary>
        /// Slot 5076: 227049 + 8 × 107 = 227905.
        /// </summary>
        public static string anq() => StringCache.CachedStrings[5076] ?? StringCache.DecodeAndCache(5076, 227905, 8);

        public static string anr() => StringCache.CachedStrings[5077] ?? StringCache.DecodeAndCache(5077, 227913, 8);

        public static string ans() => StringCache.CachedStrings[5078] ?? StringCache.DecodeAndCache(5078, 227921, 8);

        public static string ant() => StringCache.CachedStrings[5079] ?? StringCache.DecodeAndCache(5079, 227929, 8);

        /// <summary>
        /// Slot 5080: 227049 + 8 × 111 = 227937.
        /// </summary>
        public static string anu() => StringCache.CachedStrings[5080] ?? StringCache.DecodeAndCache(5080, 227937, 8);

        public static string anv() => StringCache.CachedStrings[5081] ?? StringCache.DecodeAndCache(5081, 227945, 8);

        public static string anw() => StringCache.CachedStrings[5082] ?? StringCache.DecodeAndCache(5082, 227953, 8);

        public static string anx() => StringCache.CachedStrings[5083] ?? StringCache.DecodeAndCache(5083, 227961, 8);

        public static string any() => StringCache.CachedStrings[5084] ?? StringCache.DecodeAndCache(5084, 227969, 8);

        /// <summary>
        /// Last getter: slot 5085 at 227049 + 8 × 116 = 227977, so with width 8 the chain ends at
        /// 227985.
        /// </summary>
        public static string anz() => StringCache.CachedStrings[5085] ?? StringCache.DecodeAndCache(5085, 227977, 8);
    }
}
