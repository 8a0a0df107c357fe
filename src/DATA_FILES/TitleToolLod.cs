namespace Torvorio.DATA_FILES {
    /// <summary>
    /// As the Lod attributes write them, the tagged members take 4+1+3*64+4+4+5*4+5+4 = 234
    /// bytes per record, so both size and member order are fixed.
    /// </summary>
    public class TitleToolLod : BaseLod {
        [LodInt]
        public int Index {
            get;
            set;
        }
        /// <summary>
        /// True selects the one-byte bool form rather than the four-byte one.
        /// </summary>
        [LodBool(true)]
        public bool IsEnabled {
            get;
            set;
        }
        [LodString(64)]
        public string EffectName {
            get;
            set;
        }
        [LodString(64)]
        public string AttackName {
            get;
            set;
        }
        [LodString(64)]
        public string DamageName {
            get;
            set;
        }
        [LodInt]
        public int Color {
            get;
            set;
        }
        [LodInt]
        public int BgColor {
            get;
            set;
        }
        /// <summary>
        /// A fixed count of 5 means no length prefix: always 5 ints, 20 bytes.
        /// </summary>
        [LodIntArray(5)]
        public int[] OptionIndexes {
            get;
            set;
        }
        [LodByteArray(5)]
        public byte[] OptionLevels {
            get;
            set;
        }
        [LodInt]
        public int ItemIdx {
            get;
            set;
        }
    }
}
