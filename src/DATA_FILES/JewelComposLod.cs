namespace Torvorio.DATA_FILES
{
    /// <summary>
    /// The properties carry no access modifier, so they are private and only reflection can set
    /// them.
    /// </summary>
    public class JewelComposLod : BaseLod
    {
        [LodInt]
        int Level { get; set; }
        [LodInt]
        int NormalNasNeed { get; set; }
        [LodInt]
        int ChaosNasNeed { get; set; }
        [LodInt]
        int NormalToChaosComposeProb { get; set; }
        [LodInt]
        int NormalComposeProb { get; set; }
        [LodInt]
        int ChaosComposeProb { get; set; }
        [LodInt]
        int NormalPlus2Prob { get; set; }
        [LodInt]
        int ChaosPlus2Prob { get; set; }
        [LodInt]
        int NormalPlus3Prob { get; set; }
        [LodInt]
        int ChaosPlus3Prob { get; set; }
        [LodInt]
        int NormalMinus1Prob { get; set; }
        [LodInt]
        int ChaosMinus1Prob { get; set; }
        [LodInt]
        int NormalMinus2Prob { get; set; }
        [LodInt]
        int ChaosMinus2Prob { get; set; }
        [LodInt]
        int NormalMinus3Prob { get; set; }
        [LodInt]
        int ChaosMinus3Prob { get; set; }
    }
}
