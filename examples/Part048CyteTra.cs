using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CyteTra.Entities;

namespace Examples
{
    /// <summary>
    /// Part 048, the CyteTra side (helper file of Part048.cs): a deed flux exported by the drafting software (Q@Ultima),
    /// read into the first commit's CyteTra.Entities classes the way CyteTrateDepotImporter.LoadFluxRoot reads it
    /// (XmlSerializer on fluxRoot), its filing header, parties and properties shown, then written back and read again.
    ///   cytetra &lt;flux.xml&gt; [sortie.xml]
    /// The mapping into a DepotActeVente (CyteTrateDepotImporter) is not in the build yet (see README).
    /// </summary>
    public static partial class Part048
    {
        private static bool RunCyteTra(string[] args, out int code)
        {
            code = 0;
            if (args.Length < 2 || args[0] != "cytetra")
                return false;
            code = CyteTra(args[1], args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "cytetra048.xml"));
            return true;
        }

        private static fluxRoot ReadFlux(string path)
        {
            using (var stream = File.OpenRead(path))
                return (fluxRoot)new XmlSerializer(typeof(fluxRoot)).Deserialize(stream);
        }

        private static int CyteTra(string path, string output)
        {
            fluxRoot flux = ReadFlux(path);
            if (flux.ActeVente == null)
            {
                Console.WriteLine("Flux sans acte de vente : " + (flux.AttestationApresDeces != null ? "attestation après décès"
                    : flux.Servitude != null ? "servitude" : flux.Inscription != null ? "inscription" : "aucune formalité"));
                return 1;
            }
            Depot_Acte_Vente_Type depot = flux.ActeVente.depot;
            Console.WriteLine("Acte de vente : action {0}, nature {1}, acte du {2:d}, multidisposition {3}",
                depot.actionCH.typeaction, depot.natureformalite, depot.dateacte, depot.multidisposition);
            Formalite_Acte_Vente_Type formalite = flux.ActeVente.formalite;
            Console.WriteLine("Rédacteur : {0} ({1})", formalite.redacteur?.nom, formalite.redacteur?.lieuresidence);
            foreach (PartiesActe partie in formalite.parties ?? new PartiesActe[0])
            {
                var pp = partie.Item as Personne_Physique_Type1;
                var pm = partie.Item as Personne_Morale_Type1;
                Console.WriteLine("Partie {0} ({1}) : {2}", partie.identifiant, partie.qualite,
                    pp != null ? pp.etatcivil.civilite + " " + pp.etatcivil.nom + " " + string.Join(" ", (pp.etatcivil.prenom ?? new Prenom_Etat_Civil_Type[0]).Select(p => p.prenom))
                    : pm?.raisonsociale);
            }
            foreach (Immeuble_Acte_Type immeuble in formalite.immeubleacte ?? new Immeuble_Acte_Type[0])
                Console.WriteLine("Immeuble {0} ({1}) : {2}", immeuble.immeuble.identifiant, immeuble.immeuble.natureimmeuble,
                    string.Join(", ", (immeuble.immeuble.volume ?? new Volume_Type[0]).SelectMany(v => v.cadastre ?? new Reference_Cadastrale_Teleactes_Type[0])
                        .Select(c => c.codedepartement + c.codecommune + " " + c.section + " " + c.numero)));

            var serializer = new XmlSerializer(typeof(fluxRoot));
            using (var stream = File.Create(output))
                serializer.Serialize(stream, flux);
            fluxRoot relu = ReadFlux(output);
            bool same = relu.ActeVente.depot.dateacte == depot.dateacte && relu.ActeVente.formalite.parties.Length == formalite.parties.Length;
            Console.WriteLine("Flux réécrit : " + output + (same ? " (relu à l'identique)" : " (différent à la relecture)"));
            return same ? 0 : 1;
        }
    }
}
