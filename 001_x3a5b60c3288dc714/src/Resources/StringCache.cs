namespace Resources
{
    internal partial class StringCache
    {
        /// <summary>
        /// The lookup is lazy: a null slot in CachedStrings means the text has not been decoded
        /// yet, so DecodeAndCache runs and its result fills that slot for later calls. The first
        /// argument always equals the method's own number and the slot it reads.
        /// </summary>
        public static string GetString4939() => StringCache.CachedStrings[4939] ?? StringCache.DecodeAndCache(4939, 226256, 1);

        /// <summary>
        /// The second argument continues the chain. Each accessor's second argument equals the
        /// previous accessor's second plus its third, e.g. 226256 + 1 = 226257.
        /// </summary>
        public static string GetString4940() => StringCache.CachedStrings[4940] ?? StringCache.DecodeAndCache(4940, 226257, 2);

        /// <summary>
        /// The chain continues: 226257 + 2 = 226259. Keep the chain intact when adding or editing
        /// accessors.
        /// </summary>
        public static string GetString4941() => StringCache.CachedStrings[4941] ?? StringCache.DecodeAndCache(4941, 226259, 2);

        public static string GetString4942() => StringCache.CachedStrings[4942] ?? StringCache.DecodeAndCache(4942, 226261, 5);

        public static string GetString4943() => StringCache.CachedStrings[4943] ?? StringCache.DecodeAndCache(4943, 226266, 6);

        public static string GetString4944() => StringCache.CachedStrings[4944] ?? StringCache.DecodeAndCache(4944, 226272, 4);

        public static string GetString4945() => StringCache.CachedStrings[4945] ?? StringCache.DecodeAndCache(4945, 226276, 6);

        public static string GetString4946() => StringCache.CachedStrings[4946] ?? StringCache.DecodeAndCache(4946, 226282, 8);

        public static string GetString4947() => StringCache.CachedStrings[4947] ?? StringCache.DecodeAndCache(4947, 226290, 3);

        public static string GetString4948() => StringCache.CachedStrings[4948] ?? StringCache.DecodeAndCache(4948, 226293, 7);

        public static string GetString4949() => StringCache.CachedStrings[4949] ?? StringCache.DecodeAndCache(4949, 226300, 5);

        public static string GetString4950() => StringCache.CachedStrings[4950] ?? StringCache.DecodeAndCache(4950, 226305, 11);

        public static string GetString4951() => StringCache.CachedStrings[4951] ?? StringCache.DecodeAndCache(4951, 226316, 20);

        public static string GetString4952() => StringCache.CachedStrings[4952] ?? StringCache.DecodeAndCache(4952, 226336, 11);

        public static string GetString4953() => StringCache.CachedStrings[4953] ?? StringCache.DecodeAndCache(4953, 226347, 14);

        public static string GetString4954() => StringCache.CachedStrings[4954] ?? StringCache.DecodeAndCache(4954, 226361, 23);

        public static string GetString4955() => StringCache.CachedStrings[4955] ?? StringCache.DecodeAndCache(4955, 226384, 20);

        public static string GetString4956() => StringCache.CachedStrings[4956] ?? StringCache.DecodeAndCache(4956, 226404, 10);

        public static string GetString4957() => StringCache.CachedStrings[4957] ?? StringCache.DecodeAndCache(4957, 226414, 19);

        public static string GetString4958() => StringCache.CachedStrings[4958] ?? StringCache.DecodeAndCache(4958, 226433, 2);

        public static string GetString4959() => StringCache.CachedStrings[4959] ?? StringCache.DecodeAndCache(4959, 226435, 4);

        public static string GetString4960() => StringCache.CachedStrings[4960] ?? StringCache.DecodeAndCache(4960, 226439, 3);

        public static string GetString4961() => StringCache.CachedStrings[4961] ?? StringCache.DecodeAndCache(4961, 226442, 2);

        public static string GetString4962() => StringCache.CachedStrings[4962] ?? StringCache.DecodeAndCache(4962, 226444, 1);

        public static string GetString4963() => StringCache.CachedStrings[4963] ?? StringCache.DecodeAndCache(4963, 226445, 3);

        public static string GetString4964() => StringCache.CachedStrings[4964] ?? StringCache.DecodeAndCache(4964, 226448, 9);

        public static string GetString4965() => StringCache.CachedStrings[4965] ?? StringCache.DecodeAndCache(4965, 226457, 3);

        public static string GetString4966() => StringCache.CachedStrings[4966] ?? StringCache.DecodeAndCache(4966, 226460, 12);

        public static string GetString4967() => StringCache.CachedStrings[4967] ?? StringCache.DecodeAndCache(4967, 226472, 5);

        /// <summary>
        /// This is the last entry shown. 226472 + 5 = 226477, and this entry's third argument of 4
        /// ends the run at 226481.
        /// </summary>
        public static string GetString4968() => StringCache.CachedStrings[4968] ?? StringCache.DecodeAndCache(4968, 226477, 4);
    }
}
