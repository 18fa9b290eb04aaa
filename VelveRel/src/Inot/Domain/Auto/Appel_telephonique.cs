/*
 * Models a phone-call event as a subclass of Evenement, whose constructor tags each instance with
 * BOID "APEL" and entity id "E". Each property carries an InotProperty naming a tEvent column and
 * a MapperHelperEnum helper. Three nested enums hold the coded values for state, subject and
 * priority, and each pairs Unmanaged = -1 with its numbered members. Intitule, Date_de_debut,
 * Date_de_fin and Note override base members and state their columns here.
 */
namespace VelveRel.Inot.Domain.Auto;

using VelveRel.Inot.DataMapping.Sql;
using System.Linq.Expressions;
using VelveRel.Inot;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.DataMapping.Sql.Extension;
using System.Collections.Generic;

[InotClass("tEvent", "eve", true)]
public class Appel_telephonique : Evenement
{
    /// <summary>
    /// new hides the base BOID, so Evenement.BOID and Appel_telephonique.BOID differ by the type
    /// named, while ObjectBoid carries the kind of the instance at run time.
    /// </summary>
    public new const string BOID = "APEL";
    public Appel_telephonique()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "E";
    }
    [InotProperty("tEvent", "eveSTAE", MapperHelperEnum.IntTraduction, 10008)]
    public Etat_STAEEnum? Etat { get; set; }
    public enum Etat_STAEEnum
    {
        /// <summary>
        /// -1 lies outside the numbered codes, and each named member's suffix repeats its value, as
        /// in Cloture_10009 = 10009.
        /// </summary>
        Unmanaged = -1,
        En_cours_10008 = 10008,
        Cloture_10009 = 10009,
        Reporte_10041 = 10041
    }
    [InotProperty("tEvent", "eveINTE", MapperHelperEnum.None, 0)]
    public virtual string? Appelant { get; set; }
    [InotProperty("tEvent", "eveACAL", MapperHelperEnum.None, 0)]
    public virtual string? Interlocuteur { get; set; }
    [InotProperty("tEvent", "eveATEL", MapperHelperEnum.None, 0)]
    public virtual string? Telephone { get; set; }
    [InotProperty("tEvent", "eveCCLE", MapperHelperEnum.User, 45000)]
    public virtual KeyValuePair<int, string>? Clerc { get; set; }
    [InotProperty("tEvent", "eveAREP", MapperHelperEnum.User, 0)]
    public virtual KeyValuePair<int, string>? Responsable { get; set; }
    [InotProperty("tEvent", "eveLIBE", MapperHelperEnum.None, 0)]
    public override string? Intitule { get; set; }
    [InotProperty("tEvent", "eveDATE", MapperHelperEnum.None, 0)]
    public override string? Date_de_debut { get; set; }
    [InotProperty("tEvent", "eveDAFI", MapperHelperEnum.None, 0)]
    public override string? Date_de_fin { get; set; }
    [InotProperty("tEvent", "eveDACL", MapperHelperEnum.None, 0)]
    public virtual string? Date_de_cloture { get; set; }
    [InotProperty("tEvent", "eveDREP", MapperHelperEnum.None, 0)]
    public virtual string? Date_report { get; set; }
    [InotProperty("tEvent", "eveOBJE", MapperHelperEnum.IntTraduction, 0)]
    public virtual Objet_OBJEEnum? Objet { get; set; }
    public enum Objet_OBJEEnum
    {
        Unmanaged = -1,
        Prise_de_RDV_10010 = 10010,
        Renseignements_10011 = 10011,
        Comptabilite_10012 = 10012,
        Personnel_10013 = 10013
    }
    [InotProperty("tEvent", "evePRIO", MapperHelperEnum.IntTraduction, 0)]
    public virtual Priorite_PRIOEnum? Priorite { get; set; }
    public enum Priorite_PRIOEnum
    {
        Unmanaged = -1,
        Normal_10014 = 10014,
        Urgent_10015 = 10015,
        Rappellera_10016 = 10016
    }
    [InotProperty("tEvent", "eveAFOL", MapperHelperEnum.None, 0)]
    public virtual string? Dossier { get; set; }
    [InotProperty("tEvent", "eveIAPE", MapperHelperEnum.None, 0)]
    public virtual string? Interlocuteur_specifique { get; set; }
    [InotProperty("tEvent", "eveOAPE", MapperHelperEnum.None, 0)]
    public virtual string? Cree_par { get; set; }
    [InotProperty("tEvent", "eveMEMO", MapperHelperEnum.None, 0)]
    public override string? Note { get; set; }
}
