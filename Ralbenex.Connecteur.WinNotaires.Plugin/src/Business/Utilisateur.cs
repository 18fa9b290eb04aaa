using Ralbenex.Connecteur.Plugin.Core;
using ZalsaRen.WinNotaires.Business;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    /// <summary>
    /// Implémentation de IUtilisateur : un utilisateur de l'étude, ses initiales comme Identifiant.
    /// </summary>
    public class Utilisateur : IBaseObject, IUtilisateur
    {
        /// <summary>
        /// Longueur de la colonne du mot de passe (UT_PASSE).
        /// </summary>
        private const int LONGUEUR_MOT_DE_PASSE = 10;

        private readonly string _nom;
        private readonly string _motDePasse;

        public string Identifiant { get; private set; }

        private Utilisateur(ZalsaRen.WinNotaires.Business.Utilisateur utilisateur)
        {
            Identifiant = utilisateur.Initiales;
            _nom = utilisateur.NomPrenom;
            _motDePasse = utilisateur.MotDePasse;
        }

        public string GetName()
        {
            return _nom;
        }

        /// <summary>
        /// A user without a password is accepted; otherwise the password, cut to the column's length,
        /// must match the stored one, case ignored.
        /// </summary>
        public bool GetAuthentification(string password)
        {
            if (string.IsNullOrEmpty(_motDePasse))
                return true;
            password = password ?? string.Empty;
            if (password.Length > LONGUEUR_MOT_DE_PASSE)
                password = password.Substring(0, LONGUEUR_MOT_DE_PASSE);
            return string.Equals(_motDePasse, password, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The users of the office (every category but 0), sorted by name.
        /// </summary>
        public static IEnumerable<IUtilisateur> GetUsers()
        {
            var utilisateurs = Utilisateurs.GetUtilisateursEtude();
            if (utilisateurs == null)
                return new List<IUtilisateur>();
            return utilisateurs.Select(u => new Utilisateur(u)).Cast<IUtilisateur>().ToList();
        }
    }
}
