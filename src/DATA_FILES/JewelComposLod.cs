/*
 * One jewel-composition row holding a Level and two nas requirements. Probability ints follow for
 * composing, plus-2, plus-3 and minus-1 to minus-3 outcomes, split into Normal and Chaos variants.
 */
namespace Torvorio.DATA_FILES
{
    public class JewelComposLod : BaseLod
    {
        [LodInt]
        public int Level { get; set; }
        [LodInt]
        public int NormalNasNeed { get; set; }
        [LodInt]
        public int ChaosNasNeed { get; set; }
        /// <summary>
        /// NormalToChaosComposeProb has no Chaos partner. Every field after it alternates Normal
        /// then Chaos.
        /// </summary>
        [LodInt]
        public int NormalToChaosComposeProb { get; set; }
        [LodInt]
        public int NormalComposeProb { get; set; }
        [LodInt]
        public int ChaosComposeProb { get; set; }
        [LodInt]
        public int NormalPlus2Prob { get; set; }
        [LodInt]
        public int ChaosPlus2Prob { get; set; }
        [LodInt]
        public int NormalPlus3Prob { get; set; }
        [LodInt]
        public int ChaosPlus3Prob { get; set; }
        [LodInt]
        public int NormalMinus1Prob { get; set; }
        [LodInt]
        public int ChaosMinus1Prob { get; set; }
        [LodInt]
        public int NormalMinus2Prob { get; set; }
        [LodInt]
        public int ChaosMinus2Prob { get; set; }
        [LodInt]
        public int NormalMinus3Prob { get; set; }
        [LodInt]
        public int ChaosMinus3Prob { get; set; }
    }
}
