/*
 * Runs the CF2048 computations: Calculer empties the error list, builds a new Resultats2048 from
 * the current Arguments, the given constants and that same list, then calls its compute steps in a
 * fixed sequence ending with the total to pay. Each call replaces Resultats.
 */
using System.Collections.Generic;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
   
    public class Calculs2048 : ICalculs2048
    {
        #region ICalculs2048 Members

        public Calculs2048()
        {
            // Both are created here so that Calculer can be called straight after construction.
            Erreurs = new List<string>();
            this.Arguments = new Arguments2048();
        }

        /// <summary>
        /// Arguments de calculs
        /// </summary>
        public Arguments2048 Arguments { get; set; }

        public Resultats2048 Resultats { get; private set; }

        public List<string> Erreurs { get; set; }

        /// <summary>
        ///  Cette méthode effectue tous les calculs nécessaires (du CF2048 page 3/4) pour remplir le CF2048
        /// </summary>
        public void Calculer( IConstantes2048 constantes )
        {
            // The list is cleared before Resultats2048 receives it, so errors from an earlier call
            // are dropped.
            Erreurs.Clear();
           
            this.Resultats = new Resultats2048(this.Arguments, constantes, Erreurs);

            this.Resultats.ComputeTFCTC();

            this.Resultats.ComputeTCTNRC();

            this.Resultats.ComputePVISocieteEtrangere();         

            this.Resultats.ComputeFractions(constantes);         

            this.Resultats.ComputePlusValueNetteImposable();

            // The separate social-levy taxable gain is computed only when the constants enable it.
            if(constantes.UseAssiettePSForPrelevementsSociaux)
                this.Resultats.ComputePlusValueNetteImposablePS();

            this.Resultats.ComputeQuoteParts();

            this.Resultats.ComputeLiquidationDesDroits();

            this.Resultats.ComputePrelevementsSociaux();

            this.Resultats.ComputeSurtaxe();

            this.Resultats.ComputeTotalAPayer();
        }
       
        #endregion
    }
}
