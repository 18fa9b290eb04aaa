using System;
using System.IO;
using System.Xml.Serialization;
using CyteTra.Entities;
using Xunit;

/// <summary>
/// Part 048, CyteTra job: a deed flux of the drafting software read into the CyteTra.Entities classes as
/// CyteTrateDepotImporter.LoadFluxRoot reads it, then written back and read again (Support/Part048CyteTra.xml).
/// </summary>
public class Part048CyteTraTests
{
    private static string Sample()
    {
        for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "Support", "Part048CyteTra.xml"))) return Path.Combine(d.FullName, "Support", "Part048CyteTra.xml");
        throw new FileNotFoundException("Support/Part048CyteTra.xml");
    }

    [Fact]
    public void SaleFluxIsReadAndWrittenBack()
    {
        var serializer = new XmlSerializer(typeof(fluxRoot));
        fluxRoot flux;
        using (var stream = File.OpenRead(Sample()))
            flux = (fluxRoot)serializer.Deserialize(stream);
        Assert.Equal(Enum_NatureFormaliteDepotActe.VENT, flux.ActeVente.depot.natureformalite);
        Assert.Equal(new DateTime(2026, 3, 12), flux.ActeVente.depot.dateacte);
        var vendeur = Assert.IsType<Personne_Physique_Type1>(flux.ActeVente.formalite.parties[0].Item);
        Assert.Equal("Paul", vendeur.etatcivil.prenom[0].prenom);
        Assert.Equal("SCI MARTIN", Assert.IsType<Personne_Morale_Type1>(flux.ActeVente.formalite.parties[1].Item).raisonsociale);
        Assert.Equal("AB", flux.ActeVente.formalite.immeubleacte[0].immeuble.volume[0].cadastre[0].section);

        var written = new StringWriter();
        serializer.Serialize(written, flux);
        var relu = (fluxRoot)serializer.Deserialize(new StringReader(written.ToString()));
        Assert.Equal(ZalsaRen.WinNotaires.Common.Teleactes.NatureImmeubleAvecSansEdd.parcellesansEDD, relu.ActeVente.formalite.immeubleacte[0].immeuble.natureimmeuble);
        Assert.Equal("DURAND", relu.ActeVente.depot.personnes.disposant);
    }
}
