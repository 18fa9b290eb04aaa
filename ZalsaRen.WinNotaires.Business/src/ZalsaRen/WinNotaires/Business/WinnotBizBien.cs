using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.WinNotaires.Business.Perval;
using System.Drawing;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.Data;
using Ralbenex.Common.Data;




namespace ZalsaRen.WinNotaires.Business
{
    #region Biens
    /// <summary>
    /// Classe qui permet d'itérer rapidement sur les identifiants de biens...seulement.
    /// </summary>
    public class BienIdEnumerator : Ralbenex.Common.Data.DatabaseItem
    {
        /// <summary>
        /// Minus one marks an identifier not yet read from DESAACT.
        /// </summary>
        public decimal Id = decimal.MinusOne;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_Decimal(fex, "DA_NUM", ref Id);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DESAACT";
        }

        public BienIdEnumerator()
            : base(Ralbenex.WinNotaires.Data.WinnotDB.Connection)
        { }
    }
    /// <summary>
    /// Classe qui permet d'itérer rapidement sur l'ensemble des biens sans passer par LinqToSql ou équivalent.
    /// Peut servir pour alimenter une datagridview !
    /// </summary>
    public class BienEnumerator : BienIdEnumerator
    {
        #region Champs publics
        public string Genre;
        public string Ville;
        public string Adresse;
        public string CriteresDeRechercheRapide;

        /// <summary>
        /// Public and read directly by IsObsolete and ObsoleteColor, so the grey display follows
        /// this field alone.
        /// </summary>
        public bool _da_obsl = false;
        #endregion Champs publics

        #region Champs privés
        /// <summary>
        /// Any value above zero makes the property a child of a co-ownership; zero or less means no
        /// parent.
        /// </summary>
        decimal _da_numori;
        bool _da_sicopro;
        #endregion Champs privés

        #region Overrides

        /// <summary>
        /// The base exchange runs first so that DA_NUM is bound before the descriptive columns.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            base.DBExchange(fex);

            DB_String(fex, "DA_GENRE", ref Genre, 200, true);
            DB_Decimal(fex, "DA_NUMORI", ref _da_numori);
            DB_Boolean(fex, "DA_SICOPRO", ref _da_sicopro);
            DB_String(fex, "DA_VILLE", ref Ville, 35, true);
            DB_String(fex, "RECH_RAPID", ref CriteresDeRechercheRapide, 100, true);
            DB_String(fex, "DA_ADR", ref Adresse, 100, true);
            DB_Boolean(fex, "DA_OBSL", ref _da_obsl);
        }

        #endregion Overrides

        #region Propriétés

        /// <summary>
        /// Renvoie le libellé de la nature telle qu'on peut la lire dans Winnot.
        /// </summary>
        public string LibelleNature
        {
            get
            {
                return EnumTools.GetDescriptionOfEnum(TypeBien);
            }
        }

        /// <summary>
        /// Est ce que ce bien est la fille d'une copropriété ?
        /// </summary>
        public bool IsFilleCopropriete
        {
            get
            {
                // Only a strictly positive parent number counts, so zero and negative values mean
                // a standalone property.
                return _da_numori > decimal.Zero;
            }
        }



        /// <summary>
        /// Renvoie la nature du bien (extradossier obligatoire)
        /// </summary>
        public TypeBien TypeBien
        {
            get
            {
                // DA_SICOPRO takes priority: a record flagged as co-ownership stays Copropriete
                // even when it has a parent number.
                if (IsFilleCopropriete && !_da_sicopro)
                    return TypeBien.BienDeCopropriete;
                else if (_da_sicopro)
                    return TypeBien.Copropriete;
                // Anything with neither a parent number nor the co-ownership flag falls back to a
                // simple property.
                return TypeBien.BienSimple;
            }
        }

        /// <summary>
        /// Le bien est obsolète.
        /// </summary>
        public bool IsObsolete
        {
            get
            {
                return _da_obsl;
            }
        }

        /// <summary>
        /// Couleur d'affichage du bien. Gris pour obsolète, noir dans les autres cas
        /// </summary>
        public System.Drawing.Color ObsoleteColor
        {
            get
            {
                if (_da_obsl)
                    return System.Drawing.Color.Gray;
                else

                    return System.Drawing.Color.Black;
            }
        }

        #endregion Propriétés
    }
    #endregion

    /// <summary>
    /// Classe helper pour des méthodes d'assistance sur les biens-winnot
    /// </summary>
    public class BienHelper
    {
        /// <summary>
        /// Fonction itératrice permettant de transformer un biensWinnot en pervalObjects et leur éventuelles neuves covisées
        /// </summary>
        /// <param name="bienWinnot"></param>
        /// <returns></returns>
        public static IEnumerable<IPervalObject> FromBienWinnotToPervalObjects(Bien bienWinnot)
        {
            // A record flagged only as co-ownership, with no parent number, yields nothing at all,
            // so an empty sequence is a valid result.
            if (!bienWinnot.IsFilleCopropriete && !bienWinnot.IsCopropriete)
            {
                //Retourner seulement le bien simple
                yield return bienWinnot as IPervalObject;
            }
            else //Il s'agit d'un bien de copro, soyont trés attentifs
            {
                if (bienWinnot.IsFilleCopropriete) //Retourner les locaux privatifs
                {
                    // Volume lots are left out, and Distinct drops a lot listed twice among the
                    // active lots.
                    foreach (var lp in bienWinnot.LotsActifs.Where(o => !o.IsVolume).Distinct())
                        yield return lp as IPervalObject;
                }
            }
        }
        public static IPervalObject FindBestPervalObject(IEnumerable<Bien> iBienCollection)
        {
            // Each property is expanded into its reportable objects first, so an input of
            // co-ownerships alone can reach the overload below as an empty sequence and give null.
            return FindBestPervalObject(iBienCollection.SelectMany(o => BienHelper.FromBienWinnotToPervalObjects(o)));
        }

        /// <summary>
        /// Renvoi le bien le plus pertinent parmi une collection d'objets pouvant etre perval transmettable.
        /// Une majorité d'objets principaux signifie que le bien est pertinent à transmettre en YE par ex.
        /// </summary>
        /// <param name="iPervalObjectCollection"></param>
        /// <returns></returns>
        public static IPervalObject FindBestPervalObject(IEnumerable<IPervalObject> iPervalObjectCollection)
        {
            // The collection is enumerated several times here, so a lazy source is evaluated again
            // on every Count and First call.
            if (iPervalObjectCollection == null ||  iPervalObjectCollection.Count() == 0)
                return null;

            //On en a pas 36 400, on retourne celui qu'on a
            if (iPervalObjectCollection.Count() == 1)
                return iPervalObjectCollection.Single();

            //Si il n'y a qu'un seul lot principal on le retourne
            if (iPervalObjectCollection.NombreDeBiensPrincipaux() == 1)
                return iPervalObjectCollection.GetListBiensPrincipaux().First();

            //S'il y a plusieurs lots principaux on retourne le seul type type bien p
            if (iPervalObjectCollection.NombreDeBiensPrincipaux() > 1)
            {
                // Only the main objects are grouped by their reported type; secondary objects
                // never affect the choice of type.
                var samePervalObjects = (from pervalObject in iPervalObjectCollection.GetListBiensPrincipaux()
                                         group pervalObject by pervalObject.TypeBienPerval into o
                                         select o);

                //S'il y a plusieurs type de biens différents on retourne NC (na)
                if (samePervalObjects.Count() > 1)
                {
                    var ret = iPervalObjectCollection.GetListBiensPrincipaux().First();
                    // With mixed types, the returned object is altered in place and keeps AA
                    // afterwards for any other holder of it.
                    ret.TypeBienPerval = EnumTypeBienPerval.AA;
                    return ret;
                }

                //Si on a plusieurs lots principaux avec le meme type de bien, on retourne le premier lot, par défaut.
                if (samePervalObjects.First().Count() > 1)
                {
                    // With at least two main objects of one single type, the first one wins.
                    return iPervalObjectCollection.GetListBiensPrincipaux().First();
                }

            }

            // Reached when there are no main objects at all; the first object of any kind is
            // returned.
            return iPervalObjectCollection.FirstOrDefault();
        }
    }
}
