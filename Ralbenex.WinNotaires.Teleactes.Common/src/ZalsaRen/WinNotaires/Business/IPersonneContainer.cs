/*
 * Extends IPersonne with two read-write client slots, one PersonnePhysiqueType and one
 * PersonneMoraleType.
 */
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace ZalsaRen.WinNotaires.Business
{
    public interface IPersonneContainer:IPersonne
    {
        PersonnePhysiqueType ClientPersonnePhysique { get; set; }
        PersonneMoraleType ClientPersonneMorale { get; set; }
    }
}
