using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Ralbenex.Common.Data;
using Ralbenex.GED.Common;

namespace Ralbenex.GED.Metier
{
    /// <summary>
    /// Opérations de la GED faites directement en SQL.
    /// </summary>
    public static class GEDManager
    {
        /// <summary>
        /// Taille des paquets d'écriture quand le paramètre TaillePaquetSqlIndexationFichier n'est pas renseigné.
        /// </summary>
        public const int TaillePaquetParDefaut = 1024 * 1024;

        /// <summary>
        /// Ecrit le contenu du fichier dans la colonne CONTENU (image) de dbo.DOCUMENT par paquets, comme SQL Server 2000
        /// le permet : UPDATETEXT au bout de la valeur, à partir de son pointeur. La connexion s'inscrit dans la
        /// transaction ambiante (TransactionScope) de l'appelant.
        /// </summary>
        public static void MettreAJourContenuSql2000(string cheminFichier, Document document)
        {
            int taillePaquet = GEDConstants.TaillePaquetSqlIndexationFichier;
            if (taillePaquet <= 0)
                taillePaquet = TaillePaquetParDefaut;

            using (SqlConnection connexion = new SqlConnection(DataManager.GetConnectionString(typeof(Document)).ConnectionString))
            using (FileStream fichier = File.OpenRead(cheminFichier))
            {
                connexion.Open();
                SqlCommand pointeur = new SqlCommand("UPDATE dbo.DOCUMENT SET CONTENU = 0x WHERE ID_DOCUMENT = @id; "
                    + "SELECT @ptr = TEXTPTR(CONTENU) FROM dbo.DOCUMENT WHERE ID_DOCUMENT = @id", connexion);
                pointeur.Parameters.AddWithValue("@id", document.Id);
                SqlParameter ptr = pointeur.Parameters.Add("@ptr", SqlDbType.VarBinary, 16);
                ptr.Direction = ParameterDirection.Output;
                pointeur.ExecuteNonQuery();

                SqlCommand ajout = new SqlCommand("UPDATETEXT dbo.DOCUMENT.CONTENU @ptr NULL 0 @paquet", connexion);
                ajout.Parameters.Add("@ptr", SqlDbType.Binary, 16).Value = ptr.Value;
                SqlParameter paquet = ajout.Parameters.Add("@paquet", SqlDbType.Image);
                byte[] tampon = new byte[taillePaquet];
                int lus;
                while ((lus = fichier.Read(tampon, 0, taillePaquet)) > 0)
                {
                    byte[] donnees = new byte[lus];
                    Array.Copy(tampon, donnees, lus);
                    paquet.Value = donnees;
                    ajout.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// La bibliothèque dont le code est donné, null si aucune (027's filing).
        /// </summary>
        public static Bibliotheque ObtenirBibliothequeDeCode(string code)
        {
            return Bibliotheque.LoadInstanceFromCode(code);
        }

        /// <summary>
        /// Toutes les bibliothèques de la GED (027's library lists).
        /// </summary>
        public static StoredObjectList<Bibliotheque> ObtenirListeBibliotheques()
        {
            return Bibliotheque.LoadAll();
        }
    }
}
