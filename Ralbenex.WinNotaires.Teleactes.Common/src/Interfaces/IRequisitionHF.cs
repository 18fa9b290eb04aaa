namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    /// <summary>
    /// A land-file requisition as read back from its stored XML: a plain requisition (RequisitionHF) or a
    /// complementary-only one (RequisitionHFComplementaire).
    /// </summary>
    public interface IRequisitionHF
    {
        bool IsReqHFComplementaireSeule { get; }
    }
}
