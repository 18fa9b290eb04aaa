/*
 * Models the main folder record as a Sous_Dossier subclass that adds statistics and archiving
 * sub-objects, archive, numbering and accounting columns, and a state enum. Its constructor body
 * runs after Sous_Dossier's, so ObjectBoid ends as "FROT" rather than "FOLD". Nature, Intitule and
 * Clerc_secondaire override the Sous_Dossier properties and repeat the same column codes in their
 * attributes. The Money columns are held as decimal? and the Date column as DateTime?.
 */
namespace VelveRel.Inot.Domain.Auto;

using System;
using System.Collections.Generic;
using System.Linq;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping.Sql.Extension;
using System.Linq.Expressions;
using VelveRel.Inot.InotConfiguration;

[InotClass("tFolder", "fol", true)]
public class Dossier : Sous_Dossier
{
    public new const string BOID = "FROT";
    /// <summary>
    /// Initialised with new() so the ExtendedBo exists from construction; property initializers run
    /// before the base constructor.
    /// </summary>
    [InotProperty("tFolder", "folSTAT", MapperHelperEnum.ExtendedBo, 40006)]
    public virtual ExtendedBo<Statistiques> Statistiques { get; set; } = new();
    [InotProperty("tFolder", "folARCH", MapperHelperEnum.ExtendedBo, 40007)]
    public virtual ExtendedBo<Archivage> Archivage { get; set; } = new();
    public Dossier()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
    [InotProperty("tFolder", "folDIDX", MapperHelperEnum.Integer, 0)]
    public virtual long? Index_acte_courant { get; set; }
    /// <summary>
    /// Numero alone uses the Count helper, yet its value is still held as a string.
    /// </summary>
    [InotProperty("tFolder", "folNUMF", MapperHelperEnum.Count, 0)]
    public virtual string? Numero { get; set; }
    [InotProperty("tFolder", "folSTRA", MapperHelperEnum.None, 0)]
    public override string? Nature { get; set; }
    [InotProperty("tFolder", "folDENS", MapperHelperEnum.Boolean, 0)]
    public virtual bool? Creer_plusieurs_dossiers_semblables { get; set; }
    [InotProperty("tFolder", "folNBCl", MapperHelperEnum.None, 0)]
    public virtual string? _ { get; set; }
    [InotProperty("tFolder", "folNAMF", MapperHelperEnum.None, 0)]
    public override string? Intitule { get; set; }
    [InotProperty("tFolder", "folCSn", MapperHelperEnum.None, 0)]
    public virtual string? CSN { get; set; }
    [InotProperty("tFolder", "folNARc", MapperHelperEnum.None, 0)]
    public virtual string? N_Archi { get; set; }
    [InotProperty("tFolder", "folNBSU", MapperHelperEnum.Integer, 0)]
    public virtual long? Quantite_ { get; set; }
    [InotProperty("tFolder", "folNCLa", MapperHelperEnum.None, 0)]
    public virtual string? N_de_classement { get; set; }
    [InotProperty("tFolder", "folDARc", MapperHelperEnum.Date, 0)]
    public virtual DateTime? Date_archivage { get; set; }
    [InotProperty("tFolder", "folCCLR", MapperHelperEnum.User, 45000)]
    public override KeyValuePair<int, string>? Clerc_secondaire { get; set; }
    [InotProperty("tFolder", "folNINt", MapperHelperEnum.None, 0)]
    public virtual string? Interne { get; set; }
    [InotProperty("tFolder", "folSTAF", MapperHelperEnum.IntTraduction, 40001)]
    public virtual Etat_STAFEnum? Etat { get; set; }
    public enum Etat_STAFEnum
    {
        /// <summary>
        /// Unmanaged = -1 sits outside the coded range, and the attribute's 40001 equals
        /// En_cours_40001, the first coded member.
        /// </summary>
        Unmanaged = -1,
        En_cours_40001 = 40001,
        Suspendu_40002 = 40002,
        En_attente_40003 = 40003,
        Cloture_40004 = 40004,
        Desiste_40005 = 40005
    }
    [InotProperty("tFolder", "folASSI", MapperHelperEnum.Money, 0)]
    public virtual decimal? Assiette { get; set; }
    /// <summary>
    /// Unlike Assiette and Montant_previsionnel, which use the Money helper with decimal?, this
    /// column has no helper and stays a string.
    /// </summary>
    [InotProperty("tFolder", "folTAUX", MapperHelperEnum.None, 0)]
    public virtual string? Taux_en__ { get; set; }
    [InotProperty("tFolder", "folMTPV", MapperHelperEnum.Money, 0)]
    public virtual decimal? Montant_previsionnel { get; set; }
    [InotProperty("tFolder", "folNCPp", MapperHelperEnum.None, 0)]
    public virtual string? N_cpte_primaire { get; set; }
    [InotProperty("tFolder", "folNCPs", MapperHelperEnum.None, 0)]
    public virtual string? N_cpte_secondaire { get; set; }
}
