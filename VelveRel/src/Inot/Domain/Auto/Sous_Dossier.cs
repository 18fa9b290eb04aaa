/*
 * Serves as the common parent of the folder classes: it derives from BaseBoF, sets ObjectBoid to
 * "FOLD" and entity id "F", and declares the tFolder columns its subclasses share. Two
 * ArrayExtendedBo collections for directory trees start as new instances, and Notaire, Clerc,
 * Clerc_secondaire and Secretaire hold users as key/value pairs. Subclass constructors run after
 * this one and replace ObjectBoid, so "FOLD" remains only on plain Sous_Dossier instances.
 */
namespace VelveRel.Inot.Domain.Auto;

using System;
using System.Collections.Generic;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping.Sql.Extension;
using System.Linq.Expressions;
using VelveRel.Inot.InotConfiguration;

[InotClass("tFolder", "fol", true)]
public class Sous_Dossier : BaseBoF
{
    /// <summary>
    /// Subclasses hide this constant with their own BOID, so Sous_Dossier.BOID always reads "FOLD";
    /// the kind of each instance lives in ObjectBoid.
    /// </summary>
    public new const string BOID = "FOLD";
    [InotProperty("tFolder", "folDIRL", MapperHelperEnum.ExtendedArrayBo, 30371)]
    public virtual ArrayExtendedBo<Arborescence> Arborescence { get; set; } = new();
    [InotProperty("tFolder", "folDIRM", MapperHelperEnum.ExtendedArrayBo, 30372)]
    public virtual ArrayExtendedBo<Arborescence_des_emails> Arborescence_des_emails { get; set; } = new();
    public Sous_Dossier()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
    [InotProperty("tFolder", "folCATG", MapperHelperEnum.None, 0)]
    public virtual string? Categorie { get; set; }
    [InotProperty("tFolder", "folSTRA", MapperHelperEnum.None, 0)]
    public virtual string? Nature { get; set; }
    [InotProperty("tFolder", "folNAMF", MapperHelperEnum.None, 0)]
    public virtual string? Intitule { get; set; }
    [InotProperty("tFolder", "folCNOT", MapperHelperEnum.User, 45001)]
    public virtual KeyValuePair<int, string>? Notaire { get; set; }
    /// <summary>
    /// Clerc and Clerc_secondaire share the argument 45000, while Notaire uses 45001 and Secretaire
    /// 45002.
    /// </summary>
    [InotProperty("tFolder", "folCCLE", MapperHelperEnum.User, 45000)]
    public virtual KeyValuePair<int, string>? Clerc { get; set; }
    [InotProperty("tFolder", "folCCLR", MapperHelperEnum.User, 45000)]
    public virtual KeyValuePair<int, string>? Clerc_secondaire { get; set; }
    [InotProperty("tFolder", "folCSEC", MapperHelperEnum.User, 45002)]
    public virtual KeyValuePair<int, string>? Secretaire { get; set; }
    [InotProperty("tFolder", "folDATO", MapperHelperEnum.Date, 0)]
    public virtual DateTime? Date_douverture { get; set; }
    [InotProperty("tFolder", "folSIGP", MapperHelperEnum.Date, 0)]
    public virtual DateTime? Signature_previsionnelle { get; set; }
    [InotProperty("tFolder", "folSNAM", MapperHelperEnum.None, 0)]
    public virtual string? Nom_du_scenario { get; set; }
    [InotProperty("tFolder", "folUOsf", MapperHelperEnum.None, 0)]
    public virtual string? Famille_de_sous_dossier { get; set; }
    [InotProperty("tFolder", "folCOMP", MapperHelperEnum.None, 0)]
    public virtual string? Complement { get; set; }
    [InotProperty("tFolder", "folNOTF", MapperHelperEnum.None, 0)]
    public virtual string? Note { get; set; }
}
